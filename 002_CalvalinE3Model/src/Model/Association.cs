/*
 * Keeps an ordered list of model elements belonging to an owner and reports each add, insert, move
 * and removal as an event. Each of these changes first passes through OnModelChanged and then
 * raises its specific event. The constructor wires this association's ModelChanged to the owner's
 * handler, so those changes reach the owner. RemovingMember alone is raised before the list
 * changes, and it skips OnModelChanged. Clear, AddRange and Update are built on the virtual Add,
 * Insert and Remove, so a subclass that overrides those also changes the bulk operations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class Association<TU, TV> : ModelElement, IAssociation<TV> where TU : IModelElement where TV : IModelElement
    {
        private readonly TU _owner;
        protected readonly List<TV> Members = new List<TV>();

        /// <summary>
        /// The root comes from the owner, and the owner becomes the parent; an owner that is not a
        /// ModelElement throws ArgumentException, because its OnModelChanged must receive this
        /// association's changes.
        /// </summary>
        internal Association(TU owner) : base(owner.Root)
        {
            _owner = owner;
            Parent = owner;
            var ownerModelElement = owner as ModelElement;
            if (ownerModelElement == null) throw new ArgumentException("Owner must be instance of ModelElement");
            ModelChanged += ownerModelElement.OnModelChanged;
        }

        public IEnumerator<TV> GetEnumerator()
        {
            return ((IEnumerable<TV>) Members).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IModelElement Owner => _owner;

        public int Count => Members.Count;

        public int IndexOf(TV member)
        {
            return Members.IndexOf(member);
        }

        public TV this[int index] => Members[index];

        public event MemberAddedEventHandler<TV> MemberAdded;

        protected void OnMemberAdded(TV member, int index)
        {
            var e = new MemberAddedEventArgs<TV>(this, member, index);
            OnModelChanged(e);
            MemberAdded?.Invoke(this, e);
        }

        public event MemberRemovedEventHandler<TV> MemberRemoved;

        protected void OnMemberRemoved(TV member, int index)
        {
            var e = new MemberRemovedEventArgs<TV>(this, member, index);
            OnModelChanged(e);
            MemberRemoved?.Invoke(this, e);
        }

        public event RemovingMemberEventHandler<TV> RemovingMember;

        protected void OnRemovingMember(TV member, int index)
        {
            var e = new RemovingMemberEventArgs<TV>(this, member, index);
            RemovingMember?.Invoke(this, e);
        }

        public event MemberMovedEventHandler<TV> MemberMoved;

        protected void OnMemberMoved(TV member, int index, int newIndex)
        {
            var e = new MemberMovedEventArgs<TV>(this, member, index, newIndex);
            OnModelChanged(e);
            MemberMoved?.Invoke(this, e);
        }

        public virtual void Add(TV member)
        {
            Members.Add(member);
            OnMemberAdded(member, Members.IndexOf(member));
        }

        public void AddRange(IEnumerable<TV> members)
        {
            foreach(TV m in members)Add(m);
        }

        public virtual void Insert(int index, TV member)
        {
            Members.Insert(index, member);
            OnMemberAdded(member, index);
        }

        /// <summary>
        /// The new index counts positions in the list after the member is taken out: Move(0, 2) on
        /// [A, B, C] gives [B, C, A].
        /// </summary>
        public void Move(int index, int newIndex)
        {
            TV member = Members[index];
            Members.RemoveAt(index);
            Members.Insert(newIndex, member);
            OnMemberMoved(member, index, newIndex);
        }

        public virtual TV Remove(int index)
        {
            TV member = Members[index];
            // RemovingMember fires while the member is still at its index, so handlers can still
            // find it in place.
            OnRemovingMember(member, index);
            Members.RemoveAt(index);
            OnMemberRemoved(member, index);
            return member;
        }

        public virtual int Remove(TV member)
        {
            int index = Members.IndexOf(member);
            OnRemovingMember(member, index);
            Members.RemoveAt(index);
            OnMemberRemoved(member, index);
            return index;
        }

        public void Clear()
        {
            // Works from the end so each remaining index stays valid, and every member gets its
            // own removing and removed events.
            for (int i = Members.Count - 1; i >= 0; i--)
                Remove(i);
        }

        /// <summary>
        /// Reorders with moves rather than remove-and-add, so members that stay raise only move
        /// events. For example, [A, B, C] updated to [C, A]: C moves from 2 to 0 giving [C, A, B],
        /// A is already at 1, and the trailing B is removed.
        /// </summary>
        public void Update(IEnumerable<TV> newElements)   // Clear is recomended when changing to totally new elements.
        {
            int index = 0;
            foreach (TV member in newElements)
            {
                int oldIndex = IndexOf(member);
                // A member found at or after the cursor is moved into place; one not found (-1),
                // or already placed before the cursor such as a repeat in newElements, is inserted
                // again.
                if (oldIndex >= index)
                {
                    if (oldIndex != index) Move(oldIndex, index);
                    index++;
                }
                else
                {
                    Insert(index, member);
                    index++;
                }
            }
            while (Count > index) Remove(index);
        }
    }
}
