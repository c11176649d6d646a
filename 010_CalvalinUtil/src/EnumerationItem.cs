using JetBrains.Annotations;

// ReSharper disable once CheckNamespace
namespace Calvalin.Util
{
    /// <summary>
    /// Pairs an element with its position in a sequence; both values are fixed once constructed.
    /// </summary>
    public class EnumerationItem<T>
    {
        public int Index { get; private set; }
        public T Item { get; private set; }

        /// <summary>
        /// Initializes a new instance of <see cref="EnumerationItem{T}"/> class.
        /// Use <see cref="M:EnumerableExtensions.Enumerate{T}"/> to directly get an enumerable sequence of <see cref="EnumerationItem{T}"/>.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public EnumerationItem([NotNull] int index, [NotNull] T item)
        {
            Index = index;
            Item = item;
        }
    }
}
