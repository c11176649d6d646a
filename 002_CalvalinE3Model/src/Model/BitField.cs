using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using static Calvalin.E3.Model.Meta.RegisterClass;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.E3.Model.Model
{
	internal class BitField : ModelClassifier<IBitFieldClass>, IBitField
	{
		/// <summary>
		/// Association to the configurations fields that have this BitField instance as their 
		/// <see cref="IConnectorFieldConfiguration.Input">configuration input</see>. If a configuration field
		/// is deleted, then so is the entry in this map. User must be non-null (though it may be
		/// the value <see cref="IModelElement.UNATTACHED"/>).
		/// </summary>
		private readonly Association<IField, IParameter> _users;

		/// <summary>
		/// Flag this to prevent others from modifying this field.
		/// </summary>
		private bool _locked;

		/// <summary>
		/// Holds a reference to the fields which has locked access to this bit field.
		/// </summary>
		private IEnumerable<IParameter> _lockedBy;

		/// <see cref="IField.ValidationError"/>
		private ValidationError _validationError;

		/// <summary>Holds the value for <see cref="UserConfiguredValue"/>.</summary>
		private Maybe<byte[]> _userConfiguredValue;

		/// <inheritdoc/>
		public string ModelClassName
		{
			get
			{
				return ModelClass.Name;
			}
		}

		public IBitFieldClassBase BaseModelClass
		{
			get
			{
				return ModelClass;
			}
		}

		internal BitField(IModel root, IBitFieldClass modelClass) : base(root, modelClass)
		{
			Locked = false;
			_users = new Association<IField, IParameter>(this);
			_users.MemberAdded += (sender, args) =>
			{
				args.Member.PropertyChanged += MemberOnPropertyChanged;
				OnLockedMayHaveChanged();
			};
			_users.MemberRemoved += (sender, args) =>
			{
				args.Member.PropertyChanged -= MemberOnPropertyChanged;
				OnLockedMayHaveChanged();

				// During model upgrade or undo/redo the user value is left alone, since those
				// operations restore the state they need and clearing it here would overwrite
				// that.
				if (Root.ModelUpgradeInProgress || Root.UndoRedoInProgress)
				{
					return;
				}

				// don't wanna do stuff in the event handler
				root.AddTransactionFinaliser(Priority.Field, () => OnUserRemoved(args));
			};
			// A class change can alter defaults, length and trimming, so every derived value is
			// re-announced once the transaction finishes rather than mid-change.
			ModelClassChanged += (evt) => Root.AddTransactionFinaliser(Priority.Field, () =>
			{
				OnPropertyChanged("RegisterFragmentDefaultValue", RegisterFragmentDefaultValue);
				OnPropertyChanged("HasDefaultValue", HasDefaultValue);
				OnPropertyChanged("DefaultValue", DefaultValue);
				OnPropertyChanged("DefaultByteArrayValue", DefaultByteArrayValue);
				OnPropertyChanged("RegisterFragmentValue", RegisterFragmentValue);
				OnPropertyChanged("HasValue", HasValue);
				OnPropertyChanged("Value", Value);
				OnPropertyChanged("MValue", MValue);
			});
		}

		private void MemberOnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			if(Root.UnserialisationInProgress)
				return;
			if ("LocksFields".Equals(args.PropertyName))
			{
				OnLockedMayHaveChanged();
			}
		}

		/// <summary>
		/// Is called when a field has stopped using this object.
		/// </summary>
		private void OnUserRemoved(MemberRemovedEventArgs<IParameter> args)
		{
			// A parameter counts as configuring this field only if it is user configured, primary,
			// convertible to fields and lists this bit field's class name as an output.
			bool ConfiguresField(IParameter p)
			{				
				return p.UserConfigured && p.IsPrimary && p.ModelClass.CanConvertToFields() && p.ModelClass.ParameterConverter.IsOutput(ModelClassName);
			}

			// if the bit field is not attached, or no users have changed the value, then there is nothing to do
			if(!IsAttached() || !UserConfigured)
			{
				return;
			}

			// if the removed field had configured the bit field, make sure no other fields configure it,
			// if so then leave the bit field alone, otherwise, unset it
			if(ConfiguresField(args.Member) && !_users.Any(ConfiguresField))
			{
				Unset();
			}
		}

		/// <summary>
		/// This method is to be called when some <see cref="IModelElement">fields</see> have been added or removed,
		/// or when their <see cref="IParameter.LocksFields"/> property changes.
		/// </summary>
		private void OnLockedMayHaveChanged()
		{
			var lockedBy = new List<IParameter>();
			var fieldsThatUse = _users.Where(p => p.LocksFields);
			foreach (var user in fieldsThatUse)
			{
				// Check for fields that get multiple values set by other fields
				// These will be converted to a view if we find one
				var steppedFields = user.Users.Where(p => p.LocksFields);
				if (steppedFields.Any())
				{
					lockedBy.AddRange(steppedFields);
				}
				else
				{
					lockedBy.Add(user);
				}
			}

			// Capture the old lock state before recomputing; the user value is cleared only when
			// Locked actually flips to false, so repeated notifications with no state change keep
			// it.
			var changed = Locked;
			Locked = !lockedBy.IsEmpty();
			LockedBy = lockedBy;

			// if the locked state did not change, the bit field value is left untouched
			if (Locked == changed) return;

			// GCB and broadcast group IDs keep their value on unlock, as do undo/redo and models
			// flagged to preserve values, because those paths restore or own the value themselves.
			if (!Locked && !IsGcbIdRelated && !Root.UndoRedoInProgress && !Root.PreserveBitFieldValuesAtUnlock)
			{
				Unset();
			}
		}

		private bool IsGcbIdRelated
		{
			get
			{
				var reg = Parent as IRegister;
				if (reg == null) return false;
				// Only these register and field name pairs are treated as group ID fields that
				// survive unlocking.
				switch (reg.ModelClass.Name)
				{
					case "ISHARE_CONFIG":
						return ModelClass.Name == "ISHARE_GCB_ID";

					case "GCB_CONFIG":
						return ModelClass.Name == "GCB_ID"
							|| ModelClass.Name == "BROADCAST_GROUP";
				}
				return false;
			}
		}

		/// <inheritdoc/>
		[NotNull]
		public IAssociation<IParameter> Users
		{
			get
			{
				return _users;
			}
		}

		/// <inheritdoc/>
		public bool Locked
		{
			get
			{
				return _locked;
			}
			private set
			{
				_locked = value;
				OnPropertyChanged("Locked", Locked);
			}
		}

		/// <inheritdoc/>
		public IEnumerable<IParameter> LockedBy
		{
			get
			{
				// Never null: before any lock computation an empty list is returned.
				return _lockedBy ?? new List<IParameter>();
			}
			private set
			{
				_lockedBy = value;
				OnPropertyChanged("LockedBy", LockedBy);
			}
		}

		/// <summary>
		/// Clears the flag without touching LockedBy or the user value, so the next recomputation
		/// can lock the field again.
		/// </summary>
		public void UnsafeUnlock()
		{
			Locked = false;
		}

		public bool IsReadonly
		{
			get { return this.GetAncestor<IRegister>().Any(r => r.IsReadonly); }
		}

		/// <inheritdoc/>
		public ValidationError ValidationError
		{
			get
			{
				return this._validationError;
			}
			set
			{
				this._validationError = value;
				this.OnPropertyChanged("ValidationError", value);
			}
		}

		/// <inheritdoc/>
		public Maybe<byte[]> UserConfiguredValue
		{
			get
			{
				return this._userConfiguredValue;
			}
			set
			{
				// The incoming value is trimmed to the class format before comparing, so a value
				// that differs only in what trimming removes raises no change events.
				value = value.Map(ModelClass.Trim);
				if (ModelElement.PropertyValueEquals(value, _userConfiguredValue)) { return; }
				using (var debug = GetDebugBlock())
				{ 
					debug.Assign("U", value.Map(Calvalin.Util.Conv.Pretty));
					// The old value is read before assignment so the UserConfiguredValue event
					// carries both old and new values.
					var oldValue = UserConfiguredValue;
					this._userConfiguredValue = value;
					this.OnPropertyChanged("RegisterFragmentValue", this.RegisterFragmentValue);
					this.OnPropertyChanged("UserConfigured", this.UserConfigured);
					this.OnPropertyChanged("UserConfiguredValue", oldValue, UserConfiguredValue);
					this.OnPropertyChanged("HasValue", this.HasValue);
					this.OnPropertyChanged("Value", this.Value);
					this.OnPropertyChanged("MValue", this.MValue);
				}
			}
		}

		/// <inheritdoc />
		public bool UserConfigured
		{
			get
			{
				return this._userConfiguredValue.HasValue;
			}
		}

		/// <inheritdoc />
		public bool HasValue
		{
			get
			{
				return UserConfigured || HasDefaultValue;
			}
		}

		/// <inheritdoc />
		public void Unset()
		{
			this.UserConfiguredValue = Maybe.Nothing;
		}

		/// <inheritdoc/>
		public byte[] Value
		{
			get
			{
				// Always returns an array: the user value, else the default chain, which ends in a
				// zero or empty array.
				return UserConfiguredValue.FromMaybe(DefaultByteArrayValue);
			}
			set
			{
				UserConfiguredValue = value.ToMaybe();
			}
		}

		/// <inheritdoc/>
		public Maybe<byte[]> MValue
		{
			get
			{
				// Unlike Value, this stays Nothing when there is neither a user value nor a real
				// default.
				return UserConfiguredValue.Coalesce(DefaultValue);
			}
		}

		/// <inheritdoc/>
		public Type ValueType
		{
			get
			{
				return typeof(byte[]);
			}
		}

		/// <inheritdoc/>
		public object UntypedValue
		{
			get
			{
				return Value;
			}
			set
			{
				Value = (byte[])value;
			}
		}

		/// <inheritdoc/>
		public bool ValueEquals(IField other)
		{
			// Compares effective values, so a user value equal to the default matches an unset
			// field.
			return (other is IBitField bitField) && Value.SequenceEqual(bitField.Value);
		}

		/// <inheritdoc/>
		private byte[] DefaultByteArrayValue
		{
			// Default precedence is pin-strap value, then firmware default, then an all-zero array
			// of ByteLength bytes, or an empty array for textual formats.
			get
			{
				return GetPinstrapDependentValue()
					?? GetFirmwareDefault()
					?? GetEmptyByteArrayValue();
			}
		}

		/// <inheritdoc/>
		public void FirePinstrapChangedEvent(bool forceUpdate)
		{
			// Unrelated fields ignore pin-strap changes unless forceUpdate is set.
			if (!IsPinStrapDependent && !forceUpdate) return;
			OnPropertyChanged("RegisterFragmentDefaultValue", RegisterFragmentDefaultValue);
			OnPropertyChanged("HasDefaultValue", HasDefaultValue);
			OnPropertyChanged("DefaultValue", DefaultValue);
			OnPropertyChanged("DefaultByteArrayValue", DefaultByteArrayValue);
			OnPropertyChanged("RegisterFragmentValue", RegisterFragmentValue);
			OnPropertyChanged("HasValue", HasValue);
			OnPropertyChanged("Value", Value);
			OnPropertyChanged("MValue", MValue);
		}

		private byte[] GetEmptyByteArrayValue()
		{
			if (ModelClass.Format.IsTextual())
			{
				return new byte[0];
			}

			return new byte[ModelClass.ByteLength];
		}

		/// <inheritdoc/>
		public bool HasDefaultValue
		{
			get
			{
				// Only pin-strap and firmware defaults count here; the zero-filled fallback in
				// DefaultByteArrayValue is not treated as a default.
				return GetPinstrapDependentValue() != null || HasFirmwareDefault();
			}
		}

		/// <inheritdoc/>
		public Maybe<byte[]> DefaultValue
		{
			get
			{
				// if no default value then return nothing
				if (!HasDefaultValue)
				{
					return Maybe.Nothing;
				}

				return DefaultByteArrayValue.ToMaybe();
			}
		}

		private bool HasFirmwareDefault()
		{
			return this.GetAncestor<IRegister>().Any(r => ModelClass.HasFirmwareDefault(r.Address));
		}

		/// <summary>This function provides a byte[] for the Bit Field based on the pinstrap setting of a Register.</summary>
		private byte[] GetPinstrapDependentValue()
		{
			// Returns null when detached or not pin-strap dependent so the caller falls through to
			// the firmware default.
			if (!IsAttached() || !IsPinStrapDependent) return null;
			var regDefaultValue = this.GetAncestor<IRegister>().Value;
			// An example for this is VOUT_COMMAND.VOUT_COMMAND. As the value of this BitField gets its value from the voltage set pin associated with its parent phase.
			if (VoutPinStrapDependent)
			{
				var parentPhase = this.FindPhase().Value;
				var voltageSet = parentPhase.GetVsetPinStrap();

				var vsetBitField = parentPhase.FindBitField("VOUT_COMMAND", "VOUT_COMMAND");
				if (!vsetBitField.HasValue) return null;

				// The VOUT_COMMAND value is used as user input only when that field is a different
				// instance; reading it from itself would recurse through its own default.
				var uservsetCommand = vsetBitField.Value != this && vsetBitField.Value.HasValue ? new Maybe<double>(vsetBitField.Value.ModelClass.ToDoubleValue(vsetBitField.Value.Value)) : Maybe.Nothing;

				// Two different factors (Linear11 and Linear16) need different Vout pinstrap factor derivation.
				var pinStrapFactor = regDefaultValue.ModelClass.GetPinStrapFactor();

				// Vout pinstrap factor handling. 
				// 1) Linear 16: Factor is determined by VOUT_MODE significand and exponent and gets VOUT_COMMAND values from ModeAttr settings. So to calculate the VOUT_COMMAND value we need to know the voltage setting's value.
				// 2) Linear 11: Factor is determined by dividing an arbitrary value set up in ModeAttr with the pinstrap setting.
				if (voltageSet.HasValue && voltageSet.Value.HasValue || (!pinStrapFactor.Locked && uservsetCommand.HasValue))
				{
					// A locked factor, or no VOUT_COMMAND value, always uses the pin-strap
					// setting; otherwise the factor is derived from VOUT_COMMAND.
					var val = pinStrapFactor.Locked || !uservsetCommand.HasValue
						? pinStrapFactor.CalculateFromPinStrap(voltageSet.Value.Setting)
						: pinStrapFactor.CalculateFromVoutCommand(uservsetCommand.Value);

					// A computed voltage outside the class's double range yields no pin-strap
					// default instead of an out-of-range value.
					if (val < ModelClass.DoubleMinValue
					    || val > ModelClass.DoubleMaxValue)
						return null;

					return ModelClass.GetBytesFromRegisterFragment(new BitArray(ModelClass.FromDoubleValue(val)));
				}
			}

			// Register-level pin-strap defaults apply when the Vout path is skipped or produced
			// nothing in the branch above.
			if (HasRegisterPinStrapDefault)
			{
				var reg = (IRegister) Parent;
				return ModelClass.GetBytesFromRegisterFragment(new BitArray(reg.PinStrapDefaultValue));
			}

			return null;
		}

		/// <summary>This function provides a byte[] for the Bit Field based on a firmware default.</summary>
		private byte[] GetFirmwareDefault()
		{
			if (!IsAttached()) return null;
			return this.GetAncestor<IRegister>()
				.Bind<byte[]>(register => ModelClass.GetFirmwareDefault(register.Address))
				.ToObject();
		}

		/// <inheritdoc/>
		public BitArray RegisterFragmentValue
		{
			get
			{
				return ModelClass.GetRegisterFragment(_userConfiguredValue.FromMaybe(DefaultByteArrayValue));
			}
			set
			{
				Value = ModelClass.GetBytesFromRegisterFragment(value);
			}
		}

		/// <inheritdoc/>
		public BitArray RegisterFragmentDefaultValue
		{
			get
			{
				return ModelClass.GetRegisterFragment(DefaultByteArrayValue);
			}
		}

		/// <inheritdoc/>
		public BitArray RegisterFragmentMask
		{
			get
			{
				return ModelClass.RegisterFragmentMask;
			}
		}

		private bool HasRegisterPinStrapDefault
		{
			get
			{
				return ((IRegister)Parent).PinStrapDefaultValue != null;
			}
		}

		private bool IsPinStrapDependent
		{
			get
			{
				return ((IRegister)Parent).IsPinStrapDependent || VoutPinStrapDependent;
			}
		}

		private bool VoutPinStrapDependent
		{
			get
			{
				// VOUT_MODE, ignore the fact that it has a VOUT_MODE register interface...
				var pinStrapFactor = ((IRegister) Parent).ModelClass.GetPinStrapFactor();
				// A null factor or NoPinStrapFactor means the register takes no Vout-derived
				// default.
				return pinStrapFactor != null && !(pinStrapFactor is NoPinStrapFactor);

			}
		}

		/// <inheritdoc/>
		public Maybe<String> GetEnumValue()
		{
			return Value.ToMaybe()
				.Bind(value => ModelClass.BitFieldEnums
					.MaybeFirst(e => e.Value.SequenceEqual(value)))
					.Map(e => e.Name);
		}

		/// <inheritdoc/>
		public void SetEnumValue(String enumName)
		{
			// Throws if no enum has that name, because First is used.
			Value = ModelClass.BitFieldEnums.First(@enum => @enum.Name.Equals(enumName)).Value;
		}

		/// <inheritdoc/>
		public void TryCopyValuesFrom(IField other)
		{
			var otherBitField = other as IField<byte[]>;
			if (otherBitField != null)
			{
				TryCopyValuesFrom(otherBitField);
			}
		}

		/// <inheritdoc/>
		public void TryCopyValuesFrom(IField<byte[]> other)
		{
			// Copies only the user value, including Nothing, so the other field's default-only
			// state unsets this one.
			UserConfiguredValue = other.UserConfiguredValue;
		}
	}
}
