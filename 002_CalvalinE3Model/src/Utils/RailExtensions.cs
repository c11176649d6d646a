/*
 * Extension helpers that read and change a rail in the device model: its product, rail functions,
 * parameters, pin-straps, power connections and parallel-device count. Most lookups return a Maybe
 * and are chained with Map, Bind and FromMaybe, so an absent function or parameter falls back to a
 * default instead of throwing. The add and delete methods for parallel devices follow a fixed
 * order of cases (cell devices, variable phase count, multi-rail group configuration, plain phase
 * changes), and GetAddParallelDeviceToolTip and DeleteParallelDeviceEnabled are the checks that
 * decide whether those methods should act. Phase-count changes also reselect the MSEL2 master and
 * slave pin-strap settings, and GetBroadcastMethod picks one of three nested strategies by
 * checking them in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Base;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
    public static class RailExtensions
    {
        public static IProduct GetProduct(this IRail rail)
        {
            return rail.ModelClass.Product;
        }

        public static IDeviceClass GetDeviceClass(this IRail rail)
        {
            return rail.GetProduct().DeviceClass;
        }

        public static bool SupportsFunction(this IRail rail, IFunctionType type, int version)
        {
            return rail.ModelClass.SupportsFunction(type, version);
        }

        public static Maybe<IRailFunctionClass> FindRailFunctionClass(this IRail rail, IFunctionType type)
        {
            return rail.ModelClass.FindRailFunctionClass(type);
        }

        /// <summary>
        /// Matches by reference equality on the rail function class, whereas the overload below
        /// compares function types with Equals.
        /// </summary>
        public static Maybe<IRailFunction> FindRailFunction(this IRail rail, IRailFunctionClass rfc)
        {
            return rail.RailFunctions.MaybeFirst(rf => rfc == rf.ModelClass);
        }

        public static Maybe<IRailFunction> FindRailFunction(this IRail rail, IFunctionType type)
        {
            return rail.RailFunctions.MaybeFirst(rf => type.Equals(rf.ModelClass.Type));
        }

        public static Maybe<IParameter<T>> FindParameter<T>(this IRail rail, IFunctionType type, string paramName)
        {
            return rail.FindRailFunction(type).Bind(rf => rf.GetParameter<T>(paramName));
        }

        /// <summary>
        /// Yields default(T) both when the rail lacks the function and whatever the function's own
        /// GetFirstOrDefaultValue returns for a missing parameter.
        /// </summary>
        public static T GetFirstOrDefaultValue<T>(this IRail r, IFunctionType type, string paramName)
        {
            var mrf = r.FindRailFunction(type);
            var mv = mrf.Map(rf => rf.GetFirstOrDefaultValue<T>(paramName));
            return mv.FromMaybe(default(T));
        }

        public static Maybe<IPinStrap> FindPinStrap(this IRail rail, string name)
        {
            return rail.PinStraps.MaybeFirst(ps => name.Equals(ps.ModelClass.Name));
        }

        /// <summary>
        /// Same lookup as FindPinStrap with the name fixed to OUTPUT_VOLTAGE; every Vset helper
        /// below goes through it, so a rail without that strap makes them return empty results or
        /// do nothing.
        /// </summary>
        public static Maybe<IPinStrap> GetVsetPinStrap(this IRail rail)
        {
            return rail.PinStraps.MaybeFirst(ps => "OUTPUT_VOLTAGE".Equals(ps.ModelClass.Name));
        }

        public static Maybe<IPinStrapSetting> GetVsetPinStrapSetting(this IRail rail)
        {
            var mps = rail.GetVsetPinStrap();
            return mps.Bind(ps => ps.Setting);
        }

        public static IEnumerable<IPinStrapSetting> GetVsetPinStrapSettings(this IRail rail)
        {
            // Lists every setting the strap's model class offers, not only the selected one; the
            // sequence is empty when the strap is absent.
            return rail.GetVsetPinStrap().SelectMany(ps => ps.ModelClass.Settings);
        }

        public static void SetVsetPinStrapSetting(this IRail rail, IPinStrapSetting setting)
        {
            foreach (var pinStrap in rail.GetVsetPinStrap())
                pinStrap.Setting = setting;
        }

        public static bool VsetPinStrapEnabled(this IRail rail)
        {
            return rail.GetVsetPinStrap().HasValue;
        }

        /// <summary>
        /// The lock is kept as a marker on the device of the first phase, so the rail needs at
        /// least one phase; the stored object carries no data, only its presence is checked by
        /// PinStrapLocked.
        /// </summary>
        public static void LockVsetPinStrap(this IRail rail, bool locked)
        {
            var device = rail.Phases[0].Device;
            if (locked)
            {
                device.Set<IOutputVoltagePinStrapLock, object>(new object());
            }
            else
            {
                device.Remove<IOutputVoltagePinStrapLock, object>();
            }
        }

        public static bool PinStrapLocked(this IRail rail)
        {
            return rail.Phases[0].Device.Has<IOutputVoltagePinStrapLock>();
        }

        public static bool PinStrapDisabled(this IRail rail)
        {
            return rail.Phases[0].Device.Has<IOutputVoltagePinStrapDisabled>();
        }

        /// <summary>
        /// Reads the ENABLE_VSET_PINSTRAP flag of the output voltage function; a missing function,
        /// parameter or value all give false.
        /// </summary>
        public static bool VoutLockedByPinStrap(this IRail rail)
        {
            var mp = rail.FindParameter<bool>(FunctionTypes.OutputVoltageFunction, "ENABLE_VSET_PINSTRAP");
            return mp.Bind(p => p.MValue).FromMaybe(false);
        }

        /// <summary>
        /// Follows each power-output socket to its connection, takes every socket on that
        /// connection, keeps the power-input ones and climbs from each to its nearest ancestor of
        /// type T. Sockets without a connection drop out, and a sink reached through two output
        /// sockets is yielded twice.
        /// </summary>
        public static IEnumerable<T> GetPowerSinks<T>(this IRail rail)
            where T : IModelElement
        {
            return rail.FindSockets(SocketType.PowerOutput)
                .SelectMany(s => s.Connection.ToMaybe())
                .SelectMany(c => c.Sockets)
                .Where(s => s.ModelClass.Type == SocketType.PowerInput)
                .SelectMany(s => s.GetAncestor<T>());
        }

        /// <summary>
        /// Same walk as GetPowerSinks but stops at the first power-input socket, without resolving
        /// ancestors.
        /// </summary>
        public static bool HasPowerSinks(this IRail rail)
        {
            return rail.FindSockets(SocketType.PowerOutput)
                .SelectMany(s => s.Connection.ToMaybe())
                .SelectMany(c => c.Sockets)
                .Any(s => s.ModelClass.Type == SocketType.PowerInput);
        }

        /// <summary>
        /// A null rail or one whose model lacks the current-sharing function is never sharing; with
        /// cell devices one or more cells is enough; otherwise the phases must sit on at least two
        /// distinct devices, e.g. four phases spread over two devices gives true, four phases on
        /// one device gives false.
        /// </summary>
        public static bool IsCurrentSharing(this IRail r)
        {
            if (r == null || !r.SupportsFunction(FunctionTypes.CurrentSharingFunction, 0))
            {
                return false;
            }

            if (r.SupportsCellDevices() && r.GetNumberOfCellDevices() > 0)
            {
                return true;
            }

            var nrOfDevices = r.Phases.Select(p => p.Device).Distinct().Count();
            return nrOfDevices > 1;
        }

        /// <summary>
        /// Checks only that the model class defines NUMBER_OF_PHASES, not that the rail holds a
        /// value for it.
        /// </summary>
        public static bool SupportsVariableNumberOfPhases(this IRail r)
        {
            return r != null && r.ModelClass.FindParameterClass(FunctionTypes.RailDefinitionFunction, "NUMBER_OF_PHASES").HasValue;
        }

        /// <summary>
        /// MSEL2 straps are looked up on the first phase's device only; a rail with no phases
        /// yields nothing.
        /// </summary>
        private static Maybe<IPinStrap> GetMsel2PinStrap(IRail r)
        {
            var firstPhase = r.Phases.MaybeFirst();
            var firstDevice = firstPhase.Map(phase => phase.Device);
            return firstDevice.Bind(d => d.FindPinStrap("MSEL2"));
        }

        /// <summary>
        /// Looks up the strap by the exact name MSEL2_SLAVE_ followed by the index, e.g. index 2
        /// finds MSEL2_SLAVE_2.
        /// </summary>
        private static Maybe<IPinStrap> GetMsel2SlavePinStrap(IRail r, int phaseIx)
        {
            var firstPhase = r.Phases.MaybeFirst();
            return firstPhase.Map(phase => phase.Device)
                .Bind(d => d.FindPinStrap($"MSEL2_SLAVE_{phaseIx}"));
        }

        /// <summary>
        /// Collects every strap on the first device whose name starts with MSEL2_SLAVE_;
        /// SetMsel2SlavePinStrap uses only the count of this list.
        /// </summary>
        private static IEnumerable<IPinStrap> GetMsel2SlavePinStraps(IRail r)
        {
            var firstPhase = r.Phases.MaybeFirst();
            return firstPhase
                .Map(phase => phase.Device)
                .Select(d => d.PinStraps.Where(ps => ps.ModelClass.Name.StartsWith("MSEL2_SLAVE_")))
                .SelectMany(l => l);
        }

        private static Maybe<IParameter<int>> GetNumberOfPhasesParameter(this IRail r)
        {
            return r.FindParameter<int>(FunctionTypes.RailDefinitionFunction, "NUMBER_OF_PHASES");
        }

        /// <summary>
        /// True only when the first device's STACK_CONFIG bit field in PIN_DETECT_OVERRIDE holds a
        /// value whose enum is PIN_DETECT; no phase, no field or no value all give false.
        /// </summary>
        private static bool StackConfigSetByPinStrap(this IRail r)
        {
            var firstPhase = r.Phases.MaybeFirst();
            var bfMaybe = firstPhase
                .Bind(phase => phase.Device.FindBitField("PIN_DETECT_OVERRIDE", EmptyRegisterAddress.Instance, "STACK_CONFIG"));

            return bfMaybe.Map(bf => bf.HasValue && bf.GetEnumValue().Any("PIN_DETECT".Equals)).FromMaybe(false);
        }

        [CanBeNull]
        private static IPinStrapSetting GetMsel2PinStrapSetting(IPinStrap ps, int numberOfPhases)
        {
            // Keeps the settings whose STACK_CONFIG register default equals numberOfPhases - 1,
            // e.g. 3 phases keeps settings defaulting STACK_CONFIG to 2.
            var allMatched = ps.ModelClass.Settings
                .Where(s => s.RegisterDefaults.Where(rd => "STACK_CONFIG".Equals(rd.RegisterClass.Name))
                                              .Any(rd => rd.DefaultValue.Enum().Equals(numberOfPhases - 1)))
                .ToList();

            var selectedPs = ps.Setting;

            // With nothing selected yet, the first match is taken, or null when no setting fits
            // the phase count.
            if (selectedPs == null)
            {
                return allMatched.FirstOrDefault();
            }

            // Compares the comma-separated ValueName tokens after the first one, so the current
            // choice's remaining options are carried over where possible.
            var valueStrings = selectedPs.ValueName.Split(',').Skip(1).ToList();

            // A candidate wins when all its tokens after the first appear in the current
            // selection, e.g. current "A,X,Y" accepts candidate "B,X" but not "B,Z".
            var perhapsTheMoreSpecialized = allMatched
                .Where(s => s.ValueName.Split(',').Skip(1).All(valueStrings.Contains)).ToList()
                .FirstOrDefault();


            return perhapsTheMoreSpecialized ?? allMatched.FirstOrDefault();
        }

        [CanBeNull]
        private static IPinStrapSetting GetMsel2SlavePinStrapSetting(IPinStrap ps, IPinStrapSetting masterPss)
        {
            if (ps == null || masterPss == null)
            {
                return null;
            }

            // Picks the first slave setting whose first two ValueName tokens both appear among the
            // master's first two tokens, e.g. master "2,P,Q" matches slave "2,P" but not "2,R";
            // null when none match.
            return ps.ModelClass.Settings
                .FirstOrDefault(s =>
                    s.ValueName.Split(',').Take(2).All(phasesStr =>
                        masterPss.ValueName.Split(',').Take(2).Contains(phasesStr)));
        }

        /// <summary>
        /// The NUMBER_OF_PHASES parameter is written only when the stack configuration is not
        /// pin-detected, while the MSEL2 strap is reselected in both cases, possibly to null when
        /// no setting fits the new count.
        /// </summary>
        public static void SetNumberOfPhases(this IRail r, int numberOfPhases)
        {
            if (!r.StackConfigSetByPinStrap())
            {
                foreach (var modelParameter in r.GetNumberOfPhasesParameter())
                {
                    modelParameter.Value = numberOfPhases;
                }
            }

            foreach (var ps in GetMsel2PinStrap(r))
            {
                ps.Setting = GetMsel2PinStrapSetting(ps, numberOfPhases);
            }
        }

        /// <summary>
        /// Run after the master MSEL2 setting has been chosen, since each slave setting is derived
        /// from it.
        /// </summary>
        public static void SetMsel2SlavePinStrap(this IRail r)
        {
            IPinStrapSetting masterPss = null;
            // The loop leaves masterPss null when the first device has no MSEL2 strap, which later
            // makes every slave setting null.
            foreach (var ps in GetMsel2PinStrap(r))
            {
                masterPss = ps.Setting;
            }

            int numberOfPhases = r.GetNumberOfPhases();

            var numberOfSlaves = GetMsel2SlavePinStraps(r).Count();

            // Slaves are numbered from 1 up to the number of MSEL2_SLAVE_ straps found, and each
            // index is looked up by name again.
            foreach (var slaveIx in Enumerable.Range(1, numberOfSlaves))
            {
                foreach (var ps in GetMsel2SlavePinStrap(r, slaveIx))
                {
                    // Only slaves with an index below the phase count get a setting; the rest are
                    // cleared, e.g. 3 phases and 4 slave straps sets slaves 1 and 2 and clears 3
                    // and 4.
                    ps.Setting = slaveIx < numberOfPhases ? GetMsel2SlavePinStrapSetting(ps, masterPss) : null;
                }
            }
        }

        /// <summary>
        /// Counts the phase list directly, not the cell-device-based count of GetNumberOfPhases.
        /// </summary>
        public static void IncrementNumberOfPhases(this IRail r)
        {
            r.SetNumberOfPhases(r.Phases.Count + 1);
        }

        public static void DecrementNumberOfPhases(this IRail r)
        {
            r.SetNumberOfPhases(r.Phases.Count - 1);
        }

        /// <summary>
        /// Looks at the model class only: the current-sharing function class must define
        /// NUMBER_OF_CELL_DEVICES, whether or not the rail holds a value.
        /// </summary>
        public static bool SupportsCellDevices(this IRail r)
        {
            if (r == null)
            {
                return false;
            }

            var mrfc = r.FindRailFunctionClass(FunctionTypes.CurrentSharingFunction);
            return mrfc
                .Bind(rfc => rfc.FindParameterClass("NUMBER_OF_CELL_DEVICES"))
                .Any();
        }

        public static int GetNumberOfCellDevices(this IRail r)
        {
            if (r == null)
            {
                return 0;
            }

            // Missing function, parameter or null rail all give 0 cells.
            var mp = r.FindParameter<int>(FunctionTypes.CurrentSharingFunction, "NUMBER_OF_CELL_DEVICES");
            return mp.Map(p => p.Value).FromMaybe(0);
        }

        public static string GetCellDeviceName(this IRail r)
        {
            if (r == null)
            {
                return "";
            }

            var mp = r.FindParameter<string>(FunctionTypes.CurrentSharingFunction, "CELL_DEVICE_NAME");
            return mp.Map(p => p.Value).FromMaybe("");
        }

        /// <summary>
        /// Devices are the cells plus one when cell devices are supported, otherwise one per phase.
        /// The share error is subtracted once per device only when there are more devices than the
        /// product's own phases, e.g. 30 A per device, 2 cells giving 3 devices, product with 1
        /// phase and error 2 gives 90 - 6 = 84; with no excess the result is just 30 times the
        /// device count.
        /// </summary>
        public static double GetMaxCurrent(this IRail r)
        {
            var numPhysicalDevices = r.SupportsCellDevices()
                ? r.GetNumberOfCellDevices() + 1
                : r.Phases.Count;
            return (r.GetProductMaxCurrent() * numPhysicalDevices) -
                   (r.GetCurrentShareError() * (numPhysicalDevices > r.GetProduct().NumberOfPhases ? numPhysicalDevices : 0));
        }

        public static double GetProductMaxCurrent(this IRail r)
        {
            return r.GetProduct().GetIoutMax(r.GetOutputVoltage());
        }

        /// <summary>
        /// Takes the VOUT value of the output voltage function when present and falls back to the
        /// product's nominal output voltage otherwise.
        /// </summary>
        private static double GetOutputVoltage(this IRail r)
        {
            foreach (var f in r.FindRailFunction(FunctionTypes.OutputVoltageFunction))
            {
                foreach (var v in f.GetParameterValue<double>("VOUT"))
                {
                    return v;
                }
            }

            return r.GetProduct().VoutNom;
        }

        /// <summary>
        /// The rail's IOUT_SHARE_ERROR parameter takes precedence, then the model class's value,
        /// then 0.
        /// </summary>
        public static double GetCurrentShareError(this IRail r)
        {
            var accuracy = r.FindRailFunction(FunctionTypes.CurrentSharingFunction)
                .Bind(rf => rf.GetParameterValue<double>("IOUT_SHARE_ERROR"));
            accuracy = accuracy.Coalesce(r.ModelClass.GetCurrentShareError());
            return accuracy.FromMaybe(0);
        }

        /// <summary>
        /// True only for a group with one rail, more than one device and multi-rail support;
        /// without an ancestor group the empty sequence gives false.
        /// </summary>
        public static bool IsMultiDevice(this IRail rail)
        {
            return rail.GetAncestor<IRailGroup>().Select(rg => rg.Rails.Count == 1 &&
                                                               rg.Devices.Count > 1 &&
                                                               rg.SupportsMultiRail).FirstOrDefault();
        }

        /// <summary>
        /// A rail outside any group counts as the first output.
        /// </summary>
        public static bool IsFirstOutput(this IRail rail)
        {
            return rail.GetAncestor<IRailGroup>().Map(rg => rg.Rails.FirstOrDefault() == rail)
                .FromMaybe(true);
        }

        /// <summary>
        /// Only a group currently in multi-rail mode has a twin: the first rail in it other than
        /// this one, or null.
        /// </summary>
        public static IRail GetMultiRailTwin(this IRail rail)
        {
            var rg = rail.GetAncestor<IRailGroup>().ToObject();
            if (rg == null || !rg.IsMultiRail)
            {
                return null;
            }

            return rg.Rails.FirstOrDefault(r => r != rail);
        }

        /// <summary>
        /// A non-blank tooltip means adding is blocked, so this method acts only when
        /// GetAddParallelDeviceToolTip returns null or whitespace.
        /// </summary>
        public static void AddParallelDevice(this IRail rail)
        {
            if (!string.IsNullOrWhiteSpace(rail.GetAddParallelDeviceToolTip()))
            {
                return;
            }

            // Cell-device rails grow by incrementing the cell count and never add phases.
            if (rail.SupportsCellDevices())
            {
                foreach (var p in rail.FindParameter<int>(FunctionTypes.CurrentSharingFunction, "NUMBER_OF_CELL_DEVICES"))
                {
                    p.Value++;
                }

                return;
            }

            // Uses the direct parent only; a rail whose group is a more distant ancestor skips the
            // configuration switch and gets a new phase.
            var rg = rail.Parent as IRailGroup;

            if (rg != null && rg.SupportsMultiRail)
            {
                foreach (var p in rail.FindParameter<int>(FunctionTypes.RailDefinitionFunction, "PARALLEL_CONFIGURATION"))
                {
                    // A SINGLE_DEVICE configuration that is not fixed by a pin-strap default is
                    // switched to MULTI_DEVICE instead of adding a phase.
                    if (!p.HasPinStrapDefaultValue && p.IsEnumValue("SINGLE_DEVICE"))
                    {
                        p.SetEnumValue("MULTI_DEVICE");
                        return;
                    }
                }
            }

            ModelApi.AddRailPhase(rail);
        }

        public static void MakeRailMultiDevice(this IRail rail)
        {
            foreach (var p in rail.FindParameter<int>(FunctionTypes.RailDefinitionFunction, "PARALLEL_CONFIGURATION"))
            {
                p.SetEnumValue("MULTI_DEVICE");
            }
        }

        /// <summary>
        /// Null means a parallel device may be added; any other result is the message explaining
        /// why not.
        /// </summary>
        [CanBeNull]
        public static string GetAddParallelDeviceToolTip(this IRail rail)
        {
            if (rail.SupportsCellDevices())
            {
                var mp = rail.FindParameter<int>(FunctionTypes.CurrentSharingFunction, "NUMBER_OF_CELL_DEVICES");
                // For cell devices the count must have a value and a model maximum; otherwise, or
                // when the parameter is missing, adding is reported as unsupported.
                foreach (var p in mp)
                {
                    if (p.HasValue)
                    {
                        var max = p.ModelClass.GetMaxValue<int>();
                        if (max.HasValue)
                        {
                            return p.Value < max.Value ? null : "Maximum number of parallel devices reached";
                        }
                    }
                }

                return "Add parallel device not supported";
            }

            var mrf = rail.FindRailFunction(FunctionTypes.RailDefinitionFunction);
            foreach (var rf in mrf)
            {
                var pps = rf.GetParameter<int>("PARALLEL_CONFIGURATION");
                // A pin-strap default of SINGLE_DEVICE blocks adding, since the configuration
                // comes from the strap.
                if (pps.Any(p => p.HasPinStrapDefaultValue && p.IsEnumValue("SINGLE_DEVICE")))
                {
                    return "Current Configuration (CFG) pin-strap does not support adding parallel device";
                }
            }

            if (!rail.SupportsFunction(FunctionTypes.CurrentSharingFunction, 0))
            {
                return "Add parallel device not supported";
            }

            // Counts phases when the phase count is variable, otherwise devices in the ancestor
            // group, or 1 without a group; GetNumPhysicalDevices counts the same way.
            var numDevices = rail.SupportsVariableNumberOfPhases()
                ? rail.Phases.Count
                : rail.GetAncestor<IRailGroup>().Map(rg => rg.Devices.Count).FromMaybe(1);

            if (numDevices >= rail.GetMaxNumberOfParallelDevices())
            {
                return "Maximum number of parallel devices reached";
            }

            return null;
        }

        /// <summary>
        /// A TRACKING rail function that defines SUPPORTS_PARALLEL_RAIL as false, or a model
        /// without current sharing, limits the rail to one device; otherwise the model class sets
        /// the limit.
        /// </summary>
        public static int GetMaxNumberOfParallelDevices(this IRail rail)
        {
            var rrf = rail.RailFunctions.FirstOrDefault(rf => "TRACKING".Equals(rf.ModelClass.Name));
            if (rrf != null)
            {
                if (rrf.SupportsParameter("SUPPORTS_PARALLEL_RAIL") && !rrf.GetFirstOrDefaultValue<bool>("SUPPORTS_PARALLEL_RAIL"))
                {
                    return 1;
                }
            }

            if (!rail.SupportsFunction(FunctionTypes.CurrentSharingFunction, 0))
            {
                return 1;
            }

            return rail.ModelClass.GetMaxNumberOfParallelDevices();
        }

        /// <summary>
        /// For cell devices the result is cells plus one, with a missing parameter giving 1.
        /// </summary>
        public static int GetNumPhysicalDevices(this IRail rail)
        {
            if (!rail.SupportsCellDevices())
            {
                if (!rail.SupportsVariableNumberOfPhases())
                {
                    return rail.GetAncestor<IRailGroup>().Map(rg => rg.Devices.Count).FromMaybe(1);
                }

                return rail.Phases.Count;
            }

            return rail.FindParameter<int>(FunctionTypes.CurrentSharingFunction, "NUMBER_OF_CELL_DEVICES")
                       .Map(p => p.Value).MaybeFirst().FromMaybe(0) + 1;
        }

        /// <summary>
        /// Cases are checked in order: no group means false; a variable phase count needs more
        /// phases than the product has; a group without multi-rail support uses the cell check or
        /// needs at least two devices; a group in multi-rail mode cannot shrink.
        /// </summary>
        public static bool DeleteParallelDeviceEnabled(this IRail rail)
        {
            var mrg = rail.GetAncestor<IRailGroup>();

            if (!mrg.HasValue)
            {
                return false;
            }

            var rg = mrg.Value;

            if (rail.SupportsVariableNumberOfPhases())
            {
                return rail.Phases.Count > rail.GetProduct().NumberOfPhases;
            }

            if (!rg.SupportsMultiRail)
            {
                return rail.SupportsCellDevices() ? rail.DeleteCellDeviceEnabled() : rg.Devices.Count > 1;
            }

            if (rg.IsMultiRail)
            {
                return false;
            }

            var numDevices = rg.Devices.Count;

            // When the parallel configuration is fixed by a pin-strap default, three devices are
            // needed before one can be removed; otherwise two suffice.
            if (rail.IsMultiDevice())
            {
                return rail.FindParameter<int>(FunctionTypes.RailDefinitionFunction, "PARALLEL_CONFIGURATION")
                    .Any(p => p.HasPinStrapDefaultValue) ? numDevices >= 3 : numDevices >= 2;
            }

            return numDevices >= 2;
        }

        /// <summary>
        /// True only when the cell count has a value above the model minimum; a missing parameter,
        /// value or minimum gives false.
        /// </summary>
        public static bool DeleteCellDeviceEnabled(this IRail rail)
        {
            var pmin = rail.FindParameter<int>(FunctionTypes.CurrentSharingFunction, "NUMBER_OF_CELL_DEVICES");
            foreach (var p in pmin)
            {
                if (p.HasValue)
                {
                    var minVal = p.ModelClass.GetMinValue<int>();
                    if (minVal.HasValue)
                    {
                        return p.Value > minVal.Value;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The device argument is used only in the last case; cell devices and variable phase
        /// counts shrink by one regardless of which device was chosen.
        /// </summary>
        public static void DeleteParallelDevice(this IRail rail, IDevice device)
        {
            if (rail.SupportsCellDevices())
            {
                rail.DeleteCellDevice();
            }
            else if (rail.SupportsVariableNumberOfPhases())
            {
                ModelApi.AdjustNumberOfRailPhases(rail, rail.Phases.Count - 1);
            }
            else
            {
                var rg = rail.Parent as IRailGroup;

                // In a two-device multi-rail group, a MULTI_DEVICE configuration not fixed by a
                // pin-strap default is switched back to SINGLE_DEVICE and no phases are removed.
                if (rg != null && rg.SupportsMultiRail && rg.Devices.Count == 2)
                {
                    foreach (var p in rail.FindParameter<int>(FunctionTypes.RailDefinitionFunction, "PARALLEL_CONFIGURATION"))
                    {
                        if (!p.HasPinStrapDefaultValue && p.IsEnumValue("MULTI_DEVICE"))
                        {
                            p.SetEnumValue("SINGLE_DEVICE");
                            return;
                        }
                    }
                }

                // Each phase is removed from its own rail, which may differ from this rail.
                foreach (var phase in device.Phases)
                {
                    ModelApi.RemoveRailPhase(phase.Rail, phase);
                }
            }
        }

        public static void DeleteCellDevice(this IRail rail)
        {
            foreach (var p in rail.FindParameter<int>(FunctionTypes.CurrentSharingFunction, "NUMBER_OF_CELL_DEVICES"))
            {
                p.Value--;
            }
        }

        /// <summary>
        /// Methods are tried in a fixed order and the first supported one wins; null means none
        /// applies.
        /// </summary>
        public static IOperationBroadcastMethod GetBroadcastMethod(this IRail rail)
        {
            if (Zl2008OperationBroadcastMethod.IsSupported(rail))
            {
                return new Zl2008OperationBroadcastMethod(rail);
            }

            if (Zls4009OperationBroadcastMethod.IsSupported(rail))
            {
                return new Zls4009OperationBroadcastMethod(rail);
            }

            if (Stpddc60OperationBroadcastMethod.IsSupported(rail))
            {
                return new Stpddc60OperationBroadcastMethod();
            }

            return null;
        }

        /// <summary>
        /// Reads the CFG strap from the group's first device.
        /// </summary>
        public static Maybe<IPinStrap> GetCfgPinStrap(this IRail rail)
        {
            var mrg = rail.GetAncestor<IRailGroup>();

            var md = mrg.Bind(rg => rg.Devices.First());

            return md.Bind(d => d.FindPinStrap("CFG"));
        }

        public static IEnumerable<ISocket> GetDeviceCtrlSockets(this IRail r)
        {
            return r.Phases.SelectMany(rp => rp.GetCtrlSockets());
        }

        public static IEnumerable<ISocket> GetDevicePgSockets(this IRail r)
        {
            return r.Phases.SelectMany(rp => rp.GetPgSockets());
        }

        /// <summary>
        /// Accepts PMBUS or CTRL_PIN_AND_PMBUS; a rail without the enable/disable function gives
        /// false.
        /// </summary>
        public static bool IsPMBusControlled(this IRail r)
        {
            return r.FindRailFunction(FunctionTypes.EnableDisableControlFunction)
                .Any(rf => rf.HasEnumSet("METHOD", "PMBUS") || rf.HasEnumSet("METHOD", "CTRL_PIN_AND_PMBUS"));
        }

        public static bool IsPMBusControlledOnly(this IRail r)
        {
            return r.FindRailFunction(FunctionTypes.EnableDisableControlFunction).Any(rf => rf.HasEnumSet("METHOD", "PMBUS"));
        }

        /// <summary>
        /// Uses All over the optional function, so a rail without the enable/disable function
        /// counts as controlled by the control pin.
        /// </summary>
        public static bool IsCtrlPinControlled(this IRail r)
        {
            return r.FindRailFunction(FunctionTypes.EnableDisableControlFunction)
                .All(rf => rf.HasEnumSet("METHOD", "CTRL_PIN") || rf.HasEnumSet("METHOD", "CTRL_PIN_AND_PMBUS"));
        }

        /// <summary>
        /// Cell-device rails count cells plus one, so this can differ from the phase list length.
        /// </summary>
        public static int GetNumberOfPhases(this IRail r)
        {
            if (r.SupportsCellDevices())
            {
                return r.GetNumberOfCellDevices() + 1;
            }

            return r.Phases.Count;
        }

        /// <summary>
        /// Broadcast is tracked through two separate MISC_CONFIG bit fields, one for operation and
        /// one for margin.
        /// </summary>
        private class Zl2008OperationBroadcastMethod : IOperationBroadcastMethod
        {
            private readonly IRail _rail;

            public Zl2008OperationBroadcastMethod(IRail r)
            {
                _rail = r;
            }

            /// <summary>
            /// Every phase must have both bit fields; All over an empty phase list is true.
            /// </summary>
            public static bool IsSupported(IRail r)
            {
                return r.Phases.All(phase => phase.FindBitField("MISC_CONFIG", "ENABLE_BROADCAST").Any()
                    && phase.FindBitField("MISC_CONFIG", "ENABLE_BROADCAST_MARGIN").Any());
            }

            public string OperationFieldName => @"MISC_CONFIG - ENABLE_BROADCAST";

            public string MarginFieldName => @"MISC_CONFIG - ENABLE_BROADCAST_MARGIN";

            /// <summary>
            /// True only when every phase's ENABLE_BROADCAST field reads ENABLED.
            /// </summary>
            public bool BroadcastsOperation =>
                _rail.Phases.All(phase => phase.FindBitField("MISC_CONFIG", "ENABLE_BROADCAST")
                    .Any(bf => bf.GetEnumValue().Any("ENABLED".Equals)));

            public bool BroadcastsMargin =>
                _rail.Phases.All(phase => phase.FindBitField("MISC_CONFIG", "ENABLE_BROADCAST_MARGIN")
                    .Any(bf => bf.GetEnumValue().Any("ENABLED".Equals)));
        }

        /// <summary>
        /// Uses a single GCB_GROUP bit field for both operation and margin, which is why both field
        /// names and both flags are the same.
        /// </summary>
        class Zls4009OperationBroadcastMethod : IOperationBroadcastMethod
        {
            private readonly IRail _rail;

            public Zls4009OperationBroadcastMethod(IRail r)
            {
                _rail = r;
            }

            public static bool IsSupported(IRail r)
            {
                return r.Phases.All(phase => phase.FindBitField("GCB_GROUP", "BROADCAST_OPERATION_RESPONSE").Any());
            }


            public string OperationFieldName => @"GCB_GROUP - BROADCAST_OPERATION_RESPONSE";

            public string MarginFieldName => @"GCB_GROUP - BROADCAST_OPERATION_RESPONSE";

            /// <summary>
            /// True only when every phase's field reads RESPOND.
            /// </summary>
            public bool BroadcastsOperation =>
                _rail.Phases.All(rs => rs.FindBitField("GCB_GROUP", "BROADCAST_OPERATION_RESPONSE")
                    .Any(bf => bf.GetEnumValue().Any("RESPOND".Equals)));

            public bool BroadcastsMargin => BroadcastsOperation;
        }

        /// <summary>
        /// Chosen for cell-device rails, which report broadcasting of both operation and margin as
        /// always on; there are no bit-field names, so asking for them throws
        /// NotSupportedException.
        /// </summary>
        class Stpddc60OperationBroadcastMethod : IOperationBroadcastMethod
        {
            public static bool IsSupported(IRail r)
            {
                return r.SupportsCellDevices();
            }

            public string OperationFieldName => throw new NotSupportedException();

            public string MarginFieldName => throw new NotSupportedException();

            public bool BroadcastsOperation => true;

            public bool BroadcastsMargin => true;
        }
    }
}
