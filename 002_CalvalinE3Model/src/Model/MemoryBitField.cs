/*
 * Holds the byte-array value of one memory bit field, either set by the user or taken from its
 * class's firmware default, and keeps it in step with the parameters that use it. Users are
 * tracked through an association whose add and remove events recompute whether any locking
 * parameter holds the field. Losing the lock, or losing the last parameter that configured the
 * field, clears the user value. Changes to the value raise property-changed notifications for the
 * derived views, including the register fragment bits.
 */
using Calvalin.E3.Model.Converters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using static Calvalin.E3.Model.Model.Interfaces.Priority;

namespace Calvalin.E3.Model.Model
{
    internal class MemoryBitField : ModelClassifier<IMemoryBitFieldClass>, IMemoryBitField
    {
        /// <summary>
        /// Parameters using this field; its add and remove events drive the lock recomputation and
        /// the unset check on removal.
        /// </summary>
        private readonly Association<IField, IParameter> _users;
        private bool _locked;
        private IEnumerable<IParameter> _lockedBy;
        private ValidationError _validationError;
        /// <summary>
        /// Empty while the field follows its default; UserConfigured reports whether it holds a
        /// value.
        /// </summary>
        private Maybe<byte[]> _userConfiguredValue;

        public string ModelClassName => ModelClass.Name;
        public IBitFieldClassBase BaseModelClass => ModelClass;

        internal MemoryBitField(IModel root, IMemoryBitFieldClass modelClass) : base(root, modelClass)
        {
            Locked = false;
            _users = new Association<IField, IParameter>(this);
            // Subscribing to each new member lets a later change of its LocksFields flag recompute
            // the lock.
            _users.MemberAdded += (sender, args) =>
            {
                args.Member.PropertyChanged += MemberOnPropertyChanged;
                OnLockedMayHaveChanged();
            };
            _users.MemberRemoved += (sender, args) =>
            {
                args.Member.PropertyChanged -= MemberOnPropertyChanged;
                OnLockedMayHaveChanged();
                // Removals during model upgrade or undo/redo keep the stored value; otherwise the
                // unset check is queued as a transaction finaliser instead of running inside the
                // event.
                if (Root.ModelUpgradeInProgress || Root.UndoRedoInProgress) return;
                ((IModelRoot<IModelClass>)root).AddTransactionFinaliser(Field, () => OnUserRemoved(args));
            };

            // The derived properties all read through ModelClass, so after a class change each is
            // re-announced when the transaction finalises.
            ModelClassChanged += (evt) => {
                ((IModelRoot<IModelClass>)Root).AddTransactionFinaliser(Field, () => {
                    OnPropertyChanged("RegisterFragmentDefaultValue", RegisterFragmentDefaultValue);
                    OnPropertyChanged("HasDefaultValue", HasDefaultValue);
                    OnPropertyChanged("DefaultValue", DefaultValue);
                    OnPropertyChanged("DefaultByteArrayValue", DefaultByteArrayValue);
                    OnPropertyChanged("RegisterFragmentValue", RegisterFragmentValue);
                    OnPropertyChanged("HasValue", HasValue);
                    OnPropertyChanged("Value", Value);
                    OnPropertyChanged("MValue", MValue);
                });
            };
        }

        private void MemberOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Changes raised while unserialising are ignored, and only a LocksFields change
            // triggers a recompute.
            if (Root.UnserialisationInProgress) return;
            if ("LocksFields".Equals(args.PropertyName))
                OnLockedMayHaveChanged();
        }

        private void OnUserRemoved(MemberRemovedEventArgs<IParameter> args)
        {
            // A parameter configures this field when it is user-configured, primary, convertible
            // to fields, and its converter lists this field's class name as an output.
            bool ConfiguresField(IParameter p) =>
                p.UserConfigured
                && p.IsPrimary
                && p.ModelClass.CanConvertToFields()
                && p.ModelClass.ParameterConverter.IsOutput(ModelClassName);
            if (!IsAttached() || !UserConfigured) return;
            // The value is cleared only when the removed parameter configured the field and no
            // remaining user does, so another configuring parameter keeps it.
            if (ConfiguresField(args.Member) && !_users.Any(ConfiguresField)) Unset();
        }

        private void OnLockedMayHaveChanged()
        {
            var lockedBy = new List<IParameter>();
            // A locking user that has locking users of its own passes the lock on to them: if A
            // locks and A.Users holds B (locking) and C (not), LockedBy becomes [B], not [A].
            foreach (var user in _users.Where(p => p.LocksFields))
                if (user.Users.Any(p => p.LocksFields)) lockedBy.AddRange(user.Users.Where(p => p.LocksFields));
                else lockedBy.Add(user);

            var prevLocked = Locked;
            Locked = !lockedBy.IsEmpty();
            LockedBy = lockedBy;

            if (Locked == prevLocked) return;
            // Only the locked-to-unlocked transition clears the value, and not during undo/redo or
            // when the root asks to preserve bit field values at unlock.
            if (!Locked && !Root.UndoRedoInProgress && !Root.PreserveBitFieldValuesAtUnlock) Unset();
        }

        public IAssociation<IParameter> Users => _users;

        public bool Locked
        {
            get { return _locked; }
            private set { _locked = value; OnPropertyChanged("Locked", Locked); }
        }

        public IEnumerable<IParameter> LockedBy
        {
            // Falls back to a fresh empty list before the first lock computation.
            get { return _lockedBy ?? new List<IParameter>(); }
            private set { _lockedBy = value; OnPropertyChanged("LockedBy", LockedBy); }
        }

        /// <summary>
        /// Clears Locked without updating LockedBy and without the unset that
        /// OnLockedMayHaveChanged applies on unlock.
        /// </summary>
        public void UnsafeUnlock()
        {
            Locked = false;
        }

        public bool IsReadonly => GetAncestor<IMemoryRegister>().Any(r => r.IsReadonly);

        // IValidationElement
        public ValidationError ValidationError
        {
            get { return _validationError; }
            set
            {
                _validationError = value;
                OnPropertyChanged("ValidationError", value);
            }
        }

        // IField
        public Maybe<byte[]> UserConfiguredValue
        {
            get { return _userConfiguredValue; }
            set
            {
                // Trimming happens before the comparison, so a value differing only in what
                // ModelClass.Trim removes counts as unchanged and raises no events.
                value = value.Map(ModelClass.Trim);
                if (PropertyValueEquals(value, _userConfiguredValue)) return;
                using (var debug = GetDebugBlock())
                {
                    debug.Assign("U", value.Map(Conv.Pretty));
                    var prev = UserConfiguredValue;
                    _userConfiguredValue = value;
                    OnPropertyChanged("RegisterFragmentValue", RegisterFragmentValue);
                    OnPropertyChanged("UserConfigured", UserConfigured);
                    OnPropertyChanged("UserConfiguredValue", prev, UserConfiguredValue);
                    OnPropertyChanged("HasValue", HasValue);
                    OnPropertyChanged("Value", Value);
                    OnPropertyChanged("MValue", MValue);
                }
            }
        }

        // IField
        public bool UserConfigured => _userConfiguredValue.HasValue;

        // IField
        public bool HasValue => UserConfigured || HasDefaultValue;

        // IField
        public void Unset()
        {
            UserConfiguredValue = new Maybe<byte[]>();
        }

        // IField<byte[]>
        public byte[] Value
        {
            get
            {
                // With no user value this is the firmware default, or the empty-format array when
                // that is null.
                return UserConfiguredValue.FromMaybe(DefaultByteArrayValue);
            }
            set
            {
                UserConfiguredValue = value.ToMaybe();
            }
        }

        // IField<byte[]>
        public Maybe<byte[]> MValue => UserConfiguredValue.Coalesce(DefaultValue);

        // IField
        public Type ValueType => typeof(byte[]);

        // IField
        public object UntypedValue
        {
            get { return Value; }
            set { Value = (byte[])value; }
        }

        // IField
        public bool ValueEquals(IField other) => other is IBitField field && Value.SequenceEqual(field.Value);

        private byte[] DefaultByteArrayValue =>
            GetFirmwareDefault() ?? GetEmptyByteArrayValue();

        private byte[] GetEmptyByteArrayValue()
        {
            // Textual formats get a zero-length array and others get ByteLength zero bytes, so
            // ByteLength 2 gives {0, 0}.
            if (ModelClass.Format.IsTextual())
                return new byte[0];
            return new byte[ModelClass.ByteLength];
        }

        // IField
        public bool HasDefaultValue => HasFirmwareDefault();

        // IField<byte[]>
        public Maybe<byte[]> DefaultValue => HasDefaultValue ? DefaultByteArrayValue.ToMaybe() : new Maybe<byte[]>();

        private bool HasFirmwareDefault()
        {
            return ModelClass.HasFirmwareDefault();
        }

        private byte[] GetFirmwareDefault()
        {
            // A detached field gets null here, so DefaultByteArrayValue falls through to the
            // empty-format array.
            if (!IsAttached())
                return null;
            return ModelClass.GetFirmwareDefault();
        }

        // BitField
        public BitArray RegisterFragmentValue
        {
            get
            {
                return ModelClass.GetRegisterFragment(_userConfiguredValue.FromMaybe(DefaultByteArrayValue));
            }
            set
            {
                // Written bits are converted back to bytes and stored as a user-configured value.
                Value = ModelClass.GetBytesFromRegisterFragment(value);
            }
        }

        // BitField
        public BitArray RegisterFragmentDefaultValue => ModelClass.GetRegisterFragment(DefaultByteArrayValue);

        // BitField
        public BitArray RegisterFragmentMask => ModelClass.RegisterFragmentMask;

        // BitField
        public Maybe<string> GetEnumValue()
        {
            var nativeValue = Value.ToMaybe();
            // Matches the effective value byte for byte against the class's enum entries; with no
            // match the result is empty.
            var enumMatch = nativeValue.Bind(value => ModelClass.BitFieldEnums.MaybeFirst(e => e.Value.SequenceEqual(value)));
            return enumMatch.Map(e => e.Name);
        }

        // BitField
        public void SetEnumValue(string enumName)
        {
            // Names compare case-sensitively, and an unknown name makes First throw
            // InvalidOperationException.
            Value = ModelClass.BitFieldEnums.First(@enum => @enum.Name.Equals(enumName)).Value;
        }

        public void TryCopyValuesFrom(IField other)
        {
            if (other is IField<byte[]> model_other)
            {
                TryCopyValuesFrom(model_other);
            }
        }

        public void TryCopyValuesFrom(IField<byte[]> other)
        {
            // Copies the Maybe itself, so an unset source also unsets this field.
            UserConfiguredValue = other.UserConfiguredValue;
        }
    }

}
