/*
 * Keeps a current-sharing rail function's parameters in step with its rail and with the register
 * bit fields they map to. The lifecycle hooks turn on AUTO_CONFIG when the function is added. On
 * each phase add or remove they re-force the phase-related parameters and store the phase count,
 * and they do nothing during undo/redo or deserialisation. ToFields and FromFields translate named
 * parameters to and from bit fields, and AUTO_CONFIG also decides which parameters lock their
 * fields. SetDroop is shared by several paths to derive PHASE_VOUT_DROOP from
 * ACTIVE_CURRENT_SHARING, and Validate range-checks that droop.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    public class CurrentSharingBmr458Converter : IRailFunctionInitializer, IParameterBidirectionalConverter, IRailFunctionValidator
    {
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            IModel model = rail.Root;
            // During undo/redo or deserialisation the stored state is being restored as is, so the
            // default must not be applied on top of it.
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
                return;
            rf.SetParameterValue("AUTO_CONFIG", true);
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            IModel model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
                return;
            // Each phase-dependent parameter is pushed to its fields again so the new phase gets
            // them; this includes AUTO_CONFIG, whose ToFields case also resets the field locks.
            rf.ForceToFields<double>("PHASE_VOUT_DROOP");
            rf.ForceToFields<double>("TON_RISE");
            rf.ForceToFields<double>("MFR_ADDED_DROOP_DURING_RAMP");
            rf.ForceToFields<bool>("OCP_FAULT_RESPONSE_DELAY");
            rf.ForceToFields<bool>("AUTO_CONFIG");
            // The count is read from rail.Phases as it stands when this hook runs.
            rf.SetParameterValue("NUMBER_OF_PARALLEL_DEVICES", rail.Phases.Count);
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            IModel model = rail.Root;
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
                return;
            // When a single phase is left, the droop parameter is cleared before the remaining
            // parameters are forced again.
            if (rail.Phases.Count == 1)
                rf.UnsetParameter("PHASE_VOUT_DROOP");
            // With no phases left nothing is forced, but the parallel device count below is still
            // written, as 0.
            if (rail.Phases.Any())
            {
                rf.ForceToFields<double>("PHASE_VOUT_DROOP");
                rf.ForceToFields<double>("TON_RISE");
                rf.ForceToFields<double>("MFR_ADDED_DROOP_DURING_RAMP");
                rf.ForceToFields<bool>("OCP_FAULT_RESPONSE_DELAY");
                rf.ForceToFields<bool>("AUTO_CONFIG");
            }
            rf.SetParameterValue("NUMBER_OF_PARALLEL_DEVICES", rail.Phases.Count);
        }

        public void ToFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "TON_RISE":
                    DefaultConverter.Instance.ToFields(parameter);
                    break;
                case "PHASE_VOUT_DROOP":
                    // Fields are written only when the user set a droop; otherwise the existing
                    // VOUT_DROOP fields stay untouched.
                    if (parameter.Cast<double>().UserConfiguredValue.HasValue)
                        DefaultConverter.Instance.ToFields(parameter);
                    break;
                case "MFR_ADDED_DROOP_DURING_RAMP":
                    DefaultConverter.Instance.ToFields(parameter);
                    break;
                case "OCP_FAULT_RESPONSE_DELAY":
                    // Every DELAY_TIME field gets 1 and every IOUT_EXPONENT field gets 0, each
                    // encoded as an unsigned integer sized to that field's bit length.
                    foreach (IConverterBitFieldData field in parameter.GetBitFields("DELAY_TIME"))
                        field.Value = Conversion.UnsignedInteger(1, field.ModelClass.Length);
                    foreach (IConverterBitFieldData field in parameter.GetBitFields("IOUT_EXPONENT"))
                        field.Value = Conversion.UnsignedInteger(0, field.ModelClass.Length);
                    parameter.SetBitFieldEnumValue("RETRY_SETTING", "NO_RETRY");
                    parameter.SetBitFieldEnumValue("RESPONSE", "DISABLE_AND_RETRY");
                    break;
                case "AUTO_CONFIG":
                    parameter.SetBitFieldEnumValue("CONTROL_PIN_ACTION", "IMMEDIATE_OFF");
                    parameter.SetBitFieldEnumValue("REMOTE_CTRL_ON_OFF", "QUICK_OFF");
                    parameter.SetBitFieldEnumValue("ENABLE_DLC", "DISABLED");
                    parameter.SetBitFieldEnumValue("ENABLE_DBV", "DISABLED");
                    parameter.SetBitFieldEnumValue("ENABLE_HRR", "DISABLED");
                    // This enum field is written only when the rail function has no
                    // DLS_SLOPE_CONFIGURATION parameter of its own; when it has one, that
                    // parameter's FromFields case sets the field.
                    if (!parameter.RailFunction.SupportsParameter("DLS_SLOPE_CONFIGURATION"))
                        parameter.SetBitFieldEnumValue("DLS_SLOPE_CONFIGURATION", "NON_LINEAR_DROOP");
                    // The three loop coefficients keep the rail function's current values and fall
                    // back to these fixed numbers only when a parameter has no value; each value
                    // is then encoded to the width of each matching field.
                    var kpCoef = parameter.RailFunction.GetParameterValue<int>("KP_COEF_1").FromMaybe(0x135);
                    var kiCoef = parameter.RailFunction.GetParameterValue<int>("KI_COEF_1").FromMaybe(0x18);
                    var kdCoef = parameter.RailFunction.GetParameterValue<int>("KD_COEF_1").FromMaybe(0x355);
                    foreach (var field in parameter.GetBitFields("KP_COEF_1"))
                        field.Value = Conversion.UnsignedInteger(kpCoef, field.ModelClass.Length);
                    foreach (var field in parameter.GetBitFields("KI_COEF_1"))
                        field.Value = Conversion.UnsignedInteger(kiCoef, field.ModelClass.Length);
                    foreach (var field in parameter.GetBitFields("KD_COEF_1"))
                        field.Value = Conversion.UnsignedInteger(kdCoef, field.ModelClass.Length);
                    var ccsParam = parameter.Cast<bool>();
                    // Turning AUTO_CONFIG on re-derives the droop, but not while the model is
                    // being upgraded.
                    if (ccsParam.Value && !ccsParam.Model.ModelUpgradeInProgress)
                        SetDroop(ccsParam.RailFunction);
                    // When auto-config is being switched off while fields are locked, the model is
                    // told to keep the current bit field values as the locks are released.
                    if (ccsParam.LocksFields && !ccsParam.Value)
                        ccsParam.Model.PreserveBitFieldValuesAtUnlock = true;
                    foreach (IConverterParameterData p in GetParameters(parameter.RailFunction))
                        p.LocksFields = p.ModelClass.DefaultLocksFields && ccsParam.Value;
                    // The preserve flag is reset right after the unlock loop so it affects only
                    // this change.
                    ccsParam.Model.PreserveBitFieldValuesAtUnlock = false;
                    break;
                case "ACTIVE_CURRENT_SHARING":
                    DefaultConverter.Instance.ToFields(parameter);
                    SetDroop(parameter.RailFunction);
                    break;
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "PHASE_VOUT_DROOP":
                    // Takes the user-configured value of each VOUT_DROOP field, converts it to a
                    // double through that field's model class, and keeps the first; with no
                    // configured field the user value becomes empty.
                    parameter.Cast<double>().UserConfiguredValue = parameter.GetBitFields("VOUT_DROOP")
                        .SelectMany(bf => bf.UserConfiguredValue.Map(bf.ModelClass.ToDoubleValue))
                        .MaybeFirst();
                    break;
                case "ACTIVE_CURRENT_SHARING":
                    DefaultConverter.Instance.FromFields(parameter);
                    SetDroop(parameter.RailFunction);
                    break;
                case "DLS_SLOPE_CONFIGURATION":
                    var ccsEnableParam = parameter.Cast<bool>();
                    // A missing AUTO_CONFIG field counts as off.
                    if (parameter.GetFieldValue<bool>("AUTO_CONFIG").FromMaybe(false))
                    {
                        bool isActiveCurrentSharing = parameter.GetFieldValue<bool>("ACTIVE_CURRENT_SHARING").FromMaybe(false);
                        // With auto-config on, the slope follows ACTIVE_CURRENT_SHARING: true
                        // gives LINEAR_DROOP, false or missing gives NON_LINEAR_DROOP.
                        ccsEnableParam.Value = true;
                        parameter.SetBitFieldEnumValue("DLS_SLOPE_CONFIGURATION", isActiveCurrentSharing ? 
                            "LINEAR_DROOP" : "NON_LINEAR_DROOP");
                    }
                    else
                    {
                        // With auto-config off, both the parameter and its field are cleared.
                        ccsEnableParam.Unset();
                        parameter.UnsetBitFieldValue("DLS_SLOPE_CONFIGURATION");
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets PHASE_VOUT_DROOP from ACTIVE_CURRENT_SHARING, with a missing value counted as
        /// false. If that flag is on, the droop is unset. Otherwise the droop takes the value of
        /// PHASE_VOUT_DROOP_DEFAULT. Nothing changes if either parameter is absent or the default
        /// has no value.
        /// </summary>
        private static void SetDroop(IConverterRailFunctionData rf)
        {
            bool isActiveCurrentSharing = rf.GetParameterValue<bool>("ACTIVE_CURRENT_SHARING").FromMaybe(false);
            foreach (var param in rf.GetParameter<double>("PHASE_VOUT_DROOP"))
            {
                foreach (var defaultValue in rf.GetParameter<double>("PHASE_VOUT_DROOP_DEFAULT"))
                {
                    foreach (double v in defaultValue.MValue)
                    {
                        if (isActiveCurrentSharing)
                            param.Unset();
                        else
                            param.Value = v;
                    }
                }
            }
        }

        /// <summary>
        /// Lists the parameters whose field locking follows AUTO_CONFIG; any that the rail function
        /// lacks simply add nothing to the sequence.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<IConverterParameterData> GetParameters(IConverterRailFunctionData rf)
        {
            return
                rf.GetParameter<double>("TON_RISE").Cast<IConverterParameterData>()
                    .Concat(rf.GetParameter<double>("PHASE_VOUT_DROOP"))
                    .Concat(rf.GetParameter<double>("MFR_ADDED_DROOP_DURING_RAMP"))
                    .Concat(rf.GetParameter<bool>("OCP_FAULT_RESPONSE_DELAY"))
                    .Concat(rf.GetParameter<bool>("DLS_SLOPE_CONFIGURATION"))
                    .Concat(rf.GetParameter<bool>("ACTIVE_CURRENT_SHARING"))
                    .Concat(rf.GetParameter<bool>("AUTO_CONFIG"))
                    .Concat(rf.GetParameter<ParameterObject>("MFR_DLC_CONFIG"))
                    .Concat(rf.GetParameter<ParameterObject>("MFR_DBV_CONFIG"));
        }

        public void Validate(IRailFunction rf)
        {
            // Only the droop parameter is range-checked.
            foreach (IParameter<double> p in rf.GetParameter<double>("PHASE_VOUT_DROOP"))
                ValidateMinMax(p);
        }

        private static void ValidateMinMax(IParameter<double> p)
        {
            // An unset value is not checked. A bound that the model class does not define is
            // skipped, so a droop with only a minimum is checked against that minimum alone.
            foreach (double v in p.MValue)
            {
                foreach (double minValue in p.ModelClass.GetMinValue<double>())
                {
                    if (v < minValue)
                        ValidationError.Set(p, $"Value {v} is out of range. Min value is {minValue}");
                }

                foreach (double maxValue in p.ModelClass.GetMaxValue<double>())
                {
                    if (v > maxValue)
                        ValidationError.Set(p, $"Value {v} is out of range. Max value is {maxValue}");
                }
            }
        }
    }
}
