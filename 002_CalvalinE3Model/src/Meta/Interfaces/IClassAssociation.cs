/*
 * An owner-bound, enumerable list of class elements that still allows adding, inserting, moving,
 * removing and clearing by index or member. One Remove overload returns the removed element, the
 * other returns an int.
 */
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IClassAssociation<T> : IReadOnlyCollection<T> where T : IModelClassElement
    {
        IModelClassElement Owner { get; }

        T this[int index] { get; }

        void Add(T member);

        void AddRange(IEnumerable<T> members);

        int IndexOf(T member);

        void Insert(int index, T member);

        void Move(int index, int newIndex);

        T Remove(int index);

        int Remove(T member);

        void Clear();
    }
}
