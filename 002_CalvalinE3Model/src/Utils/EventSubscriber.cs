/*
 * Builds declarative event subscriptions over model elements. An EventSubscriberDescription<T>
 * collects factories, added through the fluent extension methods, each creating an IDisposable
 * context for one element; nested descriptions for properties, casts and association members are
 * instantiated recursively by their contexts. EventSubscriber.Init instantiates the description
 * for an element and Dispose releases all created contexts together through DisposablesHolder.
 * IsInitialising and IsDisposing are flags the contexts can read, and Attached skips its callback
 * while Init runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using JetBrains.Annotations;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    [PublicAPI]
    public class EventSubscriber<T> : IEventSubscriber
    {
        /// <summary>
        /// Configured through the extension methods; each Init call instantiates this same
        /// description again for the given element.
        /// </summary>
        public EventSubscriberDescription<T> Description { get; } = new EventSubscriberDescription<T>();

        public bool IsInitialising { get; private set; }

        public bool IsDisposing { get; private set; }

        public void Init(T element)
        {
            // Contexts created inside this window see IsInitialising as true, which makes Attached
            // skip its callback for the element passed to Init.
            IsInitialising = true;
            _instances.Add(Description.Instantiate(this, element));
            IsInitialising = false;
        }

        public void Dispose()
        {
            // Contexts disposed here see IsDisposing as true.
            IsDisposing = true;

            _instances.Dispose();

            IsDisposing = false;
        }

        /// <summary>
        /// Holds one disposable per Init call.
        /// </summary>
        private readonly DisposablesHolder _instances = new DisposablesHolder();
    }

    [PublicAPI]
    public class EventSubscriberDescription<T>
    {
        /// <summary>
        /// Each factory takes the owning subscriber and the element and returns the context that is
        /// later disposed.
        /// </summary>
        private readonly List<Func<IEventSubscriber, T, IDisposable>> _subContexts =
            new List<Func<IEventSubscriber, T, IDisposable>>();

        internal void RegisterSubContext(Func<IEventSubscriber, T, IDisposable> subContext)
        {
            _subContexts.Add(subContext);
        }

        public IDisposable Instantiate(IEventSubscriber es, T element)
        {
            // One context per registered factory, grouped so a single Dispose releases them all.
            return new DisposablesHolder(_subContexts.Select(sc => sc(es, element)));
        }
    }

    [PublicAPI]
    public static class EventSubscriberDescriptionExtensions
    {
        public static EventSubscriberDescription<TP> Property<T, TP>(this EventSubscriberDescription<T> ctx,
            Func<T, TP> getProp, string propertyName = null, Action<EventSubscriberDescription<TP>> cont = null)
            where T : INotifyPropertyChanged
        {
            // The child description is configured by cont before registration and is also returned
            // so callers can keep chaining on it.
            var subContext = new EventSubscriberDescription<TP>();

            cont?.Invoke(subContext);

            // With a property name the context rebuilds the child subscription on every change of
            // that property; without one the property is read once at instantiation and never
            // refreshed.
            if (propertyName != null)
            {
                ctx.RegisterSubContext((es, element) => new PropertyContext<T, TP>(es, element, getProp, propertyName,
                        subContext));
            }
            else
            {
                ctx.RegisterSubContext((es, element) => subContext.Instantiate(es, getProp(element)));
            }

            return subContext;
        }

        public static EventSubscriberDescription<TB> Cast<TA, TB>(
            this EventSubscriberDescription<TA> ctx, Func<TA, Maybe<TB>> cast,
            Action<EventSubscriberDescription<TB>> cont = null)
        {
            var subContext = new EventSubscriberDescription<TB>();

            cont?.Invoke(subContext);

            // When the cast yields nothing, a no-op disposable stands in so the parent still has a
            // context to dispose.
            ctx.RegisterSubContext((es, a) =>
                cast(a).Map(b => subContext.Instantiate(es, b)).FromMaybe(NopDisposable.Instance));

            return subContext;
        }

        public static EventSubscriberDescription<TE> Member<TE>(
            this EventSubscriberDescription<IAssociation<TE>> ctx, Action<EventSubscriberDescription<TE>> cont = null,
            Func<TE, bool> elementFilter = null)
            where TE : IModelElement
        {
            var subContext = new EventSubscriberDescription<TE>();

            cont?.Invoke(subContext);

            // elementFilter may be null and is passed to AssociationMemberContext as it is.
            ctx.RegisterSubContext((es, el) => new AssociationMemberContext<TE>(es, el, subContext, elementFilter));

            return subContext;
        }

        public static EventSubscriberDescription<T> OnRegister<T>(this EventSubscriberDescription<T> ctx, Action<T> cb)
        {
            ctx.RegisterSubContext((es, el) =>
            {
                // Runs synchronously for each element at instantiation, including during Init;
                // nothing runs on dispose.
                cb(el);
                return new NopDisposable();
            });

            return ctx;
        }

        public static EventSubscriberDescription<T> OnUnregister<T>(this EventSubscriberDescription<T> ctx, Action<T> cb)
        {
            // OnUnregister and Detached both build a DetachContext and differ only in the boolean
            // passed.
            ctx.RegisterSubContext((es, el) => new DetachContext<T>(es, el, cb, true));

            return ctx;
        }

        public static EventSubscriberDescription<T> Attached<T>(this EventSubscriberDescription<T> ctx, Action<T> cb)
        {
            ctx.RegisterSubContext((es, el) =>
            {
                // Skipped during Init, so it fires only for elements instantiated later, such as a
                // replaced property value.
                if (!es.IsInitialising)
                {
                    cb(el);
                }

                return new NopDisposable();
            });

            return ctx;
        }

        public static EventSubscriberDescription<T> Detached<T>(this EventSubscriberDescription<T> ctx, Action<T> cb)
        {
            ctx.RegisterSubContext((es, el) => new DetachContext<T>(es, el, cb, false));

            return ctx;
        }

        public static EventSubscriberDescription<T> PropertyChangeHandler<T>(this EventSubscriberDescription<T> ctx,
            Action<T, string> cb)
            where T : IModelElement
        {
            // The handler contexts receive only the element and callback, not the subscriber.
            ctx.RegisterSubContext((es, el) => new PropertyChangeContext<T>(el, cb));

            return ctx;
        }

        public static EventSubscriberDescription<TC> MemberAddedHandler<TC, TE>(this EventSubscriberDescription<TC> ctx,
            Action<TC, MemberAddedEventArgs<TE>> cb)
            where TC : IAssociation<TE>
            where TE : IModelElement
        {
            ctx.RegisterSubContext((es, el) => new MemberAddedContext<TC, TE>(el, cb));

            return ctx;
        }

        public static EventSubscriberDescription<TC> RemovingMemberHandler<TC, TE>(
            this EventSubscriberDescription<TC> ctx,
            Action<TC, RemovingMemberEventArgs<TE>> cb)
            where TC : IAssociation<TE>
            where TE : IModelElement
        {
            ctx.RegisterSubContext((es, el) => new RemovingMemberContext<TC, TE>(el, cb));

            return ctx;
        }

        public static EventSubscriberDescription<TC> MemberRemovedHandler<TC, TE>(this EventSubscriberDescription<TC> ctx,
            Action<TC, MemberRemovedEventArgs<TE>> cb)
            where TC : IAssociation<TE>
            where TE : IModelElement
        {
            ctx.RegisterSubContext((es, el) => new MemberRemovedContext<TC, TE>(el, cb));

            return ctx;
        }

        public static EventSubscriberDescription<TC> MemberMovedHandler<TC, TE>(this EventSubscriberDescription<TC> ctx,
            Action<TC, MemberMovedEventArgs<TE>> cb)
            where TC : IAssociation<TE>
            where TE : IModelElement
        {
            ctx.RegisterSubContext((es, el) => new MemberMovedContext<TC, TE>(el, cb));

            return ctx;
        }
    }

    /// <summary>
    /// Keeps a child subscription bound to the current value of one property: built for the initial
    /// value, rebuilt whenever PropertyChanged names that property, and unhooked on Dispose.
    /// </summary>
    internal class PropertyContext<T, TP> : IDisposable where T : INotifyPropertyChanged
    {
        private readonly IEventSubscriber _es;
        private readonly T _element;
        private readonly Func<T, TP> _getProp;
        private readonly string _propertyName;
        private readonly EventSubscriberDescription<TP> _staticSubContext;
        private IDisposable _subContext;

        public PropertyContext(IEventSubscriber es, T element, Func<T, TP> getProp, string propertyName,
            EventSubscriberDescription<TP> staticSubContext)
        {
            _es = es;
            _element = element;
            _getProp = getProp;
            _propertyName = propertyName;
            _staticSubContext = staticSubContext;

            var prop = _getProp(_element);
            // A null value gets no child context until a later change supplies one.
            if (prop != null)
            {
                _subContext = _staticSubContext.Instantiate(_es, prop);
            }

            _element.PropertyChanged += HandlePropertyChanged;
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ordinal comparison; an event with a null or empty name, which by convention means
            // all properties changed, is ignored.
            if (!_propertyName.Equals(e.PropertyName))
            {
                return;
            }

            // The old child is disposed before the new value is read, so a change from A to B
            // unhooks A's handlers before B's are hooked.
            _subContext?.Dispose();
            var p = _getProp(_element);
            _subContext = p != null ? _staticSubContext.Instantiate(_es, p) : null;
        }

        public void Dispose()
        {
            // Unsubscribing first stops a late change event from rebuilding the child after it is
            // disposed.
            _element.PropertyChanged -= HandlePropertyChanged;

            _subContext?.Dispose();
        }
    }
}
