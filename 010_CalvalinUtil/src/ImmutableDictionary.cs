/*
 * A read-only dictionary whose Insert and Delete return a new instance instead of changing the
 * current one. Entries are Node key/value pairs kept in an ImmutableTree ordered by a NodeComparer
 * that looks only at keys. Because of that, every lookup, delete or range query builds a probe
 * Node with default(TValue) as a placeholder value. Enumeration, Keys and Values all follow the
 * tree's own enumeration order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util
{
    public class ImmutableDictionary<TKey, TValue> : IReadOnlyDictionary<TKey, TValue> where TKey : System.IComparable<TKey>
    {
        private readonly ImmutableTree<Node> _tree;

        private class Node
        {
            public TKey Key { get; private set; }
            public TValue Value { get; private set; }

            public Node(TKey key, TValue value)
            {
                Key = key;
                Value = value;
            }

            public KeyValuePair<TKey,TValue> ToKvp()
            {
                return new KeyValuePair<TKey, TValue>(Key, Value);
            }
        }

        private class NodeComparer : IComparer<Node>
        {
            private readonly IComparer<TKey> _comparer;

            public NodeComparer(IComparer<TKey> comparer)
            {
                _comparer = comparer;
            }

            /// <summary>
            /// Compares keys only. A null comparer given to the constructor falls back to
            /// Comparer&lt;TKey&gt;.Default, which the IComparable&lt;TKey&gt; constraint on TKey
            /// makes usable.
            /// </summary>
            public int Compare(Node x, Node y)
            {
                return (_comparer ?? System.Collections.Generic.Comparer<TKey>.Default).Compare(x.Key, y.Key);
            }
        }

        public ImmutableDictionary(IComparer<TKey> comparer = null)
        {
            _tree = new ImmutableTree<Node>(new NodeComparer(comparer));
        }

        private ImmutableDictionary(ImmutableTree<Node> tree)
        {
            _tree = tree;
        }

        public ImmutableDictionary(IEnumerable<KeyValuePair<TKey,TValue>> input, IComparer<TKey> comparer = null)
        {
            _tree = ImmutableTree<Node>.FromEnumerable(new NodeComparer(comparer), input.Select(kvp => new Node(kvp.Key, kvp.Value)));
        }

        /// <summary>
        /// The receiver keeps its own tree reference; only the returned dictionary wraps the tree
        /// produced by _tree.Insert.
        /// </summary>
        public ImmutableDictionary<TKey, TValue> Insert(TKey key, TValue value)
        {
            return new ImmutableDictionary<TKey, TValue>(_tree.Insert(new Node(key, value)));
        }

        /// <summary>
        /// Only the key of the probe node takes part in matching, so default(TValue) serves as its
        /// value.
        /// </summary>
        public ImmutableDictionary<TKey, TValue> Delete(TKey key)
        {
            return new ImmutableDictionary<TKey, TValue>(_tree.Delete(new Node(key, default(TValue))));
        }

        #region IReadOnlyDictionary Members
        public bool TryGetValue(TKey key, out TValue value)
        {
            var node = _tree.Find(new Node(key, default(TValue)));
            if (node.HasValue)
            {
                value = node.Value.Value;
                return true;
            }

            value = default(TValue);
            return false;
        }

        public TValue this[TKey i]
        {
            get { return Lookup(i); }
        }

        public IEnumerable<TKey> Keys
        {
            get { return _tree.Select(n=>n.Key); }
        }

        public IEnumerable<TValue> Values
        {
            get { return _tree.Select(n => n.Value); }
        }

        /// <summary>
        /// Unlike TryGetValue, a missing key throws IndexOutOfRangeException here. The indexer goes
        /// through this method, so it throws the same way.
        /// </summary>
        public TValue Lookup(TKey key)
        {
            var node = _tree.Find(new Node(key, default(TValue)));
            if (!node.HasValue)
                throw new IndexOutOfRangeException("key not in dictionary");

            return node.Value.Value;
        }

        #endregion
        
        /// <summary>
        /// Both bounds are probe nodes compared by key alone; whether the ends are included depends
        /// on ImmutableTree.FindBetween.
        /// </summary>
        public IEnumerable<KeyValuePair<TKey,TValue>> FindBetween(TKey left, TKey right)
        {
            return _tree.FindBetween(new Node(left,default(TValue)), new Node(right,default(TValue))).Select(n=>n.ToKvp());
        }

        #region IReadOnlyCollection<KeyValuePair<TKey,TValue>> Members

        public int Count
        {
            get { return _tree.Count; }
        }

        public bool ContainsKey(TKey key)
        {
            return _tree.Contains(new Node(key, default(TValue)));
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _tree.Select(n=>n.ToKvp()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
