/*
 * Models one selectable option of a parameter. It holds an untyped Value and is selectable by
 * default. ToString returns FriendlyName, which can be null. The generic subclass puts typed
 * access over the same stored value.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class ParameterEnum: ModelClassElement, IParameterEnum
    {
        public bool IsSelectable { get; set; } = true;

        public ParameterEnum(IModelClass root): base(root)
        {}


        #region implementation of IParameterEnum

        /// <inheritdoc />
        public object Value { get; set; }

        #endregion


        public override string ToString() => FriendlyName;
    }

    public class ParameterEnum<T>: ParameterEnum
    {
        public ParameterEnum(IModelClass root): base(root)
        {}


        #region implementation of ParameterEnum<T>

        /// <inheritdoc />
        public new T Value
        {
            // Casts on every read. A stored value of another type throws InvalidCastException, and
            // a null read as a value type throws NullReferenceException.
            get { return (T) base.Value; }
            set { base.Value = value; }
        }

        #endregion
    }
}
