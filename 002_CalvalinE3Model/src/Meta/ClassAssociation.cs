/*
 * Keeps an ordered list of TV members tied to one owner element, and passes the owner's Root to
 * the base constructor. Add, Insert and both Remove overloads are virtual so subclasses such as
 * ClassComposite can act on each change. AddRange goes through Add, so those overrides apply to
 * each item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class ClassAssociation<TU, TV> : ModelClassElement, IClassAssociation<TV> 
    where TU : IModelClassElement
    where TV : IModelClassElement

    {
        private readonly TU _owner;
        readonly List<TV> _members = new List<TV>();

        internal ClassAssociation(TU owner) : base(owner.Root)
        {
            _owner = owner;
        }

        #region IClassAssociation<TV> Members

        public IEnumerator<TV> GetEnumerator()
        {
            return _members.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _members.GetEnumerator();
        }

        public int Count
        {
            get { return _members.Count; }
        }

        public IModelClassElement Owner
        {
            get { return _owner; }
        }

        public TV this[int index]
        {
            get { return _members[index]; }
        }

        public virtual void Add(TV member)
        {
            _members.Add(member);
        }

        /// <summary>
        /// If one Add throws, members added earlier in the loop stay in the list.
        /// </summary>
        public void AddRange(IEnumerable<TV> members)
        {
            foreach (var member in members)
            {
                Add(member);
            }
        }

        public int IndexOf(TV member)
        {
            return _members.IndexOf(member);
        }

        public virtual void Insert(int index, TV member)
        {
            _members.Insert(index,member);
        }

        /// <summary>
        /// newIndex counts positions after the removal: for [A,B,C], Move(0,2) removes A to give
        /// [B,C], then inserts at 2 to give [B,C,A].
        /// </summary>
        public void Move(int index, int newIndex)
        {
            var member = _members[index];
            _members.RemoveAt(index);
            _members.Insert(newIndex, member);
        }

        public virtual TV Remove(int index)
        {
            var member = _members[index];
            _members.RemoveAt(index);
            return member;
        }

        /// <summary>
        /// A member not in the list makes IndexOf return -1, and RemoveAt then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual int Remove(TV member)
        {
            var index = _members.IndexOf(member);
            _members.RemoveAt(index);
            return index;
        }

        /// <summary>
        /// Not virtual and does not go through Remove, so overrides of Remove do not run here.
        /// </summary>
        public void Clear()
        {
            _members.Clear();
        }

        #endregion
    }
}
