using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;

namespace Calvalin.E3.Model.Converters
{
    class CurrentSharingZL8802Converter : IRailFunctionInitializer, IRailFunctionValidator,  IParameterBidirectionalConverter
    {
        #region IRailFunctionInitializer Members

        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            var model = rail.Root;
            // Undo/redo and deserialization restore values themselves, so defaults are not
            // reapplied and no handlers are attached while either is in progress.
            if (model.UndoRedoInProgress || model.UnserialisationInProgress) return;

            foreach (IRailGroup rg in rail.GetAncestor<IRailGroup>())
            {
                // Only the SYNC pin straps of the first device in each ancestor rail group get the
                // handler; RailFunctionRemoved detaches from the same set, so both loops must stay
                // in step.
                foreach (Model.Interfaces.IPinStrap ps in rg.Devices.First().FindPinStrap("SYNC"))
                {
                    ps.PropertyChanged += OnSyncPinStrapPropertyChanged;
                }
            }

            // A newly added function starts with auto config and fault responses switched on,
            // which drives ToFields for both.
            rf.SetParameterValue("AUTO_CONFIG", true);
            rf.SetParameterValue("FAULT_RESPONSES", true);
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            var model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress) return;

            foreach (IRailGroup rg in rail.GetAncestor<IRailGroup>())
            {
                foreach (Model.Interfaces.IPinStrap ps in rg.Devices.First().FindPinStrap("SYNC"))
                {
                    ps.PropertyChanged -= OnSyncPinStrapPropertyChanged;
                }
            }
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            var model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress) return;

            // Force  to populate new register data and bit fields
            rf.ForceToFields<bool>("AUTO_CONFIG");
            // The parallel device count always tracks the current number of phases.
            rf.SetParameterValue("NUMBER_OF_PARALLEL_DEVICES", rail.Phases.Count);
        }

        public void RemovingPhase(IRail rail, IRailFunction railFunction, IPhase phase)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            var model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress) return;

            // With two or fewer phases left, fault responses are switched off, which unsets and
            // unlocks their bit fields.
            if (rail.Phases.Count <= 2) rf.SetParameterValue("FAULT_RESPONSES", false);

            // In case the phase has just been disabled
            if (rail.Phases.Any())
            {
                // Force update to populate the register data and bit fields
                rf.ForceToFields<bool>("AUTO_CONFIG");
            }

            // This also runs when no phases remain, setting the count to zero.
            rf.SetParameterValue("NUMBER_OF_PARALLEL_DEVICES", rail.Phases.Count);
        }

        #endregion

        #region IParameterToFieldsConverter/ParameterFromFieldsConverter members
        public void ToFields(IConverterParameterData parameter)
        {
            // only convert if railfunction is set
            if (parameter.RailFunction == null) return;

            var railData = parameter.RailFunction.Rail;
            // This phase count scales the droop and selects the per-phase-count defaults below.
            int numPhases = railData.Phases.Count();

            switch (parameter.ModelClass.Name)
            {
                case "PHASE_VOUT_DROOP":
                {
                    //this is a "RailFunction level" parameter, but will be converted into a the "means per phase" in the ModelClass description and vice versa
                    //So we must convert between half means per phase value and total output current value (in fields)
                    //This is a temporary solution until the issue is resolved in Loads
                    var param = parameter.Cast<double>();

                    //the parameter will always have one and only one bitfield
                    foreach (var bitField in parameter.GetBitFields())
                        bitField.Value = Conversion.Linear(numPhases > 0 ? param.Value / numPhases : 0, bitField.ModelClass.Coefficients.Linear11Exponent);
                    break;
                }
                case "AUTO_CONFIG":
                {
                    //Step 1: Locking - If not enough phases then override the auto config 
                    var param = parameter.Cast<bool>();

                    var syncMode = param.GetField<int>("SYNC_MODE");
                    // Sync mode counts as set only when the SYNC_MODE field exists and holds a
                    // value.
                    bool isSyncModeSet = syncMode.Map(sm => sm.HasValue).FromMaybe(false);
                    foreach (var value in parameter.GetFields())
                    {
                        // No matter what - unset all sync fields except 'SYNC_MODE' field
                        if (value.ModelClassName != "SYNC_MODE" && (!isSyncModeSet || !this._phaseSpreadingFields.Contains(value.ModelClassName)))
                            value.Unset();
                    }

                    var phaseIndex = 0;
                    // Auto config applies only with at least four phases; below that the fields
                    // stay unset.
                    if (numPhases >= 4 && param.Value)
                    {
                        //Step 2: Auto config - only if NOT sync mode. if sync, don't modify ANY field so that separate AUTO_CONFIG fields will be applied
                        if (!isSyncModeSet)
                        {
                            //EXT_CLK or INT_OUT_CLK"
                            foreach (var phase in railData.Phases)
                            {
                                foreach (var reg in phase.FindRegister("USER_GLOBAL_CONFIG"))
                                {
                                    foreach (var syncIoControl in reg.FindBitField("SYNC_IO_CONTROL"))
                                        syncIoControl.SetEnumValue(phaseIndex > 1 ? "EXT_CLK" : "INT_OUT_CLK");
                                }

                                phaseIndex++;
                            }

                            // This sets the rail function parameter itself, not a field of this
                            // parameter.
                            TransferParameterValue<double>("SWITCHING_FREQUENCY");
                        }

                        // All of these defaults depend on VOUT and RAIL_LOAD
                        TransferBitFieldValue<double>("VOUT_DROOP", (bfc, val) => bfc.FromDoubleValue(val));
                        TransferBitFieldValue<double>("IOUT_AVG_OC_FAULT_LIMIT", (bfc, val) => bfc.FromDoubleValue(val));
                        TransferBitFieldValue<double>("IOUT_AVG_UC_FAULT_LIMIT", (bfc, val) => bfc.FromDoubleValue(val));
                        TransferFieldValue<double>("RISE_TIME");

                        //Auto config: Bit fields
                        var group1 = new[] { (byte)0x0 };
                        // All three group IDs share group 0 so the devices respond together.
                        parameter.SetBitFieldValue("POWER_FAIL_GROUP_ID", group1);
                        parameter.SetBitFieldValue("BROADCAST_OPERATION_GROUP_ID", group1);
                        parameter.SetBitFieldValue("BROADCAST_VOUT_COMMAND_GROUP_ID", group1);
                        parameter.SetBitFieldEnumValue("POWER_FAIL_RESPONSE", "SHUTDOWN");
                        parameter.SetBitFieldEnumValue("BROADCAST_OPERATION_RESPONSE", "RESPOND");
                        parameter.SetBitFieldEnumValue("BROADCAST_VOUT_COMMAND_RESPONSE", "RESPOND");
                        parameter.SetBitFieldEnumValue("SMBUS_TIMEOUT_ENABLE", "DISABLE");
                        parameter.SetBitFieldEnumValue("GCB_OUTPUT_CONFIG", "OPEN_DRAIN");
                        parameter.SetBitFieldEnumValue("VSENSE_SELECT_FOR_MONITORING", "VENSE0_MONITOR");
                        parameter.SetBitFieldEnumValue("VMON_TMON_CONFIG", "TEMPERATURE_RETURN");
                    }

                    //Step 3: Command lock
                    if (param.LocksFields && !param.Value)
                    {
                        // When the lock is released, the current bit field values are kept instead
                        // of being cleared on unlock.
                        param.Model.PreserveBitFieldValuesAtUnlock = true;
                    }

                    param.LocksFields = param.Value;
                    // The preserve flag is reset right after the lock change so it affects only
                    // this unlock.
                    param.Model.PreserveBitFieldValuesAtUnlock = false;
                    break;
                }
                case "FAULT_RESPONSES":
                    SetFaultResponses(parameter);
                    break;
            }

            Maybe<T> GetDefaultValue<T>(string name)
            {
                // Defaults are looked up as NAME_nPH, then NAME_DEFAULT, then NAME, so
                // VOUT_DROOP_4PH wins over VOUT_DROOP_DEFAULT on a four-phase rail.
                return parameter.RailFunction.GetParameter<T>(name + $"_{numPhases}PH")
                    .Coalesce(() => parameter.RailFunction.GetParameter<T>(name + "_DEFAULT"))
                    .Coalesce(() => parameter.RailFunction.GetParameter<T>(name))
                    .Bind(p => p.MValue);
            }

            void TransferBitFieldValue<T>(string name, Func<IBitFieldClassBase, T, byte[]> conv)
            {
                var defaultValue = GetDefaultValue<T>(name);
                if (defaultValue.HasValue)
                {
                    foreach (var bitField in parameter.GetBitFields(name))
                        bitField.Value = conv(bitField.ModelClass, defaultValue.Value);
                }
                else
                {
                    // Without any default the bit field is unset rather than left at a stale
                    // value.
                    parameter.UnsetBitFieldValue(name);
                }
            }

            void TransferFieldValue<T>(string name)
            {
                var defaultValue = GetDefaultValue<T>(name);
                if (defaultValue.HasValue)
                    parameter.SetFieldValue<T>(name, defaultValue.Value);
                else
                    parameter.UnsetFieldValue<T>(name);
            }

            void TransferParameterValue<T>(string name)
            {
                var defaultValue = GetDefaultValue<T>(name);
                if (defaultValue.HasValue)
                    parameter.RailFunction.SetParameterValue<T>(name, defaultValue.Value);
                else
                    parameter.RailFunction.UnsetParameterValue<T>(name);
            }
        }
        
        public void FromFields(IConverterParameterData parameter)
        {
            // only convert if railfunction is set
            if (parameter.RailFunction == null) return;

            var railData = parameter.RailFunction.Rail;

            switch (parameter.ModelClass.Name)
            {
                case "PHASE_VOUT_DROOP":
                {
                    //this is a "RailFunction level" parameter, but will be converted into a the "means per phase" in the ModelClass description and vice versa
                    //So we must convert between half means per phase value and total output current value (in fields)
                    //This is a temporary solution until the issue is resolved in Loads
                    var param = parameter.Cast<double>();

                    //the parameter will always have one and only one bitfield
                    var bitField = parameter.GetBitFields().First();
                    // This is the inverse of ToFields: the per-phase value is multiplied back by
                    // the phase count, for example 10 over 3 phases reads as 30.
                    param.UserConfiguredValue = bitField.MValue.Map(v => Conversion.Linear(v) * railData.Phases.Count());
                    break;
                }
                case "TON_DELAY":
                case "TOFF_DELAY":
                {
                    //don't do isvoid check, if bistfield is locked to default means register values are updated
                    if (!parameter.GetBitFields().Any(bf => bf.Locked))
                    {
                        var name = parameter.ModelClass.Name;

                        //only need to convert 1 time, in case any of the common converter has bitfield added
                        foreach (var field in parameter.GetBitFields(name).MaybeFirst())
                            parameter.Cast<double>().Value = Conversion.Linear(field.Value);
                    }
                    break;
                }
            }
        }

        #endregion

        public void Validate(IRailFunction rf)
        {
            // TON_DELAY					
            foreach (var p in rf.GetParameter<double>("TON_DELAY").Where(p => p.HasValue))
            {
                ValidateDelay(p);
            }
            foreach (var p in rf.GetParameter<double>("TOFF_DELAY").Where(p => p.HasValue))
            {
                ValidateDelay(p);
            }

            // VOUT_DROOP
            foreach (var voutDroopParameter in rf.GetParameter<double>("PHASE_VOUT_DROOP"))
            {
                ValidateMinMax(voutDroopParameter);
            }
        }

        private static void ValidateDelay(IParameter<double> p)
        {
            var minValue = p.ModelClass.GetMinValue<double>();
            // The limits come from the model class and each one is optional.
            if (minValue.HasValue && p.Value < minValue.Value)
                ValidationError.Set(p.Fields[0], $"Current sharing function requires a minimum delay of {minValue.Value:0.#} ms");

            var maxValue = p.ModelClass.GetMaxValue<double>();
            if (maxValue.HasValue && p.Value > maxValue.Value)
                ValidationError.Set(p.Fields[0], $"Current sharing function requires a maximum delay of {maxValue.Value:0.#} ms");
        }


        /// <summary>
        /// Validates that the value does not exceed the min and max range
        /// </summary>
        private static void ValidateMinMax(IParameter<double> p)
        {
            // An unset value produces no error.
            foreach (var propertyValue in p.MValue)
            {
                foreach (var @min in p.ModelClass.GetMinValue<double>())
                {
                    if (propertyValue < min)
                    {
                        ValidationError.Set(p, $"Value {propertyValue} is out of range. Min value is {@min}");
                    }
                }

                foreach (var max in p.ModelClass.GetMaxValue<double>())
                {
                    if (propertyValue > max)
                    {
                        ValidationError.Set(p, $"Value {propertyValue} is out of range. Max value is {max}");
                    }
                }
            }
        }

        #region private members

        /// <summary>
        /// These fields keep their values through the AUTO_CONFIG reset whenever sync mode is set.
        /// </summary>
        private readonly String[] _phaseSpreadingFields = { "SYNC_IO_CONTROL", "FREQUENCY_SWITCH" };

        /// <summary>
        /// Sets FAULT_RESPONSES to a default value or unsets it depending on if FAULT_RESPONSES is set or not.
        /// </summary>
        /// <param name="p">The parameter to modify.</param>
        private static void SetFaultResponses(IConverterParameterData p)
        {
            // This cast assumes FAULT_RESPONSES is a boolean parameter.
            if (((IConverterParameterData<bool>)p).Value)
            {
                // Enabling locks the three fields to fixed values, and disabling unlocks and
                // clears them.
                p.LocksFields = true;
                p.SetBitFieldEnumValue("DELAY_TIME", "0");
                p.SetBitFieldEnumValue("RETRY_SETTING", "NO_RETRY");
                p.SetBitFieldEnumValue("RESPONSE", "DISABLE_AND_RETRY");
            }
            else
            {
                p.LocksFields = false;
                p.UnsetBitFieldValue("DELAY_TIME");
                p.UnsetBitFieldValue("RETRY_SETTING");
                p.UnsetBitFieldValue("RESPONSE");
            }
        }

        /// <summary>
        /// Updates register value in another device when PinStrap "SYNC" changes to SYNC_I/SYNC_O mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnSyncPinStrapPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var pinStrap = sender as Model.Interfaces.IPinStrap;

            // Only changes to Setting that leave a non-null setting are handled.
            if (pinStrap == null || !"Setting".Equals(e.PropertyName) || pinStrap.Setting == null)
            {
                return;
            }

            foreach (IPinStrapRegisterDefault registerDefault in pinStrap.Setting.RegisterDefaults)
            {
                foreach (IRailGroup rg in pinStrap.GetAncestor<IRailGroup>())
                {
                    foreach (Model.Interfaces.IDevice device in rg.Devices)
                    {
                        foreach (Model.Interfaces.IRegister register in device.FindRegister(registerDefault.RegisterClass, registerDefault.RegisterAddress))
                        {
                            // Each register default of the new setting is written to every device
                            // in the group that has that register, which keeps the SYNC_I and
                            // SYNC_O sides consistent.
                            register.Value = registerDefault.DefaultValue;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
