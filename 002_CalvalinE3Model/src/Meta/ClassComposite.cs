/*
 * Extends the member list so each member added or inserted gets the owner as its Parent, and each
 * member removed through either Remove overload gets a null Parent. Members must be
 * ModelClassElement instances; anything else, null included, is rejected with ArgumentException
 * before the list changes.
 */
using System;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class ClassComposite<TU, TV>: ClassAssociation<TU, TV>, IClassComposite<TV>
    where TU: IModelClassElement
    where TV:IModelClassElement
    {
        internal ClassComposite(TU owner)
            : base(owner)
        {
        }

        public override void Add(TV member)
        {
            var modelElement = member as ModelClassElement;
            if (modelElement == null) throw new ArgumentException("Member must be instance of ModelElement");
            modelElement.Parent = Owner;
            base.Add(member);
        }

        public override void Insert(int index, TV member)
        {
            var modelElement = member as ModelClassElement;
            if (modelElement == null) throw new ArgumentException("Member must be instance of ModelElement");
            modelElement.Parent = Owner;
            base.Insert(index, member);

        }
        /// <summary>
        /// this[index] runs first, so a bad index throws before any Parent is changed.
        /// </summary>
        public override TV Remove(int index)
        {
            var modelElement = this[index] as ModelClassElement;
            if (modelElement == null) throw new ArgumentException("Member must be instance of ModelElement");
            modelElement.Parent = null;
            return base.Remove(index);
        }

        /// <summary>
        /// Parent is cleared before base.Remove looks the member up in the list.
        /// </summary>
        public override int Remove(TV member)
        {
            var modelElement = member as ModelClassElement;
            if (modelElement == null) throw new ArgumentException("Member must be instance of ModelElement");
            modelElement.Parent = null;
            return base.Remove(member);
        }
    }
}
