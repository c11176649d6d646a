/*
 * Holds one typed field value made of an optional default and an optional user-configured value;
 * the effective value prefers the user value and falls back to the default. Each change made
 * through the setters raises notifications for that source and for the derived HasValue, Value and
 * MValue. The field also tracks which parameters use it. Adding or removing a user, or a user
 * changing LocksFields, recomputes the Locked flag and the list of locking parameters. Text
 * parsing and copying from another field go through the same setters, so they raise the same
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    internal class ValueField<T> : ModelClassifier<IValueFieldClass>, IValueField<T>
    {
        public string ModelClassName
        {
            get { return ModelClass.Name; }
        }

        /// <summary>
        /// Parameters that use this field. Membership changes also subscribe this field to, or
        /// unsubscribe it from, each parameter's PropertyChanged.
        /// </summary>
        private readonly Association<IField, IParameter> _users;
        private Maybe<T> _defaultValue;
        private Maybe<T> _userConfiguredValue;

        internal ValueField(IModel root, IValueFieldClass modelClass)
            : base(root, modelClass)
        {
            Locked = false;
            _users = new Association<IField,IParameter>(this);
            _users.MemberAdded += (sender, args) =>
            {
                // Subscribing per member lets a later LocksFields change on that parameter
                // recompute the lock state. The matching unsubscribe on removal stops a removed
                // parameter from still affecting it.
                args.Member.PropertyChanged += MemberOnPropertyChanged;
                OnLockedMayHaveChanged();
            };
            _users.MemberRemoved += (sender, args) =>
            {
                args.Member.PropertyChanged -= MemberOnPropertyChanged;
                OnLockedMayHaveChanged();
            };
            // Assigned to the field rather than the property, so construction raises no
            // DefaultValue change events.
            _defaultValue = ModelClass.Get<IDefaultValue, T>();
        }

        private void MemberOnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Property changes that arrive during unserialisation are ignored here; additions to
            // Users still recompute locks through the add handler.
            if (Root.UnserialisationInProgress)
            {
                return;
            }
            if ("LocksFields".Equals(args.PropertyName))
            {
                OnLockedMayHaveChanged();
            }
        }

        private IEnumerable<IParameter> _lockedBy = null;

        /// <summary>
        /// Only users that lock are considered. A locking parameter that itself has locking users
        /// is replaced by those users; otherwise it counts itself. Example: if user P locks and P's
        /// users are Q (locking) and R (not), LockedBy becomes [Q]. If neither Q nor R locked, it
        /// would be [P]. If P did not lock, it adds nothing, whatever its users do.
        /// </summary>
        private void OnLockedMayHaveChanged()
        {
            var locks = new List<IParameter>();
            foreach (var parameter in _users.Where(p => p.LocksFields))
            {
                if (parameter.Users.Any(p => p.LocksFields))
                {
                    locks.AddRange(parameter.Users.Where(p => p.LocksFields));
                }
                else
                {
                    locks.Add(parameter);
                }
            }
            // Both setters raise notifications on every call, even when the outcome is unchanged.
            Locked = !locks.IsEmpty();
            LockedBy = locks;
        }

        #region DefaultValue

        public Maybe<T> DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            private set
            {
                // Equal values return early, so setting the same default twice raises no
                // notifications.
                if (PropertyValueEquals(value, _defaultValue))
                {
                    return;
                }
                var old = _defaultValue;
                _defaultValue = value;
                // The derived properties are announced before DefaultValue itself; the final call
                // carries both the old and the new value.
                OnPropertyChanged("HasValue", HasValue);
                OnPropertyChanged("Value", Value);
                OnPropertyChanged("MValue", MValue);
                OnPropertyChanged("HasDefaultValue", HasDefaultValue);
                OnPropertyChanged("DefaultValue", old, value, typeof(ValueField<T>));
            }
        }

        public Maybe<T> UserConfiguredValue
        {
            get
            {
                return _userConfiguredValue;
            }
            set
            {
                if (PropertyValueEquals(value, _userConfiguredValue))
                {
                    return;
                }
                var old = _userConfiguredValue;
                _userConfiguredValue = value;
                OnPropertyChanged("UserConfigured", UserConfigured);
                OnPropertyChanged("UserConfiguredValue", old, value, typeof(ValueField<T>));
                OnPropertyChanged("HasValue", HasValue);
                OnPropertyChanged("Value", Value);
                OnPropertyChanged("MValue", MValue);
            }
        }

        public void SetDefaultValue(Maybe<T> v)
        {
            DefaultValue = v;
        }

        #endregion DefaultValue

        #region IU

        public IAssociation<IParameter> Users
        {
            get { return _users; }
        }

        private bool _locked;

        public bool Locked
        {
            get { return _locked; }
            private set
            {
                _locked = value;
                OnPropertyChanged("Locked", Locked);
            }
        }

        public IEnumerable<IParameter> LockedBy
        {
            // Returns a fresh empty list until locks are first computed, so callers never see
            // null.
            get { return _lockedBy ?? new List<IParameter>(); }
            private set
            {
                _lockedBy = value;
                OnPropertyChanged("LockedBy", LockedBy);
            }
        }

        #endregion IU

        public bool IsReadonly
        {
            get { return false; }
        }

        ValidationError _validationError;
        public ValidationError ValidationError { get { return _validationError; } set { _validationError = value; OnPropertyChanged("ValidationError", value); } }

        public bool HasDefaultValue
        {
            get { return DefaultValue.HasValue; }
        }

        public bool UserConfigured
        {
            get { return UserConfiguredValue.HasValue; }
        }

        public bool HasValue
        {
            // True when either source holds a value; Value and MValue use the same precedence,
            // user value first.
            get { return UserConfigured || HasDefaultValue; }
        }

        public void Unset()
        {
            UserConfiguredValue = default(Maybe<T>);
        }

        public T Value
        {
            get
            {
                // The user value wins over the default. With neither, default(T) is returned, e.g.
                // 0 for an int field or null for a string field.
                var v = UserConfiguredValue.Coalesce(DefaultValue);
                return v.FromMaybe(default(T));
            }
            set
            {
                // Assigning through Value always marks the field user-configured, even when the
                // value equals the default.
                UserConfiguredValue = new Maybe<T>(value);
            }
        }

        public Maybe<T> MValue
        {
            get { return UserConfiguredValue.Coalesce(DefaultValue); }
        }

        public Type ValueType
        {
            get { return typeof (T); }
        }

        public object UntypedValue
        {
            get { return Value; }
            // The cast unboxes to exactly T, so a boxed int given to a ValueField<double> throws
            // InvalidCastException.
            set { Value = (T) value; }
        }

        public void ParseUserConfiguredValue( string text )
        {
            // Null or empty text is rejected before any conversion, so an empty string cannot be
            // stored this way, even in a string field.
            if ( string.IsNullOrEmpty( text ) )
                {
                throw new ArgumentException( "ValueField.Parse was passed null or empty string" );
                }

            if ( this is IValueField<bool> )
                {
                (this as IValueField<bool>).Value = Convert.ToBoolean( text );
                }
            else if ( this is IValueField<double> )
                {
                (this as IValueField<double>).Value = Convert.ToDouble( text );
                }
            else if ( this is IValueField<int> )
                {
                (this as IValueField<int>).Value = Convert.ToInt32( text );
                }
            else if ( this is IValueField<byte> )
                {
                (this as IValueField<byte>).Value = Convert.ToByte( text );
                }
            else if ( this is IValueField<string> )
                {
                (this as IValueField<string>).Value = text;
                }
            else
                {
                // Any other T, such as long, ends here.
                throw new InvalidOperationException( "Unknown ValueField type" );
                }
        }

        public void ParseDefaultValue( string text )
        {
            if ( string.IsNullOrEmpty( text ) )
                {
                throw new ArgumentException( "ValueField.Parse was passed null or empty string" );
                }

            // Same conversions as ParseUserConfiguredValue, but each result is wrapped in a Maybe
            // and stored as the default.
            if ( this is IValueField<bool> )
                {
                (this as IValueField<bool>).SetDefaultValue( new Maybe<bool>( Convert.ToBoolean( text ) ) );
                }
            else if ( this is IValueField<double> )
                {
                (this as IValueField<double>).SetDefaultValue( new Maybe<double>( Convert.ToDouble( text ) ) );
                }
            else if ( this is IValueField<int> )
                {
                (this as IValueField<int>).SetDefaultValue( new Maybe<int>( Convert.ToInt32( text ) ) );
                }
            else if ( this is IValueField<byte> )
                {
                (this as IValueField<byte>).SetDefaultValue( new Maybe<byte>( Convert.ToByte( text ) ) );
                }
            else if ( this is IValueField<string> )
                {
                (this as IValueField<string>).SetDefaultValue( new Maybe<string>( text ) );
                }
            else
                {
                throw new InvalidOperationException( "Unknown ValueField type" );
                }
        }

        public bool ValueEquals(IField other)
        {
            // Another concrete type, or the same class with a different T, never compares equal.
            var otherValue = other as ValueField<T>;
            if (otherValue == null)
            {
                return false;
            }
            // Only effective values are compared, so a field whose 5 comes from its default equals
            // one whose 5 is user-configured. This null check covers reference types such as
            // string.
            if (Value == null)
            {
                return otherValue.Value == null;
            }
            return Value.Equals(otherValue.Value);
        }

        public Maybe<string> TextualUserConfiguredValue { get { return UserConfiguredValue.Map(v => v.ToString()); } }

        public Maybe<string> TextualDefaultValue { get { return DefaultValue.Map(v => v.ToString()); } }

        public void TryCopyValuesFrom( IField other )
        {
            // A field holding a different value type is skipped without error.
            var o = other as IField<T>;
            if (o != null)
            {
                TryCopyValuesFrom(o);
            }
        }

        public void TryCopyValuesFrom(IField<T> other)
        {
            // The user value is copied before the default. Each setter raises its own
            // notifications and skips values equal to the current one.
            UserConfiguredValue = other.UserConfiguredValue;
            DefaultValue = other.DefaultValue;
        }
    }
}
