using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
	/// <summary>
	/// Common functionalities for model elements
	/// </summary>
	public abstract class ModelElement : IModelElement
	{
		#region Constructor

		/// <summary>
		/// Constructs a model element
		/// </summary>
		/// <exception cref="ArgumentNullException">When root is null</exception>
		/// <param name="root">Root model. If not provided, this must be a IModelRoot</param>
		protected ModelElement(IModel root)
		{
			// A root model passes null and becomes its own root. Any other element must supply
			// one, or the constructor throws.
			if (root == null)
				root = this as IModel;
			if (root == null)
				throw new ArgumentNullException("root");
			Root = root;
		}

		#endregion

		#region Root

		/// <summary>
		/// Returns the container model root (or null if not contained in a model root)
		/// A model element is considered to be part of a model given that it has a model set.
		/// When a model element is removed from a model, this property is set to null.
		/// </summary>
		public IModel Root { get; private set; }

		#endregion

		#region Model change handling

		/// <summary>
		/// Occurs when this element or any of its parents have gone through an model change
		/// Note: This event must only be used internally
		/// </summary>
		public event ModelChangeEventHandler ModelChanged;

		/// <summary>
		/// Subscribers on this element run first. Only an element without a parent forwards the
		/// change to Root.
		/// </summary>
		internal void OnModelChanged(IModelChangedEvent evt)
		{
			ModelChanged?.Invoke(evt);

			if (Parent == null)
				Root?.OnModelElementChanged(evt);
		}

		#endregion

		#region Attributes (delete functionality below)

		private Dictionary<Type, object> _attributes;

		/// Occurs when an attribute on this element has changed
		/// Note: This event must only be used internally
		public event ModelAttributeChangedEventHandler AttributeChanged;

		private void OnAttributeChanged<TK, T>(object oldValue, object newValue)
		{
			// Keys implementing IModelAttributeKeyNoUndo raise only AttributeChanged. They never
			// reach OnModelChanged, so no model change is recorded for them.
			if (typeof (IModelAttributeKeyNoUndo).IsAssignableFrom(typeof (TK)))
			{
				var modelAttributeChangedNoUndoEventArgs = new ModelAttributeChangedNoUndoEventArgs<TK, T>(this, typeof(TK), oldValue, newValue);
				AttributeChanged?.Invoke(modelAttributeChangedNoUndoEventArgs);
			}
			else
			{
				var evt = new ModelAttributeChangedEventArgs<TK, T>(this, typeof(TK), oldValue, newValue);

				// The model change is raised before the AttributeChanged listeners run.
				OnModelChanged(evt);

				AttributeChanged?.Invoke(evt);
			}
		}

		private readonly Dictionary<string, object> _propertyCache = new Dictionary<string, object>();

		/// <summary>
		/// Gets an attribute from the model element or null if no attribute of the given type is found
		/// </summary>
		/// <typeparam name="TK">The key (derive IModelAttributeKey, IModelAttributeNoUndoKey or IModelAttributeSetKey)</typeparam>
		/// <typeparam name="T">The attribute type (reference type).</typeparam>
		public Maybe<T> Get<TK, T>()
		{
			if (_attributes == null || !_attributes.ContainsKey(typeof (TK)))
				return default(Maybe<T>);
			// Reading a key with a different T than it was stored with throws
			// InvalidCastException.
			return new Maybe<T>((T)_attributes[typeof (TK)]);
		}

		/// <summary>
		/// Sets an attribute for the model element
		/// </summary>
		/// <typeparam name="TK">The key (derive IModelAttributeKey or IModelAttributeNoUndoKey)</typeparam>
		/// <typeparam name="T">The attribute type (reference type).</typeparam>
		/// <param name="value">The attribute instance to set</param>
		public void Set<TK, T>(T value)
		{
			if (_attributes == null)
				_attributes = new Dictionary<Type, object>();

			// The old value is read before it is overwritten. There is no equality check, so
			// setting the same value again still raises a change.
			var oldValue = Get<TK, T>();

			_attributes[typeof (TK)] = value;

			OnAttributeChanged<TK, T>(oldValue.HasValue ? (object)oldValue.Value : null, value);
		}


		/// <summary>
		/// Gets a flag indicating if an attribute instance has been set to this element
		/// </summary>
		/// <typeparam name="TK">The attribute type</typeparam>
		/// <returns>True if this element has been set to the given attribute instance</returns>
		public bool Has<TK>()
		{
			return _attributes != null && _attributes.ContainsKey(typeof(TK));
		}

		/// <summary>
		/// Removes an attribute from this element
		/// </summary>
		/// <typeparam name="TK">The key (that derive from IModelAttributeKey or IModelAttributeNoUndoKey)</typeparam>
		/// <typeparam name="T">The attribute type</typeparam>
		public void Remove<TK, T>()
		{
			var oldValue = Get<TK, T>();
			// A missing attribute is a no-op with no event. This also covers a null _attributes,
			// because Get returns empty first.
			if (!oldValue.HasValue)
				return;

			_attributes.Remove(typeof (TK));

			OnAttributeChanged<TK, T>(oldValue.Value, null);
		}

		/// <summary>Attribute keyed by its own type.</summary>
		public Maybe<T> Get<T>() => Get<T, T>();
		public void Set<T>(T value) => Set<T, T>(value);
		public void Remove<T>() => Remove<T, T>();

		#endregion
		#region Property change handling

		/// <summary>
		/// Occurs when a property on this model element has changed
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Property value equals
		/// </summary>
		protected static bool PropertyValueEquals(object a, object b)
		{
			// Reference equality also covers the case where both values are null.
			if (a == b)
				return true;
			if (a == null || b == null)
				return false;

			// First check if original.Equals returns true, it solves 75% of 
			// the cases where an IEnumerable is used
			if (a.Equals(b))
				return true;

			// First try if a and b is of byte[] 
			if (a is byte[] && b is byte[])
				return ((byte[]) a).SequenceEqual((byte[]) b);

			// Specific for BitArray since BitArray doesn't override Equals
			if (a is BitArray && b is BitArray)
				return ((BitArray) a).SequenceEquals((BitArray) b);

			// Compare sequences if both a and b are IEnumerable
			return a is IEnumerable<object> && b is IEnumerable<object> && PropertyValueSequenceEquals((IEnumerable<object>) a, (IEnumerable<object>) b);
		}

		/// <summary>
		/// Property value sequence equals recursion helper function 
		/// </summary>
		private static bool PropertyValueSequenceEquals(IEnumerable<object> a, IEnumerable<object> b)
		{
			var enumerator = a.GetEnumerator();
			var o = b.GetEnumerator();
			while (true)
			{
				// Elements are compared pairwise and recursively. Sequences of different lengths
				// are unequal.
				var hasA = enumerator.MoveNext();
				var hasB = o.MoveNext();

				// If both collections has no more elements, then it's equal
				if (!hasA && !hasB)
					return true;

				// One collection has more elements than the other collection
				if (hasA ^ hasB)
					return false;

				// Check if element in A and element in B is unequal
				if (!PropertyValueEquals(enumerator.Current, o.Current))
					break;
			}

			return false;
		}

		/// <summary>
		/// Called on a property change
		/// </summary>
		/// <param name="propertyName">Name of the property</param>
		/// <param name="oldValue">Old value</param>
		/// <param name="newValue">New value</param>
		/// <param name="elementType">Type of element</param>
		protected void OnPropertyChanged(string propertyName, object oldValue, object newValue, Type elementType = null)
		{
			// Equal values raise nothing. The cache is updated so the dynamic overload compares
			// against this value later.
			if (PropertyValueEquals(oldValue, newValue)) return;

			_propertyCache[propertyName] = newValue;
			var evt = new UndoableModelPropertyChangedEventArgs(this, elementType, propertyName, oldValue, newValue);
			OnModelChanged(evt);

			PropertyChanged?.Invoke(this, evt);	
		}

		/// <summary>
		/// Called on dynamic property change
		/// </summary>
		/// <param name="propertyName">Name of the property</param>
		/// <param name="newValue">New value</param>
		protected void OnPropertyChanged(string propertyName, object newValue)
		{
			// Compares against the last cached value for the name, not against a caller-given old
			// value. The first call for a name always raises.
			if (_propertyCache.ContainsKey(propertyName) && PropertyValueEquals(_propertyCache[propertyName], newValue)) return;

			_propertyCache[propertyName] = newValue;
			// This event carries no old or new value.
			var evt = new ModelPropertyChangedEventArgs(this, propertyName);
			OnModelChanged(evt);
			PropertyChanged?.Invoke(this, evt);
		}

		#endregion

		#region Core properties
		/// <summary>
		/// Gets a unique identifier for the object instance
		/// </summary>
		public string UID
		{
			// The id is assigned on first read, not at construction. The first element read gets
			// "1", the next "2". The counter is shared by all elements.
			get { return _uid ?? (_uid = Convert.ToString(++_uidCounter)); }
		}
		private static long _uidCounter;
		private string _uid;

		/// <summary>
		/// Gets or sets the name of this model element
		/// </summary>
		public string Name
		{
			get { return _name; }
			set
			{
				var oldValue = _name;
				// The field is assigned before the event, so handlers see the new value.
				_name = value;
				OnPropertyChanged("Name", oldValue, value);
			}
		}
		private string _name;

		/// <summary>
		/// Gets the parent element
		/// </summary>
		public IModelElement Parent
		{
			get { return _parent; }
			internal set
			{
				_parent = value;
				// Uses the cache-based overload. The first assignment always raises.
				OnPropertyChanged("Parent", value);
			}
		}
		private IModelElement _parent;

		#endregion
		#region Model helpers

		/// <summary>
		/// Gets a (not null) Maybe instance containing the nearest ancestor of the requested type T
		/// or an empty Maybe instance if no such parent exist. Nearest ancestor when go through parents, starting at this
		/// and going upwards.
		/// This method is like an "instance member LINQ First extension method", but hopefully faster due to
		/// parent references are used for traversal, but just use this instead.
		/// </summary>
		public Maybe<T> GetAncestor<T>()
			where T : IModelElement
		{
			// Starts at Parent, so this element itself is never returned even when it is a T.
			for (var parent = Parent; parent != null; parent = parent.Parent)
				if (parent is T)
					return new Maybe<T>((T) parent);
			return default(Maybe<T>);
		}
		/// <summary>
		/// Returns true if this element is connected to the root of the model, otherwise false
		/// </summary>
		public bool IsAttached()
		{
			IModelElement me = this;
			// Attachment depends only on the topmost ancestor being an IModelRoot<IModelClass>,
			// not on Root.
			while (me.Parent != null)
				me = me.Parent;
			return me is IModelRoot<Meta.Interfaces.IModelClass>;
		}

		protected IDebugBlock GetDebugBlock()
		{
			// Root is assigned only in the constructor, which rejects null.
			return Root.GetDebugBlock(this);
		}

		#endregion

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return $"{GetType().Name}:{Name}";
		}
	}
}
