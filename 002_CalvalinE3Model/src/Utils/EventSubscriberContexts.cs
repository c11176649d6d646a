/*
 * AssociationMemberContext nests subscriptions: it asks an EventSubscriberDescription to
 * instantiate one child per member and keeps the children keyed by member. Adding or removing a
 * member then creates or disposes only that member's child. DetachContext hooks no event at all;
 * its only work is the callback it runs from Dispose, gated by the subscriber's IsDisposing flag.
 * PropertyChangeContext and the four member-event contexts each forward a single event to a
 * callback. The member-event contexts pass the association as its declared type TC instead of the
 * IAssociation sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Utils
{
    // The live subscriptions EventSubscriberDescriptionExtensions registers. Each one hooks its
    // handlers when built and unhooks them in Dispose.

    /// <summary>
    /// Keeps one child subscription per member of an association (those that pass the filter):
    /// members present now, members added later; a removed member's subscription is disposed.
    /// </summary>
    internal class AssociationMemberContext<TE> : IDisposable where TE : IModelElement
    {
        /// <summary>
        /// Handed to each child subscription at creation, so the children belong to the same
        /// subscriber.
        /// </summary>
        private readonly IEventSubscriber _es;
        private readonly IAssociation<TE> _association;
        private readonly EventSubscriberDescription<TE> _subContext;
        private readonly Func<TE, bool> _elementFilter;
        /// <summary>
        /// Holds at most one child subscription per member, and lets a removal find the child to
        /// dispose. Members rejected by the filter get no entry.
        /// </summary>
        private readonly Dictionary<TE, IDisposable> _members = new Dictionary<TE, IDisposable>();

        public AssociationMemberContext(IEventSubscriber es, IAssociation<TE> association,
            EventSubscriberDescription<TE> subContext, Func<TE, bool> elementFilter)
        {
            _es = es;
            _association = association;
            _subContext = subContext;
            // A null filter tracks every member.
            _elementFilter = elementFilter ?? (_ => true);

            // Existing members are subscribed before the events are hooked. The copy keeps the
            // loop off the live association while children are created.
            foreach (var member in _association.ToList())
                Add(member);

            _association.MemberAdded += OnMemberAdded;
            _association.MemberRemoved += OnMemberRemoved;
        }

        private void Add(TE member)
        {
            // The filter is checked only here, when a member arrives. A member that later stops
            // passing keeps its child until it is removed. A member already present is not
            // subscribed a second time.
            if (_elementFilter(member) && !_members.ContainsKey(member))
                _members.Add(member, _subContext.Instantiate(_es, member));
        }

        private void OnMemberAdded(IAssociation<TE> sender, MemberAddedEventArgs<TE> args)
        {
            Add(args.Member);
        }

        private void OnMemberRemoved(IAssociation<TE> sender, MemberRemovedEventArgs<TE> args)
        {
            // A removal is ignored for a member that has no entry, such as one the filter
            // rejected.
            if (_members.TryGetValue(args.Member, out var subscription))
            {
                // The entry is dropped before the child is disposed, so the dictionary no longer
                // holds it while the child's Dispose runs its own callbacks.
                _members.Remove(args.Member);
                subscription.Dispose();
            }
        }

        public void Dispose()
        {
            // Unhooked first, so no member event can add or dispose children while the rest are
            // torn down.
            _association.MemberAdded -= OnMemberAdded;
            _association.MemberRemoved -= OnMemberRemoved;

            // Loops over a copy of the values rather than the dictionary itself. After this, no
            // child subscription of this context is left alive.
            foreach (var subscription in _members.Values.ToList())
                subscription.Dispose();
            _members.Clear();
        }
    }

    /// <summary>
    /// Calls back when the subscription of its element is disposed: always (OnUnregister), or
    /// only when the element goes away while the subscriber itself lives on (Detached).
    /// </summary>
    internal class DetachContext<T> : IDisposable
    {
        private readonly IEventSubscriber _es;
        private readonly T _element;
        private readonly Action<T> _callback;
        /// <summary>
        /// When false, the callback is skipped while the whole subscriber is being disposed.
        /// </summary>
        private readonly bool _alsoWhenDisposing;

        public DetachContext(IEventSubscriber es, T element, Action<T> callback, bool alsoWhenDisposing)
        {
            _es = es;
            _element = element;
            _callback = callback;
            _alsoWhenDisposing = alsoWhenDisposing;
        }

        public void Dispose()
        {
            // With _alsoWhenDisposing false, disposing the whole subscriber (IsDisposing true)
            // skips the callback. Disposing just this element's subscription, for example when it
            // leaves an association, runs it.
            if (_alsoWhenDisposing || !_es.IsDisposing)
                _callback(_element);
        }
    }

    /// <summary>
    /// Passes every property change of the element, with the property name, to the callback.
    /// </summary>
    internal class PropertyChangeContext<T> : IDisposable where T : IModelElement
    {
        /// <summary>
        /// Kept so Dispose unhooks from the same instance the constructor hooked.
        /// </summary>
        private readonly T _element;
        private readonly Action<T, string> _callback;

        public PropertyChangeContext(T element, Action<T, string> callback)
        {
            _element = element;
            _callback = callback;
            _element.PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The callback gets the element typed as T rather than the untyped sender.
            _callback(_element, e.PropertyName);
        }

        public void Dispose()
        {
            _element.PropertyChanged -= OnPropertyChanged;
        }
    }

    /// <summary>
    /// Forwards MemberAdded to the callback, passing the stored association as TC instead of the
    /// event's sender.
    /// </summary>
    internal class MemberAddedContext<TC, TE> : IDisposable where TC : IAssociation<TE> where TE : IModelElement
    {
        private readonly TC _association;
        private readonly Action<TC, MemberAddedEventArgs<TE>> _callback;

        public MemberAddedContext(TC association, Action<TC, MemberAddedEventArgs<TE>> callback)
        {
            _association = association;
            _callback = callback;
            _association.MemberAdded += OnEvent;
        }

        private void OnEvent(IAssociation<TE> sender, MemberAddedEventArgs<TE> args) => _callback(_association, args);

        public void Dispose() => _association.MemberAdded -= OnEvent;
    }

    /// <summary>
    /// Forwards RemovingMember to the callback, passing the stored association as TC.
    /// </summary>
    internal class RemovingMemberContext<TC, TE> : IDisposable where TC : IAssociation<TE> where TE : IModelElement
    {
        private readonly TC _association;
        private readonly Action<TC, RemovingMemberEventArgs<TE>> _callback;

        public RemovingMemberContext(TC association, Action<TC, RemovingMemberEventArgs<TE>> callback)
        {
            _association = association;
            _callback = callback;
            _association.RemovingMember += OnEvent;
        }

        private void OnEvent(IAssociation<TE> sender, RemovingMemberEventArgs<TE> args) => _callback(_association, args);

        public void Dispose() => _association.RemovingMember -= OnEvent;
    }

    /// <summary>
    /// Forwards MemberRemoved to the callback, passing the stored association as TC.
    /// </summary>
    internal class MemberRemovedContext<TC, TE> : IDisposable where TC : IAssociation<TE> where TE : IModelElement
    {
        private readonly TC _association;
        private readonly Action<TC, MemberRemovedEventArgs<TE>> _callback;

        public MemberRemovedContext(TC association, Action<TC, MemberRemovedEventArgs<TE>> callback)
        {
            _association = association;
            _callback = callback;
            _association.MemberRemoved += OnEvent;
        }

        private void OnEvent(IAssociation<TE> sender, MemberRemovedEventArgs<TE> args) => _callback(_association, args);

        public void Dispose() => _association.MemberRemoved -= OnEvent;
    }

    /// <summary>
    /// Forwards MemberMoved to the callback, passing the stored association as TC.
    /// </summary>
    internal class MemberMovedContext<TC, TE> : IDisposable where TC : IAssociation<TE> where TE : IModelElement
    {
        private readonly TC _association;
        private readonly Action<TC, MemberMovedEventArgs<TE>> _callback;

        public MemberMovedContext(TC association, Action<TC, MemberMovedEventArgs<TE>> callback)
        {
            _association = association;
            _callback = callback;
            _association.MemberMoved += OnEvent;
        }

        private void OnEvent(IAssociation<TE> sender, MemberMovedEventArgs<TE> args) => _callback(_association, args);

        public void Dispose() => _association.MemberMoved -= OnEvent;
    }
}
