/*
 * Maps the phase-spreading parameters to register bit fields and back, and keeps them consistent
 * when phases or rail functions change. ToFields spreads one SYNC_MODE choice over several
 * bit-field groups and turns a PHASE_OFFSET in degrees into a POSITION in sixteenths of a turn;
 * FromFields reads the first fields back. The rail hooks zero the offset around phase changes and
 * push SYNC_MODE to the fields again, because the SYNC_IO_CONTROL layout depends on the phase
 * count. The system-function hook decides the sync role and frequency of each added rail function,
 * and Validate checks that all rail functions share one switching frequency that fits every range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters {
    // Bidirectional converter that is intended to be attached to a rail function or a system function:
    // PHASE_OFFSET, GROUP_NUMBER, SYNC_MODE, SWITCHING_FREQUENCY
    //  - converts PHASE_OFFSET to and from POSITION
    //  - converts SYNC_MODE to and from the sync control fields
    //  - resets PHASE_OFFSET and GROUP_NUMBER on change of phases
    //  - initializes SYNC_MODE and SWITCHING_FREQUENCY for rail functions added to a system function
    //  - validates SWITCHING_FREQUENCY
    public class PhaseSpreadingParameterConverter: IParameterBidirectionalConverter, IRailFunctionInitializer, ISystemFunctionInitializer, IRailFunctionValidator {
        #region IParameterToFieldsConverter

        public void ToFields(IConverterParameterData parameter) {
            switch (parameter.ModelClass.Name) {
                case "SYNC_MODE":
                    // Only SYNC_AUTO_DETECT selects POLA_MODE; every other mode writes
                    // CALVALIN_MODE.
                    parameter.SetBitFieldEnumValue("POLA_VADJ_CONFIG", parameter.Is("SYNC_AUTO_DETECT") ? "POLA_MODE" : "CALVALIN_MODE");
                    foreach (var fieldItem in parameter.GetBitFields("SYNC_UTIL_CONTROL").Enumerate()) {
                        // Only the first field can get AUTO_CONFIGURE, and only when the mode is
                        // not SYNC_INPUT; the remaining fields always get USE_EXTERNAL_SYNC.
                        fieldItem.Item.SetEnumValue(fieldItem.Index == 0 && !parameter.Is("SYNC_INPUT") ? "AUTO_CONFIGURE" : "USE_EXTERNAL_SYNC");
                    }
                    foreach (var fieldItem in parameter.GetBitFields("SYNC_OUTPUT_CONTROL").Enumerate()) {
                        fieldItem.Item.SetEnumValue(fieldItem.Index == 0 && (parameter.Is("SYNC_OUTPUT_PUSH_PULL") || parameter.Is("SYNC_OUTPUT_OPEN_DRAIN")) ? "OUTPUT" : "INPUT_ONLY");
                    }
                    foreach (var fieldItem in parameter.GetBitFields("SYNC_PIN_OUTPUT_CONTROL").Enumerate()) {
                        fieldItem.Item.SetEnumValue(fieldItem.Index == 0 && parameter.Is("SYNC_OUTPUT_PUSH_PULL") ? "PUSH_PULL" : "OPEN_DRAIN");
                    }
                    int index = 0;
                    IConverterRailData rail = parameter.RailFunction.Rail;
                    foreach (var fieldItem in parameter.GetBitFields("SYNC_IO_CONTROL")) {
                        // With four or more phases only the first field follows the mode and the
                        // later ones are always EXT_CLK; with fewer phases every field follows the
                        // mode.
                        if (rail.Phases.Count() >= 4) {
                            fieldItem.SetEnumValue(index > 0 || parameter.Is("SYNC_INPUT") ? "EXT_CLK" : "INT_OUT_CLK");
                        }
                        else {
                            fieldItem.SetEnumValue(parameter.Is("SYNC_INPUT") ? "EXT_CLK" : "INT_OUT_CLK");
                        }
                        ++index;
                    }
                    break;
                case "PHASE_OFFSET":
                    foreach (var fieldItem in parameter.GetBitFields("NUMBER")) {
                        fieldItem.Value = new byte[] {0};
                    }
                    foreach (var fieldItem in parameter.GetBitFields("POSITION")) {
                        var powerParameter = parameter.Cast<double>();
                        // Degrees become sixteenths of a turn, e.g. 100 gives 4.44, which rounds
                        // to 4; NaN writes 0. Convert.ToByte throws when the result is outside
                        // 0..255.
                        double v = Double.IsNaN(powerParameter.Value) ? 0.0 : Math.Round(16.0 * powerParameter.Value / 360.0);
                        fieldItem.Value = new[] { Convert.ToByte(v) };
                    }
                    break;
            }
        }

        #endregion

        #region IParameterFromFieldsConverter

        public void FromFields(IConverterParameterData parameter) {
            switch (parameter.ModelClass.Name) {
                case "SYNC_MODE":
                    // Only the first field is read; without one the parameter keeps its value.
                    // POLA_VADJ_CONFIG is not read, so only SYNC_INPUT or one of the two output
                    // modes is restored.
                    foreach (var field in parameter.GetBitFields("SYNC_OUTPUT_CONTROL").MaybeFirst()) {
                        if (field.Is("OUTPUT")) {
                            foreach (var bitField in parameter.GetBitFields("SYNC_PIN_OUTPUT_CONTROL").MaybeFirst()) {
                                parameter.SetEnumValue(bitField.Is("PUSH_PULL") ? "SYNC_OUTPUT_PUSH_PULL" : "SYNC_OUTPUT_OPEN_DRAIN");
                            }
                        }
                        else {
                            parameter.SetEnumValue("SYNC_INPUT");
                        }
                    }
                    break;
                case "PHASE_OFFSET":
                    foreach (var field in parameter.GetBitFields("POSITION").MaybeFirst()) {
                        var powerParameter = parameter.Cast<double>();
                        // A null field value is read as position 0.
                        int position = field.Value != null ? field.Value[0] : 0;
                        // Integer arithmetic: position 4 gives 90, but position 3 gives 1080/16 =
                        // 67, so a round trip can lose the fraction.
                        int phaseOffset = 360 * position / 16;
                        powerParameter.Value = phaseOffset;
                    }
                    break;
            }
        }

        #endregion

        #region IRailFunctionInitializer

        public void RailFunctionAdded(IRail rail, IRailFunction rf) {
            // method does nothing
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf) {
            // method does nothing
        }

        /// <summary>
        /// Does nothing during undo/redo or unserialisation, or when the rail is not current
        /// sharing; otherwise it pushes the current-sharing function's SYNC_CONTROL, or AUTO_CONFIG
        /// when that is not supported, to the fields again.
        /// </summary>
        public void RailFunctionRemoved(IRail rail, IRailFunction rf) {
            IModel model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress) {
                return;
            }
            if (!rail.IsCurrentSharing()) {
                return;
            }
            foreach (var currentSharingFunction in rail.FindRailFunction(FunctionTypes.CurrentSharingFunction)) {
                if (currentSharingFunction.SupportsParameter("SYNC_CONTROL")) {
                    currentSharingFunction.ForceToFields<bool>("SYNC_CONTROL");
                }
                else {
                    currentSharingFunction.ForceToFields<bool>("AUTO_CONFIG");
                }
            }
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase rp) {
            ResetParallelOffset(rf);
            IRail rail0 = rail.GetMultiRailTwin();
            // SYNC_MODE is pushed to the fields again unless the rail has a multi-rail twin in the
            // same system function.
            if (Object.ReferenceEquals(rail0, null) || !rf.SystemFunction.Contains(rail0)) {
                rf.ForceToFields<int>("SYNC_MODE");
            }
            foreach (var parameter in rf.GetParameter<int>("GROUP_NUMBER")) {
                parameter.Value = 1;
            }
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase rp) {
            ResetParallelOffset(rf);
        }

        /// <summary>
        /// Runs after the phase is gone, so the phase-count test in ToFields sees the new count.
        /// </summary>
        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase rp) {
            rf.ForceToFields<int>("SYNC_MODE");
        }

        #endregion

        #region ISystemFunctionInitializer

        public void RailFunctionAdded(ISystemFunction sf, IRailFunction rf) {
            const string parameterClassName = "SWITCHING_FREQUENCY";
            // Position 0 marks the first rail function, which drives the sync signal.
            int index = sf.RailFunctions.IndexOf(rf);
            IParameter<double> parameter = rf.GetParameter<double>(parameterClassName).ToObject();
            if (parameter == null) {
                return;
            }
            double minValue = parameter.ModelClass.GetMinValue<double>().Value;
            double maxValue = parameter.ModelClass.GetMaxValue<double>().Value;
            if (index == 0) {
                // The stored value is cut to an integer, so 0, a missing value or 0.4 all select
                // the class maximum; otherwise the first-or-default value is used.
                double value = (int)rf.GetParameterValue<double>(parameterClassName).FromMaybe(0.0) == 0 ? maxValue : rf.GetFirstOrDefaultValue<double>(parameterClassName);
                rf.SetParameterValue(parameterClassName, value);
                rf.SetParameterEnumValue("SYNC_MODE", "SYNC_OUTPUT_PUSH_PULL");
                return;
            }
            var rail0 = rf.GetAncestor<IRail>();
            // Visits the ancestor rail, if there is one.
            foreach (var rail in rail0) {
                if (rail.IsFirstOutput()) {
                    // exclude the main rail as it cannot have multi-rail twins
                    continue;
                }
                var rail1 = rail.GetMultiRailTwin();
                if (!Object.ReferenceEquals(rail1, null) && sf.Contains(rail1)) {
                    // A twin already in this system function supplies SYNC_MODE and
                    // SWITCHING_FREQUENCY, and the return skips the defaults below.
                    var rf1 = rail1.FindRailFunction(FunctionTypes.PhaseSpreadingFunction);
                    Maybe<string> syncMode = rf1.Bind(f0 => f0.GetParameterEnumValue("SYNC_MODE"));
                    if (syncMode.HasValue) {
                        rf.SetParameterEnumValue("SYNC_MODE", syncMode.Value);
                    }
                    Maybe<string> switchingFrequency = rf1.Bind(f0 => f0.GetParameterEnumValue("SWITCHING_FREQUENCY"));
                    if (switchingFrequency.HasValue) {
                        rf.SetParameterEnumValue("SWITCHING_FREQUENCY", switchingFrequency.Value);
                    }
                    return;
                }
            }
            // A rail function that is not first and has no twin takes the sync signal as input.
            rf.SetParameterEnumValue("SYNC_MODE", "SYNC_INPUT");
            // Takes the frequency of the first other rail function that has the parameter; First
            // throws if none of them does.
            double initialFrequency = sf.RailFunctions.Where(rf0 => rf0 != rf).SelectMany(rf0 => rf0.GetParameter<double>("SWITCHING_FREQUENCY")).Select(p0 => p0.Value).First();
            if (SetCommonSwitchingFrequency(sf, rf, initialFrequency)) {
                return;
            }
            // Without a common enum match, the frequency is clamped to this function's range and
            // set on the system function, e.g. 2500 with range 300..2000 gives 2000.
            if (initialFrequency < minValue) {
                initialFrequency = minValue;
            }
            else if (initialFrequency > maxValue) {
                initialFrequency = maxValue;
            }
            sf.SetParameterValue(parameterClassName, initialFrequency);
        }

        public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf) {
            // method does nothing
        }

        public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf) {
            // method does nothing
        }

        public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf) {
            // method does nothing
        }

        #endregion

        #region IRailFunctionValidator

        public void Validate(IRailFunction rf) {
            ISystemFunction sf = rf.SystemFunction;
            // Reads .Value directly, so the function must sit under a rail.
            IRail rail = rf.GetAncestor<IRail>().Value;
            IParameter<double> parameter = rf.GetParameter<double>("SWITCHING_FREQUENCY").ToObject();
            if (parameter == null) {
                return;
            }
            if (!parameter.MValue.HasValue) {
                // the function may not have been yet initialized
                ValidationError.Set(parameter, $"Switching frequency for '{rail.Name}' not configured");
                return;
            }
            // The unit, with kHz as the fallback, is used only in the messages.
            string unit = parameter.ModelClass.Unit ?? "kHz";
            // Collects the configured frequencies of all rail functions, this one included; any
            // value that differs from the first one raises the error on this parameter.
            List<double> frequencies = sf.RailFunctions.SelectMany(rf0 => rf0.GetParameter<double>("SWITCHING_FREQUENCY")).SelectMany(p0 => p0.MValue).ToList();
            if (frequencies.Any(f => !f.Equals(frequencies.First()))) {
                ValidationError.Set(parameter, "Switching frequency should be same for all products supported by this function.");
                return;
            }
            double minValue = parameter.ModelClass.GetMinValue<double>().Value;
            double maxValue = parameter.ModelClass.GetMaxValue<double>().Value;
            List<IRailFunction> rfList = sf.RailFunctions.Where(rf0 => rf0 != rf).ToList();
            // If no other rail function has a configured frequency, there is nothing to compare
            // against. Since the equality check passed, this first value stands for the shared
            // frequency.
            Maybe<double> switchingFrequency = rfList.SelectMany(rf0 => rf0.GetParameter<double>("SWITCHING_FREQUENCY")).SelectMany(p0 => p0.MValue).MaybeFirst();
            if (!switchingFrequency.HasValue) {
                return;
            }
            // The highest lower bound and the lowest upper bound among the other functions; a
            // function without the parameter class adds no bound.
            double highestMinFrequency = rfList.SelectMany(GetMinSF).Max();
            double lowestMaxFrequency = rfList.SelectMany(GetMaxSF).Min();
            if (switchingFrequency.Value < minValue) {
                // An error is raised only when no common frequency can exist, e.g. this range
                // 500..1000 against another maximum of 400.
                if (minValue > lowestMaxFrequency) {
                    ValidationError.Set(parameter, String.Format("Highest allowed frequency is {0} {1}. Min allowed frequency for '{2}' is {3} {4}.", lowestMaxFrequency, unit, rail.Name, minValue, unit));
                }
            }
            else {
                // The same in the other direction, e.g. this maximum 300 against another minimum
                // of 400.
                if (switchingFrequency.Value > maxValue && maxValue < highestMinFrequency) {
                    ValidationError.Set(parameter, String.Format("Lowest allowed frequency is {0} {1}. Max allowed frequency for added '{2}' is {3} {4}.", highestMinFrequency, unit, rail.Name, maxValue, unit));
                }
            }
        }

        #endregion

        #region Auxiliary methods

        private static void ResetParallelOffset(IRailFunction railFunction) {
            foreach (var parameter in railFunction.GetParameter<double>("PHASE_OFFSET")) {
                parameter.Value = 0.0;
            }
        }

        /// <summary>
        /// Yields no value when the rail function has no SWITCHING_FREQUENCY class or the class has
        /// no minimum; GetMaxSF works the same way for the maximum.
        /// </summary>
        private static IEnumerable<double> GetMinSF(IRailFunction rf) {
            var mod = rf.ModelClass.FindParameterClass("SWITCHING_FREQUENCY");
            return mod.Bind(pc => pc.GetMinValue<double>());
        }

        private static IEnumerable<double> GetMaxSF(IRailFunction rf) {
            var mod = rf.ModelClass.FindParameterClass("SWITCHING_FREQUENCY");
            return mod.Bind(pc => pc.GetMaxValue<double>());
        }

        /// <summary>
        /// Returns false when the system function offers no common enum values, so the caller falls
        /// back to clamping.
        /// </summary>
        private static bool SetCommonSwitchingFrequency(ISystemFunction sf, IRailFunction rf, double value) {
            if (!sf.SupportsParameterEnums("SWITCHING_FREQUENCY")) {
                return false;
            }
            List<IParameterEnum> commonEnums = sf.GetInCommonParameterEnums<double>("SWITCHING_FREQUENCY").ToObject();
            if (commonEnums == null || commonEnums.IsEmpty()) {
                return false;
            }
            // The value is compared to the enum names with no decimals, e.g. 750.4 becomes "750";
            // a match is set only on the added function.
            string str = $"{value:F0}";
            if (commonEnums.Select(e => e.Name).ToList().Contains(str)) {
                rf.SetParameterValue("SWITCHING_FREQUENCY", value);
                return true;
            }
            // Otherwise the nearest enum value is set on every rail function, e.g. 800 against 500
            // and 1000 gives 1000. On a tie the first value in list order wins, because OrderBy is
            // stable.
            double closestValue = commonEnums.Select(e => (double)e.Value).OrderBy(v => Math.Abs(v - value)).First();
            foreach (var rf0 in sf.RailFunctions) {
                rf0.SetParameterValue("SWITCHING_FREQUENCY", closestValue);
            }
            return true;
        }

        #endregion
    }
}
