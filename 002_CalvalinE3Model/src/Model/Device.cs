/*
 * Models one device in a configuration. It owns ordered collections of phases, registers, memory
 * blocks, pin straps, value fields and sockets. It keeps the PMBus address, the address pin
 * straps, the digital address offset and the pin-detect-override parameter locks consistent with
 * each other. The constructor subscribes to member add and remove events, so PropertyChanged
 * handlers are attached to and detached from specific registers, value fields and pin straps,
 * chosen by model class name. Some reactions run at once; others are queued through
 * Root.AddTransactionFinaliser at Register, Field or Parameter priority. A cached list of valid
 * addresses maps each address to its low and high strap settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model {
    /// <summary>
    /// An instance of a device class appearing in a configuration
    /// </summary>
    internal class Device : ModelClassifier<IDeviceClass>, IDevice
    {
#region Constructor
        /// <summary>
        /// Each composite is created with this device as its owner. ValidAddresses is seeded from
        /// the class defaults before any handler is wired, so address lookups have a list to search
        /// even before UpdateValidAddresses runs.
        /// </summary>
        internal Device(IModel root, IDeviceClass modelClass) : base(root, modelClass) {
            this._phases = new Composite<IDevice, IPhase>(this);
            this._registers = new Composite<IDevice, IRegister>(this);
            this._memoryBlocks = new Composite<IDevice, IMemoryBlock>(this);
            this._pinStraps = new Composite<IDevice, IPinStrap>(this);
            this._valueFields = new Composite<IDevice, IValueField>(this);
            this._sockets = new Composite<IDevice, ISocket>(this);
            ValidAddresses = modelClass.GetDefaultValidAddresses().ToList();

            // The add and remove handlers come in pairs. Every PropertyChanged subscription made
            // when a member joins is undone when it leaves, so removed members do not keep calling
            // back into this device.
            _registers.MemberAdded += _registersOnMemberAdded;
            _registers.MemberRemoved += _registersOnMemberRemoved;
            _valueFields.MemberAdded += ValueFieldsOnMemberAdded;
            _valueFields.MemberRemoved += ValueFieldsOnMemberRemoved;
            _pinStraps.MemberAdded += PinStrapsOnMemberAdded;
            _pinStraps.MemberRemoved += PinStrapsOnMemberRemoved;

            // Device-wide model changes and model class swaps get their own handlers. These
            // handlers defer most of their work to transaction finalisers.
            ModelChanged += DeviceModelChanged;
            ModelClassChanged += DeviceModelClassChanged;
        }
#endregion

#region Interface: IDevice
        /// <summary>
        /// Part of Composite ordered collection of phase objects that belong to the device
        /// </summary>
        private readonly Composite<IDevice, IPhase> _phases;

        /// <summary>
        /// Part of Composite ordered collection of register objects that belong to the device
        /// </summary>
        private readonly Composite<IDevice, IRegister> _registers;

        /// <summary>
        /// Part of Composite ordered collection of memory objects that belong to the device
        /// </summary>
        private readonly Composite<IDevice, IMemoryBlock> _memoryBlocks;

        /// <summary>
        /// Part of Composite ordered collection of pin strap objects that belong to the device
        /// </summary>
        private readonly Composite<IDevice, IPinStrap> _pinStraps;

        /// <summary>
        /// Part of Composite ordered collection of value field objects that belong to the device
        /// </summary>
        private readonly Composite<IDevice, IValueField> _valueFields;

        /// <summary>
        /// Part of Composite ordered collection of Sockets where Rails, Devices attach.
        /// </summary>
        private readonly Composite<IDevice, ISocket> _sockets;

        /// <summary>
        /// The phases that belong to the device
        /// </summary>
        public IComposite<IPhase> Phases => _phases;

        /// <summary>
        /// The registers that belong to the device
        /// </summary>
        public IComposite<IRegister> Registers => _registers;

        /// <summary>
        /// The memory blocks that belong to the device
        /// </summary>
        public IComposite<IMemoryBlock> MemoryBlocks => _memoryBlocks;

        /// <summary>
        /// The pin straps that belong to the device
        /// </summary>
        public IComposite<IPinStrap> PinStraps => _pinStraps;

        /// <summary>
        /// The value fields that belong to the device
        /// </summary>
        public IComposite<IValueField> ValueFields => _valueFields;

        /// <summary>
        /// The sockets where rails and devices attach
        /// </summary>
        public IComposite<ISocket> Sockets => _sockets;

        /// <summary>
        /// Hooks property changes on two specific registers. The offset register's name comes from
        /// the model class, while the pin detect register uses a fixed name. The checks are
        /// else-if, so a register matching both names gets only the offset handler.
        /// </summary>
        private void _registersOnMemberAdded(IAssociation<IRegister> sender, MemberAddedEventArgs<IRegister> args) {
            IRegister register = args.Member;
            if (register == null) return;

            if (register.ModelClass.Name.Equals(ModelClass.PMBusAddressOffsetRegister)) {
                args.Member.PropertyChanged += AddressOffsetFieldOnPropertyChanged;
            } else if ("PIN_DETECT_OVERRIDE".Equals(register.ModelClass.Name)) {
                args.Member.PropertyChanged += PinDetectFieldOnPropertyChanged;
            }
        }

        /// <summary>
        /// Mirrors _registersOnMemberAdded with the same name tests and the same precedence, so the
        /// handler that is removed is exactly the one that was added.
        /// </summary>
        private void _registersOnMemberRemoved(IAssociation<IRegister> sender, MemberRemovedEventArgs<IRegister> args) {
            IRegister register = args.Member;
            if (register == null) return;

            if (register.ModelClass.Name.Equals(ModelClass.PMBusAddressOffsetRegister)) {
                args.Member.PropertyChanged -= AddressOffsetFieldOnPropertyChanged;
            } else if ("PIN_DETECT_OVERRIDE".Equals(register.ModelClass.Name)) {
                args.Member.PropertyChanged -= PinDetectFieldOnPropertyChanged;
            }
        }

        /// <summary>
        /// A null member fails the type test, so the name lookup is never reached for it. Only
        /// byte-typed PMBUS_ADDRESS value fields are watched, because only they back the Address
        /// property.
        /// </summary>
        private void ValueFieldsOnMemberAdded(IAssociation<IValueField> sender, MemberAddedEventArgs<IValueField> args) {
            if ((args.Member is IValueField<Byte>) && "PMBUS_ADDRESS".Equals(args.Member.ModelClass.Name)) {
                args.Member.PropertyChanged += AddressFieldOnPropertyChanged;
            }
        }

        /// <summary>
        /// Uses the same test as ValueFieldsOnMemberAdded, so the address handler is unhooked from
        /// exactly the fields it was hooked to.
        /// </summary>
        private void ValueFieldsOnMemberRemoved(IAssociation<IValueField> sender, MemberRemovedEventArgs<IValueField> args) {
            if ((args.Member is IValueField<Byte>) && "PMBUS_ADDRESS".Equals(args.Member.ModelClass.Name)) {
                args.Member.PropertyChanged -= AddressFieldOnPropertyChanged;
            }
        }

        /// <summary>
        /// Every added pin strap gets its defaults applied later, at Register priority, rather than
        /// immediately. Address straps also get a handler that re-derives the address.
        /// </summary>
        private void PinStrapsOnMemberAdded(IAssociation<IPinStrap> sender, MemberAddedEventArgs<IPinStrap> args) {
            var ps = args.Member;
            if (ps == null) return;

            this.Root.AddTransactionFinaliser(Priority.Register, ps.SetPinStrapDefaultValues);

            switch (ps.ModelClass.Name) {
                // PMBUS_ADDRESS and PMBUS_ADDRESS_LOW share the low handler. This matches
                // AddressPinStrapLow, which prefers PMBUS_ADDRESS and falls back to
                // PMBUS_ADDRESS_LOW.
                case "PMBUS_ADDRESS_LOW":
                case "PMBUS_ADDRESS":
                    ps.PropertyChanged += AddressPinStrapLowOnPropertyChanged;
                    break;
                case "PMBUS_ADDRESS_HIGH":
                    ps.PropertyChanged += AddressPinStrapHighOnPropertyChanged;
                    break;
            }
        }

        /// <summary>
        /// Uses the same name groups as PinStrapsOnMemberAdded. A null member is skipped by both
        /// tests.
        /// </summary>
        private void PinStrapsOnMemberRemoved(IAssociation<IPinStrap> sender, MemberRemovedEventArgs<IPinStrap> args) {
            var ps = args.Member;
            if (ps != null && ("PMBUS_ADDRESS_LOW".Equals(ps.ModelClass.Name) || "PMBUS_ADDRESS".Equals(ps.ModelClass.Name))) {
                ps.PropertyChanged -= AddressPinStrapLowOnPropertyChanged;
            }
            if (ps != null && "PMBUS_ADDRESS_HIGH".Equals(ps.ModelClass.Name)) {
                ps.PropertyChanged -= AddressPinStrapHighOnPropertyChanged;
            }
        }

        /// <summary>
        /// The change event object itself must be a PropertyChangedEventArgs, because the property
        /// name it carries decides which refresh to queue.
        /// </summary>
        private void DeviceModelChanged(IModelChangedEvent evt) {
            // Only care about changes accompanied with a PropertyChangedEventArgs.
            if (!(evt is global::System.ComponentModel.PropertyChangedEventArgs args)) {
                return;
            }
            // Any property change on a pin strap queues a refresh of the pin strap events on all
            // bit fields.
            if (evt.Element is IPinStrap) {
                this.Root.AddTransactionFinaliser(Priority.Field, InternalPinStrapMayHaveChanged);
            } else if (evt.Element is IBitField bf) {
                // Assumes every bit field reported here has an enclosing register; the Maybe is
                // unwrapped without a check.
                var r = bf.GetAncestor<IRegister>().Value;
                // A change counts only when it hits the VOUT_COMMAND field of the VOUT_COMMAND
                // register, and only when it touches UserConfiguredValue or DefaultValue. Other
                // properties, such as validation state, are ignored.
                if ("VOUT_COMMAND".Equals(r.ModelClass.Name) && "VOUT_COMMAND".Equals(bf.ModelClass.Name) && ("UserConfiguredValue".Equals(args.PropertyName) || "DefaultValue".Equals(args.PropertyName))) {
                    this.Root.AddTransactionFinaliser(Priority.Field, InternalPinStrapMayHaveChanged);
                }
                // A change to the SA1_AS_SYNC field alters how the address straps are formatted,
                // so the valid address list is reformatted in a finaliser.
                if ("MFR_MULTI_PIN_CONFIG".Equals(r.ModelClass.Name) && "SA1_AS_SYNC".Equals(bf.ModelClass.Name) && ("UserConfiguredValue".Equals(args.PropertyName) || "DefaultValue".Equals(args.PropertyName))) {
                    this.Root.AddTransactionFinaliser(Priority.Field, Sa1AsSyncFieldOnModelChanged);
                }
            }
        }
#endregion

#region Address
        /// <summary>
        /// Whatever property changed on the PMBUS_ADDRESS field, the device re-raises Address with
        /// its current value.
        /// </summary>
        private void AddressFieldOnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            OnPropertyChanged("Address", Address);
        }

        /// <summary>
        /// Accessor for the bit field that controls the address.
        /// </summary>
        public Maybe<IValueField<byte>> PMBusAddressField => _valueFields.OfType<IValueField<byte>>().MaybeFirst(vf => "PMBUS_ADDRESS".Equals(vf.ModelClass.Name));

        /// <summary>
        /// Accessor for the PMBus address of the device.
        /// </summary>
        public Maybe<byte> Address {
            // Empty when there is no PMBUS_ADDRESS field or the field has no value.
            get => PMBusAddressField.Bind(f => f.MValue);
            set {
                // Iterating the Maybe runs the body zero or one time, so setting Address on a
                // device without the field does nothing.
                foreach (IValueField<byte> field in PMBusAddressField) {
                    field.UserConfiguredValue = value;
                }
            }
        }
#endregion

#region Base Address and Digital Address Offset
        /// <summary>
        /// Any property change on the offset register is deferred to a Field-priority finaliser
        /// instead of being handled at once.
        /// </summary>
        private void AddressOffsetFieldOnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            this.Root.AddTransactionFinaliser(Priority.Field, OnAddressOffsetFieldChanged);
        }
#endregion

#region Pin Straps
        /// <summary>
        /// Raises the low strap change first. Address is raised only when SetAddressFromPinStraps
        /// actually wrote a different address.
        /// </summary>
        private void AddressPinStrapLowOnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            OnPropertyChanged("AddressPinStrapLow", AddressPinStrapLow);
            if (SetAddressFromPinStraps()) {
                OnPropertyChanged("Address", Address);
            }
        }

        /// <summary>
        /// Follows the same sequence as the low strap handler, for the high strap.
        /// </summary>
        private void AddressPinStrapHighOnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            OnPropertyChanged("AddressPinStrapHigh", AddressPinStrapHigh);
            if (SetAddressFromPinStraps()) {
                OnPropertyChanged("Address", Address);
            }
        }

        /// <summary>
        /// Runs after the device's model class is replaced. The pin strap refresh is queued only if
        /// the new class defines pin strap classes.
        /// </summary>
        private void DeviceModelClassChanged(ModelClassChangedEventArgs<IModelClassifier<IDeviceClass>, IDeviceClass> evt) {
            if (ModelClass.PinStrapClasses.Any()) {
                this.Root.AddTransactionFinaliser(Priority.Field, InternalPinStrapMayHaveChanged);
            }

            // The valid address list is rebuilt at once, from the new class and the current
            // address variables.
            UpdateValidAddresses();

            // The below must be done at parameter updating point (after rail and phase VoutCommands). This is
            // where the initial configuration will occur if there are any pin detect overrides configured.
            this.Root.AddTransactionFinaliser(Priority.Parameter,
                () => {
                    // Attachment is checked when the finaliser runs, not when it is queued, so a
                    // device detached before then is skipped.
                    if (IsAttached()) {
                        HandlePinDetectOverrides();
                    }
                });
        }

        /// <summary>
        /// Reformats each cached valid address in place with the current address variables; the
        /// list is not rebuilt. It then announces AddressPinStrapHigh, because the meaning of the
        /// high strap depends on the sync setting.
        /// </summary>
        private void Sa1AsSyncFieldOnModelChanged()
        {
            var pmBusAddrVars = this.GetPMBusAddressVars();
            foreach (var validAddress in ValidAddresses) {
                // reformat strap settings for PMBus address pin straps
                validAddress.SetAddress(pmBusAddrVars);
            }

            OnPropertyChanged("AddressPinStrapHigh", AddressPinStrapHigh);
        }
#endregion

#region Pin Detect Overrides

        /// <summary>
        /// Like the offset register, any property change on PIN_DETECT_OVERRIDE is deferred to a
        /// Field-priority finaliser.
        /// </summary>
        private void PinDetectFieldOnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            this.Root.AddTransactionFinaliser(Priority.Field, OnPinDetectOverrideFieldChanged);
        }

        /// <summary>
        /// Does nothing for a detached device. Otherwise it recomputes the parameter locks and then
        /// resets every pin strap to its defaults, because the set of straps in effect may have
        /// changed.
        /// </summary>
        private void OnPinDetectOverrideFieldChanged() {
            if (!IsAttached()) {
                return;
            }

            HandlePinDetectOverrides();

            // Need to initialize new set of pin strap settings
            foreach (IPinStrap pinStrap in PinStraps) {
                pinStrap.SetPinStrapDefaultValues();
            }
        }

        /// <summary>
        /// Reads each override descriptor's current bit field state, groups descriptors by the
        /// parameters they govern, and then locks or unlocks each parameter. A parameter such as
        /// VOUT appears under both VSET descriptors, so its list can hold several descriptors.
        /// </summary>
        private void HandlePinDetectOverrides() {
            List<PinDetectOverridable> overridables = GetPinDetectOverridables().ToList();

            // Original parameter configuration status
            Dictionary<IParameter, List<PinDetectOverridable>> parameters =
                new Dictionary<IParameter, List<PinDetectOverridable>>();

            foreach (PinDetectOverridable pdo in overridables) {
                pdo.ReadCurrentState(this);
                foreach (IParameter param in GetParameters(pdo)) {
                    if (!parameters.ContainsKey(param)) {
                        parameters[param] = new List<PinDetectOverridable>();
                    }
                    parameters[param].Add(pdo);
                }
            }

            foreach (IParameter param in parameters.Keys) {
                // A parameter is locked by the first descriptor whose bit field exists and still
                // selects pin detect. For example, suppose PD_BOOT is absent and the VOUT field
                // reads PIN_DETECT. The PD_BOOT descriptor is skipped as unavailable, and VOUT is
                // locked with strap name VSET.
                PinDetectOverridable lockingPdo = parameters[param].FirstOrDefault(pdo => pdo.IsAvailable && !pdo.PinOverrideEnabled);

                if (lockingPdo == null) {
                    // When all pin detect overrides are enabled, overrides are disabled
                    // so parameter values can be set manually 
                    if (param.Has<IParameterLockedByPinStrap>()) {
                        // Unlocking is done only when the parameter carries the pin strap lock
                        // marker. Parameters that were never locked are left alone.
                        param.UnlockOverridablePinStrapParameter();
                    }
                } else {
                    param.LockOverridablePinStrapParameter(lockingPdo.StrapName);
                }
            }

            // The VSET pin strap is disabled when any VSET descriptor has its override enabled. An
            // unavailable descriptor always reads as not enabled, so it never triggers this. The
            // strap is re-enabled only if it is currently disabled.
            if (overridables.Any(pdo => pdo.IsVset && pdo.PinOverrideEnabled)) {
                this.DisableVsetPinStrap(true);
            } else {
                if (this.VsetPinStrapDisabled()) {
                    this.DisableVsetPinStrap(false);
                }
            }
        }

        /// <summary>
        /// Lazily expands a descriptor into parameters: function types, then the matching rail
        /// functions, then parameter names, then each parameter found. Rail functions are looked up
        /// on the rail of the first phase, so the device needs at least one phase when this runs.
        /// </summary>
        private IEnumerable<IParameter> GetParameters(PinDetectOverridable pdo) {
            foreach (IFunctionType rft in pdo.OverridableParameters.Keys) {
                foreach (IRailFunction rf in _phases[0].Rail.FindRailFunction(rft)) {
                    foreach (string paramName in pdo.OverridableParameters[rft]) {
                        foreach (IParameter param in rf.GetParameter(paramName)) {
                            yield return param;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns seven fixed descriptors. Each call builds fresh instances, so the state that
        /// ReadCurrentState sets does not carry over from one HandlePinDetectOverrides run to the
        /// next.
        /// </summary>
        private static IEnumerable<PinDetectOverridable> GetPinDetectOverridables() {
            yield return new PinDetectOverridable(
                strapName: "VSET",
                pinDetectOverrideBitField: "PD_BOOT",
                pinDetectEnum: "VBOOT_CHA_PIN",
                isVset: true,
                overridableParameters: new Dictionary<IFunctionType, IEnumerable<string>> {
                    { FunctionTypes.OutputVoltageFunction, new [] { "VOUT", "VOUT_MAX" }}
                } 
            );

            yield return new PinDetectOverridable(
                strapName: "VSET",
                pinDetectOverrideBitField: "VOUT",
                pinDetectEnum: "PIN_DETECT",
                isVset: true,
                overridableParameters: new Dictionary<IFunctionType, IEnumerable<string>> {
                    { FunctionTypes.OutputVoltageFunction, new [] { "VOUT", "VOUT_MIN", "VOUT_MAX", "VOUT_SCALE_LOOP" }}
                }
            );

            yield return new PinDetectOverridable(
                strapName: "MSEL2",
                pinDetectOverrideBitField: "TON_RISE",
                pinDetectEnum: "PIN_DETECT",
                isVset: false,
                overridableParameters: new Dictionary<IFunctionType, IEnumerable<string>> {
                    { FunctionTypes.SoftOnOffFunction, new [] { "TON_RISE" }}
                }
            );

            yield return new PinDetectOverridable(
                strapName: "MSEL2",
                pinDetectOverrideBitField: "IOUT_OC",
                pinDetectEnum: "PIN_DETECT",
                isVset: false,
                overridableParameters: new Dictionary<IFunctionType, IEnumerable<string>> {
                    { FunctionTypes.BasicProtectionFunction, new [] { "IOUT_OC_FAULT_LIMIT", "IOUT_OC_WARN_LIMIT" }}
                }
            );

            yield return new PinDetectOverridable(
                strapName: "MSEL2",
                pinDetectOverrideBitField: "STACK_CONFIG",
                pinDetectEnum: "PIN_DETECT",
                isVset: false,
                overridableParameters: new Dictionary<IFunctionType, IEnumerable<string>> {
                    { FunctionTypes.RailDefinitionFunction, new [] { "NUMBER_OF_PHASES"}}
                }
            );

            yield return new PinDetectOverridable(
                strapName: "PMBUS_ADDRESS",
                pinDetectOverrideBitField: "INTERLEAVE",
                pinDetectEnum: "PIN_DETECT",
                isVset: false,
                overridableParameters: new Dictionary<IFunctionType, IEnumerable<string>> {
                    { FunctionTypes.RailDefinitionFunction, new [] { "INTERLEAVE"}}
                }
            );

            yield return new PinDetectOverridable(
                strapName: "PMBUS_ADDRESS",
                pinDetectOverrideBitField: "SYNC_CONFIG",
                pinDetectEnum: "PIN_DETECT",
                isVset: false,
                overridableParameters: new Dictionary<IFunctionType, IEnumerable<string>> {
                    { FunctionTypes.RailDefinitionFunction, new [] { "SYNC_CONFIG"}}
                }
            );
        }

        /// <summary>
        /// Describes one override bit in PIN_DETECT_OVERRIDE: the strap that normally sets it, the
        /// enum value that means pin detect, and the rail parameters it governs. IsAvailable and
        /// PinOverrideEnabled stay false until ReadCurrentState is called.
        /// </summary>
        private class PinDetectOverridable {
            public PinDetectOverridable(string strapName,
                                        string pinDetectOverrideBitField,
                                        string pinDetectEnum,
                                        bool isVset,
                                        IDictionary<IFunctionType, IEnumerable<string>> overridableParameters) {
                StrapName = strapName;
                PinDetectOverrideBitField = pinDetectOverrideBitField;
                OverridableParameters = overridableParameters;
                IsVset = isVset;
                PinDetectEnum = pinDetectEnum;
                // Starts disabled so that a descriptor that has not been read can never count as
                // an enabled override.
                PinOverrideEnabled = false;
            }

            public string StrapName { get; }

            public string PinDetectOverrideBitField { get; }

            public string PinDetectEnum { get; }

            public IDictionary<IFunctionType, IEnumerable<string>> OverridableParameters { get; }

            public bool IsVset { get; }

            public bool IsAvailable { get; private set; }

            public bool PinOverrideEnabled { get; private set; }

            public void ReadCurrentState(IDevice device) {
                // The lookup uses the fixed register name and an empty register address. The
                // result is empty if the register or the named bit field is missing.
                var bitField = device.FindRegister("PIN_DETECT_OVERRIDE", EmptyRegisterAddress.Instance)
                                     .Bind(r => r.FindBitField(PinDetectOverrideBitField));
                IsAvailable = bitField.HasValue;
                // The override counts as enabled when the field exists and its enum value differs
                // from PinDetectEnum. For example, a field reading PIN_DETECT gives false. A field
                // with no enum value gives true, because Any over an empty Maybe is false and that
                // is negated. A missing field falls back to true, which negates to false.
                PinOverrideEnabled = !(bitField.Map(bf =>
                                                bf.GetEnumValue().Any(this.PinDetectEnum.Equals))
                                              .FromMaybe(true));
            }
        }

#endregion

#region Address Offset

        /// <summary>
        /// Accessor for the bit field that controls the digital address offset.
        /// </summary>
        public Maybe<IBitField> AddressOffsetBitField {
            // Empty unless the model class supports a digital address offset. Otherwise it is the
            // MFR_OFFSET_ADDRESS field of the class's offset register, matched by base model class
            // name.
            get {
                if (!ModelClass.SupportsDigitalAddressOffset()) {
                    return default(Maybe<IBitField>);
                }
                return this.FindRegister(ModelClass.PMBusAddressOffsetRegister)
                           .Bind(r => r.BitFields.FirstOrDefault(b => "MFR_OFFSET_ADDRESS".Equals(b.BaseModelClass.Name)));
            }
        }

        /// <summary>
        /// Accessor for the digital address offset.
        /// </summary>
        public Maybe<int> AddressOffset {
            get
            {
                // Starts from the converted field value and changes it only for the Bmr458 R1A
                // model class.
                var offset = RawAddressOffset;
                // This register behaves "as expected" only above MFR_REV 5.5, see Epm-117388
                if (ModelClass.IsBmr458R1A()) {
                    // For that class, a raw value of 0xFF is reported as offset 0, while any other
                    // value passes through unchanged. For example, raw 5 stays 5, and an empty raw
                    // value stays empty.
                    bool isMinusOne = offset.Map(v => v == 0xFF).FromMaybe(false);
                    if (isMinusOne) {
                        return new Maybe<int>(0); // Yes, very hackerific. Don't try anything like this in your home.
                    }
                }
                return offset;
            }
        }

        /// <summary>
        /// Accessor for the bit field that controls the SA1 setting. Some devices have a dedicated pin used
        /// for the combined configuration knowns as SA1_AS_SYNC (aka SA1A/SYNC).
        /// </summary>
        public Maybe<IBitField> Sa1AsSyncBitField =>
            this.FindRegister("MFR_MULTI_PIN_CONFIG")
                .Bind(r => r.BitFields.FirstOrDefault(b => "SA1_AS_SYNC".Equals(b.BaseModelClass.Name)));

        /// <summary>
        /// Accessor for the SA1A/SYNC setting.
        /// </summary>
        public bool IsSa1AsSync => Sa1AsSyncBitField
                                   .Bind(f => f.GetEnumValue())
                                   .Map(v => "SA1_AS_SYNC".Equals(v))
                                   .FromMaybe(ModelClass.IsBmr458R1A() && RawAddressOffset.Map(v => v != 0xFF).FromMaybe(false));

        /// <summary>
        /// The offset field's value before the Bmr458 R1A mapping of AddressOffset.
        /// </summary>
        private Maybe<int> RawAddressOffset => AddressOffsetBitField.Bind(f => f.MValue.Map(v => {
            // The converter returns a boxed number whose type depends on the field format.
            // Unsigned fixed point yields a double, which is truncated to int; for example 3.0
            // gives 3. Every other format is unboxed directly as int.
            object o = DefaultConverter.FromBitFieldValue(f.ModelClass, v);
            return f.ModelClass.Format != DataFormat.UnsignedFixedPoint ? (int) o : (int) (double) o;
        }));

        /// <summary>
        /// Accessor for the bit field that allows the digital address offset to behave the same as a
        /// standard address pin strap (see Calvalin.E3.Model.Core.Library.Metamodel.digital_offset.xml).
        /// If the bit field is not set, the device is assumed to have the default 'ENABLED' enablement
        /// for the digital address offset.
        /// </summary>
        public Maybe<IBitField> EnableAddressPinStrapBitField => ModelClass.SupportsDigitalAddressOffset() ?
            this.FindRegister(ModelClass.PMBusAddressOffsetRegister)
                .Bind(r => r.BitFields.FirstOrDefault(b =>
                    "PMBUS_ADDR_OFFSET_RESISTOR_ENABLE".Equals(b.BaseModelClass.Name))) : default(Maybe<IBitField>);

        /// <summary>
        /// Indicates whether the device is configured to allow the digital address to be combined with
        /// standard PMBus address pin straps to compute a final PMBus address.
        /// </summary>
        public bool AddressPinStrapEnabled => EnableAddressPinStrapBitField.Bind(f => f.GetEnumValue()).Map(v => "ENABLED".Equals(v)).FromMaybe(true);

        /// <summary>
        /// Accessor for the bit field that controls the base address.
        /// </summary>
        public Maybe<IBitField> BaseAddressBitField => ModelClass.SupportsDigitalAddressOffset() ?
            this.FindRegister(ModelClass.PMBusAddressOffsetRegister).Bind(r => r.BitFields.FirstOrDefault(b => "PMBUS_BASE_ADDR".Equals(b.BaseModelClass.Name))) : default(Maybe<IBitField>);

        /// <summary>
        /// Accessor for the Base Address.
        /// </summary>
        public Maybe<byte> BaseAddress => BaseAddressBitField.Bind(f => f.MValue.Map(v => Convert.ToByte((int)DefaultConverter.FromBitFieldValue(f.ModelClass, v))));

        /// <summary>
        /// Follows the same in-place reformatting as Sa1AsSyncFieldOnModelChanged. It then raises
        /// every property derived from the offset register, because any of its fields may have
        /// changed.
        /// </summary>
        private void OnAddressOffsetFieldChanged() {
            var pmBusAddrVars = this.GetPMBusAddressVars();
            foreach (var validAddress in ValidAddresses) {
                // reformat strap settings for PMBus address pin straps
                validAddress.SetAddress(pmBusAddrVars);
            }

            OnPropertyChanged("AddressOffset", AddressOffset);
            OnPropertyChanged("BaseAddress", BaseAddress);
            OnPropertyChanged("AddressPinStrapEnabled", AddressPinStrapEnabled);
            OnPropertyChanged("AddressPinStrapHigh", AddressPinStrapHigh);
            OnPropertyChanged("AddressPinStrapLow", AddressPinStrapLow);
        }

#endregion

#region Pin Straps

        /// <summary>
        /// Accessor for the low address pin strap setting.
        /// </summary>
        public Maybe<IPinStrap> AddressPinStrapLow => this.FindPinStrap("PMBUS_ADDRESS").Coalesce(this.FindPinStrap("PMBUS_ADDRESS_LOW"));

        /// <summary>
        /// Accessor for the high address pin strap setting.
        /// </summary>
        public Maybe<IPinStrap> AddressPinStrapHigh => this.FindPinStrap("PMBUS_ADDRESS_HIGH");

        /// <summary>
        /// Default all the PMBus address pin straps
        /// </summary>
        public void SetAddressPinStraps() {
            // With no address, or with address straps disabled, the straps are cleared. The high
            // strap is left untouched in SA1_AS_SYNC mode, in this branch and in the two below.
            if (!Address.HasValue || !AddressPinStrapEnabled) {
                UnsetPinStrap(AddressPinStrapLow);
                if (!IsSa1AsSync) {
                    UnsetPinStrap(AddressPinStrapHigh);
                }
                return;
            }

            // Looks up the strap settings for the current address. An address that is not in the
            // valid list also clears the straps.
            var addr = ValidAddresses.MaybeFirst(va => va.Address == Address.Value);
            if (!addr.HasValue) {
                UnsetPinStrap(AddressPinStrapLow);
                if (!IsSa1AsSync) {
                    UnsetPinStrap(AddressPinStrapHigh);
                }
                return;
            }

            SetPinStrapSetting(AddressPinStrapLow, addr.Value.AddressLow);
            if (!IsSa1AsSync) {
                SetPinStrapSetting(AddressPinStrapHigh, addr.Value.AddressHigh);
            }
        }

        /// <summary>
        /// Clearing means a null Setting. A missing strap is ignored.
        /// </summary>
        private static void UnsetPinStrap(Maybe<IPinStrap> pinStrap) {
            if (pinStrap.HasValue) {
                pinStrap.Value.Setting = null;
            }
        }

        private static void SetPinStrapSetting(Maybe<IPinStrap> pinStrap, Maybe<IPinStrapSetting> setting) {
            // Skips the write when the strap is missing or already holds the requested setting, so
            // an unchanged value is not assigned again.
            if (!pinStrap.HasValue || pinStrap.Bind(ps => ps.Setting) == setting) {
                return;
            }
            pinStrap.Value.Setting = setting.HasValue ? setting.Value : null;
        }

        /// <summary>
        /// Returns true only when the straps map to a valid address that differs from the current
        /// one. The Address event handlers use this result to decide whether to raise Address.
        /// </summary>
        private bool SetAddressFromPinStraps() {
            var addressPinStrapValue = GetAddressFromAddressPinStraps();
            bool refreshAddress = addressPinStrapValue.HasValue && Address != addressPinStrapValue;
            if (refreshAddress) {
                Address = addressPinStrapValue;
            }
            return refreshAddress;
        }

        /// <summary>
        /// Converts address pin strap setting into an address.
        /// </summary>
        /// <returns>The address that is equivalent to the configured address pin strap setting.</returns>
        public Maybe<byte> GetAddressFromAddressPinStraps() {
            // The sync flag is read once, not for each candidate. In sync mode only the low strap
            // is compared; otherwise both low and high must match. The first matching entry wins.
            bool isSync = IsSa1AsSync;
            var addressPinStrapValue = ValidAddresses.MaybeFirst(va => {
                if (isSync) {
                    return va.AddressLow == this.AddressPinStrapLow.Bind(ps => ps.Setting);
                } else {
                    return va.AddressLow == this.AddressPinStrapLow.Bind(ps => ps.Setting) && va.AddressHigh == this.AddressPinStrapHigh.Bind(ps => ps.Setting);
                }
            });
            return addressPinStrapValue.Map(s => s.Address);
        }

        /// <summary>
        /// Validates the digital address offset register value to be used in a PMBus address pin strap calculation.
        /// </summary>
        public void ValidateAddressOffset() {
            // There is nothing to check when the offset field is missing. There is also nothing to
            // check when an enable field exists and is enabled.
            if (!AddressOffsetBitField.HasValue || (EnableAddressPinStrapBitField.HasValue &&
                                                    this.AddressPinStrapEnabled)) {
                return;
            }

            IBitField addressOffsetBitField = AddressOffsetBitField.ToObject();
            // An existing validation error on the field that is not marked old is left in place
            // rather than overwritten.
            if (!AddressOffset.HasValue || addressOffsetBitField.ValidationError != null && !addressOffsetBitField.ValidationError.IsOld) {
                return;
            }

            int addressOffset = AddressOffset.Value;
            // For Bmr458 R1A, AddressOffset already maps raw 0xFF to 0, so this test matches only
            // when that mapping is not in effect. Above 127, an error is set; for example, an
            // offset of 200 gives "Value 200 is out of range".
            if (addressOffset == 0xFF && ModelClass.IsBmr458R1A()) {
                return; // see comment at use of IsBmr458R1A above
            } else if (addressOffset > 127) {
                ValidationError.Set(addressOffsetBitField, string.Format("Value {0} is out of range. Max value is 127.", addressOffset));
                return;
            }
            // After the early return above, this point is reached only when the enable field is
            // absent and the enablement defaults to true.
            if (!Address.HasValue || !AddressPinStrapEnabled) {
                return;
            }

            Maybe<byte> addressPinStrapAddress = GetAddressFromAddressPinStraps();
            // Flags the offset only when the straps resolve to a valid address that differs from
            // the configured one. Straps that match no valid address are not reported.
            if (addressPinStrapAddress.HasValue && Address != addressPinStrapAddress) {
                ValidationError.Set(addressOffsetBitField,
                    string.Format("Value {0} yields {1} PMBus address, whereas the configured address is {2}.",
                        addressOffset,
                        addressPinStrapAddress.Value.ToHexString(),
                        Address.Value.ToHexString()));
            }
        }

        /// <summary>
        /// Validates user combination of base address register and id-resistor magnitude and offset.
        /// </summary>
        public void ValidateBaseAddress() {
            // Returns quietly when the class has no base address field, which includes classes
            // without digital offset support.
            IBitField baseAddressBitField = BaseAddressBitField.ToObject();
            if (baseAddressBitField == null) {
                return;
            }
            Maybe<byte> baseAddress = BaseAddress;
            // As with the offset, a current validation error blocks any new error.
            if (!baseAddress.HasValue || baseAddressBitField.ValidationError != null && !baseAddressBitField.ValidationError.IsOld) {
                return;
            }

            byte baseAddressByte = BaseAddress.Value;
            // A byte holds at most 255, so only values from 128 to 255 reach this error. Unlike
            // ValidateAddressOffset, this check does not depend on address strap enablement.
            if (baseAddressByte > 127) {
                ValidationError.Set(baseAddressBitField, string.Format("Value {0} is out of range. Max value is 127.", baseAddressByte));
                return;
            }
            if (!Address.HasValue) {
                return;
            }

            var addressPinStrapAddress = GetAddressFromAddressPinStraps();
            if (addressPinStrapAddress.HasValue && Address != addressPinStrapAddress) {
                ValidationError.Set(baseAddressBitField,
                    string.Format("Value {0} yields {1} PMBus address, whereas the configured address is {2}.",
                        baseAddressByte,
                        addressPinStrapAddress.Value.ToHexString(),
                        Address.Value.ToHexString()));
            }
        }
#endregion

#region Address Helpers

        /// <summary>
        /// Seeded in the constructor and replaced by UpdateValidAddresses. The offset and sync
        /// handlers change its entries in place through SetAddress.
        /// </summary>
        private IReadOnlyList<IAddressPinStrapSettings> ValidAddresses { get; set; }

        public IEnumerable<IAddressPinStrapSettings> GetValidAddresses() {
            // Hands the cached list to the model class rather than returning it directly.
            // IsValidAddress searches the result of this call.
            return this.ModelClass.GetValidAddresses(this.ValidAddresses);
        }

        public void UpdateValidAddresses() {
            // Rebuilds the cache from the model class, using the device's current address
            // variables.
            ValidAddresses = this.ModelClass.GetValidAddresses(this.GetPMBusAddressVars()).ToList();
        }

        public bool IsValidAddress(byte address) {
            // True when any entry returned by GetValidAddresses has exactly this address. An empty
            // list gives false.
            return GetValidAddresses().Any(va => va.Address == address);
        }

        #endregion

        /// <summary>
        /// Asks every bit field of every register to fire its pin strap changed event, passing
        /// false. Only members of the concrete BitField class are reached, because OfType skips
        /// other IBitField implementations.
        /// </summary>
        private void InternalPinStrapMayHaveChanged() {
            foreach (IRegister register in Registers) {
                foreach (BitField bf in register.BitFields.OfType<BitField>()) {
                    bf.FirePinstrapChangedEvent(false);
                }
            }
        }
    }
}
