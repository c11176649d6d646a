/*
 * Persistent, weight-balanced binary search tree of values ordered by a comparer. Every operation
 * returns a new tree and leaves the receiver unchanged, and untouched subtrees are shared between
 * versions. An empty tree is a sentinel node whose _empty points to itself, and every node built
 * from it carries that same sentinel, so emptiness is a reference test. Insert rebuilds the search
 * path through Balance, which compares cached subtree sizes and applies single or double
 * rotations. Delete drops the matching node and joins its children around the nearest neighbouring
 * value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util
{
    internal class ImmutableTree<T> : IEnumerable<T>
    {
        #region fields
        private readonly IComparer<T> _comparer;
        private readonly T _value;
        /// <summary>
        /// Number of values in this subtree; it stays 0 in the sentinel, so Count and Balance work
        /// on empty sides without null checks.
        /// </summary>
        private readonly int _size;
        // Empty tree instance
        private readonly ImmutableTree<T> _empty;
        /// <summary>
        /// Null only in the sentinel; the private constructor rejects null children for every real
        /// node.
        /// </summary>
        private readonly ImmutableTree<T> _left;
        private readonly ImmutableTree<T> _right;
        /// <summary>
        /// Balance rotates once one side holds at least Delta times as many values as the other.
        /// </summary>
        private const int Delta = 4;
        /// <summary>
        /// Chooses the rotation: single when the inner grandchild is smaller than Ratio times the
        /// outer one, double otherwise.
        /// </summary>
        private const int Ratio = 2;
        #endregion

        /// <summary>
        /// Reference comparison: a node is empty only if it is the very sentinel its tree was built
        /// from.
        /// </summary>
        private bool IsEmpty { get { return this == _empty; } }

        /// <summary>
        /// Creates an empty tree; a null comparer falls back to Comparer&lt;T&gt;.Default.
        /// </summary>
        public ImmutableTree(IComparer<T> comparer)
        {
            _comparer = comparer ?? System.Collections.Generic.Comparer<T>.Default;
            _empty = this;
        }

        private ImmutableTree(IComparer<T> comparer, T value, ImmutableTree<T> empty, ImmutableTree<T> left, ImmutableTree<T> right)
        {
            _comparer = comparer ?? System.Collections.Generic.Comparer<T>.Default;
            if (left == null)
                throw new ArgumentNullException("left");
            if (right == null)
                throw new ArgumentNullException("right");

            _value = value;
            _empty = empty;
            _left = left;
            _right = right;
            // Sizes are cached at construction so Count and Balance run in constant time; children
            // of sizes 2 and 3 give 6.
            _size = left._size + right._size + 1;
        }

        /// <summary>
        /// Inserts the input in order; a later value that compares equal to an earlier one replaces
        /// it.
        /// </summary>
        public static ImmutableTree<T> FromEnumerable(IComparer<T> comparer, IEnumerable<T> input)
        {
            return input.Aggregate(new ImmutableTree<T>(comparer),
                (current, x) => current.Insert(x));
        }

        /// <summary>
        /// Every new node shares this tree's comparer and sentinel, which keeps all nodes of one
        /// tree on the same empty instance.
        /// </summary>
        private ImmutableTree<T> New(T value, ImmutableTree<T> left, ImmutableTree<T> right)
        {
            return new ImmutableTree<T>(_comparer, value, _empty, left, right);
        }

        public ImmutableTree<T> Insert(T value)
        {
            if (IsEmpty)
            {
                return New(value, _empty, _empty);
            }

            var cmp = _comparer.Compare(value, _value);

            if (cmp < 0)
            {
                return Balance(_value, _left.Insert(value), _right);
            }
            
            if (cmp > 0)
            {
                return Balance(_value, _left, _right.Insert(value));
            }
            
            // An equal value replaces the stored one, so the tree keeps no duplicates and Count
            // does not change.
            return New(value, _left, _right);
        }

        public ImmutableTree<T> Delete(T value)
        {
            if (IsEmpty)
            {
                return this;
            }

            var cmp = _comparer.Compare(value, _value);

            if (cmp < 0)
            {
                // An empty side means the value is absent, and this node is returned as it is.
                return !_left.IsEmpty
                    ? New(_value, _left.Delete(value), _right)
                    : this;
            }

            if (cmp > 0)
            {
                return !_right.IsEmpty
                    ? New(_value, _left, _right.Delete(value))
                    : this;
            }

            // The matching node is dropped and its two subtrees are joined by Glue.
            return Glue(_left, _right);
        }

        /// <summary>
        /// Returns the stored element rather than the argument, which matters when the comparer
        /// looks at only part of T; an empty Maybe means not found.
        /// </summary>
        public Maybe<T> Find(T value)
        {
            if (IsEmpty)
            {
                return new Maybe<T>();
            }

            var cmp = _comparer.Compare(value, _value);
            if (cmp < 0)
            {
                return _left.Find(value);
            }

            if (cmp > 0)
            {
                return _right.Find(value);
            }

            return new Maybe<T>(_value);
        }

        /// <summary>
        /// Lazily yields, in ascending order, every value v with leftValue &lt;= v &lt;= rightValue
        /// by the comparer, skipping subtrees that lie wholly outside the range.
        /// </summary>
        public IEnumerable<T> FindBetween(T leftValue, T rightValue) 
        {
            if (IsEmpty)
            {
                yield break;
            }

            var leftCompare = _comparer.Compare(leftValue, _value);

            // The node and its whole right side lie above the range, so only the left side can
            // match.
            if (_comparer.Compare(rightValue, _value) < 0) 
            {
                foreach (var a in _left.FindBetween(leftValue, rightValue))
                    yield return a;
            }
            else if (leftCompare > 0)
            {
                // Here rightValue >= node and leftValue > node, so the node and its left side lie
                // below the range.
                foreach (var a in _right.FindBetween(leftValue, rightValue))
                    yield return a;
            }
            else
            {
                // The node is inside the inclusive range, and both sides may still hold matches.
                foreach (var a in _left.FindBetween(leftValue, rightValue))
                    yield return a;
                yield return _value;
                foreach (var a in _right.FindBetween(leftValue, rightValue))
                    yield return a;
            }
        }

        public int Count
        {
            get { return _size; }
        }

        public bool Contains(T value)
        {
            if (IsEmpty)
            {
                return false;
            }

            var cmp = _comparer.Compare(value, _value);
            if (cmp < 0)
            {
                return _left.Contains(value);
            }

            if (cmp > 0)
            {
                return _right.Contains(value);
            }

            return true;
        }

        /// <summary>
        /// Precondition: the tree is non-empty, because the sentinel's _left is null. Returns the
        /// smallest value with the tree that remains once it is removed.
        /// </summary>
        private Pair<T, ImmutableTree<T>> DeleteFindMin()
        {
            if (!_left.IsEmpty)
            {
                var res = _left.DeleteFindMin();
                return new Pair<T, ImmutableTree<T>>(res.First, New(_value, res.Second, _right));
            }

            return new Pair<T, ImmutableTree<T>>(_value, _right);
        }

        /// <summary>
        /// Mirror of DeleteFindMin; same non-empty precondition, returning the largest value.
        /// </summary>
        private Pair<T, ImmutableTree<T>> DeleteFindMax()
        {
            if (!_right.IsEmpty)
            {
                var res = _right.DeleteFindMax();
                return new Pair<T, ImmutableTree<T>>(res.First, New(_value, _left, res.Second));
            }

            return new Pair<T, ImmutableTree<T>>(_value, _left);
        }

        /// <summary>
        /// In-order traversal, so enumeration yields values in ascending comparer order.
        /// </summary>
        private IEnumerable<T> Walk()
        {
            if (!IsEmpty)
            {
                foreach (var x in _left.Walk())
                    yield return x;
        	    yield return _value;
                foreach (var x in _right.Walk())
                    yield return x;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Walk().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Walk().GetEnumerator();
        }

        #region functions on trees

        /// <summary>
        /// Static so it accepts either subtree; nodes are built through left.New, which works even
        /// on the sentinel because it carries the shared comparer and sentinel. Example: left size
        /// 1 and right size 4 give 4 &gt;= 4*1, so RotateLeft runs.
        /// </summary>
        private static ImmutableTree<T> Balance(T value, ImmutableTree<T> left, ImmutableTree<T> right)
        {
	        int sizeLeft = left._size;
    	    int sizeRight = right._size;
            // Required guard: with two empty sides 0 >= 4*0 holds and would rotate an empty tree,
            // and sizes 1 and 0 would demand a double rotation with no grandchild.
            if (sizeLeft + sizeRight <= 1)
            {
                return left.New(value, left, right);
            }

            if (sizeRight >= Delta * sizeLeft)  // right is too big
            {
                return RotateLeft(value, left, right);
            }

            if (sizeLeft >= Delta * sizeRight)  // left is too big
            {
                return RotateRight(value, left, right);
            }

            return left.New(value, left, right);
        }

        private static ImmutableTree<T> RotateLeft(T value, ImmutableTree<T> left, ImmutableTree<T> right)
        {
            if (right.IsEmpty)
            {
                throw new Exception("ImmutableTree; internal error");
            }

            // Example: inner size 1 and outer size 2 give 1 < 4, a single rotation; inner 3 and
            // outer 1 give 3 >= 2, a double rotation that lifts the inner grandchild.
            return right._left._size < Ratio * right._right._size
                ? SingleRotateLeft(value, left, right)
                : DoubleRotateLeft(value, left, right);
        }

        private static ImmutableTree<T> RotateRight(T value, ImmutableTree<T> left, ImmutableTree<T> right)
        {
            if (left.IsEmpty)
            {
                throw new Exception("ImmutableTree; internal error");
            }

            return left._right._size < Ratio * left._left._size
                ? SingleRotateRight(value, left, right)
                : DoubleRotateRight(value, left, right);
        }

        // Input assumes right not empty
        private static ImmutableTree<T> SingleRotateLeft(T value, ImmutableTree<T> left, ImmutableTree<T> right)
        {
            // Simple safeguard in case input is invalid
            if (right.IsEmpty)
            {
                throw new Exception("ImmutableTree; internal error");
            }

            // The right child becomes the root, and the old root takes over its inner subtree as
            // its new right side, so in-order sequence is kept.
            return left.New(
                    right._value,
                    left.New(value, left, right._left),
                    right._right);
        }

        // Input assumes left not empty
        private static ImmutableTree<T> SingleRotateRight(T value, ImmutableTree<T> left, ImmutableTree<T> right)
        {
            // Simple safeguard in case input is invalid
            if (left.IsEmpty)
            {
                throw new Exception("ImmutableTree; internal error");
            }

            // The left child becomes the root, and the old root takes over its inner subtree as
            // its new left side.
            return left.New(
                    left._value, 
                    left._left, 
                    left.New(value, left._right, right));
        }

        private static ImmutableTree<T> DoubleRotateLeft(T value, ImmutableTree<T> left, ImmutableTree<T> right)
        {
            // Simple safeguard in case input is invalid
            if (right.IsEmpty || right._left.IsEmpty)
            {
                throw new Exception("ImmutableTree; internal error");
            }

            // The right child's left child becomes the root, with the old root and the right child
            // as its children, each taking one of its subtrees.
            return left.New(
                    right._left._value,
                    left.New(value, left, right._left._left),
                    left.New(right._value, right._left._right, right._right));
        }

        private static ImmutableTree<T> DoubleRotateRight(T value, ImmutableTree<T> left, ImmutableTree<T> right)
        {
            // Simple safeguard in case input is invalid
            if (left.IsEmpty || left._right.IsEmpty)
            {
                throw new Exception("ImmutableTree; internal error");
            }

            return left.New(
                left._right._value,
                left.New(left._value, left._left, left._right._left),
                left.New(value, left._right._right, right));
        }

        /// <summary>
        /// The replacement comes from the larger side, the maximum of left or the minimum of right,
        /// so the heavier subtree shrinks; that value lies between both sides, which keeps the
        /// order.
        /// </summary>
        private static ImmutableTree<T> Glue(ImmutableTree<T> left, ImmutableTree<T> right)
        {
            if (left.IsEmpty)
            {
                return right;
            }
            
            if (right.IsEmpty)
            {
                return left;
            }

            if (left._size > right._size)
            {
                var maxSplit = left.DeleteFindMax();
                return Balance(maxSplit.First, maxSplit.Second, right);
            }
            var minSplit = right.DeleteFindMin();
            return Balance(minSplit.First, left, minSplit.Second);
        }
        #endregion
    }
}
