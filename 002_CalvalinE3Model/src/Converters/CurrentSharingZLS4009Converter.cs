using System;
using System.Linq;

using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Current sharing ZLS4009 converter.
    /// </summary>
    internal class CurrentSharingZLS4009Converter : Interface.IRailFunctionInitializer,
                                                    Interface.IRailFunctionValidator,
                                                    Interface.IParameterBidirectionalConverter
    {
        /// <summary>
        /// This method is executed when a new rail function is added to a rail.
        /// </summary>
        /// <param name="rail">Rail parent of the rail function</param>
        /// <param name="rf">Rail function being added</param>
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            // Skip seeding defaults while undo/redo or loading is running, so that restored values
            // are not overwritten.
            if (rail.Root.UndoRedoInProgress || rail.Root.UnserialisationInProgress)
            { return; }

            rf.SetParameterValue("AUTO_CONFIG", true);
            rf.SetParameterValue("BROADCAST_CONTROL", true);
            rf.SetParameterValue("SYNC_CONTROL", true);
            rf.SetParameterValue("POSITION", 0);
            rf.SetParameterValue("NUMBER", 0);
            rf.SetParameterValue("FAULT_RESPONSES", true);
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
            // Intentionally empty
        }

        /// <summary>
        /// This method is executed when a rail function is removed from a rail.
        /// </summary>
        /// <param name="rail">Rail parent of the rail function</param>
        /// <param name="rf">Rail function being removed</param>
        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            // Intentionally empty
        }

        /// <summary>
        /// Executed when a phase is added to a rail.
        /// </summary>
        /// <param name="rail">Rail to which phase is added to</param>
        /// <param name="rf">Rail function being configured</param>
        /// <param name="phase">Phase being added</param>
        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            if (rail.Root.UndoRedoInProgress || rail.Root.UnserialisationInProgress)
            { return; }

            // Broadcast fields are refilled whenever a phase arrives on a rail that is multi-phase,
            // from the second phase on.
            if (rail.Phases.Count > 1)
            {
                rf.ForceToFields<bool>("BROADCAST_CONTROL");
            }
            rf.ForceToFields<bool>("SYNC_CONTROL");
            rf.ForceToFields<bool>("AUTO_CONFIG");
            rf.ForceToFields<double>("PHASE_VOUT_DROOP");

            // The device count always follows the current phase count. It is set last, after the
            // fields have been rebuilt.
            rf.SetParameterValue("NUMBER_OF_PARALLEL_DEVICES", rail.Phases.Count);
        }

        public void RemovingPhase(IRail rail, IRailFunction railFunction, IPhase phase)
        {
            // Intentionally empty
        }

        /// <summary>
        /// Executed when a phase is removed from a rail.
        /// </summary>
        /// <param name="rail">Rail from which phase is removed from</param>
        /// <param name="rf">Rail function being configured</param>
        /// <param name="phase">Phase which was removed</param>
        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            if (rail.Root.UndoRedoInProgress || rail.Root.UnserialisationInProgress)
            { return; }

            // With a single phase left, the droop parameter is unset before the fields are
            // refreshed.
            if (rail.Phases.Count == 1)
            {
                rf.UnsetParameter("PHASE_VOUT_DROOP");
            }
            // When the last phase is removed there are no phase registers left to refresh, so only
            // the count is updated.
            if (rail.Phases.Any())
            {
                rf.ForceToFields<bool>("AUTO_CONFIG");
                rf.ForceToFields<bool>("SYNC_CONTROL");
                rf.ForceToFields<double>("PHASE_VOUT_DROOP");
            }

            rf.SetParameterValue("NUMBER_OF_PARALLEL_DEVICES", rail.Phases.Count);
        }

        /// <summary>
        /// Converts from doubles to fields
        /// </summary>
        /// <param name="parameter"> Parameter that will be converted</param>
        public void ToFields(IConverterParameterData parameter)
        {
            if (parameter.RailFunction == null) { return; }
            var rf = parameter.RailFunction;
            var rail = rf.Rail;

            switch (parameter.ModelClass.Name)
            {
                case "PHASE_VOUT_DROOP":
                {
                    var doubleParameter = parameter.Cast<double>();
                    if (doubleParameter.UserConfiguredValue.HasValue)
                    {
                        // Per-phase droop is the rail droop split evenly across phases, e.g. 0.9
                        // with 3 phases writes 0.3 to each field. With no phases 0 is written,
                        // which avoids dividing by zero. Nothing is written when the user has not
                        // configured a value.
                        var fieldValue = rail.Phases.Count() != 0 ? doubleParameter.Value / rail.Phases.Count() : 0;
                        foreach (var field in parameter.GetBitFields())
                        { field.Value = field.ModelClass.FromDoubleValue(fieldValue); }
                    }
                }
                    break;

                case "AUTO_CONFIG":
                {
                    int index = 0;
                    var quantity = rail.Phases.Count();

                    foreach (var phase in rail.Phases)
                    {
                        var regs = phase.FindRegister("GCB_CONFIG");

                        foreach (var r in regs)
                        {
                            foreach (var b1 in r.FindBitField("PHASE_ID"))
                            {
                                // PHASE_ID counts up across all phases and registers in rail
                                // order, so each bit field gets the next id starting at 0. The
                                // byte cast keeps only the low 8 bits.
                                b1.Value = new byte[] { (byte) index++ };
                            }
                            foreach (var b2 in r.FindBitField("NUM_OF_PHASES"))
                            {
                                // Every phase gets the same value, twice the phase count minus
                                // one, e.g. 7 for 4 phases.
                                b2.Value = new byte[] { (byte)(quantity * 2 - 1) };
                            }
                        }
                    }

                    var boolParameter = parameter.Cast<bool>();
                    // Droop is reseeded from its default only when auto config is on and no model
                    // upgrade is running.
                    if (boolParameter.Value && !boolParameter.Model.ModelUpgradeInProgress)
                    {
                        SetDroop(boolParameter.RailFunction);
                    }

                    // When auto config turns off while fields are locked, the preserve flag makes
                    // the unlock keep the current bit field values. The flag is cleared straight
                    // after, so it only covers this one unlock.
                    if (boolParameter.LocksFields && !boolParameter.Value)
                    {
                        // if unlocking due to changed value, keep propagate fields at unlock
                        boolParameter.Model.PreserveBitFieldValuesAtUnlock = true;
                    }
                    // Fields stay locked for as long as auto config is on.
                    boolParameter.LocksFields = boolParameter.Value;
                    boolParameter.Model.PreserveBitFieldValuesAtUnlock = false;

                    parameter.SetBitFieldEnumValue("CONTROL_PIN_ACTION", "IMMEDIATE_OFF");

                    parameter.SetBitFieldEnumValue("LOW_SIDE_WHEN_OVUV_FAULT_CONTROL", "OFF");
                    parameter.SetBitFieldEnumValue("ENABLE_MINIMUM_DUTY_CYCLE", "ENABLED");

                    parameter.SetBitFieldEnumValue("ISHARE_CONTROL", "MEMBER");

                    parameter.SetBitFieldEnumValue("POWER_FAIL_RESPONSE", "SHUTDOWN");
                }
                    break;

                case "BROADCAST_CONTROL":
                {
                    // The group id is read from the first GCB_ID bit field under AUTO_CONFIG. If
                    // there is none, it falls back to a single zero byte.
                    var autoconfig = rf.GetParameter<double>("AUTO_CONFIG").
                        Bind(p => p.GetBitFields("GCB_ID").MaybeFirst()); // only one bit field per parameter need to set value

                    var groupId = autoconfig.Bind(bf => bf.MValue).FromMaybe(new byte[1]);

                    parameter.SetBitFieldValue("POWER_FAIL_GROUP_ID", groupId);
                    parameter.SetBitFieldValue("BROADCAST_VOUT_COMMAND_GROUP_ID", groupId);
                    parameter.SetBitFieldValue("BROADCAST_OPERATION_GROUP_ID", groupId);

                    parameter.SetBitFieldEnumValue("BROADCAST_OPERATION_RESPONSE", "RESPOND");
                    parameter.SetBitFieldEnumValue("BROADCAST_VOUT_COMMAND_RESPONSE", "RESPOND");
                }
                    break;

                case "SYNC_CONTROL":
                {
                    foreach (var p in parameter.GetBitFields("SYNC_IO_CONTROL").Enumerate())
                    {
                        // Only the first SYNC_IO_CONTROL field drives the clock. All later ones
                        // take the external clock.
                        bool isFirstPhase = p.Index == 0;
                        p.Item.SetEnumValue(isFirstPhase ? "INT_OUT_CLK" : "EXT_CLK");
                    }
                }
                    break;

                case "POWER_GOOD_DELAY":
                {
                    var doubleParameter = parameter.Cast<double>();
                    foreach (var p in parameter.GetBitFields("POWER_GOOD_DELAY"))
                    {
                        p.Value = p.ModelClass.FromDoubleValue(doubleParameter.Value);
                    }
                }
                    break;

                case "FAULT_RESPONSES":
                    SetFaultResponses(parameter);
                    break;
            }
        }

        /// <summary>
        /// Converts from fields to double
        /// </summary>
        /// <param name="parameter">Parameter to be converted</param>
        public void FromFields(IConverterParameterData parameter)
        {
            if (parameter.RailFunction == null) { return; }

            var rail = parameter.RailFunction.Rail;

            switch (parameter.ModelClass.Name)
            {
                case "PHASE_VOUT_DROOP":{
                    var bf = parameter.GetBitFields().First();
                    // Inverse of ToFields: the rail droop is the first per-phase field times the
                    // phase count, e.g. 0.3 with 3 phases reads back as 0.9.
                    parameter.Cast<double>().Value = Conversion.Linear(bf.Value) * rail.Phases.Count();
                }
                    break;

                case "TON_DELAY":
                case "TOFF_DELAY":
                    // Read back only while no field of this parameter is locked. Otherwise the
                    // value set by the parameter is kept.
                    if (!parameter.GetBitFields().Any(bf => bf.Locked))
                    {
                        foreach (var bf in parameter.GetBitFields(parameter.ModelClass.Name).MaybeFirst())
                        { parameter.Cast<double>().Value = Conversion.Linear(bf.Value); }
                    }
                    break;

                case "POWER_GOOD_DELAY":
                    var pgParameter = parameter.Cast<double>();
                    // Copies only the user-configured value, so an unset field leaves the
                    // parameter unset.
                    pgParameter.UserConfiguredValue = parameter.GetField<double>("POWER_GOOD_DELAY").Bind(f => f.UserConfiguredValue);
                    break;
            }
        }

        /// <summary>
        /// Validator function for the rail function object
        /// </summary>
        /// <param name="rf">Rail function object</param>
        public void Validate(IRailFunction rf)
        {
            foreach (var p in rf.GetParameter<double>("TON_DELAY").Where(p => p.HasValue))
            {
                ValidateDelay(p);
            }

            foreach (var p in rf.GetParameter<double>("TOFF_DELAY").Where(p => p.HasValue))
            {
                ValidateDelay(p);
            }

            foreach (var p in rf.GetParameter<double>("POWER_GOOD_DELAY").Where(p => p.HasValue))
            {
                ValidatePowerGoodDelay(rf, p);
            }

            // Droop is checked even without a value, because ValidateMinMax itself skips empty
            // values.
            foreach (var p in rf.GetParameter<double>("PHASE_VOUT_DROOP"))
            {
                ValidateMinMax(p);
            }
        }

        /// <summary>
        /// Validate that delay parameter has value that is between min and max
        /// </summary>
        /// <param name="p"></param>
        private static void ValidateDelay(IParameter<double> p)
        {
            // Each bound is checked only if the model class defines it. Errors are attached to the
            // first field.
            var minDelay = p.ModelClass.GetMinValue<double>();
            if (minDelay.HasValue && p.Value < minDelay.Value)
            {
                ValidationError.Set(p.Fields.First(),
                    string.Format("Current sharing function requires a minimum delay of {0:0.#} ms", minDelay.Value));
            }

            var maxDelay = p.ModelClass.GetMaxValue<double>();
            if (maxDelay.HasValue && p.Value > maxDelay.Value)
            {
                ValidationError.Set(p.Fields.First(),
                    string.Format("Current sharing function requires a maximum delay of {0:0.#} ms", maxDelay.Value));
            }
        }

        /// <summary>
        /// Sets parameters related to fault responses
        /// </summary>
        /// <param name="p">Converter parameter which contains fields to be written to modules</param>
        private static void SetFaultResponses(IConverterParameterData p)
        {
            //Unused when false as we use instead default values
            if (!((IConverterParameterData<bool>)p).Value) { return; }

            p.SetBitFieldEnumValue("DELAY_TIME", "0");
            p.SetBitFieldEnumValue("RETRY_SETTING", "NO_RETRY");
            p.SetBitFieldEnumValue("RESPONSE", "DISABLE_AND_RETRY");
        }

        /// <summary>
        /// Workaround: Changing model version does not reset fields
        /// These are needed to update the values if invalid
        /// </summary>
        /// <param name="rf">rail function being changed</param>
        private static void SetDroop(IConverterRailFunctionData rf)
        {
            //Need to set also related fields.
            //It should be accessible by setting the droop parameter but
            //for some reason this should not be configurable.
            foreach (var droopParam in rf.GetParameter<double>("PHASE_VOUT_DROOP"))
            {
                //Format might be tied to the version number
                foreach (var droopDefaultParam in rf.GetParameter<double>("PHASE_VOUT_DROOP_DEFAULT"))
                {
                    // MValue is empty when no default is set, and then the droop is left
                    // untouched.
                    foreach (var defaultDroop in droopDefaultParam.MValue)
                    {
                        droopParam.Value = defaultDroop;
                    }
                }
            }
        }

        private static void ValidatePowerGoodDelay(IRailFunction rf, IParameter<double> p)
        {
            var vout = p.GetFieldValue<double>("VOUT");
            var pgThreshold = p.GetFieldValue<double>("POWER_GOOD_THRESHOLD");
            // Skipped until both VOUT and the threshold are known. A VOUT of zero or less is also
            // skipped, to avoid dividing by it.
            if (!vout.HasValue || !pgThreshold.HasValue) { return; }

            if (vout.Value > 0)
            {
                var K = CurrentSharingConverter.GetPowerGoodDelayConstant(p.ModelClass);

                var multiPhaseRampGainToRiseTime = (new ConverterParameterData<double>(p, new ConverterBehaviorConstructor())).MultiPhaseRampGainToRiseTime();


                // Minimum delay is K times the rise time times the fraction of VOUT below the
                // threshold. For example, K=1, rise 2 ms, VOUT 1.0, threshold 0.9 gives 0.2 ms.
                var powerGoodDelayDerivedFromConstant = K * multiPhaseRampGainToRiseTime * (vout.Value - pgThreshold.Value) / vout.Value;

                //Does not make sense to validate further than 2 decimal places
                if ((int)Math.Round(p.Value * 100) < (int)Math.Round(powerGoodDelayDerivedFromConstant * 100))
                {
                    ValidationError.Set(p.GetFields<double>("VOUT").First(),
                    string.Format("Current sharing requires the following inequality to hold:"
                    + "\nPOWER_GOOD_DELAY > {0} * TON_RISE * (VOUT_COMMAND - POWER_GOOD_ON) / VOUT_COMMAND.\n\nThe calculated minimum POWER_GOOD_DELAY is {1:0.##} ms",
                    K, powerGoodDelayDerivedFromConstant));
                }
            }
        }

        private static void ValidateMinMax(IParameter<double> p)
        {
            foreach (var value in p.MValue)
            {
                //p might contain empty IParameter since addition of phases 
                foreach (var min in p.ModelClass.GetMinValue<double>())
                {
                    if (value < min) { ValidationError.Set(p, string.Format("Value {0} is out of range. Min value is {1}", value, min)); }
                }
                foreach (var max in p.ModelClass.GetMaxValue<double>())
                {
                    if (value > max) { ValidationError.Set(p, string.Format("Value {0} is out of range. Max value is {1}", value, max)); }
                }

            }
        }

    }
}
