/*
 * Extends the association so that it owns its members. Adding or inserting a member sets its
 * parent to the owner and hooks its ModelChanged to this composite, so changes inside a member
 * bubble up through the composite to the owner. Removal undoes both steps. A member that is not a
 * ModelElement throws ArgumentException before the list changes.
 */
using System;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class Composite<TU, TV> : Association<TU, TV>, IComposite<TV> where TU : IModelElement where TV : IModelElement
    {
        internal Composite(TU owner) : base(owner)
        {
        }

        /// <summary>
        /// The base Update, Clear and AddRange call these overrides, so bulk changes keep parents
        /// in step; Move needs no override because the member stays in the list.
        /// </summary>
        public override void Add(TV member)
        {
            var modelElement = member as ModelElement;
            if (modelElement == null) throw new ArgumentException("Member must be instance of ModelElement");
            modelElement.Parent = Owner;
            modelElement.ModelChanged += OnModelChanged;
            base.Add(member);
        }

        public override void Insert(int index, TV member)
        {
            var modelElement = member as ModelElement;
            if (modelElement == null) throw new ArgumentException("Member must be instance of ModelElement");
            modelElement.Parent = Owner;
            modelElement.ModelChanged += OnModelChanged;
            base.Insert(index, member);
        }

        public override TV Remove(int index)
        {
            var modelElement = Members[index] as ModelElement;
            if (modelElement == null) throw new ArgumentException("Member must be instance of ModelElement");
            TV member = Members[index];
            // RemovingMember is raised while the member is still attached and listed; it is then
            // unhooked and orphaned before the list changes.
            OnRemovingMember(member, index);
            member.ModelChanged -= OnModelChanged;
            modelElement.Parent = null;
            Members.RemoveAt(index);
            OnMemberRemoved(member, index);
            return member;
        }

        public override int Remove(TV member)
        {
            var modelElement = member as ModelElement;
            if (modelElement == null) throw new ArgumentException("Member must be instance of ModelElement");
            int index = Members.IndexOf(member);
            OnRemovingMember(member, index);
            modelElement.ModelChanged -= OnModelChanged;
            modelElement.Parent = null;
            Members.RemoveAt(index);
            OnMemberRemoved(member, index);
            return index;
        }
    }
}
