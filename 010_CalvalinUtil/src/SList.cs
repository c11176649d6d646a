/*
 * Immutable singly linked list made of cells, each holding a head and a tail reference, with a
 * separate instance flagged _nil marking the empty list. Lists share tails, so adding at the front
 * creates one cell and leaves existing lists intact.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util
{
    /// <summary>
    /// An immutable Singly Linked List, with constant time O(1) appends, prepends and tail
    /// operations, and space complexity of O(N).
    /// </summary>
    /// <typeparam name="T">The type contained within the SList</typeparam>
    public class SList<T> : IEnumerable<T>
    {
        private readonly T _head;
        private readonly SList<T> _tail;
        /// <summary>
        /// True only for an empty list; Head and Tail then throw instead of returning defaults.
        /// </summary>
        private readonly bool _nil;

        public T Head
        {
            get
            {
                if (_nil)
                    throw new Exception("List empty");
                return _head;
            }
        }

        public SList<T> Tail
        {
            get
            {
                if (_nil)
                    throw new Exception("List empty");
                return _tail;
            }
        }

        public bool IsNil
        {
            get { return _nil; }
        }

        public SList()
        {
            _nil = true;
        }

        public SList(T head, SList<T> tail)
        {
            _nil = false;
            _head = head;
            _tail = tail;
        }

        /// <summary>
        /// Builds cells from the last element backwards so the first element ends at the front,
        /// then copies that front cell's head and tail into this instance; an empty source gives an
        /// empty list.
        /// </summary>
        public SList(IEnumerable<T> source)
        {
            var result = source
                .Reverse()
                .Aggregate(new SList<T>(), (x, y) => new SList<T>(y, x));

            _nil = result.IsNil;
            if (!_nil)
            {
                _head = result.Head;
                _tail = result.Tail;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return new SListEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new SListEnumerator(this);
        }

        private class SListEnumerator : IEnumerator<T>
        {
            private readonly SList<T> _collection;
            /// <summary>
            /// Null means before the first element; after the end it rests on the nil cell.
            /// </summary>
            private SList<T> _current;

            public SListEnumerator(SList<T> collection)
            {
                _collection = collection;
            }

            public T Current
            {
                get
                {
                    // Throws before the first MoveNext and after the end.
                    if (_current == null || _current.IsNil)
                        throw new InvalidOperationException();

                    return _current.Head;
                }
            }

            public void Dispose() { }

            object IEnumerator.Current
            {
                get { return _current.Head; }
            }

            /// <summary>
            /// The first call moves to the collection itself and later calls to the tail; once nil
            /// is reached every call returns false, at once for an empty list.
            /// </summary>
            public bool MoveNext()
            {
                if (_current != null && _current.IsNil)
                    return false;

                _current = (_current == null)
                    ? _collection
                    : _current.Tail;

                return !_current.IsNil;
            }

            /// <summary>
            /// Returns to the before-first state so the same list can be walked again.
            /// </summary>
            public void Reset()
            {
                _current = null;
            }
        }

    }
}
