/*
 * Keeps a register's bytes in sync with its bit fields. Bit field changes, membership changes and
 * model class changes only set dirty flags and register FinaliseTransaction with the model root at
 * Register priority. When it runs, the default is recomputed before the value, because the value
 * fills unconfigured bits from DefaultValue, and then change notifications are raised. Both
 * computations OR together each field's fragment and fill every bit that no fragment covers from a
 * fallback default. GetValue builds a RegisterValue that carries the data plus masks separating
 * configured bits from default bits.
 */
using Calvalin.E3.Model.Converters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    internal class Register: ModelClassifier<IRegisterClass>, IRegister
    {
        private readonly IComposite<IBitField> _bitFields;
        /// <summary>
        /// Dirty flags are set by bit field events and are consumed and cleared by
        /// FinaliseTransaction.
        /// </summary>
        private bool _defaultChanged;
        private bool _valueChanged;
        private bool _isReadOnly;
        /// <summary>
        /// True while the Value setter writes into bit fields, so each field's own change events do
        /// not mark the register dirty.
        /// </summary>
        private bool _suspendBitfieldEvents;
        private byte[] _value;
        private byte[] _baseDefaultValue;
        /// <summary>
        /// When non-null, this overrides the computed base default in DefaultValue.
        /// </summary>
        private byte[] _pinStrapDefaultValue;
        private ValidationError _validationError;

        /// <summary>
        /// Computed from the model class on every access rather than cached.
        /// </summary>
        public int Length => ModelClass.CalculateLength();

        public IRegisterClassBase BaseModelClass => ModelClass;

        public IRegisterAddress Address { get; set; }

        internal Register(IRegisterClass modelClass, IModel root, IRegisterAddress address) : base(root, modelClass)
        {
            Address = address;
            _bitFields = new Composite<IRegister, IBitField>(this);

            // Each added field is observed for changes, and both the value and the default are
            // marked stale because the fragment set changed.
            _bitFields.MemberAdded += (sender, args) =>
                                      {
                                          args.Member.PropertyChanged += BitFieldOnPropertyChanged;
                                          _defaultChanged = _valueChanged = true;
                                          ((IModelRoot<IModelClass>) Root).AddTransactionFinaliser(Priority.Register, FinaliseTransaction);
                                      }
                                           ;

            // Removal unsubscribes the handler, so a removed field no longer schedules this
            // register's finaliser.
            _bitFields.MemberRemoved += (sender, args) => { args.Member.PropertyChanged -= BitFieldOnPropertyChanged;
                                          _defaultChanged = _valueChanged = true;
                                          ((IModelRoot<IModelClass>) Root).AddTransactionFinaliser(Priority.Register, FinaliseTransaction); }
                                                ;

            ModelClassChanged += evt => { _defaultChanged = true; _valueChanged = true;
                                                ((IModelRoot<IModelClass>)Root).AddTransactionFinaliser(Priority.Register, FinaliseTransaction); };
        }

        private void BitFieldOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if(_suspendBitfieldEvents) return;
            // The property name selects which result is stale. A name matching neither still
            // schedules the finaliser, which then only re-raises notifications.
            if ("RegisterFragmentDefaultValue".Equals(args.PropertyName))
            {
                _defaultChanged = true;
            }
            if("RegisterFragmentValue".Equals(args.PropertyName))
            {
                _valueChanged = true;
            }
            // Validation changes return before scheduling, so they trigger no recalculation.
            if("ValidationError".Equals(args.PropertyName))
                return;

            ((IModelRoot<IModelClass>)Root).AddTransactionFinaliser(Priority.Register, FinaliseTransaction);
        }

        private void FinaliseTransaction()
        {
            // A register that is no longer attached skips recomputation and keeps its dirty flags.
            if(!IsAttached())
                return;

            // The default goes first because RecalculateValue reads DefaultValue, both for
            // registers without fields and to fill uncovered bits.
            if (_defaultChanged)
            {
                RecalculateDefaultValue();
                _defaultChanged = false;
            }

            if (_valueChanged)
            {
                RecalculateValue();
                _valueChanged = false;
            }

            // These are raised on every run, whether or not anything was recalculated.
            OnPropertyChanged("HasDefaultValue", HasDefaultValue);
            OnPropertyChanged("DefaultValue", DefaultValue);
            OnPropertyChanged("UserConfigured", UserConfigured);
            OnPropertyChanged("Value", Value);
            OnPropertyChanged("UserConfiguredValue", UserConfiguredValue);
            OnPropertyChanged("Locked", Locked);
        }

        public IComposite<IBitField> BitFields => _bitFields;

        public bool IsReadonly
        {
            get
            {
                return _isReadOnly || ModelClass.IsReadonly;
            }
            set
            {
                var oldVal = IsReadonly;
                _isReadOnly = value;
                OnPropertyChanged("IsReadonly", oldVal, IsReadonly);
            }
        }

        public bool Locked => _bitFields.Any(field => field.Locked);
        public bool UserConfigured => IsUserConfigured(false);

        /// <summary>
        /// The parameter defaults to true, but UserConfigured passes false, so volatile fields
        /// count there.
        /// </summary>
        public bool IsUserConfigured(bool excludeVolatileBFs = true)
        {
            return _bitFields.Any(field => excludeVolatileBFs ? !field.ModelClass.IsVolatile && field.UserConfigured : field.UserConfigured);
        }

        public void Unset()
        {
            Value = null;
        }

        /// <summary>
        /// Take a one-byte register whose fields cover mask 0x0F with value 0x05, and a default of
        /// 0xA3. The inverted mask is 0xF0, 0xA3 AND 0xF0 gives 0xA0, and ORing with 0x05 yields
        /// 0xA5.
        /// </summary>
        private void RecalculateValue()
        {
            // Without fields, the value is the very same array reference as DefaultValue.
            if (_bitFields.IsEmpty())
            {
                _value = DefaultValue;
                return;
            }

            // Textual registers take their single field's user-configured bytes, or an empty array
            // when it has none. Single throws unless there is exactly one field.
            if (ModelClass.IsTextual())
            {
                _value = _bitFields.Single().UserConfiguredValue.FromMaybe(new byte[0]);
                return;
            }

            // ORs the chosen projection of every field into a zeroed BitArray of Length*8 bits.
            // BitArray.Or throws unless each fragment has that same bit length.
            BitArray Agg(Func<IBitField, BitArray> proj)
            {
                return _bitFields.Select(proj).Aggregate(new BitArray(Length * 8),
                    (x, y) => x.Or(y));
            }

            var register = Agg(bf => bf.RegisterFragmentValue);
            var fragmentMask = Agg(bf => bf.RegisterFragmentMask);
            // After the And below, negativeMask holds only those default bits that no fragment
            // covers.
            var negativeMask = new BitArray(DefaultValue);
            fragmentMask.Not(); // fragmentMask is not used elsewhere, no need to make a copy
            negativeMask.And(fragmentMask);
            register.Or(negativeMask);
            _value = register.ToByteArray(Length);
        }

        private void RecalculateDefaultValue()
        {
            if (_bitFields.IsEmpty())
            {
                // A zero-length register gets a null default. Otherwise it gets the firmware
                // default for this address, or all zeros when there is none.
                BaseDefaultValue = Length != 0 ? (ModelClass.GetFirmwareDefault(Address) ?? new byte[Length]) : null;
                return;
            }

            if (ModelClass.IsTextual())
            {
                BaseDefaultValue = _bitFields.Single().DefaultValue.FromMaybe(new byte[0]);
                return;
            }

            BitArray Agg(Func<IBitField, BitArray> proj)
            {
                return _bitFields.Select(proj).Aggregate(new BitArray(Length * 8),
                    (x, y) => x.Or(y));
            }

            var register = Agg(bf => bf.RegisterFragmentDefaultValue);
            var fragmentMask = Agg(bf => bf.RegisterFragmentMask);
            // This is the same merge as RecalculateValue, except that uncovered bits come from the
            // firmware default (or zeros) rather than DefaultValue, so a pin strap override does
            // not feed into the base default.
            var negativeMask = new BitArray(ModelClass.GetFirmwareDefault(Address) ?? new byte[Length]);
            fragmentMask.Not(); // fragmentMask is not used elsewhere, no need to make a copy
            negativeMask.And(fragmentMask);
            register.Or(negativeMask);
            BaseDefaultValue = register.ToByteArray(Length);
        }

        public byte[] Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Suppression keeps each field write from marking the register dirty. The finally
                // block restores it even if a field throws, and a single finaliser is scheduled
                // afterwards.
                _suspendBitfieldEvents = true;
                try
                {
                    if (value == null)
                    {
                        // Null clears every field's configuration instead of writing bits.
                        foreach (var bitField in _bitFields)
                        {
                            bitField.Unset();
                        }
                    }
                    else
                    {
                        // Every field receives the same full-width bit array.
                        var bitArray = new BitArray(value);
                        foreach (var bitField in _bitFields)
                        {
                            bitField.RegisterFragmentValue = bitArray;
                        }
                    }
                }
                finally 
                {
                    _suspendBitfieldEvents = false;
                }
                // _value is not written here. It is rebuilt from the fields by RecalculateValue
                // when the finaliser runs.
                _valueChanged = true;
                ((IModelRoot<IModelClass>)Root).AddTransactionFinaliser(Priority.Register, FinaliseTransaction);
            }
        }

        public Maybe<byte[]> UserConfiguredValue
        {
            // Yields the bytes only when some field is user-configured, and the default Maybe
            // otherwise. The setter unwraps the Maybe and goes through Value.
            get => UserConfigured ? _value.ToMaybe() : default;
            set => Value = value.ToObject();
        }

        private static byte[] MkArray(byte b, int len)
        {
            return Enumerable.Repeat(b, len).ToArray();
        }

        /// <summary>
        /// Mask marks bits that come from configured or defaulted fields, and NegativeMask marks
        /// bits filled from DefaultValue.
        /// </summary>
        public IRegisterValue GetValue(bool excludeVolatileBFs = false)
        {
            if (_bitFields.IsEmpty())
            {
                // With no fields, nothing counts as configured. The mask is all zeros, the
                // negative mask is all 0xFF, and the data is the default or zeros.
                return new RegisterValue(DefaultValue ?? new byte[Length], new byte[Length], MkArray(0xff, Length), HasDefaultValue);
            }

            if (ModelClass.IsTextual())
            {
                var bitField = _bitFields.Single();
                var data = bitField.Value;
                switch (bitField.ModelClass.Format)
                {
                    // Asciiz appends one zero terminator. Asciizz copies into a zeroed array of
                    // Length bytes, padding with zeros. Both then continue into the Ascii case.
                    case DataFormat.Asciiz:
                        data = data.Concat(new byte[] { 0 }).ToArray();
                        goto case DataFormat.Ascii;
                    case DataFormat.Asciizz:
                        var d = new byte[Length];
                        data.CopyTo(d, 0);
                        data = d;
                        goto case DataFormat.Ascii;
                    case DataFormat.Ascii:
                        // An unset field, or a volatile one being excluded, gets an all-zero mask.
                        // Otherwise the mask is all 0xFF.
                        if (!bitField.HasValue || (excludeVolatileBFs && bitField.ModelClass.IsVolatile))
                            return new RegisterValue(data, MkArray(0x00, data.Length), MkArray(0xff, data.Length), false); //All 0 indicates "not user configured"
                        else
                            return new RegisterValue(data, MkArray(0xff, data.Length), MkArray(0x00, data.Length), false); //All FF indicates user configured
                    default:
                        throw new InvalidOperationException("Unknown textual data format");
                }
            }

            BitArray Agg(Func<IBitField, BitArray> proj)
            {
                // Only fields that are user-configured or have a default contribute. Bits of the
                // other fields are filled from DefaultValue.
                return _bitFields.Where(bf => bf.UserConfigured || bf.HasDefaultValue)
                                    .Select(proj)
                                    .Aggregate(new BitArray(Length * 8), (x, y) => x.Or(y));
            }

            var register = Agg(bf => bf.RegisterFragmentValue);
            // Excluded volatile fields contribute an all-zero mask, so their bits also land in
            // NegativeMask and receive the default's bits.
            var fragmentMask = Agg(bf => excludeVolatileBFs && bf.ModelClass.IsVolatile ? new BitArray(new BitArray(Length * 8)) : bf.RegisterFragmentMask); 
            var negativeMask = new BitArray(DefaultValue);
            // Copied before inverting, because Not works in place and fragmentMask is still
            // returned as Mask.
            var notFragmentMask = new BitArray(fragmentMask).Not();
            negativeMask.And(notFragmentMask);
            register.Or(negativeMask);

            return new RegisterValue(register.ToByteArray(Length), fragmentMask.ToByteArray(Length), notFragmentMask.ToByteArray(Length), HasDefaultValue);
        }

        /// <summary>
        /// Without fields, the model class is asked whether a firmware default exists at this
        /// address. Otherwise every field must report a default.
        /// </summary>
        public bool HasDefaultValue => _bitFields.IsEmpty()
            ? ModelClass.HasFirmwareDefault(Address)
            : _bitFields.All(bf => bf.HasDefaultValue);

        public byte[] BaseDefaultValue
        {
            get { return _baseDefaultValue; }
            private set
            {
                // Compares array references, so a newly computed array with equal bytes still
                // raises both events.
                if(value==_baseDefaultValue) return;
                var oldValue = _baseDefaultValue;
                _baseDefaultValue = value;
                OnPropertyChanged("BaseDefaultValue", oldValue, value);
                OnPropertyChanged("DefaultValue", DefaultValue);
            }
        }
        /// <summary>
        /// The pin strap override, when set, takes precedence over the base default.
        /// </summary>
        public byte[] DefaultValue=>_pinStrapDefaultValue??BaseDefaultValue;
        public byte[] PinStrapDefaultValue
        {
            get => _pinStrapDefaultValue;
            set
            {
                if(value==_pinStrapDefaultValue) return;
                var oldValue = _pinStrapDefaultValue;
                _pinStrapDefaultValue = value;
                // A non-null override marks the register as pin-strap dependent, and null clears
                // that.
                var pinstrapDependent = value!=null;
                IsPinStrapDependent = pinstrapDependent;
                ((IModelRoot<IModelClass>) Root).AddTransactionFinaliser(Priority.Field, () =>
                                                                            {
                                                                                // This runs in a Field-priority finaliser, and only
                                                                                // fields of the concrete BitField type are notified.
                                                                                foreach (var bitField in BitFields.OfType<BitField>())
                                                                                {
                                                                                    bitField.FirePinstrapChangedEvent(true);
                                                                                }
                                                                            })
                ;
                OnPropertyChanged("PinStrapDefaultValue", oldValue, value);
                OnPropertyChanged("DefaultValue", DefaultValue);
                OnPropertyChanged("HasDefaultValue", HasDefaultValue);
                OnPropertyChanged("IsPinStrapDependent", IsPinStrapDependent);
            }
        }

        public bool IsPinStrapDependent { get; private set; }

        public ValidationError ValidationError
        {
            get { return _validationError; }
            set
            {
                _validationError = value;
                OnPropertyChanged("ValidationError", value);
            }
        }

        /// <summary>
        /// True when any field is user-configured or a default exists.
        /// </summary>
        public bool HasValue => UserConfigured || HasDefaultValue;
    }

    /// <summary>
    /// Plain carrier for the bytes, masks and default flag built by GetValue. The arrays are stored
    /// as given, not copied.
    /// </summary>
    public class RegisterValue : IRegisterValue
    {
        public byte[] Data { get; private set; }
        public byte[] Mask { get; private set; }
        public byte[] NegativeMask { get; private set; }
        public bool ContainsDefaultValue { get; private set; }

        public RegisterValue(byte[] data, byte[] mask, byte[] negativeMask, bool containsDefaultValue)
        {
            Data = data;
            Mask = mask;
            NegativeMask = negativeMask;
            ContainsDefaultValue = containsDefaultValue;
        }
    }
}
