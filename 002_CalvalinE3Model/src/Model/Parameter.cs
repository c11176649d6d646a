/*
 * Implements a model parameter that holds a typed value in layers: a user-configured value over an
 * overriding default, a pin-strap default and a base default from its model class. The parameter
 * is linked to fields it converts to and from through the class's parameter converter. It is also
 * linked to user parameters, whose LocksFields flags decide whether this parameter is locked.
 * Changes to fields, users or the model class queue work on Root as transaction finalisers, so
 * conversions run after the triggering change. The flags _ignoreEvent and _isConvertingFromFields
 * mark a conversion in progress. They stop field events from queuing a reverse conversion, and
 * they make values written during a pull count as coming from fields. Every setter raises change
 * notifications for each derived property that its write affects.
 */
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    /// <summary>
    /// Generic over the stored value type T; ModelClass is an IParameterClass that supplies static
    /// defaults, enum entries, read-only and locking defaults and the converter used for field
    /// conversion.
    /// </summary>
    internal class Parameter<T> : ModelClassifier<IParameterClass>, IParameter<T>
    {
        #region Private Members

        /// <summary>
        /// Fields this parameter converts to or from; adding or removing a member runs OnFieldAdded
        /// or OnFieldRemoved.
        /// </summary>
        private readonly Association<IParameter, IField> _fields;
        /// <summary>
        /// Parameters that use this one; their LocksFields flags feed the Locked and LockedBy
        /// computation in OnLockedMayHaveChanged.
        /// </summary>
        private readonly Association<IParameter, IParameter> _users;

        /// <summary>
        /// True while ConvertToFields or UnsetFields writes fields, so IsConversionNecessaryBase
        /// returns false and the field events caused by those writes queue no reverse conversion.
        /// </summary>
        private bool _ignoreEvent;
        /// <summary>
        /// True when the lock came only through other users of this parameter's fields; then Locked
        /// does not make LocksFields true.
        /// </summary>
        private bool _lockedByField;
        private bool _locksFields;
        private bool _readOnly;
        private string _readOnlyReason;
        /// <summary>
        /// True while ConvertFromFields runs, so UserConfiguredValue writes made by the converter
        /// are treated as coming from a field.
        /// </summary>
        private bool _isConvertingFromFields;
        /// <summary>
        /// Value layers; DefaultValue takes the overriding default, else the pin-strap default,
        /// else this base default, and a user-configured value beats all three.
        /// </summary>
        private Maybe<T> _baseDefaultValue;
        private Maybe<T> _userConfiguredValue;
        private Maybe<T> _pinStrapDefaultValue;
        private Maybe<T> _overridingDefaultValue;
        private bool _locked;
        /// <summary>
        /// Stays null until OnLockedMayHaveChanged first runs; the LockedBy getter returns an empty
        /// list in that case.
        /// </summary>
        private IEnumerable<IParameter> _lockedBy;
        private ValidationError _fieldValidationError;
        /// <summary>
        /// When set, this error masks _fieldValidationError in the ValidationError getter.
        /// </summary>
        private ValidationError _baseValidationError;
        #endregion

        #region Public Properties
        public string ModelClassName => ModelClass.Name;
        #endregion

        /// <summary>
        /// IsPrimary true means the parameter's own value is the source pushed to fields; false
        /// means the value was last pulled from fields.
        /// </summary>
        private bool _isAvailable = true;
        private bool _isPrimary = true;

        #region Constructor
        /// <summary>
        /// Read-only and locking defaults come from the class first; the associations and their
        /// handlers are created afterwards.
        /// </summary>
        internal Parameter([NotNull] IParameterClass modelClass, [NotNull] IModel root)
            : base(root, modelClass)
        {
            LocksFields = ModelClass.DefaultLocksFields;
            ReadOnly = ModelClass.DefaultReadOnly;

            _fields = new Association<IParameter, IField>(this);
            _users = new Association<IParameter, IParameter>(this);
            // Subscribing lets a later LocksFields change on the new user reach
            // MemberOnPropertyChanged; the lock state is recomputed at once because the set of
            // users changed.
            _users.MemberAdded += (sender, args) =>
            {
                args.Member.PropertyChanged += MemberOnPropertyChanged;
                OnLockedMayHaveChanged();
            };
            // Unsubscribing mirrors the add so a removed user no longer triggers lock
            // recomputation.
            _users.MemberRemoved += (sender, args) =>
            {
                args.Member.PropertyChanged -= MemberOnPropertyChanged;
                OnLockedMayHaveChanged();
            };

            _fields.MemberAdded += OnFieldAdded;
            _fields.MemberRemoved += OnFieldRemoved;
            // May be empty for classes without a static default; RecomputeDefaultValue later fills
            // it from the fields.
            _baseDefaultValue = ModelClass.GetDefaultValue<T>();
            // The reaction to a class change is queued as a finaliser so it runs with the new
            // class in place after the rest of the transaction.
            ModelClassChanged += (evt) =>
            {
                Root.AddTransactionFinaliser(Priority, () =>
                {
                    // An overriding default computed by the old class is cleared before the new
                    // class may compute its own.
                    if (evt.OldClass.CanComputeOverridingDefault())
                    {
                        UnsetOverridingDefaultValue();
                    }
                    if (evt.NewClass.CanComputeOverridingDefault())
                    {
                        RecomputeOverridingDefaultValue();
                    }

                    if (_fields.Any())
                    {
                        RecomputeDefaultValue();

                        // Pulls from fields when the class can do so and the parameter is not
                        // primary, or when it is user-configured but the class cannot write to
                        // fields. Otherwise it pushes when primary, user-configured, writable and
                        // convertible. Example: IsPrimary false always pulls, whatever
                        // UserConfigured is.
                        if (ModelClass.CanConvertFromFields() && (!IsPrimary || (UserConfigured && !ModelClass.CanConvertToFields())))
                        {
                            RecomputeValueFromFields();
                        }
                        else if (ModelClass.CanConvertToFields() && IsPrimary && UserConfigured && !ModelClass.DefaultReadOnly)
                        {
                            ConvertToFields();
                        }
                    }
                    else
                    {
                        // With no fields there is nothing to derive a default from, so the base
                        // default is the new class's static default.
                        BaseDefaultValue = ModelClass.GetDefaultValue<T>();
                    }

                    // Read-only state is reset only when no reason is recorded, so a state copied
                    // in through SetReadOnly with a reason is kept.
                    if (evt.OldClass.DefaultReadOnly != evt.NewClass.DefaultReadOnly && string.IsNullOrWhiteSpace(ReadOnlyReason))
                    {
                        SetDefaultReadOnly();
                    }

                    if (evt.OldClass.DefaultLocksFields != evt.NewClass.DefaultLocksFields)
                    {
                        // LocksFields follows the new class default only while it still equals the
                        // old default as read through the getter. PreserveBitFieldValuesAtUnlock
                        // is raised around the change only when both classes have the same
                        // Product.DeviceID, and it is cleared afterwards either way.
                        if (evt.OldClass.DefaultLocksFields == LocksFields)
                        {
                            if (evt.OldClass.Product.DeviceID == evt.NewClass.Product.DeviceID)
                            {
                                Root.PreserveBitFieldValuesAtUnlock = true;
                            }
                            LocksFields = evt.NewClass.DefaultLocksFields;
                            Root.PreserveBitFieldValuesAtUnlock = false;
                        }
                    }
                });
            };
        }

        /// <summary>
        /// Does nothing while detached; otherwise the class's optional overriding-default converter
        /// sets the overriding default through a ConverterParameterData for this parameter.
        /// </summary>
        private void RecomputeOverridingDefaultValue()
        {
            if (!IsAttached())
            {
                return;
            }
            var parameterData = new ConverterParameterData<T>(this, new ConverterBehaviorConstructor());

            ModelClass.ParameterConverter.OverridingDefaultFromFieldsConverter?.SetOverridingDefaultFromFields(parameterData);
        }

        /// <summary>
        /// Object-typed parameters queue their finalisers under Priority.ParameterObject; all other
        /// parameter types use Priority.Parameter.
        /// </summary>
        private Priority Priority => ModelClass.ParameterType != ParameterType.Object ? Priority.Parameter : Priority.ParameterObject;

        /// <summary>
        /// Ignored during undo/redo and unserialisation; among user property changes, only
        /// LocksFields can alter the lock state.
        /// </summary>
        private void MemberOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (Root.UndoRedoInProgress || Root.UnserialisationInProgress)
            {
                return;
            }
            switch (args.PropertyName)
            {
                case "LocksFields":
                    OnLockedMayHaveChanged();
                    break;
            }
        }

        /// <summary>
        /// Collects the lockers. For each user that locks fields, its own locking users are taken
        /// if it has any, else the user itself. Example: user A locks fields and has user B that
        /// locks fields, so B is recorded and A is not; if A had no such users, A is recorded.
        /// </summary>
        private void OnLockedMayHaveChanged()
        {
            var intermediate = new List<IParameter>();
            foreach (var user in _users.Where(p => p.LocksFields))
            {
                if (user.Users.Any(p => p.LocksFields))
                {
                    intermediate.AddRange(user.Users.Where(p => p.LocksFields));
                }
                else
                {
                    intermediate.Add(user);
                }
            }

            // Cleared before each recomputation so a lock that came from the field route earlier
            // does not linger.
            _lockedByField = false;
            // parameter could lock fields of feature's parameter and this feature could be used in rub parameter
            // which could lock parameter of this feature. Parameter ignore its fields then.
            // This check fixes this problem.
            if (intermediate.IsEmpty() && !_locksFields && Parent != null)
            {

                // Runs only when no user locks this parameter, it does not lock fields itself and
                // it has a Parent. It collects users of this parameter's fields that lock fields
                // and have an IRailFunction ancestor other than Parent.
                var fromToParam = Fields.SelectMany(f => f.Users).Where(p => p.LocksFields)
                    .Where(p => p.GetAncestor<IRailFunction>().Any(rf => !(rf == (IRailFunction)Parent)))
                    .ToArray();
                
                // The locking users of those parameters are preferred as lockers; the parameters
                // themselves are used only when none exist.
                intermediate.AddRange(from parameter in fromToParam
                                        from user in parameter.Users
                                        where user.LocksFields
                                        select user);
                if (intermediate.IsEmpty())
                {
                    intermediate.AddRange(fromToParam);
                }
                
                // A lock found this way sets _lockedByField, so LocksFields keeps following
                // _locksFields alone.
                if (!intermediate.IsEmpty())
                {
                    _lockedByField = true;
                }
            }
            // LockedBy is stored before Locked so handlers of the Locked notification already see
            // the new list.
            LockedBy = intermediate;
            Locked = !intermediate.IsEmpty();
        }
        #endregion

        #region Field Management

        /// <summary>
        /// Membership changes go through _fields, so its MemberAdded and MemberRemoved handlers run
        /// for every add and remove.
        /// </summary>
        public IAssociation<IField> Fields => _fields;

        #endregion

        #region Locking

        /// <summary>
        /// Effective value: true when set explicitly, or when Locked through direct users rather
        /// than the field route. The setter compares getter values, so with Locked true and
        /// _lockedByField false, setting false reports true before and after.
        /// </summary>
        public bool LocksFields
        {
            get
            {
                return _locksFields || (Locked && !_lockedByField);
            }
            set
            {
                var oldValue = LocksFields;
                _locksFields = value;
                OnPropertyChanged(nameof(LocksFields), oldValue, LocksFields);
            }
        }

        #endregion

        #region Read-Only

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                var oldValue = _readOnly;
                _readOnly = value;
                OnPropertyChanged(nameof(ReadOnly), oldValue, value);
            }
        }

        /// <summary>
        /// Only SetReadOnly writes this, and it keeps a reason only when the parameter is
        /// read-only.
        /// </summary>
        public string ReadOnlyReason
        {
            get { return _readOnlyReason; }
            private set
            {
                var oldValue = _readOnlyReason;
                _readOnlyReason = value;
                OnPropertyChanged(nameof(ReadOnlyReason), oldValue, value);
            }
        }

        public bool IsAvailable
        {
            get { return _isAvailable; }
            set
            {
                var oldValue = _isAvailable;
                _isAvailable = value;
                OnPropertyChanged(nameof(IsAvailable), oldValue, value);
            }
        }

        #endregion

        #region Field Convertion

        /// <summary>
        /// Set to true by ConvertToFields and to false by ConvertFromFields; SetUserConfiguredValue
        /// sets it from the value's source except during undo/redo.
        /// </summary>
        public bool IsPrimary
        {
            get { return _isPrimary;}
            set
            {
                var oldValue = _isPrimary;
                _isPrimary = value;
                OnPropertyChanged(nameof(IsPrimary), oldValue, value);
            }
        }

        /// <summary>
        /// Subscribes to the new field. When the class has no static default, a default recompute
        /// is queued. A value sync is also queued: push when primary, user-configured and
        /// convertible to fields, otherwise pull when convertible from fields. The lock is
        /// recomputed at once because field users feed the field route.
        /// </summary>
        private void OnFieldAdded(object sender, MemberAddedEventArgs<IField> args)
        {
            args.Member.PropertyChanged += OnFieldPropertyChanged;
            if (IsDefaultConversionNecessary())
            {
                Root.AddTransactionFinaliser(Priority, RecomputeDefaultValue);
            }
            if (IsConversionNecessary())
            {
                Root.AddTransactionFinaliser(Priority, () =>
                {
                    if (IsPrimary && UserConfigured && ModelClass.CanConvertToFields())
                    {
                        ConvertToFields();
                    }
                    else if (ModelClass.CanConvertFromFields())
                    {
                        RecomputeValueFromFields();
                    }
                });
            }
            OnLockedMayHaveChanged();
        }

        /// <summary>
        /// Mirrors OnFieldAdded for the remaining fields, after unsubscribing from the removed
        /// field.
        /// </summary>
        private void OnFieldRemoved(object sender, MemberRemovedEventArgs<IField> args)
        {
            args.Member.PropertyChanged -= OnFieldPropertyChanged;
            if (IsDefaultConversionNecessary())
            {
                Root.AddTransactionFinaliser(Priority, RecomputeDefaultValue);
            }
            if (IsConversionNecessary())
            {
                Root.AddTransactionFinaliser(Priority, () =>
                {
                    if (IsPrimary && UserConfigured && ModelClass.CanConvertToFields())
                    {
                        ConvertToFields();
                    }
                    else if (ModelClass.CanConvertFromFields())
                    {
                        RecomputeValueFromFields();
                    }
                });
            }
            OnLockedMayHaveChanged();
        }

        /// <summary>
        /// DefaultValue changes queue a default recompute, Value and UserConfiguredValue changes
        /// queue a pull, and lock changes recompute the lock. A ReadOnly change copies read-only
        /// state and reason from the field that MaybeSingle yields, when that field is an
        /// IParameter.
        /// </summary>
        private void OnFieldPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case "DefaultValue":
                    if (IsDefaultConversionNecessary())
                    {
                        Root.AddTransactionFinaliser(Priority, RecomputeDefaultValue);
                    }
                    break;
                case "Value":
                case "UserConfiguredValue":
                    if (IsConversionNecessary() && ModelClass.CanConvertFromFields())
                    {
                        Root.AddTransactionFinaliser(Priority, RecomputeValueFromFields);
                    }
                    break;
                case nameof(Locked):
                    OnLockedMayHaveChanged();
                    break;
                case nameof(LockedBy):
                    OnLockedMayHaveChanged();
                    break;
                case nameof(ReadOnly):
                    foreach (var parameter in _fields.MaybeSingle().OfType<IParameter>())
                    {
                        SetReadOnly(parameter.ReadOnlyReason, parameter.ReadOnly);
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs only when attached, when the class has no static default, when conversion is not
        /// suppressed and when the class can convert from fields. The wrapper behaviour captures
        /// the default produced by FromFields; an empty capture falls back to the class default.
        /// </summary>
        private void RecomputeDefaultValue()
        {
            if (!IsAttached())
            {
                return;
            }

            if (!IsDefaultConversionNecessary())
            {
                return;
            }

            if (!ModelClass.CanConvertFromFields())
            {
                return;
            }

            var behaviorConstructor = new ConverterBehaviorConstructorWrapper<T>(this);
            var ctx = new ConverterParameterData<T>(this, behaviorConstructor);
            // The wrapper constructor supplies the Behavior that records DefaultValue while
            // ModelClass.FromFields runs on ctx.
            var behaviorWrapper = behaviorConstructor.Behavior as ConverterBehaviorWrapper<T>;
            ModelClass.FromFields(ctx);
            BaseDefaultValue = behaviorWrapper.DefaultValue.Coalesce(ModelClass.GetDefaultValue<T>());
            if (ModelClass.CanSetReadWrite())
            {
                ModelClass.SetReadWrite(ctx);
            }
        }

        /// <summary>
        /// Runs only if some field has changed and is an input of the converter. If any field is
        /// user-configured, the value is converted; if none is, the parameter's own user value is
        /// cleared so it falls back to its default. In both cases the overriding default and
        /// read/write state are refreshed afterwards.
        /// </summary>
        private void RecomputeValueFromFields()
        {
            if (!IsAttached())
            {
                return;
            }

            if (!_fields.Any(f => f.HasChanged() && ModelClass.ParameterConverter.IsInput(f.ModelClassName)))
            {
                return;
            }

            var ctx = new ConverterParameterData<T>(this, new ConverterBehaviorConstructor());

            if (_fields.Any(f => f.UserConfigured))
            {
                ConvertFromFields(ctx);
            }
            else if(UserConfigured)
            {
                UserConfiguredValue = default(Maybe<T>);
            }

            ModelClass.ParameterConverter.OverridingDefaultFromFieldsConverter?.SetOverridingDefaultFromFields(ctx);

            if (ModelClass.CanSetReadWrite())
            {
                ModelClass.SetReadWrite(ctx);
            }
        }

        /// <summary>
        /// Shared gate: no conversion while this parameter writes its own fields, during undo/redo,
        /// or when the class has no converter.
        /// </summary>
        private bool IsConversionNecessaryBase()
        {
            return !_ignoreEvent && !Root.UndoRedoInProgress && ModelClass.ParameterConverter != null;
        }

        /// <summary>
        /// Defaults are derived from fields only for classes whose static default is empty.
        /// </summary>
        private bool IsDefaultConversionNecessary()
        {
            return ModelClass.GetDefaultValue<T>().IsEmpty() && IsConversionNecessaryBase();
        }

        /// <summary>
        /// Value conversions are also skipped while the model is being unserialised.
        /// </summary>
        private bool IsConversionNecessary()
        {
            return !Root.UnserialisationInProgress && IsConversionNecessaryBase();
        }

        /// <summary>
        /// Writes the current value into the fields. _ignoreEvent keeps the resulting field events
        /// from queuing a pull, and IsPrimary becomes true only when ToFields and SetReadWrite
        /// complete. Any exception ends the call without a value change, and the finally block
        /// always clears the flag.
        /// </summary>
        public void ConvertToFields()
        {
            if (!IsAttached())
            {
                return;
            }
            _ignoreEvent = true;
            try
            {
                var parameterData = new ConverterParameterData<T>(this, new ConverterBehaviorConstructor());
                ModelClass.ToFields(parameterData);
                if (ModelClass.CanSetReadWrite())
                {
                    ModelClass.SetReadWrite(parameterData);
                }
                IsPrimary = true;
            }
            catch (ArithmeticException)
            {
                return;
            }
            catch(Exception)
            {
                return;
            }
            finally
            {
                _ignoreEvent = false;
            }
        }

        /// <summary>
        /// Unsets only the fields that the converter lists as outputs; _ignoreEvent is held so
        /// those changes queue no pull.
        /// </summary>
        private void UnsetFields()
        {
            _ignoreEvent = true;
            try
            {
                foreach (var field in Fields.Where(f => ModelClass.ParameterConverter.IsOutput(f.ModelClassName)))
                {
                    field.Unset();
                }
            }
            finally
            {
                _ignoreEvent = false;
            }
        }

        /// <summary>
        /// While _isConvertingFromFields is set, converter writes to UserConfiguredValue count as
        /// field-derived, so they do not push back. The parameter then becomes non-primary and
        /// copies read-only state from a single parameter field.
        /// </summary>
        private void ConvertFromFields(ConverterParameterData<T> p)
        {
            if (!IsAttached())
            {
                return;
            }
            try
            {
                _isConvertingFromFields = true;

                ModelClass.FromFields(p);
                if (ModelClass.CanSetReadWrite())
                {
                    ModelClass.SetReadWrite(p);
                }
                IsPrimary = false;
                foreach (var parameter in _fields.MaybeSingle().OfType<IParameter>())
                {
                    SetReadOnly(parameter.ReadOnlyReason, parameter.ReadOnly);
                }
            }
            catch (Exception)
            {
                // Unsupported values can cause conversion exceptions.
                // Just ignore such cases.
                return;
            }
            finally
            {
                _isConvertingFromFields = false;
            }
        }
        #endregion

        #region Value Access

        /// <summary>
        /// Case-sensitive ordinal name match; true only if the named enum entry's value equals the
        /// current effective Value.
        /// </summary>
        public bool IsEnumValue(string name)
        {
            return ModelClass.ParameterEnums.Any(e => name.Equals(e.Name) && e.Value.Equals(Value));
        }

        /// <summary>
        /// Same check as the single-name overload, true if any of the given names matches an entry
        /// whose value equals Value.
        /// </summary>
        public bool IsEnumValue(params string[] names)
        {
            return ModelClass.ParameterEnums.Any(e => names.Contains(e.Name) && e.Value.Equals(Value));
        }

        /// <summary>
        /// First throws InvalidOperationException when no entry has the name; the entry's value is
        /// cast to T and stored as a user-configured value.
        /// </summary>
        public void SetEnumValue(string name)
        {
            Value = (T)ModelClass.ParameterEnums.First(e => name.Equals(e.Name)).Value;
        }

        /// <summary>
        /// Looks up the first enum entry equal to the user value, or to the default when there is
        /// none; empty when both are empty or nothing matches.
        /// </summary>
        public Maybe<IParameterEnum> GetEnum()
        {
            return _userConfiguredValue.Coalesce(DefaultValue).Bind(val =>
                ModelClass.ParameterEnums.MaybeFirst(e => e.Value.Equals(val)));
        }

        public Maybe<IParameterEnum> GetDefaultEnum()
        {
            return DefaultValue.Bind(val =>
                ModelClass.ParameterEnums.MaybeFirst(e => e.Value.Equals(val)));
        }

        /// <summary>
        /// Example: overriding empty, pin-strap 5, base 3 gives 5; with all three empty it is
        /// empty.
        /// </summary>
        public Maybe<T> DefaultValue
        {
            get
            {
                return _overridingDefaultValue.Coalesce(_pinStrapDefaultValue).Coalesce(_baseDefaultValue);
            }
        }

        public Maybe<T> BaseDefaultValue
        {
            get
            {
                return _baseDefaultValue;
            }
            // Equal values are ignored. Otherwise every property derived from the base default is
            // notified, including Value and HasValue, which change only when no higher layer is
            // set.
            private set
            {
                if (PropertyValueEquals(value, _baseDefaultValue))
                {
                    return;
                }
                using (var block = GetDebugBlock())
                {
                    block.Assign("D", value);
                    var oldValue = _baseDefaultValue;
                    _baseDefaultValue = value;
                    OnPropertyChanged(nameof(Value), Value);
                    OnPropertyChanged(nameof(HasValue), HasValue);
                    OnPropertyChanged(nameof(MValue), MValue);
                    OnPropertyChanged(nameof(BaseDefaultValue), oldValue, _baseDefaultValue, typeof(Parameter<T>));
                    OnPropertyChanged(nameof(DefaultValue), DefaultValue);
                    OnPropertyChanged(nameof(HasDefaultValue), HasDefaultValue);
                }
            }
        }

        public bool HasDefaultValue
        {
            get
            {
                return DefaultValue.HasValue;
            }
        }

        /// <summary>
        /// True with either a user value or any default layer.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return UserConfigured || HasDefaultValue;
            }
        }

        public bool UserConfigured
        {
            get
            {
                return _userConfiguredValue.HasValue;
            }
        }

        /// <summary>
        /// Marks the value as coming from a field, so the parameter becomes non-primary and nothing
        /// is pushed back to the fields.
        /// </summary>
        public void SetUserConfiguredValueFromField(Maybe<T> value)
        {
            SetUserConfiguredValue(true, value);
        }

        public Maybe<T> UserConfiguredValue
        {
            get
            {
                return _userConfiguredValue;
            }
            // The source of the value is decided by _isConvertingFromFields: writes made during
            // ConvertFromFields count as field-derived.
            set
            {
                SetUserConfiguredValue(_isConvertingFromFields, value);
            }
        }

        /// <summary>
        /// The equality check uses the requested value, before any fixed-point adjustment. For a
        /// user write with conversions allowed, a value is pushed to fields when the class can
        /// convert. A cleared value instead unsets output fields when convertible, and read/write
        /// state is then recomputed. Notifications are raised last.
        /// </summary>
        private void SetUserConfiguredValue(bool fromField, Maybe<T> value)
        {
            if (PropertyValueEquals(value, _userConfiguredValue))
            {
                return;
            }

            using (var block = GetDebugBlock())
            {
                block.Assign("U", value);
                var oldValue = _userConfiguredValue;
                _userConfiguredValue = value.Map(v => GetUserConfiguredActualValue(fromField, v));
                if (!Root.UndoRedoInProgress)
                {
                    IsPrimary = !fromField;
                }
                if (!fromField && IsConversionNecessary())
                {
                    if (_userConfiguredValue.HasValue && ModelClass.CanConvertToFields())
                    {
                        ConvertToFields();
                    }
                    else
                    {
                        if(ModelClass.CanConvertToFields())
                        {
                            UnsetFields();
                        }
                        var p = new ConverterParameterData<T>(this, new ConverterBehaviorConstructor());
                        if (ModelClass.CanSetReadWrite())
                        {
                            ModelClass.SetReadWrite(p);
                        }
                    }
                }
                OnPropertyChanged(nameof(Value), Value);
                OnPropertyChanged(nameof(HasValue), HasValue);
                OnPropertyChanged(nameof(MValue), MValue);
                OnPropertyChanged(nameof(UserConfigured), UserConfigured);
                OnPropertyChanged(nameof(UserConfiguredValue), oldValue, value, typeof(Parameter<T>));
            }
        }

        /// <summary>
        /// True for both the signed and the unsigned fixed-point formats of the bit field's base
        /// class.
        /// </summary>
        private static bool IsFixedPoint(IBitFieldBase bf)
        {
            return bf.BaseModelClass.Format == DataFormat.UnsignedFixedPoint ||
                    bf.BaseModelClass.Format == DataFormat.SignedFixedPoint;
        }

        /// <summary>
        /// A user write to a parameter with exactly one field that is a fixed-point bit field goes
        /// through CalculateParameterActualValue. Field-derived values and all other cases are
        /// stored unchanged.
        /// </summary>
        private T GetUserConfiguredActualValue(bool fromField, T value)
        {
            if (!fromField && _fields.IsSingle())
            {
                var bitField = _fields.Single() as IBitFieldBase;

                if (bitField != null && IsFixedPoint(bitField))
                {
                    return this.CalculateParameterActualValue(value);
                }
            }

            return value;
        }

        /// <summary>
        /// Falls back to default(T) when neither a user value nor any default exists; the setter
        /// always makes the parameter user-configured.
        /// </summary>
        public T Value
        {
            get
            {
                return (UserConfiguredValue
                            .Coalesce(DefaultValue))
                            .FromMaybe(default(T));
            }
            set
            {
                UserConfiguredValue = new Maybe<T>(value);
            }
        }

        /// <summary>
        /// Same precedence as Value but keeps emptiness instead of substituting default(T).
        /// </summary>
        public Maybe<T> MValue
        {
            get
            {
                return UserConfiguredValue.Coalesce(DefaultValue);
            }
        }

        /// <summary>
        /// Goes through the UserConfiguredValue setter, so a user-side clear also unsets
        /// convertible output fields.
        /// </summary>
        public void Unset()
        {
            UserConfiguredValue = default(Maybe<T>);
        }

        public void UnsetOverridingDefaultValue()
        {
            OverridingDefaultValue = default(Maybe<T>);
        }

        public Type ValueType
        {
            [UsedImplicitly]
            get
            {
                return typeof(T);
            }
        }

        /// <summary>
        /// The setter casts, so an object of a type other than T throws InvalidCastException.
        /// </summary>
        public object UntypedValue
        {
            [UsedImplicitly]
            get
            {
                return Value;
            }
            [UsedImplicitly]
            set
            {
                Value = (T)value;
            }
        }

        #endregion

        #region Pin Strap Default Value

        public Maybe<T> PinStrapDefaultValue
        {
            get
            {
                return _pinStrapDefaultValue;
            }
            // Equal values are ignored; a change notifies every property that reads the default
            // chain.
            set
            {
                if (PropertyValueEquals(value, _pinStrapDefaultValue))
                {
                    return;
                }

                var oldValue = _pinStrapDefaultValue;
                _pinStrapDefaultValue = value;
                OnPropertyChanged(nameof(PinStrapDefaultValue), oldValue, _pinStrapDefaultValue);
                OnPropertyChanged(nameof(DefaultValue), DefaultValue);
                OnPropertyChanged(nameof(HasDefaultValue), HasDefaultValue);
                OnPropertyChanged(nameof(HasValue), HasValue);
                OnPropertyChanged(nameof(Value), Value);
                OnPropertyChanged(nameof(MValue), MValue);
                OnPropertyChanged(nameof(UserConfigured), UserConfigured);
                OnPropertyChanged(nameof(UserConfiguredValue), UserConfiguredValue);
            }
        }

        public bool HasPinStrapDefaultValue
        {
            get
            {
                return PinStrapDefaultValue.HasValue;
            }
        }

        public string TextualPinStrapDefaultValue
        {
            get
            {
                return PinStrapDefaultValue.Value.ToString();
            }
        }

        /// <summary>
        /// Stores the value as a present pin-strap default, which outranks the base default.
        /// </summary>
        public void SetPinStrapDefaultValue(T value)
        {
            PinStrapDefaultValue = new Maybe<T>(value);
        }

        public void UnsetPinStrapDefaultValue()
        {
            PinStrapDefaultValue = default(Maybe<T>);
        }

        #endregion

        #region Overriding Default Value

        public Maybe<T> OverridingDefaultValue
        {
            get
            {
                return _overridingDefaultValue;
            }
            set
            {
                if (PropertyValueEquals(value, _overridingDefaultValue))
                {
                    return;
                }

                using (var block = GetDebugBlock())
                {
                    block.Assign("OD", value);
                    var oldValue = _overridingDefaultValue;
                    _overridingDefaultValue = value;
                    OnPropertyChanged(nameof(OverridingDefaultValue), oldValue, OverridingDefaultValue);
                    OnPropertyChanged(nameof(DefaultValue), DefaultValue);
                    OnPropertyChanged(nameof(HasValue), HasValue);
                    OnPropertyChanged(nameof(Value), Value);
                    OnPropertyChanged(nameof(MValue), MValue);
                }
            }
        }

        public void SetDefaultValue(T value)
        {
            OverridingDefaultValue = new Maybe<T>(value);
        }

        /// <summary>
        /// Writes a default back as a user value, so UserConfigured becomes true. It skips
        /// _baseDefaultValue and uses the class's static default, evaluated only when needed.
        /// Example: no overriding or pin-strap default and an empty class default gives default(T).
        /// </summary>
        public void ResetToDefaultValue()
        {
            var value = _overridingDefaultValue.Coalesce(_pinStrapDefaultValue).Coalesce(() => ModelClass.GetDefaultValue<T>());
            Value = value.FromMaybe(default(T));
        }

        /// <summary>
        /// The reason is kept only when read-only, and it is set before the flag so ReadOnly
        /// handlers see the matching reason.
        /// </summary>
        public void SetReadOnly(string reason, bool readOnly = true)
        {
            ReadOnlyReason = readOnly ? reason : null;
            ReadOnly = readOnly;
        }

        /// <summary>
        /// Clears the reason and restores the class's default read-only state.
        /// </summary>
        public void SetDefaultReadOnly()
        {
            SetReadOnly(null, ModelClass.DefaultReadOnly);
        }

        public void SetReadWrite()
        {
            SetReadOnly(null, false);
        }

        /// <summary>
        /// Null when Value is null, which is possible only for reference or nullable T.
        /// </summary>
        public string TextualValue
        {
            get
            {
                return Value?.ToString();
            }
        }

        public bool HasOverridingDefaultValue
        {
            get
            {
                return OverridingDefaultValue.HasValue;
            }
        }

        public string TextualOverridingDefaultValue
        {
            get
            {
                return OverridingDefaultValue.Value.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Copies the effective value only when the other field is an IParameter&lt;T&gt;; any
        /// other field is ignored.
        /// </summary>
        public void TryCopyValuesFrom(IField other)
        {
            var p = other as IParameter<T>;
            if (p == null)
            {
                return;
            }
            Value = p.Value;
        }

        public void TryCopyValuesFrom(IField<T> other)
        {
            var p = other as IParameter<T>;
            if (p == null)
            {
                return;
            }
            Value = p.Value;
        }

        public IAssociation<IParameter> Users
        {
            get { return _users; }
        }

        /// <summary>
        /// No change when the value is the same; LocksFields is notified as well because its getter
        /// reads Locked.
        /// </summary>
        public bool Locked
        {
            get { return _locked; }
            private set
            {
                if (Locked == value)
                {
                    return;
                }
                var oldValue = _locked;
                _locked = value;
                OnPropertyChanged(nameof(Locked), oldValue, Locked);
                OnPropertyChanged(nameof(LocksFields), LocksFields);
            }
        }

        public IEnumerable<IParameter> LockedBy
        {
            get { return _lockedBy ?? new List<IParameter>(); }
            private set { _lockedBy = value; }
        }

        /// <summary>
        /// Compares effective values with object.Equals; fields that are not IParameter&lt;T&gt;
        /// are never equal.
        /// </summary>
        public bool ValueEquals(IField other)
        {
            var p = other as IParameter<T>;
            return p != null && Equals(Value, p.Value);
        }

        public bool IsReadonly
        {
            get { return ReadOnly; }
        }

        /// <summary>
        /// Reference-compared. The new error is passed to users whose class asks for propagation.
        /// ValidationError is notified only when no base error exists, because a base error masks
        /// the field error.
        /// </summary>
        public ValidationError FieldValidationError
        {
            get
            {
                return _fieldValidationError;
            }
            set
            {
                if (ReferenceEquals(_fieldValidationError, value))
                {
                    return;
                }

                _fieldValidationError = value;

                foreach (var parameter in Users.Where(p => p.ModelClass.ShouldPropagateValidationError(ModelClassName)))
                {
                    parameter.FieldValidationError = value;
                }

                OnPropertyChanged(nameof(FieldValidationError), value);
                
                if (BaseValidationError == null)
                {
                    OnPropertyChanged(nameof(ValidationError), ValidationError);
                }
            }
        }

        /// <summary>
        /// Also passed into the users' FieldValidationError, so a base error here shows up as a
        /// field error on propagating users.
        /// </summary>
        public ValidationError BaseValidationError
        {
            get
            {
                return _baseValidationError;
            }
            set
            {
                if (ReferenceEquals(_baseValidationError, value))
                {
                    return;
                }
                _baseValidationError = value;

                foreach (var parameter in Users.Where(p => p.ModelClass.ShouldPropagateValidationError(ModelClassName)))
                {
                    parameter.FieldValidationError = value;
                }

                OnPropertyChanged(nameof(BaseValidationError), value);
                OnPropertyChanged(nameof(ValidationError), ValidationError);
            }
        }

        /// <summary>
        /// Reading prefers the base error; writing always sets the base error.
        /// </summary>
        public ValidationError ValidationError
        {
            get
            {
                return _baseValidationError ?? _fieldValidationError;
            }
            set
            {
                BaseValidationError = value;
            }
        }
    }
}
