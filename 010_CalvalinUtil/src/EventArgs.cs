using System;

namespace Calvalin.Util
{
    /// <summary>
    /// Carries one typed payload with an event; the value cannot be replaced after construction.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        public T Value { get; private set; }

        /// <summary>
        /// Initializes a new instance of <see cref="EventArgs{T}"/> class.
        /// Use this class instead of handcrafted EventArgs.
        /// </summary>
        /// <param name="value"></param>
        public EventArgs(T value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// Adds a second value; the first stays reachable through the inherited Value property.
    /// </summary>
    public class EventArgs<T1, T2> : EventArgs<T1>
    {
        public T2 Value2 { get; private set; }

		public EventArgs(T1 value1, T2 value2) : base(value1)
		{
			Value2 = value2;
		}
    }
}
