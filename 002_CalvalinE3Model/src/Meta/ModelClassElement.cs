/*
 * Serves as the base of every meta-model element. It holds the root model class, a settable parent
 * link, names and a description, and a per-element attribute store keyed by a Type. The store is
 * created on the first Set, so the getters and Has treat a missing dictionary as empty. The
 * one-type overloads use the same type as both key and value.
 */
using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta
{
    public abstract class ModelClassElement: IModelClassElement
    {
        [CanBeNull]    [ItemCanBeNull]
        private Dictionary<Type, object> _attributes;

        public IModelClass Root { get; private set; }
        public IModelClassElement Parent { get; set; }
        public string Name { get; set; }
        public string FriendlyName { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// A null root is allowed only when the element is itself an IModelClass. Any other element
        /// given null throws ArgumentNullException.
        /// </summary>
        protected ModelClassElement(IModelClass root)
        {
            if (root == null)
            {
                root = this as IModelClass;
            }

            if (root == null)
            {
                throw new ArgumentNullException("root");
            }

            Root = root;
        }

        /// <summary>
        /// The walk starts at Parent, not at this element, and returns the nearest ancestor of type
        /// T. If no ancestor matches, the result is an empty Maybe.
        /// </summary>
        public Maybe<T> GetAncestor<T>() where T : IModelClassElement
        {
            for (var parent = Parent; parent != null; parent = parent.Parent)
            {
                if (parent is T p)
                {
                    return new Maybe<T>(p);
                }
            }
            return default(Maybe<T>);
        }

        public Maybe<T> Get<TK, T>()
        {
            if (_attributes == null || !_attributes.ContainsKey(typeof(TK)))
            {
                return default(Maybe<T>);
            }
            // The value stored under key TK is cast to T. A value stored with a different type
            // throws InvalidCastException here.
            return new Maybe<T>((T)_attributes[typeof(TK)]);
        }

        public void Set<TK, T>(T value)
        {
            if (_attributes == null)
            {
                _attributes = new Dictionary<Type, object>();
            }

            _attributes[typeof(TK)] = value;
        }

        public bool Has<TK>()
        {
            return _attributes != null && _attributes.ContainsKey(typeof(TK));
        }

        /// <summary>
        /// Because the check goes through Get, removing a key whose stored value is not a T throws
        /// before anything is removed.
        /// </summary>
        public void Remove<TK, T>()
        {
            if (!Get<TK, T>().HasValue)
            {
                return;
            }

            _attributes.Remove(typeof(TK));
        }

        public Maybe<T> Get<T>() => Get<T, T>();
        public void Set<T>(T value) => Set<T, T>(value);
        public void Remove<T>() => Remove<T, T>();
    }
}
