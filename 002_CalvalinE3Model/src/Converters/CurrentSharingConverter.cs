/*
 * Keeps a current-sharing rail function consistent as devices (phases) are added to or removed
 * from its rail, and maps its rail-level parameters to and from per-device register bit fields and
 * fields. The add and remove handlers seed or reset parameters, push them down with ForceToFields,
 * recompute the gain percentage and store the device count. ToFields and FromFields switch on the
 * parameter name and move values in each direction. Validate checks the delay ranges, the droop
 * range and a minimum power-good delay derived from rise time and voltages. Every handler that
 * changes state first returns early during undo/redo or unserialisation, so restored values are
 * not overwritten.
 */
using System;
using System.Linq;
using Calvalin.Util;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Acts as initializer, validator and bidirectional converter for the same rail function, so
    /// the name-keyed cases in ToFields, FromFields and Validate must stay in step with the
    /// parameters set in the phase handlers.
    /// </summary>
    public class CurrentSharingConverter :
        IRailFunctionInitializer,
        IRailFunctionValidator,
        IParameterBidirectionalConverter
    {
        /// <summary>
        /// Seeds the function's starting values when it is first attached to a rail; the early
        /// return leaves values loaded from a file or an undo step untouched.
        /// </summary>
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            IModel model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
            {
                return;
            }

            // Both on and off delays start at 15; Validate later checks them against the model
            // class minimum and maximum.
            rf.SetParameterValue("TON_DELAY", 15d);
            rf.SetParameterValue("TOFF_DELAY", 15d);
            rf.SetDefaultValue("DEADTIME_L2H");
            rf.SetDefaultValue("DEADTIME_H2L");
            rf.SetDefaultValue("L2H_DEADTIME_MODE");
            rf.SetDefaultValue("H2L_DEADTIME_MODE");
            rf.SetParameterValue("AUTO_CONFIG", true);
            rf.SetParameterValue("BROADCAST_CONTROL", true);
            rf.SetParameterValue("SYNC_CONTROL", true);
            rf.SetParameterValue("POSITION", 0);
            rf.SetParameterValue("NUMBER", 0); // Hw supports only one CS group
            rf.SetParameterValue("FAULT_RESPONSES", true);
        }

        /// <summary>
        /// Nothing is done when a function is about to be removed or has been removed.
        /// </summary>
        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
        }

        /// <summary>
        /// Runs after a device joins the rail and re-spreads the rail-wide settings over the new
        /// device count.
        /// </summary>
        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            IModel model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
            {
                return;
            }

            // The first device reaches this handler before a second one exists. From the second
            // device on, the rail-wide delays and broadcast setting are pushed again, so all
            // devices get the same values.
            if (rail.Phases.Count > 1)
            {
                rf.ForceToFields<double>("TON_DELAY");
                rf.ForceToFields<double>("TOFF_DELAY");
                rf.ForceToFields<bool>("BROADCAST_CONTROL");
            }

            // Unlike the delays above, these are pushed for every device, including the first one.
            rf.ForceToFields<bool>("SYNC_CONTROL");
            rf.ForceToFields<bool>("AUTO_CONFIG");
            rf.ForceToFields<double>("PHASE_VOUT_DROOP");
            rf.ForceToFields<int>("DEADTIME_L2H");
            rf.ForceToFields<int>("DEADTIME_H2L");
            rf.ForceToFields<int>("L2H_DEADTIME_MODE");
            rf.ForceToFields<int>("H2L_DEADTIME_MODE");

            // The gain and the device count both follow the new count; for example, a third device
            // gives a count of 3 and a gain of 30_PCT.
            SetGainPercentage(rail, rf);
            rf.SetParameterValue("NUMBER_OF_PARALLEL_DEVICES", rail.Phases.Count);
        }

        public void RemovingPhase(IRail rail, IRailFunction railFunction, IPhase phase)
        {
        }

        /// <summary>
        /// Mirrors PhaseAdded after a device leaves, recomputing the shared settings for the
        /// devices that remain.
        /// </summary>
        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            IModel model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
            {
                return;
            }

            if (rail.Phases.Count == 1)
            {
                // Preferable way to achieve this would be to just remove the
                // entire PHASE_VOUT_DROOP parameter, but this is not possible
                // as of E3 3.5.
                rf.UnsetParameter("PHASE_VOUT_DROOP");
            }

            // Skipped once the last device is gone, since there are no device fields left to
            // write.
            if (rail.Phases.Any())
            {
                rf.ForceToFields<bool>("AUTO_CONFIG");
                rf.ForceToFields<bool>("SYNC_CONTROL");
                rf.ForceToFields<double>("PHASE_VOUT_DROOP");
            }

            // With one device left GetGainPercentage returns null, so the gain parameter is unset
            // rather than given a value.
            SetGainPercentage(rail, rf);
            rf.SetParameterValue("NUMBER_OF_PARALLEL_DEVICES", rail.Phases.Count);
        }

        /// <summary>
        /// Writes a rail-level parameter value down into the device bit fields and fields; which
        /// ones depends on the parameter's model class name.
        /// </summary>
        public void ToFields(IConverterParameterData parameter)
        {
            // Without an owning rail function there are no devices to write to.
            if (parameter.RailFunction == null)
            {
                return;
            }
            // Despite its name, this holds the rail, which supplies the device list.
            var rf = parameter.RailFunction.Rail;

            switch (parameter.ModelClass.Name)
            {
                // Splits the rail droop evenly across devices: a droop of 6 on 3 devices writes 2
                // into each bit field. With no devices, 0 is written instead of dividing by zero.
                case "PHASE_VOUT_DROOP":
                    {
                        var pd = parameter.Cast<double>();
                        // An unconfigured droop leaves the bit fields as they are.
                        if (!pd.UserConfiguredValue.HasValue)
                        {
                            break;
                        }

                        var phaseCount = rf.Phases.Count();

                        foreach (var bf in parameter.GetBitFields())
                        {
                            bf.Value = bf.ModelClass.FromDoubleValue(phaseCount == 0 ? 0 : pd.Value / phaseCount);
                        }

                        break;
                    }
                // Numbers the devices in rail order: for 3 devices the MEMBER_POSITION fields get
                // 0, 1 and 2, and each NUMBER_OF_MEMBERS field gets 2. The position counter
                // advances per bit field found, not per device, and both values are cast to a
                // single byte.
                case "AUTO_CONFIG":
                    {
                        var memberPosition = 0;
                        var count = rf.Phases.Count() - 1;

                        foreach (var p in rf.Phases)
                        {
                            foreach (var r in p.FindRegister("ISHARE_CONFIG"))
                            {
                                foreach (var memberPositionBf in r.FindBitField("MEMBER_POSITION"))
                                {
                                    memberPositionBf.Value = new[] { (byte)memberPosition++ };
                                }
                                foreach (var countBf in r.FindBitField("NUMBER_OF_MEMBERS"))
                                {
                                    countBf.Value = new[] { (byte)count };
                                }
                            }
                        }

                        var autoConfig = parameter.Cast<bool>();

                        // Enabling auto-configuration resets the droop to its default value,
                        // except while a model upgrade is running.
                        if (autoConfig.Value && !autoConfig.Model.ModelUpgradeInProgress)
                        {
                            SetDroop(autoConfig.RailFunction);
                        }

                        // When the field locking is turned off, the model is told to keep the
                        // current bit field values at unlock. The flag is cleared right after the
                        // lock change, so it only affects that one change.
                        if (autoConfig.LocksFields && !autoConfig.Value)
                        {
                            autoConfig.Model.PreserveBitFieldValuesAtUnlock = true;
                        }

                        autoConfig.LocksFields = autoConfig.Value;
                        autoConfig.Model.PreserveBitFieldValuesAtUnlock = false;

                        // These enum values are written whether AUTO_CONFIG is true or false.
                        parameter.SetBitFieldEnumValue("CONTROL_PIN_ACTION", "SOFT_OFF");
                        parameter.SetBitFieldEnumValue("GCB_TX_INHIBIT", "ENABLE");
                        parameter.SetBitFieldEnumValue("LOW_SIDE_WHEN_OVUV_FAULT_CONTROL", "OFF");
                        parameter.SetBitFieldEnumValue("ALTERNATE_RAMP_CONTROL", "ENABLED");
                        parameter.SetBitFieldEnumValue("ENABLE_MINIMUM_DUTY_CYCLE", "ENABLED");
                        parameter.SetBitFieldEnumValue("MINIMUM_DUTY_CYCLE", "1_DIV_256");
                        parameter.SetBitFieldEnumValue("PRECISE_RAMP_UP_DELAY", "STANDBY");
                        parameter.SetBitFieldEnumValue("ISHARE_CONTROL", "MEMBER");

                        break;
                    }
                case "TON_DELAY":
                case "TOFF_DELAY":
                    {
                        // Copies the delay into the device field that has the same name as the
                        // parameter.
                        var modelClassName = parameter.ModelClass.Name;
                        var delay = parameter.Cast<double>();
                        parameter.SetFieldValue(modelClassName, delay.Value);
                        break;
                    }
                case "BROADCAST_CONTROL":
                    // Each device gets its own GCB_ID as its BROADCAST_GROUP. If the GCB_CONFIG
                    // register or its GCB_ID field is missing, a one-byte array is written
                    // instead.
                    parameter.SetBitFieldEnumValue("ENABLE_BROADCAST", "ENABLED");
                    parameter.SetBitFieldEnumValue("ENABLE_BROADCAST_MARGIN", "ENABLED");

                    foreach (var bf in parameter.GetBitFields("BROADCAST_GROUP"))
                    {
                        bf.Value = bf.Device
                            .FindRegister("GCB_CONFIG", EmptyRegisterAddress.Instance)
                            .Bind(gcbConfReg => gcbConfReg.FindBitField("GCB_ID"))
                            .Bind(gcbIdBf => gcbIdBf.MValue)
                            .FromMaybe(new byte[1]);
                    }

                    break;
                case "SYNC_CONTROL":
                    {
                        var syncControlParameter = parameter.Cast<bool>();

                        // Locked bit fields are left out, so they keep their values, and they do
                        // not take the leading index below.
                        Func<IConverterBitFieldData, bool> IsNonSafetyBitField = bf =>
                            !bf.Locked;

                        // Indexes are taken after the locked fields are filtered out. Only the
                        // item at index 0 drives sync when SYNC_CONTROL is true; for example, with
                        // three devices the first gets AUTO_CONFIGURE and the other two get
                        // USE_EXTERNAL_SYNC. When it is false, all of them get USE_EXTERNAL_SYNC.
                        var syncUtilControl = parameter
                            .GetBitFields("SYNC_UTIL_CONTROL")
                            .Where(IsNonSafetyBitField)
                            .Enumerate();
                        foreach (var bf in syncUtilControl)
                        {
                            var enabled = bf.Index == 0 && syncControlParameter.Value;
                            bf.Item.SetEnumValue(enabled ? "AUTO_CONFIGURE" : "USE_EXTERNAL_SYNC");
                        }

                        // Same leader rule as above: only the leading device drives the sync
                        // output.
                        var syncOutputControl = parameter
                            .GetBitFields("SYNC_OUTPUT_CONTROL")
                            .Where(IsNonSafetyBitField)
                            .Enumerate();
                        foreach (var bf in syncOutputControl)
                        {
                            var enabled = bf.Index == 0 && syncControlParameter.Value;
                            bf.Item.SetEnumValue(enabled ? "OUTPUT" : "INPUT_ONLY");
                        }

                        // Same leader rule again, for how the sync pin is driven.
                        var syncPinOutputControl = parameter
                            .GetBitFields("SYNC_PIN_OUTPUT_CONTROL")
                            .Where(IsNonSafetyBitField)
                            .Enumerate();
                        foreach (var bf in syncPinOutputControl)
                        {
                            var enabled = bf.Index == 0 && syncControlParameter.Value;
                            bf.Item.SetEnumValue(enabled ? "PUSH_PULL" : "OPEN_DRAIN");
                        }
                    }
                    break;
                case "POWER_GOOD_DELAY":
                    {
                        // Copies the user-configured value as it is, so an unset parameter also
                        // clears the field's configured value.
                        var powerGoodDelay = parameter.Cast<double>();
                        foreach (var field in parameter.GetField<double>("POWER_GOOD_DELAY"))
                        {
                            field.UserConfiguredValue = powerGoodDelay.UserConfiguredValue;
                        }

                        break;
                    }
                case "FAULT_RESPONSES":
                    // Writes the fault fields only when the parameter is true.
                    SetFaultResponses(parameter);
                    break;
            }
        }

        /// <summary>
        /// Reverses ToFields, rebuilding the rail-level parameter from the device fields.
        /// </summary>
        public void FromFields(IConverterParameterData parameter)
        {
            if (parameter.RailFunction == null)
            {
                return;
            }
            var rf = parameter.RailFunction.Rail;

            switch (parameter.ModelClass.Name)
            {
                case "PHASE_VOUT_DROOP":
                    {
                        // Reads only the first bit field and multiplies by the device count,
                        // undoing the split in ToFields: 2 per device on 3 devices gives 6.
                        // First() throws if the parameter has no bit fields.
                        var bf = parameter.GetBitFields().First();
                        parameter.Cast<double>().Value = 
                            Conversion.Linear(bf.Value) * rf.Phases.Count();
                        break;
                    }
                case "TON_DELAY":
                case "TOFF_DELAY":
                    {
                        var modelClassName = parameter.ModelClass.Name;

                        // If any field is locked, the parameter keeps its value. Otherwise the
                        // value comes from the same-named field, and if several match, the last
                        // one wins.
                        if (!parameter.GetFields<double>().Any(bf => bf.Locked))
                        {
                            foreach (var f in parameter.GetField<double>(modelClassName))
                            {
                                parameter.Cast<double>().Value = f.Value;
                            }
                        }
                        break;
                    }
                case "POWER_GOOD_DELAY":
                    {
                        var powerGoodDelay = parameter.Cast<double>();
                        // Becomes empty when the field is missing or has no user-configured value.
                        powerGoodDelay.UserConfiguredValue = ((IConverterParameterData)powerGoodDelay)
                            .GetField<double>("POWER_GOOD_DELAY")
                            .Bind(f => f.UserConfiguredValue);
                        break;
                    }
            }
        }

        /// <summary>
        /// Only delays that have a value are checked. The droop is passed in regardless, and
        /// ValidateMinMax skips it when it has no value.
        /// </summary>
        public void Validate(IRailFunction rf)
        {
            var tonDelays = rf
                .GetParameter<double>("TON_DELAY")
                .Where(p => p.HasValue);
            foreach (var tonDelay in tonDelays)
            {
                ValidateDelay(tonDelay);
            }

            var toffDelays = rf
                .GetParameter<double>("TOFF_DELAY")
                .Where(p => p.HasValue);
            foreach (var toffDelay in toffDelays)
            {
                ValidateDelay(toffDelay);
            }

            var powerGoodDelays = rf
                .GetParameter<double>("POWER_GOOD_DELAY")
                .Where(p => p.HasValue);
            foreach (var powerGoodDelay in powerGoodDelays)
            {
                ValidatePowerGoodDelay(powerGoodDelay);
            }

            foreach (var droop in rf.GetParameter<double>("PHASE_VOUT_DROOP"))
            {
                ValidateMinMax(droop);
            }
        }

        /// <summary>
        /// Each bound is optional. A violation is reported on the parameter's first field, with the
        /// bound formatted to at most one decimal, for example 15 or 2.5.
        /// </summary>
        private static void ValidateDelay(IParameter<double> parameter)
        {
            var min = parameter.ModelClass.GetMinValue<double>();
            if (min.HasValue && parameter.Value < min.Value)
            {
                ValidationError.Set(
                    parameter.Fields.First(),
                    $"Current sharing function requires a minimum delay of {min.Value:0.#} ms"
                );
            }

            var max = parameter.ModelClass.GetMaxValue<double>();
            if (max.HasValue && parameter.Value > max.Value)
            {
                ValidationError.Set(
                    parameter.Fields.First(),
                    $"Current sharing function requires a maximum delay of {max.Value:0.#} ms"
                );
            }
        }

        /// <summary>
        /// Requires POWER_GOOD_DELAY to be at least constant × TON_RISE × (VOUT − threshold) /
        /// VOUT. For example, 1.3 × 5 ms × (1.0 − 0.9) / 1.0 gives 0.65 ms. A missing field value,
        /// a missing VOUT or threshold, or a VOUT of zero or below ends the check with no error;
        /// the last case also avoids dividing by zero.
        /// </summary>
        private static void ValidatePowerGoodDelay(IParameter<double> p)
        {
            foreach (var field in p.GetField<double>("POWER_GOOD_DELAY"))
            {
                if (!field.HasValue)
                {
                    return;
                }

                var powerGoodDelay = field.Value;
                var vout = p.GetFieldValue<double>("VOUT");
                var powerGoodThreshold = p.GetFieldValue<double>("POWER_GOOD_THRESHOLD");
                if (!vout.HasValue || !powerGoodThreshold.HasValue)
                {
                    return;
                }

                if (vout.Value <= 0)
                {
                    return;
                }

                var svc = GetPowerGoodDelayConstant(p.ModelClass);

                var parameterData = new ConverterParameterData<double>(p, new ConverterBehaviorConstructor());
                var minPowerGoodDelay =
                    svc *
                    parameterData.GetCalculatedTime("TON_RISE") *
                    (vout.Value - powerGoodThreshold.Value) / vout.Value;

                // Both sides are compared after rounding to hundredths, so a delay of exactly 0.65
                // against a minimum of 0.65 passes even though the message states a strict
                // inequality.
                if ((int)Math.Round(100 * powerGoodDelay) < (int)Math.Round(100 * minPowerGoodDelay))
                {
                    ValidationError.Set(
                        p.GetFields<double>("POWER_GOOD_DELAY").First(),
                        "Current sharing requires the following inequality to hold:\n" +
                        $"POWER_GOOD_DELAY > {svc} * TON_RISE * (VOUT_COMMAND - POWER_GOOD_ON) / VOUT_COMMAND.\n" +
                        $"\n" +
                        $"The calculated minimum POWER_GOOD_DELAY is {minPowerGoodDelay:0.##} ms"
                    );
                }
            }
        }

        /// <summary>
        /// Falls back to 1.3 when the model class has no associated constant.
        /// </summary>
        public static double GetPowerGoodDelayConstant(IParameterClass pc)
        {
            return pc.GetAssociatedConstant<double>("POWER_GOOD_DELAY_CONSTANT")
                .FromMaybe(1.3);
        }

        /// <summary>
        /// Does nothing for rail functions that do not offer GAIN_PERCENTAGE. Otherwise it sets the
        /// gain for the current device count, or unsets it when that count has no entry.
        /// </summary>
        private static void SetGainPercentage(IRail rail, IRailFunction rf)
        {
            if (!rf.SupportsParameter("GAIN_PERCENTAGE"))
            {
                return;
            }

            var percentage = GetGainPercentage(rail.Phases.Count);
            if (percentage == null)
            {
                rf.UnsetParameterValue("GAIN_PERCENTAGE");
            }
            else
            {
                rf.SetParameterEnumValue("GAIN_PERCENTAGE", percentage);
            }
        }

        /// <summary>
        /// Defined only for 2 to 8 devices, with several counts sharing a value: 4 and 5 give
        /// 20_PCT, and 6 to 8 give 10_PCT. A count of 0, 1 or above 8 returns null.
        /// </summary>
        private static string GetGainPercentage(int numberOfDevices)
        {
            switch (numberOfDevices)
            {
                case 2:
                    return "40_PCT";
                case 3:
                    return "30_PCT";
                case 4:
                    return "20_PCT";
                case 5:
                    return "20_PCT";
                case 6:
                    return "10_PCT";
                case 7:
                    return "10_PCT";
                case 8:
                    return "10_PCT";
                default:
                    return null;
            }
        }

        private static void SetFaultResponses(IConverterParameterData p)
        {
            // When the flag is false, the fault fields keep whatever values they already have.
            if (!((IConverterParameterData<bool>)p).Value)
            {
                return;
            }

            p.SetBitFieldEnumValue("DELAY_TIME", "0");
            p.SetBitFieldEnumValue("RETRY_SETTING", "NO_RETRY");
            p.SetBitFieldEnumValue("RESPONSE", "DISABLE_AND_RETRY");
        }

        /// <summary>
        /// Copies the default droop into PHASE_VOUT_DROOP only when both parameters exist and the
        /// default has a value; otherwise the droop is unchanged.
        /// </summary>
        private static void SetDroop(IConverterRailFunctionData rf)
        {
            foreach (var p in rf.GetParameter<double>("PHASE_VOUT_DROOP"))
            {
                foreach (var p2 in rf.GetParameter<double>("PHASE_VOUT_DROOP_DEFAULT"))
                {
                    foreach (var v in p2.MValue)
                    {
                        p.Value = v;
                    }
                }
            }
        }

        /// <summary>
        /// An unset parameter or a missing bound skips that check. The error is attached to the
        /// parameter itself, not to a field.
        /// </summary>
        private static void ValidateMinMax(IParameter<double> p)
        {
            foreach (var v in p.MValue)
            {
                foreach (var min in p.ModelClass.GetMinValue<double>())
                {
                    if (v < min)
                    {
                        ValidationError.Set(p, $"Value {v} is out of range. Min value is {min}");
                    }
                }

                foreach (var max in p.ModelClass.GetMaxValue<double>())
                {
                    if (v > max)
                    {
                        ValidationError.Set(p, $"Value {v} is out of range. Max value is {max}");
                    }
                }
            }
        }
    }
}
