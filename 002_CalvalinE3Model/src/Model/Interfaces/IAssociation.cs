using Calvalin.E3.Model.Base.Interface;
using System.Collections;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// This interface represents an association from one element to another. Generally a composition
    /// will be a stronger association than an association (see e.g. http://en.wikipedia.org/wiki/Object_composition)
    /// but both work within this framework as well and generally the framework imply for the user. The only
    /// exception to this is that in the generic versions of this interface
    /// a type is specified which constraints the type of elements the owner can
    /// contain and also enforce that the LSP holds on the elements. This requirement
    /// is relaxed in the non-generic version and may contain elements of any type.
    /// </summary>
    public interface IAssociation : IModelElement, IEnumerable
    {
        /// <summary>
        /// The owner of this association or composition.
        /// </summary>
        IModelElement Owner { get; }

        /// <summary>
        /// Moves an association within the list of associated elements.
        /// Throws an exception if the index isn't valid.
        /// Does nothing if the newIndex is the same as the old index.
        /// </summary>
        /// <param name="index">The index to move the element from.</param>
        /// <param name="newIndex">The index to move to.</param>
        void Move(int index, int newIndex);

        /// <summary>
        /// Will clear all associations. This is semantically the same thing as
        /// calling Remove on all elements without generating the usual event.
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// This interface represents an IAssociation with strongly typed elements
    /// and typing invariance.
    /// </summary>
    /// <typeparam name="T">The element type.</typeparam>
    public interface IAssociation<T> : IAssociation, IReadOnlyCollection<T>, IEnumerable<T> where T : IModelElement
    {
        /// <summary>
        /// This event will be called after a new element has been added to this
        /// IAssociation or IComposition. See the derived IComposition and IAssociation
        /// interfaces for their description.
        ///
        /// The difference between a composition and an association is that in an
        /// association the source element (the one where the association originates from)
        /// is independent - e.g. not owned by - the target element. In a composition
        /// the elements is owned by the target element and follows the target elements
        /// life cycle.
        /// </summary>
        event MemberAddedEventHandler<T> MemberAdded;
        /// <summary>
        /// This event will be called after a element has been removed from the IAssociation
        /// or IComposition. See the derived IComposition and IAssociation
        /// interfaces for their description.
        /// </summary>
        event MemberRemovedEventHandler<T> MemberRemoved;

        /// <summary>
        /// This event will be called inside a Remove call before the element is actually removed.
        ///
        /// This gives listeners a chance to check wether the element is dependent and is removed
        /// or independent and is not removed. This allows additional cleanup work to be done
        /// for the specific element that is being removed, info that is not available in the arguments
        /// of a MemberRemovedEvent.
        /// </summary>
        event RemovingMemberEventHandler<T> RemovingMember;

        /// <summary>
        /// This event will be called after the element has been moved inside the collection.
        /// </summary>
        event MemberMovedEventHandler<T> MemberMoved;

        /// <summary>
        /// Indexer that retrieves the element at the given index.
        /// </summary>
        T this[int index] { get; }

        /// <summary>
        /// Adds a new element to this IAssociation or IComposition.
        /// </summary>
        void Add(T member);

        /// <summary>
        /// Adds several new elements, assuming <see cref="IAssociation{T}"/> or <see cref="IComposition{T}"/> allows that.
        /// </summary>
        void AddRange(IEnumerable<T> members);

        /// <summary>
        /// Gets the index of a specific member in the collection.
        /// Returns -1 if not found.
        /// </summary>
        /// <returns>The index or -1 if not found.</returns>
        int IndexOf(T member);

        /// <summary>
        /// Will insert a member at the specified index.
        /// </summary>
        /// <param name="index">Zero-based index.</param>
        /// <param name="member">The member.</param>
        void Insert(int index, T member);

        /// <summary>
        /// Removes an element at a specific index interface IAssociation
        /// or IComposition.
        /// </summary>
        T Remove(int index);

        /// <summary>
        /// Removes an element from this association or composition.
        /// </summary>
        int Remove(T member);

        /// <summary>
        /// Replace the current content of the IAssociation or IComposition with the content of
        /// the sent in enumeration. If needed elements will be removed from the current
        /// elements and replaced by elements from the sent in enumeration.
        /// </summary>
        void Update(IEnumerable<T> newElements);
    }

}
