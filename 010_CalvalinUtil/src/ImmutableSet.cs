/*
 * Wraps an ImmutableTree as an ordered set of values. Insert and Delete return a new set over the
 * tree the operation produces, and the receiver keeps its own tree. The comparer is passed to the
 * tree unchanged, even when it is null.
 */
using System.Collections;
using System.Collections.Generic;

namespace Calvalin.Util
{
    public class ImmutableSet<T> : IEnumerable<T>
    {
        private readonly ImmutableTree<T> _tree;

        public ImmutableSet(IComparer<T> comparer = null)
        {
            _tree = new ImmutableTree<T>(comparer);
        }

        private ImmutableSet(ImmutableTree<T> tree)
        {
            _tree = tree;
        }

        /// <summary>
        /// Builds the tree in one step from the whole sequence through ImmutableTree.FromEnumerable
        /// rather than by repeated Insert calls.
        /// </summary>
        public ImmutableSet(IEnumerable<T> input, IComparer<T> comparer = null)
        {
            _tree = ImmutableTree<T>.FromEnumerable(comparer, input);
        }

        public ImmutableSet<T> Insert(T value)
        {
            return new ImmutableSet<T>(_tree.Insert(value));
        }

        public ImmutableSet<T> Delete(T value)
        {
            return new ImmutableSet<T>(_tree.Delete(value));
        }

        public int Count
        {
            get { return _tree.Count; }
        }

        public bool Contains(T value)
        {
            return _tree.Contains(value);
        }

        public IEnumerable<T> FindBetween(T left, T right)
        {
            return _tree.FindBetween(left, right);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _tree.GetEnumerator();
        }
    }
}
