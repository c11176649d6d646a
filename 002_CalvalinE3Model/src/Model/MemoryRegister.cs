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
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Model
{
    public class MemoryRegister : ModelClassifier<IMemoryRegisterClass>, IMemoryRegister
    {
        private readonly Composite<IMemoryRegister, IMemoryBitField> _bitFields;
        private bool _defaultChanged;
        private bool _valueChanged;
        private bool _isReadOnly;
        private bool _suspendBitfieldEvents;
        private byte[] _value;
        private byte[] _baseDefaultValue;
        private byte[] _pinStrapDefaultValue;
        private ValidationError _validationError;

        public IRegisterClassBase BaseModelClass => ModelClass;

        public MemoryRegister(IModel root, IMemoryRegisterClass modelClass) : base(root, modelClass)
        {
            _bitFields = new Composite<IMemoryRegister, IMemoryBitField>(this);
            _bitFields.MemberAdded += delegate(IAssociation<IMemoryBitField> sender, MemberAddedEventArgs<IMemoryBitField> args)
                                      {
                                          args.Member.PropertyChanged += BitFieldOnPropertyChanged;
                                          // A newly added field changes both the combined default
                                          // and the value, so both are recalculated at the end of
                                          // the transaction.
                                          _defaultChanged = _valueChanged = true;
                                          // Recalculation is deferred to the end of the edit
                                          // transaction, so many field edits cause one
                                          // recalculation and one burst of notifications.
                                          Root.AddTransactionFinaliser(Priority.Register, FinaliseTransaction);
                                      };
            _bitFields.MemberRemoved += delegate(IAssociation<IMemoryBitField> sender, MemberRemovedEventArgs<IMemoryBitField> args)
                                        {
                                            args.Member.PropertyChanged -= BitFieldOnPropertyChanged;
                                            _defaultChanged = _valueChanged = true;
                                            Root.AddTransactionFinaliser(Priority.Register, FinaliseTransaction);
                                        };
        }

        private void BitFieldOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (_suspendBitfieldEvents)
                return;

            if ("RegisterFragmentDefaultValue".Equals(args.PropertyName))
                _defaultChanged = true;
            if ("RegisterFragmentValue".Equals(args.PropertyName))
                _valueChanged = true;
            // Validation may raise this event during finalisation; not queuing for it avoids
            // another finalise pass.
            if (!"ValidationError".Equals(args.PropertyName)) // validation pass may cause this event, we won't need to revalidate again afterwards
                Root.AddTransactionFinaliser(Priority.Register, FinaliseTransaction);
        }

        private void FinaliseTransaction()
        {
            // A detached register skips recalculation and leaves its dirty flags set.
            if (!IsAttached())
                return;

            // The default is recalculated before the value because RecalculateValue reads
            // DefaultValue as its baseline for bits outside all fields.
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

            // These notifications are raised on every finalise, whether or not anything was
            // recalculated.
            OnPropertyChanged(nameof(HasDefaultValue), HasDefaultValue);
            OnPropertyChanged(nameof(DefaultValue), DefaultValue);
            OnPropertyChanged(nameof(UserConfigured), UserConfigured);
            OnPropertyChanged(nameof(Value), Value);
            OnPropertyChanged(nameof(UserConfiguredValue), UserConfiguredValue);
            OnPropertyChanged(nameof(Locked), Locked);
        }

        public int Length => ModelClass.Length;

        public IComposite<IMemoryBitField> BitFields => _bitFields;

        public bool IsReadonly
        {
            get
            {
                // The register model class can force read-only regardless of the instance flag, so
                // setting false may leave IsReadonly true.
                return _isReadOnly || ModelClass.IsReadonly;
            }
            set
            {
                var old = IsReadonly;
                _isReadOnly = value;
                OnPropertyChanged(nameof(IsReadonly), old, IsReadonly);
            }
        }

        public bool Locked
        {
            get
            {
                // A register counts as locked when any one of its fields is locked; with no fields
                // it is never locked.
                return _bitFields.Any(field => field.Locked);
            }
        }

        public bool UserConfigured => IsUserConfigured(false);

        public bool IsUserConfigured(bool excludeVolatileBFs = true)
        {
            // By default IsUserConfigured ignores volatile fields, while the UserConfigured
            // property passes false and counts them.
            Func<IMemoryBitField, bool> isUserConfigured = (IMemoryBitField field) =>
            {
                if (excludeVolatileBFs)
                    return (!field.ModelClass.IsVolatile && field.UserConfigured);
                else
                    return field.UserConfigured;
            };

            return _bitFields.Any(isUserConfigured);
        }

        public void Unset()
        {
            Value = null;
        }

        private void RecalculateValue()
        {
            Func<Func<IMemoryBitField, BitArray>, BitArray> F = proj =>
                _bitFields.Select(proj)
                          .Aggregate(new BitArray(Length*8), (x, y) => x.Or(y)); // Start aggregation with value 0. By setting the mask-bits in the proper right places ()

            // With no fields the value is just the current default, which may be null when neither
            // pin-strap nor base default is set.
            if (_bitFields.IsEmpty())
            {
                _value = DefaultValue;
            }
            else if (ModelClass.IsTextual())
            {
                // Textual register
                var bitField = _bitFields.Single();
                _value = bitField.UserConfiguredValue.FromMaybe(new byte[0]);
            }
            else
            {
                // Unfortunately BitArray doesn't allow us to exploit the byte representation of masks & data, 
                // so we perform the manipulations bit by bit. However, the general mechanism is as follows:
                // Align all the bits, data, and masks at the same offset, then 
                // OR all of the bits, 
                // OR all of the masks,
                // then apply masks and data.

                var combinedBits = F(bf => bf.RegisterFragmentValue); // OR all of the values / bits in the design intent register.
                var combinedMask = F(bf => bf.RegisterFragmentMask); // OR all of the masks in the design intent register.
                // DefaultValue already includes a pin-strap override if one is set, so pin-strap
                // bits fill the bits outside all fields.
                var combinedFirmwareBits = new BitArray(DefaultValue); // Take firmware default as untouched baseline.
                // Inverting turns the combined mask into "bits owned by no field"; only those keep
                // the baseline. E.g. mask 0x0F and default 0xA5 keep 0xA0.
                combinedMask.Not();
                combinedFirmwareBits.And(combinedMask); // Everything involved in bitfields is zero (applying the combinedMask)

                combinedBits.Or(combinedFirmwareBits); // Everything else is initialized to the firmware default value.

                _value = combinedBits.ToByteArray(Length); // That's our value. Trimming the array to its actual length.

            }


        }

        private void RecalculateDefaultValue()
        {
            Func<Func<IMemoryBitField, BitArray>, BitArray> F = proj =>
                _bitFields.Select(proj)
                          .Aggregate(new BitArray(Length * 8), (x, y) => x.Or(y)); // Start aggregation with value 0. By setting the mask-bits in the proper right places ()

            if (_bitFields.IsEmpty())
            {
                // A missing firmware default becomes Length zero bytes.
                BaseDefaultValue = ModelClass.GetFirmwareDefault() ?? new byte[this.Length]; // If there are no bitfields associated with this register, we can happily use the firmware default.
            }
            else if (ModelClass.IsTextual())
            {
                // Textual register
                var bitField = _bitFields.Single();
                BaseDefaultValue = bitField.DefaultValue.FromMaybe(new byte[0]);
            }
            else
            {

                // Unfortunately BitArray doesn't allow us to exploit the byte representation of masks & data, 
                // so we perform the manipulations bit by bit. However, the general mechanism is as follows:
                // Align all the bits, data, and masks at the same offset, then 
                // OR all of the bits, 
                // OR all of the masks,
                // then apply masks and data.

                var combinedBits = F(bf => bf.RegisterFragmentDefaultValue); // OR all of the values / bits in the design intent register.
                var combinedMask = F(bf => bf.RegisterFragmentMask); // OR all of the masks in the design intent register.
                // Unlike RecalculateValue, the baseline here is the firmware default only, so a
                // pin-strap override never feeds into BaseDefaultValue.
                var combinedFirmwareBits = new BitArray(ModelClass.GetFirmwareDefault() ?? new byte[this.Length]); // Take firmware default as untouched baseline.
                combinedMask.Not();
                combinedFirmwareBits.And(combinedMask); // Everything involved in bitfields is zero (applying the combinedMask)

                combinedBits.Or(combinedFirmwareBits); // Everything else is initialized to the firmware default value.

                BaseDefaultValue = combinedBits.ToByteArray(Length); // That's our value. Trimming the array to its actual length.

            }


        }

        public byte[] Value
        {
            get { return _value; }
            set
            {
                // While suspended, the bit field change events raised by the writes below set no
                // dirty flags and queue no finaliser; the single finaliser queued after the loop
                // covers them.
                _suspendBitfieldEvents = true; // Pinstrap in Model.cs causes spurious events from bitfields. Would be best to have  a mechanism where this is not necessary.
                try
                {
                    if (value == null)
                    {
                        foreach (var bitField in _bitFields)
                        {
                            bitField.Unset();
                        }
                    }
                    else
                    {
                        var b = new BitArray(value);
                        foreach (var bitField in _bitFields)
                        {
                            // Every field receives the whole register bit array; each field takes
                            // its own bits from it.
                            bitField.RegisterFragmentValue = b; // We just set the same value for every bitfield. The bitfield will do its magic when the register asks for value.
                        }
                    }
                }
                finally
                {
                    // Cleared in finally so that an exception from a bit field does not leave
                    // events suppressed for good.
                    _suspendBitfieldEvents = false;
                }

                _valueChanged = true; // this will trigger the dependent events when the transaction is finalised.
                Root.AddTransactionFinaliser(Priority.Register, FinaliseTransaction);
            }
        }

        public Maybe<byte[]> UserConfiguredValue
        {
            get
            {
                // Only a register with at least one user-configured field, volatile fields
                // included, reports its value; otherwise Nothing even if a default exists.
                if (!UserConfigured)
                {
                    return Maybe.Nothing;
                }

                return _value.ToMaybe();
            }
            set
            {
                this.Value = value.ToObject();
            }
        }

        private class RegisterValue : IRegisterValue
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

        private static byte[] MkArray(byte b, int len)
        {
            return Enumerable.Repeat(b, len).ToArray();
        }

        public IRegisterValue GetValue(bool excludeVolatileBFs = false)
        {
            if (_bitFields.IsEmpty())
            {
                // With no bit fields nothing is user-set: the mask is all zero and the negative
                // mask all 0xFF over Length bytes.
                return new RegisterValue(DefaultValue ?? new byte[Length], 
                    new byte[Length], MkArray(0xFF, Length),
                    HasDefaultValue);
            }
            if (ModelClass.IsTextual())
            {
                // Textual registers can only have a single bitfield.
                // However, we may be returning more data than was there in the bitfield, if we are outputting as a string.
                var bitField = _bitFields.Single();
                var value = bitField.Value;
                switch (bitField.ModelClass.Format)
                {
                    // One zero byte is appended, so "ab" becomes three bytes; the mask arrays
                    // below follow this longer length.
                    case DataFormat.Asciiz: // null-terminated string. The client hasn't asked for the null character.
                        value = value.Concat(new byte[1]).ToArray();
                        goto case DataFormat.Ascii;
                    // The result is padded with zeros to the full register Length, so a 10-byte
                    // register holding "ab" yields 'a','b' followed by eight zero bytes.
                    case DataFormat.Asciizz: // doubly null-terminated string - two NULLs, we've stripped one. Add it back.
                        var temp = new byte[Length];
                        value.CopyTo(temp, 0);
                        value = temp;
                        goto case DataFormat.Ascii;
                    case DataFormat.Ascii: // no further action needed.
                        // An unset or excluded volatile text field yields an all-zero mask and
                        // all-ones negative mask, so none of its bytes count as configured.
                        if (!bitField.HasValue || (excludeVolatileBFs && bitField.ModelClass.IsVolatile))
                        {
                            return new RegisterValue(value, MkArray(0x00, value.Length), MkArray(0xFF, value.Length), false);
                        }
                        else
                            return new RegisterValue(value, MkArray(0xFF, value.Length), MkArray(0x00, value.Length), false);

                    // Only the three ASCII formats are handled; any other format on a textual
                    // register throws.
                    default: // We want to see an exception if we're missing a format.
                        throw new InvalidOperationException("Unknown textual data format");
                }
            }

            // Unlike the recalculation methods, only fields that are user-configured or have a
            // default take part, so a field with neither leaves its bits to the default value.
            Func<Func<IMemoryBitField, BitArray>, BitArray> F = proj =>
                _bitFields.Where(bf => bf.UserConfigured || bf.HasDefaultValue).Select(proj)
                          .Aggregate(new BitArray(Length*8), (x, y) => x.Or(y)); // Start aggregation with value 0. By setting the mask-bits in the proper right places ()

            // Unfortunately BitArray doesn't allow us to exploit the byte representation of masks & data, 
            // so we perform the manipulations bit by bit. However, the general mechanism is as follows:
            // Align all the bits, data, and masks at the same offset, then 
            // OR all of the bits, 
            // OR all of the masks,
            // then apply masks and data.
            var combinedBits = F(bf => bf.RegisterFragmentValue); // OR all of the values / bits in the design intent register.
            // A volatile field contributes an all-zero mask when excluded, so its bits fall back
            // to the default in the data while still being ORed from RegisterFragmentValue; the
            // mask tells the consumer those bits are not user-set.
            var combinedMask = F(bf => excludeVolatileBFs && bf.ModelClass.IsVolatile
                ? new BitArray(new BitArray(Length*8))
                : bf.RegisterFragmentMask); // OR all of the masks in the design intent register.
            var combinedFirmwareBits = new BitArray(DefaultValue); // Take firmware default as untouched baseline.
            // Inverted into a copy because combinedMask itself is returned as Mask, and the
            // inverse is returned as NegativeMask. For a one-byte register with mask 0x0F this
            // gives Mask 0x0F and NegativeMask 0xF0.
            var combinedMaskCopy = new BitArray(combinedMask).Not();
            combinedFirmwareBits.And(combinedMaskCopy); // Everything involved in bitfields is zero (applying the combinedMask)

            combinedBits.Or(combinedFirmwareBits); // Everything else is initialized to the firmware default value.

            return new RegisterValue(combinedBits.ToByteArray(Length), combinedMask.ToByteArray(Length), combinedMaskCopy.ToByteArray(Length), HasDefaultValue); // That's our value. Trimming the array to its actual length.
        }

        public bool HasDefaultValue
        {
            get
            {
                if (_bitFields.IsEmpty())
                {
                    return ModelClass.HasFirmwareDefault();
                }
                else
                {
                    // With fields, a default exists only when every field has one; one field
                    // without a default makes the whole register report none.
                    return _bitFields.All(bf => bf.HasDefaultValue);
                }
            }
        }

        public byte[] BaseDefaultValue
        {
            get { return _baseDefaultValue; }
            private set
            {
                // This compares references, so a freshly computed array with equal bytes still
                // counts as a change and raises notifications.
                if (value == _baseDefaultValue)
                    return;

                var old = _baseDefaultValue;
                _baseDefaultValue = value;
                OnPropertyChanged(nameof(BaseDefaultValue), old, value);
                OnPropertyChanged(nameof(DefaultValue), DefaultValue); // has a dependency on BaseDefaultValue
            }
        }

        /// <summary>
        /// A pin-strap default, once set, takes precedence over the base default computed from
        /// firmware and fields.
        /// </summary>
        public byte[] DefaultValue => _pinStrapDefaultValue ?? BaseDefaultValue;

        public byte[] PinStrapDefaultValue
        {
            get { return _pinStrapDefaultValue; }
            set
            {
                if (value == _pinStrapDefaultValue)
                    return;

                var old = _pinStrapDefaultValue;
                _pinStrapDefaultValue = value;
                // This stays true once set, even if the pin-strap default is later set back to
                // null.
                IsPinStrapDependent = true;
                OnPropertyChanged(nameof(PinStrapDefaultValue), old, value);
                OnPropertyChanged(nameof(DefaultValue), DefaultValue); // has a dependency on PinStrapDefaultValue
                OnPropertyChanged(nameof(IsPinStrapDependent), IsPinStrapDependent);
            }
        }

        public bool IsPinStrapDependent { get; private set; }

        public ValidationError ValidationError
        {
            get
            {
                return _validationError;
            }
            set
            {
                _validationError = value;
                OnPropertyChanged(nameof(ValidationError), value);
            }
        }

        public bool HasValue => UserConfigured || HasDefaultValue;
    }
}
