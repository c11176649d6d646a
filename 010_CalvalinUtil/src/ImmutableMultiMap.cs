/*
 * Maps each key to a list of values while staying immutable: Insert returns a new map over a new
 * tree and leaves the current one as it was. Each key has one Node in an ImmutableTree ordered by
 * key, holding its values in an SList. Enumeration flattens these into one key/value pair per
 * value, so a key with three values appears three times.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util
{
    public class ImmutableMultiMap<TKey,TValue> : IEnumerable<KeyValuePair<TKey,TValue>>
    {
        private readonly ImmutableTree<Node> _tree;

        private class Node
        {
            public TKey Key { get; private set; }
            public SList<TValue> Values { get; set; }

            public Node(TKey key)
            {
                Key = key;
                Values = new SList<TValue>();
            }

            public IEnumerable<KeyValuePair<TKey,TValue>> ToKvp()
            {
                return Values.Select(v => new KeyValuePair<TKey, TValue>(Key, v));
            }
        }

        /// <summary>
        /// Counts inserted values, not keys. Each Insert adds 1, so inserting (k, a) then (k, b)
        /// gives 2.
        /// </summary>
        public int Count { get; private set; }

        private class NodeComparer : IComparer<Node>
        {
            private readonly IComparer<TKey> _comparer;
            
            public NodeComparer(IComparer<TKey> comparer)
            {
                _comparer = comparer;
            }

            public int Compare(Node x, Node y)
            {
                return (_comparer ?? System.Collections.Generic.Comparer<TKey>.Default).Compare(x.Key, y.Key);
            }
        }

        public ImmutableMultiMap(IComparer<TKey> comparer = null)
        {
            _tree = new ImmutableTree<Node>(new NodeComparer(comparer));
        }

        private ImmutableMultiMap(ImmutableTree<Node> tree, int count)
        {
            _tree = tree;
            Count = count;
        }

        public ImmutableMultiMap<TKey,TValue> Insert(TKey key, TValue value)
        {
            // A fresh Node is built rather than changing the found one, so the previous map's node
            // and its value list stay untouched.
            var n = new Node(key);
            foreach (var node in _tree.Find(n))
                n.Values = node.Values;

            // The new value and the key's existing list, if any, form the new SList stored on the
            // fresh node.
            n.Values = new SList<TValue>(value, n.Values);
            return new ImmutableMultiMap<TKey, TValue>(_tree.Insert(n), Count + 1);
        }

        public IEnumerable<TKey> Keys { get { return _tree.Select(n => n.Key); } }
        public IEnumerable<TValue> Values { get { return _tree.SelectMany(n => n.Values); } }

        /// <summary>
        /// Throws IndexOutOfRangeException for a missing key instead of returning an empty
        /// sequence.
        /// </summary>
        public IEnumerable<TValue> Find(TKey key)
        {
            var node = _tree.Find(new Node(key));
            if (!node.HasValue)
                throw new IndexOutOfRangeException("key not in dictionary");

            return node.Value.Values;
        }

        public IEnumerable<KeyValuePair<TKey,TValue>> FindBetween(TKey left, TKey right)
        {
            // Each node in range expands into one pair per stored value.
            return _tree.FindBetween(new Node(left), new Node(right)).SelectMany(n=>n.ToKvp());
        }

        public bool ContainsKey(TKey key)
        {
            return _tree.Contains(new Node(key));
        }

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _tree.SelectMany(n => n.ToKvp()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
