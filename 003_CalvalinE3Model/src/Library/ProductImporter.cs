using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Library.Interfaces;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using Calvalin.Util.Expression;
using PinStrapSetting = Calvalin.E3.Model.Meta.PinStrapSetting;

namespace Calvalin.E3.Model.Library
{
    public static class ProductImporter
    {
        /// <summary>
        /// Invariant culture used for every floating-point parse below, so a value such as "1.5" in
        /// the XML reads the same on any machine locale.
        /// </summary>
        private static readonly CultureInfo CultureInfo = CultureInfo.InvariantCulture;
        
        /// <summary>
        /// Converter names from the XML are resolved by reflection to types in the
        /// Calvalin.E3.Model.Converters namespace of this assembly.
        /// </summary>
        private static readonly Assembly ConverterAssembly = Assembly.GetAssembly(typeof(IParameterConverter));
        /// <summary>
        /// Cache of parameter converters keyed by the XML converter name; a name that resolves to
        /// no type is cached too, holding an EmptyParameterConverter, so reflection runs at most
        /// once per name for the life of the process.
        /// </summary>
        private static readonly Dictionary<string, IParameterConverter> ParameterConverters = new Dictionary<string, IParameterConverter>();
        /// <summary>
        /// These three caches also store null for names whose created object does not implement the
        /// interface, so a failed lookup is not repeated on later loads.
        /// </summary>
        private static readonly Dictionary<string, IRailFunctionInitializer> RailFunctionInitialisers = new Dictionary<string, IRailFunctionInitializer>();
        private static readonly Dictionary<string, IRailFunctionValidator> RailFunctionValidators = new Dictionary<string, IRailFunctionValidator>();
        private static readonly Dictionary<string, ISystemFunctionInitializer> SystemFunctionInitialisers = new Dictionary<string, ISystemFunctionInitializer>();
        
        /// <summary>
        /// Maps bitfield names that appear in some device files to the spelling the rest of the
        /// model uses; names not listed pass through UpgradeBitfieldName unchanged.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, string> BitfieldRenameTable = new ReadOnlyDictionary<string, string>(
                new Dictionary<string, string>
                {
                    { "VIN_Off", "VIN_OFF" },
                    { "ON_OFF_CONFIG INTEGRATION", "ON_OFF_CONFIG_INTEGRATION" }
                });

        /// <summary>
        /// Adds one SystemFunctionClass per function type in the set below to the model; each call
        /// adds another full set, so it is meant to run once per model and before any product is
        /// loaded, because BuildDeviceFunctions looks these classes up by function type and gets
        /// null when none exists.
        /// </summary>
        internal static void LoadGlobals(IModelClass modelCls)
        {
            // Add system functions
            var setupFnts = new HashSet<IFunctionType>
            {
                FunctionTypes.GcbBasedSequencingFunction,
                FunctionTypes.EventBasedSequencingFunction,
                FunctionTypes.ExternalSequencingFunction,
                FunctionTypes.TimeBasedSequencingFunction,
                FunctionTypes.TrackingFunction,
                FunctionTypes.PhaseSpreadingFunction
            };
            foreach (var fnt in setupFnts)
            {
                // Only the external sequencing function receives a SequencingControlClass; every
                // other system function class gets null here.
                var sc = fnt == FunctionTypes.ExternalSequencingFunction ? new SequencingControlClass(modelCls) : null;
                modelCls.SystemFunctionClasses.Add(new SystemFunctionClass(modelCls, fnt, sc));
            }
        }

        /// <summary>
        /// Reads and parses the stored object inside one using block, so the stream stays open only
        /// while the XML is deserialized and the model built; the stored object's checksum becomes
        /// the product's Checksum.
        /// </summary>
        public static IProduct LoadProduct(IStoredObject obj, IModelClass modelCls, ContentAddressableStorage storage)
        {
            var serializer = (new XmlSerializerFactory()).CreateSerializer(typeof(pmBusDevice));
            if (serializer == null)
            {
                throw new IOException("Could not create serializer");
            }
            using (var s = obj.OpenRead())
            {
                var device = (pmBusDevice)serializer.Deserialize(s);
                var product = BuildDeviceModel(modelCls, device, storage, obj.Checksum);
                // Runs only after BuildDeviceModel has returned, so the initialisers see a product
                // whose device class, registers and rail functions are complete.
                MetaModelInitialisers.InitProduct(storage, product);
                return product;
            }
        }

        /// <summary>
        /// A deviceInfo element carries at most one top-level match rule; the first non-null child
        /// in the order noMatch, orMatch, andMatch, match, matchText, matchData is used, and null
        /// is returned when none is present, which HandleMatch turns into a null matcher.
        /// </summary>
        private static object GetMatch(deviceInfo di)
        {
            return di.noMatch ?? di.orMatch ?? di.andMatch ?? di.match ?? di.matchText ?? (object)di.matchData;
        }

        /// <summary>
        /// Predicate for Where so that absent child arrays of a match element are dropped before
        /// flattening.
        /// </summary>
        private static bool NotNull<T>(T x)
            where T : class
        {
            return x != null;
        }
        
        /// <summary>
        /// Collects every child rule of an OR element, grouped by element kind in the listed order
        /// rather than in document order; nested OR elements are not among the gathered kinds.
        /// </summary>
        private static IEnumerable<object> GetMatches(orMatch m)
        {
            return new object[][] { m.noMatch, m.andMatch, m.match, m.matchText, m.matchData }
                .Where(NotNull)
                .Flatten();
        }

        /// <summary>
        /// Same as the OR overload, but gathers OR children instead of AND children, so nesting
        /// alternates between the two kinds.
        /// </summary>
        private static IEnumerable<object> GetMatches(andMatch m)
        {
            return new object[][] { m.noMatch, m.orMatch, m.match, m.matchText, m.matchData }
                .Where(NotNull)
                .Flatten();
        }

        /// <summary>
        /// Recursively turns the XML match tree into an IProductMatcher; register names in the
        /// rules are resolved against the device class, so this must run after all PMBus commands
        /// have been added to it.
        /// </summary>
        private static IProductMatcher HandleMatch(IDeviceClass dc, object mi)
        {
            // Uses the first register class found for the name and throws
            // InvalidOperationException when the device has none, which aborts loading the
            // product.
            RegisterDescription GetRegisterDescription(string registerName)
            {
                foreach (var rc in dc.FindRegisterClass(registerName))
                {
                    return new RegisterDescription(rc.Name, rc.Code, rc.TransferType, rc.ReadSizeHint);
                }
                throw new InvalidOperationException("match rule register not found");
            }

            // A text match needs one data format to read the register with, so the register must
            // have exactly one bitfield; more or fewer bitfields, or an unknown register, throw.
            DataFormat GetFormat(string registerName)
            {
                foreach (var rc in dc.FindRegisterClass(registerName))
                {
                    if (!rc.BitFieldClasses.IsSingle())
                    {
                        throw new InvalidOperationException("match rule register contains multiple bit-fields");
                    }
                    return rc.BitFieldClasses.Single().Format;
                }
                throw new InvalidOperationException("match rule register not found");
            }

            IProductMatcher HandleSubMatch(object m) => HandleMatch(dc, m);

            switch (mi)
            {
                // The root deviceInfo element is unwrapped to its single chosen rule and converted
                // again.
                case deviceInfo di: return HandleMatch(dc, GetMatch(di));
                case Empty _: return ProductMatchers.MkEmpty();
                // Both text rule kinds produce the same matcher; they differ only in the attribute
                // that names the register, registerRef versus register.
                case match m: return ProductMatchers.MkText(GetRegisterDescription(m.registerRef), GetFormat(m.registerRef), m.Value);
                case matchText mt: return ProductMatchers.MkText(GetRegisterDescription(mt.register), GetFormat(mt.register), mt.Value);
                // When no mask is given, a mask of 0xff bytes with the same length as the value is
                // built, so every bit of every value byte must match; a two-byte value gets the
                // mask {0xff, 0xff}.
                case matchData md:
                    return ProductMatchers.MkData(GetRegisterDescription(md.register), 
                                                  Conv.ParseHexBytes(md.value), 
                                                  md.mask != null ? 
                                                      Conv.ParseHexBytes(md.mask) :
                                                      Conv.ParseHexBytes(md.value).Select(_ => (byte)0xff).ToArray());
                // Each child is converted by HandleSubMatch, which recurses with the same device
                // class, so AND and OR rules may nest to any depth.
                case andMatch am: return ProductMatchers.MkConjunctionMatcher(GetMatches(am).Select(HandleSubMatch));
                case orMatch om: return ProductMatchers.MkDisjunctionMatcher(GetMatches(om).Select(HandleSubMatch));
                // Null and any unrecognised element type give a null matcher.
                default: return null;
            }
        }
        
        /// <summary>
        /// Builds the whole product in a fixed order; later steps read what earlier steps stored on
        /// the device class, so reordering the blocks below can break lookups.
        /// </summary>
        private static Product BuildDeviceModel(IModelClass modelCls, pmBusDevice spec, ContentAddressableStorage storage, string checksum)
        {
            // Absent optional numbers default to 0, the phase count to 1 and the family to
            // "Unknown"; Fallback and IsCustomSpec are set by the mere presence of their elements.
            // The maximum output current is kept both as text and as an expression parsed with one
            // variable, vout, and "0" is parsed when it is absent. The image and binary checksums
            // are computed by writing that data into storage here, so storage is already written
            // when a later step throws.
            var d = new Product(modelCls)
            {
                Checksum = checksum,

                DocumentRevision = EVersion.Parse(spec.documentRevision),
                DeviceID = spec.deviceInfo.deviceID,
                Name = spec.deviceInfo.name,
                Type = GetDeviceType(spec.deviceInfo.type),
                State = GetDeviceState(spec.deviceInfo.state),
                ReleaseDate = spec.deviceInfo.releaseDate,
                NumberOfPhases = spec.deviceInfo.numberOfPhasesSpecified ? spec.deviceInfo.numberOfPhases : 1,
                VinMin = spec.deviceInfo.vin?.min ?? 0,
                VinMax = spec.deviceInfo.vin?.max ?? 0,
                VoutNom = spec.deviceInfo.vout?.nom ?? 0,
                VoutMin = spec.deviceInfo.vout?.min ?? 0,
                VoutMax = spec.deviceInfo.vout?.max ?? 0,
                IoutMaxExpText = spec.deviceInfo.iout,
                IoutMaxExp = (spec.deviceInfo.iout ?? "0").ParseNumExpression(new[] { "vout" }),
                PoutMax = spec.deviceInfo.pout,
                Length = spec.deviceInfo.designSize?.length ?? 0,
                Width = spec.deviceInfo.designSize?.width ?? 0,
                Height = spec.deviceInfo.designSize?.height ?? 0,
                FootPrints = spec.deviceInfo.footprint?.Select(mt => mt.ToString()).ToList(),
                ControlPinLogic = GetControlPinLogic(spec.deviceInfo),
                Revision = spec.deviceInfo.revision,
                Family = spec.deviceInfo.family ?? "Unknown",
                Fallback = spec.deviceInfo.fallback != null,
                IsCustomSpec = spec.deviceInfo.isCustomSpec != null,
                SupportsDlc = spec.deviceInfo.supportsDlc,
                SupportsAcs = spec.deviceInfo.supportsAcs,
                ImageChecksum = GetImageChecksum(storage, spec),
                CellImageChecksum = GetCellImageChecksum(storage, spec),
                BinaryChecksums = GetBinaryChecksums(storage, spec),
            };

            // The device class receives the named SMBS sequences at construction, and its friendly
            // name is derived from the product just built.
            DeviceClass dc = new DeviceClass(modelCls, d, GetSmbsSequences(spec))
            { Name = d.Name, FriendlyName = d.GetFriendlyName() };
            RailGroupClass rgc = new RailGroupClass(modelCls, d);
            RailClass railCls = new RailClass(modelCls, d);
            // The product must reference its device class before any PMBus command is parsed,
            // because ParseBitFieldCoefficients reads product.DeviceClass.Coefficients.
            d.DeviceClass = dc;
            d.RailGroupClass = rgc;
            d.RailClass = railCls;
            // Every loaded product adds its rail group class to the model's shared list.
            modelCls.LoadedRailGroupClasses.Add(d.RailGroupClass);

            // Pin straps can contain default values that must be registered later
            var pinStrapRegisterDefaults = new List<Tuple<PinStrapSetting, pinStrapRegisterFwDefault>>();
            // Pin-strap defaults cannot be resolved yet: register defaults need the register
            // classes parsed further down, and parameter defaults need the rail functions; both
            // lists are worked through after those exist.
            var pinStrapParameterDefaults = new List<Tuple<PinStrapSetting, pinStrapParameterDefault>>();
            
            // Hardware settings, pins and pin-strap settings are all optional; when absent the
            // device class simply has no pin or pin-strap classes.
            if (spec.hardwareSettings != null)
            {
                if (spec.hardwareSettings.pins != null)
                {
                    foreach (var p in spec.hardwareSettings.pins)
                    {
                        var pin = new PinClass(modelCls)
                        {
                            Id = p.pinId,
                            Name = p.name,
                            FriendlyName = p.friendlyName
                        };
                        dc.PinClasses.Add(pin);
                    }
                }

                if (spec.hardwareSettings.pinStrapSettings != null)
                {
                    foreach (var s in spec.hardwareSettings.pinStrapSettings)
                    {
                        PinStrapClass psc = new PinStrapClass(modelCls)
                        {
                            Name = s.name,
                            FriendlyName = s.friendlyName,
                            Description = s.description,
                            SourcePin = s.sourcePin,
                            TargetPin = s.targetPin
                        };
                        dc.PinStrapClasses.Add(psc);

                        foreach (var e in s.pinStrapEnum)
                        {
                            // Strap values are parsed as invariant-culture doubles; each enum
                            // entry of a pin strap becomes one setting.
                            var setting = new PinStrapSetting
                            {
                                Name = e.name,
                                Strap = Convert.ToDouble(e.strap.Value, CultureInfo),
                                StrapUnit = e.strap.unit,
                            };
                            // Slave and low straps are optional; the Has flags record their
                            // presence so a value of 0 can be told apart from an absent strap.
                            if (e.slaveStrap != null)
                            {
                                setting.HasSlaveStrap = true;
                                setting.SlaveStrap = Convert.ToDouble(e.slaveStrap.Value, CultureInfo);
                                setting.SlaveStrapUnit = e.slaveStrap.unit;
                            }
                            if (e.lowStrap != null)
                            {
                                setting.HasLowStrap = true;
                                setting.LowStrap = Convert.ToDouble(e.lowStrap.Value, CultureInfo);
                                setting.LowStrapUnit = e.lowStrap.unit;
                            }
                            setting.ValueName = e.valueName;
                            // ValueIsDynamic is assigned only when the XML specifies it, otherwise
                            // the setting keeps its own default.
                            if (e.value != null)
                            {
                                setting.HasValue = true;
                                setting.Value = Convert.ToDouble(e.value.Value, CultureInfo);
                                setting.Unit = e.value.unit;
                                if (e.value.isDynamicSpecified)
                                {
                                    setting.ValueIsDynamic = e.value.isDynamic;
                                }
                            }
                            else
                            {
                                setting.HasValue = false;
                            }
                            // Settings without an explicit alternative belong to scheme 0.
                            setting.SettingsScheme = e.settingsAlternativeSpecified ? e.settingsAlternative : 0;

                            // Each tuple keeps a reference to the same setting object that is
                            // added to the pin strap below, so defaults resolved later appear on
                            // that setting.
                            if (e.registerFwDefault != null)
                            {
                                foreach (var fwDefault in e.registerFwDefault)
                                {
                                    pinStrapRegisterDefaults.Add(Tuple.Create(setting, fwDefault));
                                }
                            }

                            if (e.parameterDefault != null)
                            {
                                foreach (var parDefault in e.parameterDefault)
                                {
                                    pinStrapParameterDefaults.Add(Tuple.Create(setting, parDefault));
                                }
                            }

                            psc.PinStrapSettings.Add(setting);
                        }
                    }
                }
            }

            // Without firmware properties the device gets the same addressing type, TI, and an
            // empty invalid-address list that HandleFirmwareProperties would set when those fields
            // are blank.
            if (spec.firmwareProperties != null)
            {
                HandleFirmwareProperties(dc, spec.firmwareProperties);
            }
            else
            {
                // Set some defaults (also covers empty firmwareProperties)
                dc.AddressingType = AddressingType.TI;
                dc.InvalidAddresses = new List<byte>();
            }

            // Coefficients are set before commands are parsed, because each bitfield's
            // coefficients are stored only as a copy of these with overrides, or as null when they
            // inherit them unchanged.
            dc.Coefficients = new Coefficients();
            if (spec.coefficients != null)
            {
                HandleCoefficients(dc.Coefficients, spec.coefficients);
            }

            // Each PMBus command becomes a register class; parsing can also set SupportsGcb and
            // SupportsMultiRail on the product as a side effect.
            foreach (var pmbusCommand in spec.pmBusCommands)
            {
                var cls = ParsePMBusCommand(d, pmbusCommand);
                dc.RegisterClasses.Add(cls);
            }

            // Memory blocks are optional; their registers are held inside each block rather than
            // in the device's register list.
            if (spec.memoryBlocks != null)
            {
                foreach (var memoryBlock in spec.memoryBlocks)
                {
                    var cls = ParseMemoryBlockClass(d, memoryBlock);
                    dc.MemoryBlockClasses.Add(cls);
                }
            }

            // The product is monitor-only when every command register and every memory-block
            // register is read-only; with no registers at all, All returns true and the product
            // counts as monitor-only.
            d.MonitorOnly = dc.RegisterClasses.All(rc => rc.IsReadonly) && dc.MemoryBlockClasses.All(mbc => mbc.RegisterClasses.All(rc => rc.IsReadonly));
            // Only the three listed generic product types count as generic converters.
            d.IsGenericConverter = new[] { ProductType.IBC_GENERIC, ProductType.POL_GENERIC, ProductType.LDO_GENERIC }.Contains(d.Type);

            if (spec.deviceInfo != null)
            {
                d.Matcher = HandleMatch(dc, spec.deviceInfo);
            }

            // Applies pin-strap register defaults now that registers exist; any ArgumentException
            // from the register lookup, from building the address or from parsing the value skips
            // just that default.
            foreach (var tuple in pinStrapRegisterDefaults)
            {
                var setting = tuple.Item1;
                var fwDefault = tuple.Item2;
                try
                {
                    // An unknown register throws ArgumentException here, which is swallowed below
                    // so unknown registers are skipped.
                    var rc = dc.FindRegisterClass(fwDefault.register).ToObject() ?? throw new ArgumentException(fwDefault.register);
                    // With no address text the default applies to the empty address; otherwise the
                    // comma-separated numbers must match the register's address rules one to one,
                    // or CreateInstance throws.
                    var ra = !string.IsNullOrEmpty(fwDefault.address) ? 
                             rc.AddressClass.CreateInstance(ParseRegisterAddress(fwDefault.address)) :
                             EmptyRegisterAddress.Instance;
                    var value = rc.ParseHexString(fwDefault.Value);
                    setting.RegDefaults.Add(new PinStrapRegisterDefault(rc, ra, value));
                }
                catch (ArgumentException)
                {
                    // The pin-strap refers to an item that is not available in this firmware version
                }
            }

            // Rail addresses come from VOUT_COMMAND and phase addresses from READ_IOUT; each falls
            // back to a single empty address when the register is missing, so a device without
            // either still gets one phase class.
            var voutCls = dc.FindRegisterClass("VOUT_COMMAND");
            var railAddresses = voutCls.Bind(rc => rc.GetAllPossibleRailAddresses()).FromMaybe(new[] { EmptyRegisterAddress.Instance });
            var ioutCls = dc.FindRegisterClass("READ_IOUT");
            var phaseAddresses = ioutCls.Bind(rc => rc.GetAllPossiblePhaseAddresses()).FromMaybe(new[] { EmptyRegisterAddress.Instance }).ToList();

            // Builds the cross product of rail and phase addresses; the counter restarts for each
            // rail, so two rails with three phase addresses each give six phase classes named
            // PHASE_0 to PHASE_2 twice.
            foreach (var rsa in railAddresses)
            {
                var i = 0;
                foreach (var csa in phaseAddresses)
                {
                    dc.PhaseClasses.Add(
                        new PhaseClass(modelCls, rsa.Compose(csa)) { Name = string.Format("PHASE_{0}", i++) });
                }
            }

            // Rail Functions
            BuildDeviceFunctions(railCls, d, spec.railFunctions);

            // Resolved after BuildDeviceFunctions; each lookup yields nothing when the rail
            // function or parameter name is unknown, so such defaults are silently skipped.
            foreach (var tuple in pinStrapParameterDefaults)
            {
                var setting = tuple.Item1;
                var parDefault = tuple.Item2;
                foreach (var rfc in railCls.FindRailFunctionClass(parDefault.railFunction))
                {
                    foreach (var pc in rfc.FindParameterClass(parDefault.parameter))
                    {
                        setting.ParDefaults.Add(MkPinStrapParameterDefault(rfc, pc, parDefault.Value));
                    }
                }
            }

            // Computed at the end, after firmware properties have set the addressing type and
            // invalid addresses that the valid-address list depends on.
            dc.InitialValidAddresses = dc.GetDefaultValidAddresses().ToList();
            
            // ToList forces the lazy threshold probe while the device class is complete.
            d.DefaultPhaseSheddingThresholds = GetDefaultPhaseSheddingThresholds(dc).ToList();
            // These counts are derived from the finished product, so they must stay after all
            // registers, phases and rail functions are in place.
            d.SupportsCellDevices = d.GetSupportsCellDevices();
            d.MaxNumberOfParallelDevices = d.GetMaxNumberOfParallelDevices();
            d.MinNumberOfParallelDevices = d.GetMinNumberOfParallelDevices();
            d.MaxNumberOfCellDevices = d.GetMaxNumberOfCellDevices();
            d.MinNumberOfCellDevices = d.GetMinNumberOfCellDevices();

            // The description is derived from the product and is set last so it sees every
            // computed property.
            dc.Description = d.GetDescription();

            return d;
        }

        /// <summary>
        /// Probes MFR_DPM1_THR, MFR_DPM2_THR and so on, yielding each one's firmware default at the
        /// empty address as a double; it stops at the first index that is missing or not a double,
        /// so with 1, 2 and 4 present only two values are returned.
        /// </summary>
        private static IEnumerable<double> GetDefaultPhaseSheddingThresholds(IDeviceClass dc)
        {
            int i = 1;

            while (true)
            {
                var bitfield = dc.FindBitFieldClass(
                    $"MFR_DPM{i}_THR", $"MFR_DPM{i}_THR").ToObject();
                if (bitfield != null &&
                    bitfield.Format.GetParameterValueType() == typeof(double))
                {
                    yield return bitfield.ToDoubleValue(
                        bitfield.GetFirmwareDefault(EmptyRegisterAddress.Instance));
                }
                else
                {
                    yield break;
                }

                i++;
            }
        }

        /// <summary>
        /// Converts one PMBus command into a register class; a command named GCB_CONFIG marks the
        /// whole product as supporting GCB.
        /// </summary>
        private static IRegisterClass ParsePMBusCommand(Product product, pmBusCommand pmbusCommand)
        {
            if ("GCB_CONFIG".Equals(pmbusCommand.name))
            {
                product.SupportsGcb = true;
            }

            // An absent disablePec element becomes "none" and one without a direction becomes
            // "both"; the two flags below follow from it, so "read" disables PEC on reads only.
            var pec = pmbusCommand.disablePec.ToMaybe().Map(d => d.direction ?? "both");
            var disableOnWhich = pec.FromMaybe("none");
            // Required attributes

            var code = Convert.ToUInt16(pmbusCommand.code, 16);
            // The command code is read as hexadecimal text, so "8B" gives 139; the address rule
            // classes are built from the command's address elements, and a command without any
            // gets an address class with no rules.
            var @class = new RegisterClass(product)
            {
                AddressClass = new RegisterAddressClass(BuildAddressRuleClasses(pmbusCommand.address)),
                Code = code,
            };
            @class.Name = pmbusCommand.name;
            @class.FriendlyName = pmbusCommand.friendlyName;
            @class.Description = pmbusCommand.description;
            byte? ps;
            @class.TransferType = pmbusCommand.transferType.ConvertToTransferType(out ps);
            // Block length stays null unless the XML explicitly specifies it.
            @class.BlockLength = pmbusCommand.blockLengthSpecified ? (int?)pmbusCommand.blockLength : null;

            // Volatile, unit-specific and hidden are presence flags; either hidden or hiddenInUI
            // hides the register.
            @class.IsVolatile = pmbusCommand.@volatile != null;
            @class.IsUnitSpecific = pmbusCommand.unitSpecific != null;
            @class.IsHidden = pmbusCommand.hidden != null || pmbusCommand.hiddenInUI != null;
            @class.DisablePecOnRead = disableOnWhich.Equals("both") || disableOnWhich.Equals("read");
            @class.DisablePecOnWrite = disableOnWhich.Equals("both") || disableOnWhich.Equals("write");
            // See ConvertToPMBusCommandPriority: without a priority the register's own code is
            // used with priority 0.
            @class.Priority = ConvertToPMBusCommandPriority(pmbusCommand.priority, code);
            @class.PreDelay = pmbusCommand.preDelay;
            @class.PostDelay = pmbusCommand.postDelay;
            // A pin-strap factor is applied only when its value text is non-empty; the type
            // defaults to NORMAL, the offset to "0", and locked is true only when specified and
            // true.
            if (!string.IsNullOrEmpty(pmbusCommand.pinStrapFactor?.Value))
            {
                var t = ConvertToPinStrapFactorType(pmbusCommand.pinStrapFactor.type ?? "NORMAL");
                var v = pmbusCommand.pinStrapFactor.Value;
                var o = pmbusCommand.pinStrapFactor.offset ?? "0";
                var l = pmbusCommand.pinStrapFactor.lockedSpecified && pmbusCommand.pinStrapFactor.locked;
                @class.SetPinStrapFactor(t, v, o, l);
            }

            // Bitfields come in groups; a group without bitfield children contributes nothing.
            if (pmbusCommand.bitfields != null)
            {
                foreach (var bitfieldsDef in pmbusCommand.bitfields)
                {
                    if (bitfieldsDef.bitfield != null)
                    {
                        foreach (var bitfield in bitfieldsDef.bitfield)
                        {
                            var bitfieldCls = ParseBitFieldClass(product, bitfield);
                            @class.BitFieldClasses.Add(bitfieldCls);
                        }
                    }
                }
            }

            // Firmware defaults are parsed after the bitfields are added; each non-empty default
            // value is parsed once and stored either for one address or for every possible address
            // of the register.
            if (pmbusCommand.fwDefault != null)
            {
                foreach (var fwDefault in pmbusCommand.fwDefault)
                {
                    if (!string.IsNullOrEmpty(fwDefault.Value))
                    {
                        var defaultValueBytes = @class.ParseHexString(fwDefault.Value);

                        // With no address attribute the same bytes become the default at every
                        // address the register's rules allow.
                        if (fwDefault.address == null)
                        {
                            foreach (var fwDefaultAddr in @class.GetAllPossibleAddresses())
                            {
                                @class.AddDefaultValue(fwDefaultAddr, defaultValueBytes);
                            }
                        }
                        else
                        {
                            IRegisterAddress fwDefaultAddr;
                            try
                            {
                                fwDefaultAddr = @class.AddressClass.CreateInstance(ParseRegisterAddress(fwDefault.address));
                            }
                            catch (ArgumentException)
                            {
                                // Probably the PMBus command was part of a selectable page rule or phase spreading rule
                                // and therefore only a partial address was specified. We can ignore it.
                                continue;
                            }
                            @class.AddDefaultValue(fwDefaultAddr, defaultValueBytes);
                        }
                    }
                }
            }

            // Once any command supports multiple pages the product is flagged multi-rail; later
            // commands never clear it.
            if (!product.SupportsMultiRail && @class.SupportsMultiplePages()) product.SupportsMultiRail = true;

            return @class;
        }

        /// <summary>
        /// Bitfield lengths and offsets are kept in bits: values with unit "byte" are multiplied by
        /// 8, so a length of 2 bytes becomes 16. Names are trimmed and passed through the rename
        /// table, and the endianness is big only when the bigEndian element is present.
        /// </summary>
        private static IBitFieldClass ParseBitFieldClass(Product product, bitfield bitfield)
        {
            var bitfieldValue = bitfield.bitfieldValue;

            var bitfieldCls = new BitFieldClass(product.MetaModel)
            {
                Name = UpgradeBitfieldName(bitfield.name.Trim()),
                FriendlyName = bitfield.friendlyName,
                Description = bitfield.description,
                Unit = bitfield.unit,
                Length = "byte".Equals(bitfield.length.unit) ? Convert.ToUInt16(Convert.ToUInt16(bitfield.length.Value) * 8) : Convert.ToUInt16(bitfield.length.Value),
                Offset = "byte".Equals(bitfield.offset.unit) ? Convert.ToUInt16(Convert.ToUInt16(bitfield.offset.Value) * 8) : Convert.ToUInt16(bitfield.offset.Value),
                Format = bitfield.bitfieldType.Value.ConvertToDataFormat(),
                Endianess = bitfield.bigEndian != null ? Endianess.Big : Endianess.Little,
                IsVolatile = bitfield.@volatile != null,
            };
            // Coefficients are computed after Format is set because the format decides how an
            // exponent is read.
            bitfieldCls.Coefficients = ParseBitFieldCoefficients(product, bitfieldCls.Format, bitfield);

            if (bitfieldValue?.enumItem != null)
            {
                // Each enum value is converted to bytes sized to the bitfield's byte length, see
                // ConvertToBytes.
                foreach (var enumItem in bitfieldValue.enumItem)
                {
                    var bfEnum = new BitFieldEnum(product.MetaModel)
                    {
                        Name = enumItem.name,
                        FriendlyName = enumItem.friendlyName,
                        Description = enumItem.description,
                        Value = ConvertToBytes(bitfieldCls, enumItem.value)
                    };
                    bitfieldCls.BitFieldEnums.Add(bfEnum);
                }
            }

            return bitfieldCls;
        }

        /// <summary>
        /// Base and length of a memory block are hexadecimal text, so "100" gives 256.
        /// </summary>
        private static IMemoryBlockClass ParseMemoryBlockClass(Product product, memoryBlock memoryBlock)
        {
            var memoryBlockCls = new MemoryBlockClass(product.MetaModel)
            {
                Name = memoryBlock.name,
                FriendlyName = memoryBlock.friendlyName,
                Description = memoryBlock.description,
                Base = Convert.ToUInt16(memoryBlock.@base, 16),
                Size = Convert.ToUInt16(memoryBlock.length, 16),
            };

            foreach (var register in memoryBlock.registers)
            {
                var registerCls = ParseRegisterClass(product, register);
                memoryBlockCls.RegisterClasses.Add(registerCls);
            }

            return memoryBlockCls;
        }

        /// <summary>
        /// Offset and length of a memory register are hexadecimal text too; read-only, volatile,
        /// unit-specific and hidden are presence flags as for PMBus commands.
        /// </summary>
        private static IMemoryRegisterClass ParseRegisterClass(Product product, register register)
        {
            var @class = new MemoryRegisterClass(product)
            {
                Name = register.name,
                FriendlyName = register.friendlyName,
                Description = register.description,
                Offset = Convert.ToUInt16(register.offset, 16),
                Length = Convert.ToUInt16(register.length, 16),
                IsReadonly = register.readOnly != null,
                IsVolatile = register.@volatile != null,
                IsUnitSpecific = register.unitSpecific != null,
                IsHidden = register.hidden != null || register.hiddenInUI != null
            };

            if (register.bitfields != null)
            {
                foreach (var bitfield in register.bitfields)
                {
                    var bitfieldCls = ParseMemoryBitFieldClass(product, bitfield);
                    @class.BitFieldClasses.Add(bitfieldCls);
                }
            }

            // The default value is set only when the text is non-empty and is parsed by the
            // register class itself.
            if (!string.IsNullOrEmpty(register.fwDefault))
            {
                @class.DefaultValue = @class.ParseHexString(register.fwDefault);
            }

            return @class;
        }

        /// <summary>
        /// Mirrors ParseBitFieldClass field for field but builds a MemoryBitFieldClass; changes to
        /// one parser usually need the same change in the other.
        /// </summary>
        private static IMemoryBitFieldClass ParseMemoryBitFieldClass(Product product, bitfield bitfield)
        {
            var bitfieldValue = bitfield.bitfieldValue;

            var bitfieldCls = new MemoryBitFieldClass(product.MetaModel)
            {
                Name = UpgradeBitfieldName(bitfield.name.Trim()),
                FriendlyName = bitfield.friendlyName,
                Description = bitfield.description,
                Unit = bitfield.unit,
                Length = "byte".Equals(bitfield.length.unit) ? Convert.ToUInt16(Convert.ToUInt16(bitfield.length.Value) * 8) : Convert.ToUInt16(bitfield.length.Value),
                Offset = "byte".Equals(bitfield.offset.unit) ? Convert.ToUInt16(Convert.ToUInt16(bitfield.offset.Value) * 8) : Convert.ToUInt16(bitfield.offset.Value),
                Format = bitfield.bitfieldType.Value.ConvertToDataFormat(),
                Endianess = bitfield.bigEndian != null ? Endianess.Big : Endianess.Little,
                IsVolatile = bitfield.@volatile != null,
            };
            bitfieldCls.Coefficients = ParseBitFieldCoefficients(product, bitfieldCls.Format, bitfield);

            if (bitfieldValue?.enumItem != null)
            {
                foreach (var enumItem in bitfieldValue.enumItem)
                {
                    var bfEnum = new BitFieldEnum(product.MetaModel)
                    {
                        Name = enumItem.name,
                        FriendlyName = enumItem.friendlyName,
                        Description = enumItem.description,
                        Value = ConvertToBytes(bitfieldCls, enumItem.value)
                    };
                    bitfieldCls.BitFieldEnums.Add(bfEnum);
                }
            }

            return bitfieldCls;
        }

        /// <summary>
        /// Returns null when the bitfield uses the device coefficients unchanged; otherwise it
        /// returns a copy of the device coefficients with this bitfield's overrides. The copy is
        /// made lazily by the first override that needs it, and every later override writes into
        /// that same copy.
        /// </summary>
        private static Coefficients ParseBitFieldCoefficients(Product product, DataFormat format, bitfield bitfield)
        {
            Coefficients actualCoefficients = null;
            if (bitfield.bitfieldType != null)
            {
                // Retrieve parent device coefficients for convenience
                var parent = product.DeviceClass;

                var bitfieldType = bitfield.bitfieldType;

                if (!string.IsNullOrEmpty(bitfieldType.exponent))
                {
                    // For VOUT linear formats the exponent is a signed byte and only causes a copy
                    // when it differs from the device's VOUT exponent.
                    if (format == DataFormat.VoutLinearSigned || format == DataFormat.VoutLinearUnsigned)
                    {
                        var exponent = Convert.ToSByte(bitfieldType.exponent);
                        if (exponent != parent.Coefficients.VoutLinearExponent)
                        {
                            actualCoefficients = actualCoefficients ?? new Coefficients(parent.Coefficients);
                            actualCoefficients.VoutLinearExponent = exponent;
                        }
                    }
                    else if (format == DataFormat.Linear)
                    {
                        // For Linear the exponent alone defines the coefficients and the
                        // method returns at once, ignoring m, b, r, offset, gain and base.
                        return new Coefficients(Convert.ToSByte(bitfieldType.exponent));
                    }
                    else
                    {
                        // For all other formats the exponent is a double fixed-point exponent and
                        // always causes a copy, even when equal to the device value.
                        var exponent = Convert.ToDouble(bitfieldType.exponent, CultureInfo);
                        actualCoefficients = actualCoefficients ?? new Coefficients(parent.Coefficients);
                        actualCoefficients.SetFixedPointExponent(exponent);
                    }
                }

                // M, B and R override only when they differ from the device value; with a device M
                // of 100, a bitfield m of "100" keeps null while "200" yields a copy with M 200.
                if (!string.IsNullOrEmpty(bitfieldType.m))
                {
                    var m = Convert.ToInt16(bitfieldType.m);
                    if (m != parent.Coefficients.M)
                    {
                        actualCoefficients = actualCoefficients ?? new Coefficients(parent.Coefficients);
                        actualCoefficients.Direct.M = m;
                    }
                }

                if (!string.IsNullOrEmpty(bitfieldType.b))
                {
                    var b = Convert.ToInt16(bitfieldType.b);
                    if (b != parent.Coefficients.B)
                    {
                        actualCoefficients = actualCoefficients ?? new Coefficients(parent.Coefficients);
                        actualCoefficients.Direct.B = b;
                    }
                }

                if (!string.IsNullOrEmpty(bitfieldType.r))
                {
                    var r = Convert.ToSByte(bitfieldType.r);
                    if (r != parent.Coefficients.R)
                    {
                        actualCoefficients = actualCoefficients ?? new Coefficients(parent.Coefficients);
                        actualCoefficients.Direct.R = r;
                    }
                }

                // Offset, gain and base always cause a copy when given, without comparing against
                // the device values.
                if (!string.IsNullOrEmpty(bitfieldType.offset))
                {
                    var offset = Convert.ToDouble(bitfieldType.offset, CultureInfo);
                    actualCoefficients = actualCoefficients ?? new Coefficients(parent.Coefficients);
                    actualCoefficients.SetOffset(offset);
                }

                if (!string.IsNullOrEmpty(bitfieldType.gain))
                {
                    var gain = Convert.ToDouble(bitfieldType.gain, CultureInfo);
                    actualCoefficients = actualCoefficients ?? new Coefficients(parent.Coefficients);
                    actualCoefficients.SetGain(gain);
                }

                if (!string.IsNullOrEmpty(bitfieldType.@base))
                {
                    var b = Convert.ToDouble(bitfieldType.@base, CultureInfo);
                    actualCoefficients = actualCoefficients ?? new Coefficients(parent.Coefficients);
                    actualCoefficients.SetBase(b);
                }
            }

            return actualCoefficients;
        }

        /// <summary>
        /// Negative logic applies only when the attribute is specified and set to NEGATIVE; every
        /// other case is positive.
        /// </summary>
        private static ControlPinLogic GetControlPinLogic(deviceInfo di)
        {
            return di.controlPinLogicSpecified && di.controlPinLogic == controlPinLogicTypes.NEGATIVE
                ? ControlPinLogic.Negative
                : ControlPinLogic.Positive;
        }

        /// <summary>
        /// Converts the pin-strap default text to the parameter's type; Object parameters and any
        /// other type throw InvalidOperationException.
        /// </summary>
        private static IPinStrapParameterDefault MkPinStrapParameterDefault(IRailFunctionClass rfc, IParameterClass pc, string value)
        {
            switch (pc.ParameterType)
            {
                case ParameterType.String: return new PinStrapParameterDefault<string>(rfc, pc, value);
                case ParameterType.Int: return new PinStrapParameterDefault<int>(rfc, pc, Conv.ParseNatural(value));
                case ParameterType.Double: return new PinStrapParameterDefault<double>(rfc, pc, Convert.ToDouble(value, CultureInfo));
                case ParameterType.Bool: return new PinStrapParameterDefault<bool>(rfc, pc, Convert.ToBoolean(value));
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// One-to-one mapping of the XML device type; an unlisted value yields InvalidType rather
        /// than throwing.
        /// </summary>
        private static ProductType GetDeviceType(DeviceType type)
        {
            switch (type)
            {
                case DeviceType.POL: return ProductType.POL;
                case DeviceType.POL_AN: return ProductType.POL_AN;
                case DeviceType.POL_GENERIC: return ProductType.POL_GENERIC;
                case DeviceType.IBC_DI: return ProductType.IBC_DI;
                case DeviceType.IBC_DI_UNREG: return ProductType.IBC_DI_UNREG;
                case DeviceType.IBC_DI_SCC: return ProductType.IBC_DI_SCC;
                case DeviceType.IBC_AN_FR: return ProductType.IBC_AN_FR;
                case DeviceType.IBC_AN_HR: return ProductType.IBC_AN_HR;
                case DeviceType.IBC_GENERIC: return ProductType.IBC_GENERIC;
                case DeviceType.PIM: return ProductType.PIM;
                case DeviceType.GENERIC: return ProductType.GENERIC;
                case DeviceType.LDO_GENERIC: return ProductType.LDO_GENERIC;
                default: return ProductType.InvalidType;
            }
        }

        /// <summary>
        /// Unlisted states map to InvalidState rather than throwing.
        /// </summary>
        private static ProductState GetDeviceState(DeviceState state)
        {
            switch (state)
            {
                case DeviceState.DEVELOPMENT: return ProductState.Development;
                case DeviceState.PRODUCTION: return ProductState.Production;
                case DeviceState.PHASE_OUT: return ProductState.PhaseOut;
                case DeviceState.OBSOLETE: return ProductState.Obsolete;
                default: return ProductState.InvalidState;
            }
        }

        /// <summary>
        /// Lazy iterator that yields one rule class per address element, in document order; a null
        /// list yields none. It runs when RegisterAddressClass copies it to a list, so an unknown
        /// address type or target throws FormatException during register construction.
        /// </summary>
        private static IEnumerable<IRegisterAddressRuleClass> BuildAddressRuleClasses(IEnumerable<pmBusCommandAddress> addresses)
        {
            if (addresses != null)
            {
                foreach (var address in addresses)
                {
                    var type = GetAddressRuleType(address.type);
                    var values = address.value.Select(value => new RegisterAddressValue(
                                                                 value.name,
                                                                 GetAddressRuleTarget(value.target, address),
                                                                 ParseUInt(value.Value))
                                                     );

                    yield return
                        new RegisterAddressRuleClass(
                            type,
                            address.key,
                            values);
                }
            }
        }

        /// <summary>
        /// An address class is an ordered list of rule classes; a concrete address must supply
        /// exactly one value per rule class, paired by position.
        /// </summary>
        private sealed class RegisterAddressClass : IRegisterAddressClass
        {
            private readonly List<IRegisterAddressRuleClass> _addressRuleClasses;

            public IEnumerable<IRegisterAddressRuleClass> AddressRuleClasses => _addressRuleClasses;

            public RegisterAddressClass(IEnumerable<IRegisterAddressRuleClass> addressRuleClasses)
            {
                _addressRuleClasses = addressRuleClasses.ToList();
            }

            /// <summary>
            /// An address fits only when it has the same number of rules and each rule's value is
            /// among the possible values of the rule class at the same position.
            /// </summary>
            public bool IsCoercible(IRegisterAddress address)
            {
                return _addressRuleClasses.Count == address.AddressRules.Count() &&
                       _addressRuleClasses.Zip(address.AddressRules).All(p => p.First.IsCoercible(p.Second));
            }

            /// <summary>
            /// Pairs each supplied value object with the rule class at the same position; a count
            /// mismatch throws ArgumentException before anything is built.
            /// </summary>
            public IRegisterAddress CreateInstance(IEnumerable<IRegisterAddressValue> values)
            {
                var list = values.ToList();
                if (_addressRuleClasses.Count != list.Count)
                {
                    throw new ArgumentException("Received sequence with wrong length", nameof(values));
                }
                return new RegisterAddress(
                    _addressRuleClasses.Zip(list, (cls, v) => cls.MakeAddressRule(v))
                );
            }

            /// <summary>
            /// Looks each number up among the possible values of its rule class; for a single rule
            /// allowing 0 and 1, input [1] succeeds, [2] throws for an invalid value and [0, 1]
            /// throws for the wrong length. RegisterAddress copies the zipped rules at once, so
            /// these exceptions surface inside this call.
            /// </summary>
            public IRegisterAddress CreateInstance(IEnumerable<uint> values)
            {
                var list = values.ToList();
                if (_addressRuleClasses.Count != list.Count)
                {
                    throw new ArgumentException("Received sequence with wrong length", nameof(values));
                }

                IRegisterAddressValue FindValue(IRegisterAddressRuleClass rarc, uint value)
                {
                    foreach (var v in rarc.PossibleValues)
                    {
                        if (v.Value == value) return v;
                    }
                    throw new ArgumentException("Invalid address rule value", nameof(value));
                }

                return new RegisterAddress(
                    _addressRuleClasses.Zip(list, (cls, v) => cls.MakeAddressRule(FindValue(cls, v)))
                );
            }

            /// <summary>
            /// Rebuilds another address against this class's rule classes, reusing its value
            /// objects by position.
            /// </summary>
            public IRegisterAddress CreateInstance(IRegisterAddress other)
            {
                return CreateInstance(other.AddressRules.Select(rule => rule.Value));
            }
        }

        /// <summary>
        /// An address value whose name falls back to its number as invariant text, so value 3 with
        /// no name is named "3".
        /// </summary>
        private sealed class RegisterAddressValue : IRegisterAddressValue, IComparable<IRegisterAddressValue>
        {
            public string Name { get; }
            public AddressRuleTarget Target { get; }
            public uint Value { get; }

            public RegisterAddressValue(string name, AddressRuleTarget target, uint value)
            {
                Name = String.IsNullOrEmpty(name) ? value.ToString(CultureInfo) : name;
                Value = value;
                Target = target;
            }

            public int CompareTo(IRegisterAddressValue other)
            {
                // A null other yields -1, so this value compares as smaller than null.
                if (other == null) return -1;
                return Ordering.Join(Value.CompareTo(other.Value), Target.CompareTo(other.Target));
            }

            /// <summary>
            /// Equality uses only the value and target comparison, so two values with the same
            /// number and target but different names are equal.
            /// </summary>
            public bool Equals(IRegisterAddressValue other)
            {
                return CompareTo(other) == 0;
            }
        }

        /// <summary>
        /// Describes one address rule: its type, its key and the ordered list of values it permits.
        /// </summary>
        private class RegisterAddressRuleClass : IRegisterAddressRuleClass
        {
            private readonly List<IRegisterAddressValue> _possibleValues;

            public AddressRuleType Type { get; }
            public string Key { get; }

            public IEnumerable<IRegisterAddressValue> PossibleValues => _possibleValues;

            public RegisterAddressRuleClass(
                AddressRuleType type,
                string key,
                IEnumerable<IRegisterAddressValue> values)
            {
                Type = type;
                Key = key;
                _possibleValues = values.ToList();
            }

            /// <summary>
            /// Checks membership of the rule's value in the permitted values list.
            /// </summary>
            public bool IsCoercible(IRegisterAddressRule rule)
            {
                return _possibleValues.Contains(rule.Value);
            }

            public IRegisterAddressRule MakeAddressRule(IRegisterAddressValue value)
            {
                return new RegisterAddressRule(this, value);
            }
        }

        /// <summary>
        /// A concrete address: an ordered list of rules, compared element by element.
        /// </summary>
        private sealed class RegisterAddress : IRegisterAddress, IComparable<IRegisterAddress>
        {
            private readonly List<IRegisterAddressRule> _addressRules;

            public IEnumerable<IRegisterAddressRule> AddressRules => _addressRules;

            public RegisterAddress(IEnumerable<IRegisterAddressRule> addressRules)
            {
                _addressRules = addressRules.ToList();
            }

            /// <summary>
            /// Lexicographic comparison: the first differing rule decides, and when one address is
            /// a prefix of the other the shorter one sorts first, so [page 0] is less than [page 0,
            /// phase 1].
            /// </summary>
            public int CompareTo(IRegisterAddress other)
            {
                using (var i1 = _addressRules.GetEnumerator())
                using (var i2 = other.AddressRules.GetEnumerator())
                {
                    bool n1, n2;
                    do
                    {
                        n1 = i1.MoveNext();
                        n2 = i2.MoveNext();
                        if (!n1 && !n2) return 0;
                        if (!n1) return -1;
                        if (!n2) return 1;
                    }
                    while (i1.Current.CompareTo(i2.Current) == 0);
                    return i1.Current.CompareTo(i2.Current);
                }
            }

            public bool Equals(IRegisterAddress other)
            {
                return CompareTo(other) == 0;
            }
        }

        /// <summary>
        /// A rule is ordered by rule type, then by key with ordinal string comparison, then by
        /// value.
        /// </summary>
        private class RegisterAddressRule : IRegisterAddressRule, IComparable<IRegisterAddressRule>
        {
            public IRegisterAddressRuleClass Class { get; }
            public AddressRuleType AddressRuleType => Class.Type;
            public string Key => Class.Key;
            public IRegisterAddressValue Value { get; }

            public RegisterAddressRule(IRegisterAddressRuleClass rarc, IRegisterAddressValue value)
            {
                Class = rarc;
                Value = value;
            }

            public int CompareTo(IRegisterAddressRule other)
            {
                var cr = AddressRuleType.CompareTo(other.AddressRuleType);
                if (cr != 0) return cr;
                cr = string.CompareOrdinal(Key, other.Key);
                if (cr != 0) return cr;
                return Value.CompareTo(other.Value);
            }

            public bool Equals(IRegisterAddressRule other)
            {
                return CompareTo(other) == 0;
            }
        }

        /// <summary>
        /// Accepts only these exact lowercase names and throws FormatException for anything else;
        /// BuildDeviceFunctions also uses it when building bitfield member paths.
        /// </summary>
        private static AddressRuleType GetAddressRuleType(string type)
        {
            switch (type)
            {
                case "page":
                    return AddressRuleType.PageAddressRule;
                case "phase":
                    return AddressRuleType.PhaseAddressRule;
                case "write_byte":
                    return AddressRuleType.WriteByteAddressRule;
                case "process_call_input_16":
                    return AddressRuleType.ProcessCallInput16AddressRule;
                case "smbalert_mask":
                    return AddressRuleType.SmbAlertMaskAddressRule;
                default:
                    throw new FormatException("Unknown address type '" + type + "'");
            }
        }

        /// <summary>
        /// A value's own target overrides the target of its address element; a page address with no
        /// target defaults to phase. A blank result means None, and any unlisted text throws
        /// FormatException, so a page rule with no targets anywhere resolves to Phase.
        /// </summary>
        private static AddressRuleTarget GetAddressRuleTarget(string valueTarget, pmBusCommandAddress cls)
        {
            var defaultTarget = cls.target;
            if (string.IsNullOrWhiteSpace(defaultTarget) && cls.type == "page") defaultTarget = "phase";
            var target = string.IsNullOrWhiteSpace(valueTarget) ? defaultTarget : valueTarget;

            if (string.IsNullOrWhiteSpace(target)) return AddressRuleTarget.None;
            switch (target)
            {
                case "rail": return AddressRuleTarget.Rail;
                case "phase": return AddressRuleTarget.Phase;
                case "none": return AddressRuleTarget.None;
                default:
                    throw new FormatException("Unknown target attribute: " + target);
            }
        }

        /// <summary>
        /// Only a lowercase "0x" prefix selects hexadecimal: "0x1F" and "31" both give 31, while
        /// "0X1F" goes to the decimal parse and throws FormatException.
        /// </summary>
        private static uint ParseUInt(string s)
        {
            return s.StartsWith("0x")
                ? uint.Parse(s.Substring(2), NumberStyles.HexNumber)
                : uint.Parse(s);
        }

        /// <summary>
        /// Each method string is mapped only when non-empty, leaving the device class's own value
        /// otherwise; unknown text throws FormatException and aborts loading the product.
        /// </summary>
        private static void HandleFirmwareProperties(DeviceClass deviceCls, firmwareProperties firmwareProperties)
        {
            if (!string.IsNullOrEmpty(firmwareProperties.writeRestoreMethod))
            {
                switch (firmwareProperties.writeRestoreMethod)
                {
                    case "NONE":
                        deviceCls.WriteRestoreMethod = WriteRestoreMethod.None;
                        break;
                    case "CUSTOM":
                        deviceCls.WriteRestoreMethod = WriteRestoreMethod.Custom;
                        break;
                    case "WRITE_DEFAULTS":
                        deviceCls.WriteRestoreMethod = WriteRestoreMethod.WriteDefaults;
                        break;
                    case "RESTORE_DEFAULT_ALL":
                        deviceCls.WriteRestoreMethod = WriteRestoreMethod.RestoreDefaultAll;
                        break;
                    case "RESTORE_USER_ALL":
                        deviceCls.WriteRestoreMethod = WriteRestoreMethod.RestoreUserAll;
                        break;
                    default:
                        throw new FormatException($"Unknown restore method '{firmwareProperties.writeRestoreMethod}'");
                }
            }
            if (!string.IsNullOrEmpty(firmwareProperties.writeStoreNvmMethod))
            {
                switch (firmwareProperties.writeStoreNvmMethod)
                {
                    case "NONE":
                        deviceCls.WriteStoreNvmMethod = WriteStoreNvmMethod.None;
                        break;
                    case "CUSTOM":
                        deviceCls.WriteStoreNvmMethod = WriteStoreNvmMethod.Custom;
                        break;
                    case "STORE_DEFAULT_ALL":
                        deviceCls.WriteStoreNvmMethod = WriteStoreNvmMethod.StoreDefaultAll;
                        break;
                    case "STORE_USER_ALL":
                        deviceCls.WriteStoreNvmMethod = WriteStoreNvmMethod.StoreUserAll;
                        break;
                    default:
                        throw new FormatException($"Unknown store NVM method '{firmwareProperties.writeStoreNvmMethod}'");
                }
            }
            if (!string.IsNullOrEmpty(firmwareProperties.writePostStoreNvmMethod))
            {
                switch (firmwareProperties.writePostStoreNvmMethod)
                {
                    case "NONE":
                        deviceCls.WritePostStoreNvmMethod = WritePostStoreNvmMethod.None;
                        break;
                    case "RESTORE_DEFAULT_ALL":
                        deviceCls.WritePostStoreNvmMethod = WritePostStoreNvmMethod.RestoreDefaultAll;
                        break;
                    case "RESTORE_USER_ALL":
                        deviceCls.WritePostStoreNvmMethod = WritePostStoreNvmMethod.RestoreUserAll;
                        break;
                    default:
                        throw new FormatException($"Unknown post-store NVM method '{firmwareProperties.writePostStoreNvmMethod}'");
                }
            }
            if (!string.IsNullOrEmpty(firmwareProperties.unlockMethod))
            {
                switch (firmwareProperties.unlockMethod)
                {
                    case "NONE":
                        deviceCls.UnlockMethod = UnlockMethod.None;
                        break;
                    case "STPDDC20_60":
                        deviceCls.UnlockMethod = UnlockMethod.StpDdc20_60;
                        break;
                    default:
                        throw new FormatException("Unknown unlock method '" + firmwareProperties.unlockMethod + "'");
                }
            }

            // The addressing type falls back to TI when no scheme is named, matching the case
            // where firmware properties are absent altogether.
            var addrType = AddressingType.TI;

            if (!string.IsNullOrEmpty(firmwareProperties.pmBusAddressingScheme))
            {
                switch (firmwareProperties.pmBusAddressingScheme)
                {
                    case "BMR453":
                        addrType = AddressingType.BMR453;
                        break;
                    case "BMR456":
                        addrType = AddressingType.BMR456;
                        break;
                    case "BMR458":
                        addrType = AddressingType.BMR458;
                        break;
                    case "BMR492":
                        addrType = AddressingType.BMR492;
                        break;
                    case "GENERIC":
                        addrType = AddressingType.Generic;
                        break;
                    default:
                        throw new FormatException("Unknown PMBus addressing scheme '" + firmwareProperties.pmBusAddressingScheme + "'");
                }
            }

            deviceCls.AddressingType = addrType;

            // The list is reset first so the device class always has a non-null list, empty unless
            // invalid addresses are listed.
            deviceCls.InvalidAddresses = new List<byte>();

            if (firmwareProperties.invalidPMBusAddress != null)
            {
                var invalidPMBusAddrs = new List<byte>();
                foreach (var invalidAddress in firmwareProperties.invalidPMBusAddress)
                {
                    // A parse failure is rethrown with the offending text so the bad entry can be
                    // found in the device file.
                    try
                    {
                        invalidPMBusAddrs.Add(Conv.ParseHexByte(invalidAddress));
                    }
                    catch (FormatException)
                    {
                        throw new FormatException("Unknown PMBus address '" + invalidAddress + "'");
                    }
                }
                deviceCls.InvalidAddresses = invalidPMBusAddrs;
            }

            if (!string.IsNullOrWhiteSpace(firmwareProperties.readOtpAllSizesRegister))
            {
                deviceCls.ReadOtpAllSizesRegister = firmwareProperties.readOtpAllSizesRegister;
            }
            if (!string.IsNullOrWhiteSpace(firmwareProperties.otpRemainingWritesRegister))
            {
                deviceCls.OtpRemainingWritesRegister = firmwareProperties.otpRemainingWritesRegister;
            }
            if (firmwareProperties.otpMaxWritesSpecified)
            {
                deviceCls.OtpMaxWrites = firmwareProperties.otpMaxWrites;
            }

            if (!string.IsNullOrWhiteSpace(firmwareProperties.readEventRegister))
            {
                deviceCls.ReadEventRegister = firmwareProperties.readEventRegister;
            }
            if (!string.IsNullOrWhiteSpace(firmwareProperties.setEventIndexRegister))
            {
                deviceCls.SetEventIndexRegister = firmwareProperties.setEventIndexRegister;
            }
            // Blank range text yields an empty range instead of parsing.
            deviceCls.FaultEventIndexRange = string.IsNullOrWhiteSpace(firmwareProperties.faultEventIndexRange) ? IntegralRange.Empty
                                                                                                                : IntegralRange.Parse(firmwareProperties.faultEventIndexRange);
            deviceCls.LifecycleEventIndexRange = string.IsNullOrWhiteSpace(firmwareProperties.lifecycleEventIndexRange) ? IntegralRange.Empty
                                                                                                                        : IntegralRange.Parse(firmwareProperties.lifecycleEventIndexRange);

            if (!string.IsNullOrWhiteSpace(firmwareProperties.pmBusAddressOffsetRegister))
            {
                deviceCls.PMBusAddressOffsetRegister = firmwareProperties.pmBusAddressOffsetRegister;
            }
        }

        /// <summary>
        /// Sets device-wide coefficients by name; unrecognised names are ignored, and when a name
        /// appears twice the later entry wins.
        /// </summary>
        private static void HandleCoefficients(Coefficients coefficients, IEnumerable<coefficient> coeffs)
        {
            foreach (var c in coeffs)
            {
                switch (c.name)
                {
                    case "EXPONENT":
                        coefficients.VoutLinearExponent = Convert.ToSByte(c.value);
                        break;

                    case "M_COEFFICIENT":
                        coefficients.Direct.M = Convert.ToInt16(c.value);
                        break;

                    case "B_COEFFICIENT":
                        coefficients.Direct.B = Convert.ToInt16(c.value);
                        break;

                    case "R_COEFFICIENT":
                        coefficients.Direct.R = Convert.ToSByte(c.value);
                        break;

                    case "VMON_GAIN":
                        coefficients.VmonGain = Convert.ToDouble(c.value, CultureInfo);
                        break;

                    case "VMON_OFFSET":
                        coefficients.VmonOffset = Convert.ToDouble(c.value, CultureInfo);
                        break;
                }
            }
        }

        /// <summary>
        /// Only rail functions whose names are known function types are built; others are skipped
        /// without error. TRACKING and CURRENT_SHARING also set product flags, and each function
        /// links to the model's system function class of the same type, which is null when none
        /// exists.
        /// </summary>
        private static void BuildDeviceFunctions(RailClass railCls, Product product, IEnumerable<railFunction> railFunctions)
        {
            var root = product.MetaModel;
            foreach (var railFunction in railFunctions.Where(rf => FunctionTypes.FunctionTypeExists(rf.name)))
            {
                if ("TRACKING".Equals(railFunction.name))
                {
                    product.SupportsTracking = true;
                }
                else if ("CURRENT_SHARING".Equals(railFunction.name))
                {
                    product.SupportsCurrentSharing = true;
                }

                var functionType = FunctionTypes.GetFunctionType(railFunction.name);
                var functionCls = new RailFunctionClass(root, functionType, product)
                {
                    SystemFunctionClass = 
                        root.SystemFunctionClasses.FirstOrDefault(sfc => sfc.FunctionType == functionType),
                };

                // The functions have 0 or more converters associated with them.
                var initializers = new List<IRailFunctionInitializer>();
                var validators = new List<IRailFunctionValidator>();
                var sysInitializers = new List<ISystemFunctionInitializer>();

                // Each converter name is resolved three times, once per role; a name contributes
                // to every role its type implements, and a system initializer is kept only when
                // the function has a system function class.
                if (railFunction.converter != null)
                {
                    foreach (var converter in railFunction.converter)
                    {
                        var initializer = GetRailFunctionInitializer(converter);
                        var validator = GetRailFunctionValidator(converter);
                        var sysInitializer = GetSystemFunctionInitializer(converter);

                        if (initializer != null)
                        {
                            initializers.Add(initializer);
                        }
                        if (validator != null)
                        {
                            validators.Add(validator);
                        }
                        if (functionCls.SystemFunctionClass != null && sysInitializer != null)
                        {
                            sysInitializers.Add(sysInitializer);
                        }
                    }
                }

                functionCls.RailFunctionInitializers = initializers;
                functionCls.RailFunctionValidators = validators;
                functionCls.SystemFunctionInitializers = sysInitializers;

                // Functions without a version attribute get version 0.
                functionCls.Version = 0;
                if (railFunction.version != null)
                {
                    functionCls.Version = Convert.ToInt32(railFunction.version);
                }


                // Parameter Set - parse data into parameter classes
                foreach (var parameterSet in railFunction.parameterSet)
                {
                    // Whether a parameter locks its bitfields comes from noLock when specified and
                    // from the function type otherwise; a read-only parameter is then forced not
                    // to lock, see the comment below.
                    var parCls = new ParameterClass(root, product)
                    {
                        Name = parameterSet.name,
                        FriendlyName = parameterSet.friendlyName,
                        Description = parameterSet.description,
                        Unit = parameterSet.unit,
                        ParameterType = ConvertToParameterType(parameterSet.parameterType),
                        DefaultLocksFields = parameterSet.bitfields != null && parameterSet.bitfields.noLockSpecified
                                                 ? !parameterSet.bitfields.noLock
                                                 : functionCls.Type.LocksFields,
                        DefaultReadOnly = parameterSet.readOnlySpecified && parameterSet.readOnly,
                    };

                    // read-only parameters do not lock any bit-fields
                    if (parCls.DefaultReadOnly) parCls.DefaultLocksFields = false;

                    // A parameter without a converter gets the shared "DefaultConverter" instance;
                    // the converter is assigned before the parameter is added to the function.
                    if (parameterSet.converter != null)
                    {
                        var parameterConverter = GetParameterConverter(parameterSet.converter);
                        if (parameterConverter == null)
                        {
                            continue;
                        }
                        else
                        {
                            parCls.ParameterConverter = parameterConverter;
                        }
                    }
                    else
                    {
                        parCls.ParameterConverter = GetParameterConverter("DefaultConverter");
                    }

                    functionCls.ParameterClasses.Add(parCls);

                    // Default Parameter values
                    parameterParameterValueDefaultValue[] deduceDefaultValues = null;

                    if (parameterSet.parameterValue != null)
                    {
                        // Parameter Enums
                        if (parameterSet.parameterValue.enumItem != null)
                        {
                            foreach (var eps in parameterSet.parameterValue.enumItem)
                            {
                                // Enum items are selectable unless the XML explicitly says
                                // otherwise.
                                var isSelectable = !eps.selectableSpecified || eps.selectable;

                                var parEnumCls = CreateParameterEnum(root, parameterSet.parameterType, eps.name, eps.friendlyName, eps.description, eps.value, isSelectable);
                                parCls.ParameterEnums.Add(parEnumCls);

                                // A parameter with an enum can only have one value (null is also an option)
                                // In the ACC database there can be more values when there are multiple enums.
                                // This is handled by the ParameterConverter.
                                var defaults = parameterSet.parameterValue.defaultValue;
                                // When there is exactly one default and its text equals this enum
                                // item's name, the default is replaced by the item's value, so a
                                // default "A" on an item named "A" with value "2" becomes "2".
                                if (defaults != null && defaults.IsSingle() && 
                                    eps.name.Equals(defaults.Single().Value))
                                {
                                    deduceDefaultValues = new[] { new parameterParameterValueDefaultValue { Value = eps.value } };
                                }
                            }
                        }

                        // The enum-derived default takes precedence; otherwise the raw default
                        // values are used, together with the min and max texts.
                        HandleParameterDefaults(parCls, 
                                                deduceDefaultValues ?? parameterSet.parameterValue.defaultValue,
                                                parameterSet.parameterValue.minValue,
                                                parameterSet.parameterValue.maxValue);
                    }

                    // Bitfields
                    if (parameterSet.bitfields != null)
                    {
                        if (parameterSet.bitfields.bitfield != null)
                        {
                            foreach (var bitfield in parameterSet.bitfields.bitfield)
                            {
                                // Bitfield references become member path strings
                                // "#bitfield/register/bitfield", with "/ruletype:value" appended
                                // for each address rule in listed order; unknown rule types throw
                                // FormatException here.
                                var memberPath = $"#bitfield/{bitfield.registerRef}/{bitfield.bitfieldRef}";
                                if (bitfield.address != null)
                                {
                                    foreach (var rule in bitfield.address)
                                    {
                                        memberPath += $"/{GetAddressRuleType(rule.type)}:{rule.value}";
                                    }
                                }
                                parCls.Fields.Add(memberPath);
                            }
                        }

                        if (parameterSet.bitfields.field != null)
                        {
                            foreach (var field in parameterSet.bitfields.field)
                            {
                                // Plain field references are stored as given, only trimmed.
                                parCls.Fields.Add(field.Trim());
                            }
                        }
                    }
                }

                railCls.RailFunctionClasses.Add(functionCls);
            }
        }

        /// <summary>
        /// Creates the converter by full type name through reflection; when no such type exists
        /// CreateInstance returns null and an EmptyParameterConverter is used, so this method never
        /// returns null. Every result is cached by name.
        /// </summary>
        private static IParameterConverter GetParameterConverter(string name)
        {
            if (ParameterConverters.ContainsKey(name))
            {
                return ParameterConverters[name];
            }

            object convObject = ConverterAssembly.CreateInstance("Calvalin.E3.Model.Converters." + name);

            var converter = convObject != null ? (IParameterConverter) new ParameterConverter(convObject) : new EmptyParameterConverter();

            ParameterConverters[name] = converter;
            return converter;
        }

        /// <summary>
        /// Each role cache creates its own instance, so one converter name used in all three roles
        /// yields three separate objects; the as-cast gives null when the type is missing or does
        /// not implement the role, and that null is cached.
        /// </summary>
        private static IRailFunctionInitializer GetRailFunctionInitializer(string converter)
        {
            if (RailFunctionInitialisers.ContainsKey(converter))
            {
                return RailFunctionInitialisers[converter];
            }

            var init = ConverterAssembly.CreateInstance("Calvalin.E3.Model.Converters." + converter) as IRailFunctionInitializer;

            RailFunctionInitialisers[converter] = init;
            return init;
        }

        private static IRailFunctionValidator GetRailFunctionValidator(string converter)
        {
            if (RailFunctionValidators.ContainsKey(converter))
            {
                return RailFunctionValidators[converter];
            }

            var validator = ConverterAssembly.CreateInstance("Calvalin.E3.Model.Converters." + converter) as IRailFunctionValidator;

            RailFunctionValidators[converter] = validator;
            return validator;
        }

        private static ISystemFunctionInitializer GetSystemFunctionInitializer(string converter)
        {
            if (SystemFunctionInitialisers.ContainsKey(converter))
            {
                return SystemFunctionInitialisers[converter];
            }

            var init = ConverterAssembly.CreateInstance("Calvalin.E3.Model.Converters." + converter) as ISystemFunctionInitializer;

            SystemFunctionInitialisers[converter] = init;
            return init;
        }

        /// <summary>
        /// Stores the base64 image data in storage and returns its checksum; an absent or empty
        /// image gives null.
        /// </summary>
        private static string GetImageChecksum(ContentAddressableStorage storage, pmBusDevice spec)
        {
            var imgData = spec.uiHints?.imageData;
            return string.IsNullOrEmpty(imgData) ? null : storage.StoreBase64(imgData).Checksum;
        }

        private static string GetCellImageChecksum(ContentAddressableStorage storage, pmBusDevice spec)
        {
            var imgData = spec.uiHints?.cellImageData;
            return string.IsNullOrEmpty(imgData) ? null : storage.StoreBase64(imgData).Checksum;
        }

        /// <summary>
        /// Data binaries are stored as plain base64 and zdata binaries as gzip-compressed base64;
        /// duplicate names make Dictionary.Add throw ArgumentException, and any other element type
        /// throws InvalidOperationException.
        /// </summary>
        private static IReadOnlyDictionary<string, string> GetBinaryChecksums(ContentAddressableStorage storage, pmBusDevice spec)
        {
            var binaries = new Dictionary<string, string>();
            if (spec.binaries == null) return binaries;

            foreach (var binary in spec.binaries)
            {
                if (ItemChoiceType.data.Equals(binary.ItemElementName))
                {
                    binaries.Add(binary.name, storage.StoreBase64(binary.Item).Checksum);
                }
                else if (ItemChoiceType.zdata.Equals(binary.ItemElementName))
                {
                    binaries.Add(binary.name, storage.StoreBase64GZip(binary.Item).Checksum);
                }
                else
                {
                    throw new InvalidOperationException("Unknown binary data type");
                }
            }

            return binaries;
        }

        /// <summary>
        /// Sequences are keyed by name with their text normalised by StripSmbs; a repeated name
        /// keeps the last text.
        /// </summary>
        private static IReadOnlyDictionary<string, string> GetSmbsSequences(pmBusDevice spec)
        {
            var sequences = new Dictionary<string, string>();

            if (spec.sequences != null)
            {
                foreach (var sequence in spec.sequences)
                {
                    sequences[sequence.name] = StripSmbs(sequence.text);
                }
            }

            return sequences;
        }

        /// <summary>
        /// Trims blank lines at both ends, removes the indentation common to all non-blank lines
        /// and ends the text with one newline, so "\n    a\n      b\n" becomes "a\n  b\n". Every
        /// whitespace character counts as one column, a trailing carriage return leaves a line
        /// blank, and text with no non-blank lines makes Min throw InvalidOperationException.
        /// </summary>
        private static string StripSmbs(string text)
        {
            var lines = text.Split('\n').ToList();

            // Remove leading empty lines
            while (lines.Any() && lines[0].All(char.IsWhiteSpace))
            {
                lines.RemoveAt(0);
            }

            // Remove trailing empty lines
            while (lines.Any() && lines[lines.Count - 1].All(char.IsWhiteSpace))
            {
                lines.RemoveAt(lines.Count - 1);
            }

            // Find smallest indentation
            int min_ind = lines.Where(l => !String.IsNullOrWhiteSpace(l)).Select(GetIndentation).Min();

            // Remove indentation
            for (var i = 0; i < lines.Count; i++)
            {
                // Blank lines inside the text become empty rather than being cut, since they may
                // be shorter than the common indentation.
                lines[i] = String.IsNullOrWhiteSpace(lines[i]) ? "" : lines[i].Substring(min_ind);
            }

            return StringExtensions.Join("\n", lines) + "\n";
        }

        /// <summary>
        /// Counts leading whitespace characters, with tabs and spaces each counting as one.
        /// </summary>
        private static int GetIndentation(string line)
        {
            return line.TakeWhile(char.IsWhiteSpace).Count();
        }

        /// <summary>
        /// Parses an enum value with a case-insensitive "0b" (binary, byte order reversed) or "0x"
        /// (the bitfield's own hex parser) prefix, and as decimal otherwise.
        /// </summary>
        private static byte[] ConvertToBytes(IBitFieldClassBase bfc, string value)
        {
            byte[] bytes;
            if (value.StartsWith("0b", true, null))
            {
                bytes = Conv.ParseBinaryBytes(value.Substring(2)).Reverse().ToArray();
            }
            else if (value.StartsWith("0x", true, null))
            {
                bytes = bfc.ParseHexString(value);
            }
            else
            {
                bytes = Conv.ParseDecimalBytes(value);
            }

            // The result always has exactly the bitfield's byte length: extra parsed bytes are
            // dropped and missing ones are zero, so a one-byte result in a two-byte field gets a
            // zero second byte.
            var destBytes = new byte[bfc.ByteLength];
            var srcBytesLength = bytes.Length;
            for (var i = 0; i < bfc.ByteLength; i++)
            {
                destBytes[i] = i < srcBytesLength ? bytes[i] : (byte)0;
            }

            return destBytes;
        }

        /// <summary>
        /// "enum" parameters are stored as strings, sharing ParameterType.String with "string";
        /// unknown names throw ArgumentException.
        /// </summary>
        private static ParameterType ConvertToParameterType(string type)
        {
            switch (type)
            {
                case "string": return ParameterType.String;
                case "integer": return ParameterType.Int;
                case "double": return ParameterType.Double;
                case "boolean": return ParameterType.Bool;
                case "enum": return ParameterType.String;
                case "object": return ParameterType.Object;
                default: throw new ArgumentException("Unknown type: " + type, "type");
            }
        }

        /// <summary>
        /// Only these exact names are accepted; anything else throws ArgumentException.
        /// </summary>
        private static PinStrapFactorType ConvertToPinStrapFactorType(string type)
        {
            switch (type)
            {
                case "NORMAL": return PinStrapFactorType.Normal;
                case "ZL": return PinStrapFactorType.ZL;
                case "TPS53676": return PinStrapFactorType.TPS53676;
                case "TPS546": return PinStrapFactorType.TPS546;
                default: throw new ArgumentException("Unknown pin-strap factor type: " + type, "type");
            }
        }

        /// <summary>
        /// Priority text is either "p", giving code 0 and priority p, or "hexcode,p"; "21,3" gives
        /// code 0x21 with priority 3. More than one comma throws ArgumentException.
        /// </summary>
        private static IRegisterPriority ConvertToPMBusCommandPriority(string priority, ushort code)
        {
            if (string.IsNullOrEmpty(priority)) return new RegisterPriority(code, 0);
            var pieces = priority.Split(',');
            switch (pieces.Length)
            {
                case 1: return new RegisterPriority(0, short.Parse(pieces.First()));
                case 2: return new RegisterPriority(Convert.ToUInt16(pieces.First(), 16), short.Parse(pieces.Last()));
                default: throw new ArgumentException("Received string with wrong format: " + priority, "priority");
            }
        }

        /// <summary>
        /// Scalar types take a single default through Single(), which throws when more than one
        /// default is listed; a null default list leaves no default. A string default is set even
        /// when empty, while int, double and bool need non-empty text; only int and double read min
        /// and max.
        /// </summary>
        private static void HandleParameterDefaults(ParameterClass parameterCls, parameterParameterValueDefaultValue[] defaultValues, string minValue, string maxValue)
        {
            switch (parameterCls.ParameterType)
            {
                case ParameterType.String:
                    if (defaultValues?.Single().Value != null)
                    {
                        parameterCls.SetDefaultValue(defaultValues.Single().Value);
                    }
                    break;
                case ParameterType.Int:
                    if (!string.IsNullOrEmpty(defaultValues?.Single().Value))
                    {
                        parameterCls.SetDefaultValue(Conv.ParseNatural(defaultValues.Single().Value));
                    }
                    if (!string.IsNullOrEmpty(minValue))
                    {
                        parameterCls.SetMinValue(Conv.ParseNatural(minValue));
                    }
                    if (!string.IsNullOrEmpty(maxValue))
                    {
                        parameterCls.SetMaxValue(Conv.ParseNatural(maxValue));
                    }
                    break;
                case ParameterType.Double:
                    if (!string.IsNullOrEmpty(defaultValues?.Single().Value))
                    {
                        parameterCls.SetDefaultValue(Convert.ToDouble(defaultValues.Single().Value, CultureInfo));
                    }
                    if (!string.IsNullOrEmpty(minValue))
                    {
                        parameterCls.SetMinValue(Convert.ToDouble(minValue, CultureInfo));
                    }
                    if (!string.IsNullOrEmpty(maxValue))
                    {
                        parameterCls.SetMaxValue(Convert.ToDouble(maxValue, CultureInfo));
                    }
                    break;
                case ParameterType.Bool:
                    if (!string.IsNullOrEmpty(defaultValues?.Single().Value))
                    {
                        parameterCls.SetDefaultValue(Convert.ToBoolean(defaultValues.Single().Value));
                    }
                    break;
                case ParameterType.Object:
                    parameterCls.SetDefaultValue(GetDefaultParameterObject(defaultValues));
                    break;
                default:
                    throw new ArgumentException($"Unknown type: {parameterCls.ParameterType}", nameof(parameterCls));
            }
        }
        /// <summary>
        /// Builds an object default from keyed typed entries; SetValue returns a new object, so the
        /// result is reassigned on every step. Entries with an unlisted type are ignored and a null
        /// list yields an empty object.
        /// </summary>
        private static ParameterObject GetDefaultParameterObject(IEnumerable<parameterParameterValueDefaultValue> defaultValues)
        {
            var parameterObject = new ParameterObject();
            if (defaultValues == null)
            {
                return parameterObject;
            }
            foreach (var e in defaultValues)
            {
                switch (e.type)
                {
                    case "string":
                        parameterObject = parameterObject.SetValue(e.key, e.Value);
                        break;
                    case "integer":
                        parameterObject = parameterObject.SetValue(e.key, Convert.ToInt32(e.Value));
                        break;
                    case "double":
                        parameterObject = parameterObject.SetValue(e.key, Convert.ToDouble(e.Value, CultureInfo));
                        break;
                    case "boolean":
                        parameterObject = parameterObject.SetValue(e.key, Convert.ToBoolean(e.Value));
                        break;
                }
            }
            return parameterObject;
        }
        
        /// <summary>
        /// Takes the raw XML type name, not a ParameterType: only "string", "integer", "double" and
        /// "boolean" are accepted, and any other name, including "enum", throws ArgumentException.
        /// </summary>
        public static IParameterEnum CreateParameterEnum(IModelClass root, string type, string name,
                                                         string friendlyName, string description, string value,
                                                         bool isSelectable)
        {
            ParameterEnum e;
            switch (type)
            {
                case "string":
                    e = new ParameterEnum<string>(root){ Value = value };
                    break;
                case "integer":
                    e = new ParameterEnum<int>(root){ Value = Conv.ParseNatural(value) };
                    break;
                case "double":
                    e = new ParameterEnum<double>(root){ Value = Convert.ToDouble(value, CultureInfo) };
                    break;
                case "boolean":
                    e = new ParameterEnum<bool>(root){ Value = Convert.ToBoolean(value) };
                    break;
                default:
                    throw new ArgumentException("Unknown type: " + type, "type");
            }

            e.Name = name;
            e.FriendlyName = friendlyName;
            e.Description = description;
            e.IsSelectable = isSelectable;

            return e;
        }

        /// <summary>
        /// Splits comma-separated natural numbers into address values in order; empty text yields
        /// an empty sequence, which only fits a register with no address rules. The split is lazy
        /// and is consumed inside CreateInstance.
        /// </summary>
        private static IEnumerable<uint> ParseRegisterAddress(string s)
        {
            if (string.IsNullOrEmpty(s)) return Enumerable.Empty<uint>();
            return s.Split(',').Select(g => (uint)Conv.ParseNatural(g));
        }

        /// <summary>
        /// Returns the current spelling from the rename table, or the name itself when it is not
        /// listed.
        /// </summary>
        public static string UpgradeBitfieldName(string name)
        {
            return BitfieldRenameTable.Get(name, name);
        }
    }
}
