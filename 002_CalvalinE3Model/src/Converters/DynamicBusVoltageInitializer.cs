using System;
using System.Linq;

#region CROSS-PROJECT-IMPORTS

using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

#endregion CROSS-PROJECT-IMPORTS

namespace Calvalin.E3.Model.Converters
{
    /// Initializes the DYNAMIC_BUS_VOLTAGE parameters when it gets enabled and the current values are not valid.
    /// - VOLTAGE_LEVEL_1 is set to Vin_min + (Vin_max - Vin_min) / 3.
    /// - VOLTAGE_LEVEL_2 is set to Vin_min + 2 * (Vin_max - Vin_min) / 3.
    /// - CURRENT_LEVEL_1 is set to Io_max / 4.
    /// - CURRENT_LEVEL_2 is set to Io_max * 3 / 4.
    /// - HYSTERESIS_1 is set to 2.
    /// - HYSTERESIS_2 is set to 2.

    class DynamicBusVoltageInitializer : IRailFunctionInitializer, IRailFunctionValidator
    {
        /// -- Initializer ------------------------------------------------

        public void RailFunctionAdded(IRail rail, IRailFunction rf) { }

        public void RemovingRailFunction(IRail rail, IRailFunction rf) { }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf) { }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase rp)
        {
            // Subscribing on every phase add means each phase adds another handler, so defaults
            // may be recomputed once per subscription when the flag is switched on.
            foreach (var p in rf.GetParameter<bool>("DYNAMIC_BUS_VOLTAGE_ENABLED"))
            {
                p.PropertyChanged += OnPropertyChanged;
            }
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase rp) { }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase rp)
        {
            // Must mirror the subscription in PhaseAdded; each removed phase detaches one handler.
            foreach (var p in rf.GetParameter<bool>("DYNAMIC_BUS_VOLTAGE_ENABLED"))
            {
                p.PropertyChanged -= OnPropertyChanged;
            }
        }

        private static void OnPropertyChanged(
            Object sender,
            System.ComponentModel.PropertyChangedEventArgs args)
        {
            var p = sender as IParameter<bool>;
            // Only a change of MValue to true triggers defaults; switching the flag off or changes
            // to other properties leave values as they are.
            if (p == null || !("MValue".Equals(args.PropertyName) && p.Value))
            {
                return;
            }

            // Compute some default values and assign them to rf.

            foreach (var rf in p.GetAncestor<IRailFunction>().Where(HasValidationError))
            {
                var vinMin = rf.GetMinValue<double>("VOLTAGE_LEVEL_1").FromMaybe(0.0);
                // The upper bound is the smaller of VOLTAGE_LEVEL_1's maximum and the
                // VOLTAGE_LEVEL_3 value, keeping the defaults below level 3. Example: min 10, max
                // 40, level 3 at 34 gives levels 18 and 26.
                var vinMax = rf.GetMaxValue<double>("VOLTAGE_LEVEL_1").Concat(rf.GetParameterValue<double>("VOLTAGE_LEVEL_3")).MaybeMin().FromMaybe(0.0);
                var step = vinMax - vinMin;
                rf.SetParameterValue("VOLTAGE_LEVEL_1", Math.Round(vinMin + step * 1.0 / 3.0, 1));
                rf.SetParameterValue("VOLTAGE_LEVEL_2", Math.Round(vinMin + step * 2.0 / 3.0, 1));

                // With no maximum known, ioutMax is 0 and both current levels become 0. Example:
                // ioutMax 30 gives 8 (7.5 rounded to even) and 22 (22.5 rounded to even).
                var ioutMax = rf.GetMaxValue<double>("CURRENT_LEVEL_2").FromMaybe(0.0);
                rf.SetParameterValue("CURRENT_LEVEL_1", Math.Round(ioutMax * 0.25));
                rf.SetParameterValue("CURRENT_LEVEL_2", Math.Round(ioutMax * 0.75));
                rf.SetParameterValue("HYSTERESIS_1", 2.0);
                rf.SetParameterValue("HYSTERESIS_2", 2.0);
            }
        }

        private static bool HasValidationError(IRailFunction rf)
        {
            // Any parameter-level or model error counts as a failure before the consistency checks
            // run.
            if (DefaultValidation(rf)) return true;

            bool retval = false;
            // The callback only records that some error would be set; nothing is written to the
            // parameters here.
            Validate(rf, (p, s) => { retval = true; });
            return retval;
        }

        /// -- Validator --------------------------------------------------

        public void Validate(IRailFunction rf)
        {
            // Consistency errors are only set when no default error exists, so they never
            // overwrite a parameter's own message.
            if (!DefaultValidation(rf))
            {
                Validate(rf, ValidationError.Set);
            }
        }

        /// Checks to get the default validations
        /// - Check parameter's validation
        /// - Check model's validation for a parameter
        ///
        /// This needs to be separated from the Validate(IRailFunction rf, Action<IValidationElement, string> setError).
        /// That method sets its own error message to parameter which overwrites message set by the converter by design.
        /// For example, parameters that are not valid according to their local constraints remain invalid anyway.
        private static bool DefaultValidation(IRailFunction rf)
        {
            // A disabled function, or one with no flag, never reports default errors.
            if (!rf.GetParameterValue<bool>("DYNAMIC_BUS_VOLTAGE_ENABLED").FromMaybe(false)) return false;

            bool parameterValueError = false;

            foreach (var parameter in rf.Parameters)
            {
                DefaultConverter.Instance.Validate(parameter);

                // Only errors not marked old count, and each must refer to this exact parameter.
                if (
                    rf.GetAncestor<IModel>().Any(
                        (m) => m.ValidationErrors.Where((e) => !e.IsOld).Select((e) => e.ModelElement).Contains(parameter)))
                {
                    parameterValueError = true;
                }
            }

            return parameterValueError;
        }

        // Checks the consistency of the dynamic bus voltage parameters.
        private static void Validate(IRailFunction rf, Action<IValidationElement, string> setError)
        {

            var enabled = rf.GetParameterValue<bool>("DYNAMIC_BUS_VOLTAGE_ENABLED");
            if (!enabled.FromMaybe(false)) return;

            var vl1 = rf.GetFirstOrDefaultValue<double>("VOLTAGE_LEVEL_1");
            var vl2 = rf.GetFirstOrDefaultValue<double>("VOLTAGE_LEVEL_2");
            var vl3 = rf.GetFirstOrDefaultValue<double>("VOLTAGE_LEVEL_3");
            if (vl1 > vl2) SetParameterValidationError(rf, "VOLTAGE_LEVEL_1", "Voltage Level 1 needs to be smaller than Voltage Level 2.", setError);
            if (vl2 > vl3) SetParameterValidationError(rf, "VOLTAGE_LEVEL_2", "Voltage Level 2 needs to be smaller than Voltage Level 3.", setError);
            var cl1 = rf.GetFirstOrDefaultValue<double>("CURRENT_LEVEL_1");
            var cl2 = rf.GetFirstOrDefaultValue<double>("CURRENT_LEVEL_2");
            if (cl2 < cl1)
            {
                SetParameterValidationError(rf, "CURRENT_LEVEL_1", "Current Level 1 needs to be smaller than Current Level 2.", setError);
                // Stops here because the hysteresis checks assume level 1 is not above level 2.
                return;
            }

            var h1 = rf.GetFirstOrDefaultValue<double>("HYSTERESIS_1");
            var h2 = rf.GetFirstOrDefaultValue<double>("HYSTERESIS_2");

            var railGroup = rf.GetAncestor<IRailGroup>();
            // The maximum output current comes from the product at the current output voltage;
            // with no rail group the loop below does nothing.
            var rcList = railGroup.Map((rg) => rg.Product.GetIoutMax(rf.GetOutputVoltage()));

            foreach (var rc in rcList)
            {
                // The first hysteresis violation ends validation, so the overlap check only runs
                // when both hystereses fit.
                if (CheckHysteresis(rf, "HYSTERESIS_1", cl1, h1, rc, setError)) return;
                if (CheckHysteresis(rf, "HYSTERESIS_2", cl2, h2, rc, setError)) return;
            }

            // Band 1 spans cl1±h1 and band 2 spans cl2±h2. Example: levels 5 and 15 with
            // hysteresis 2 give upper edge 7 and lower edge 13, which do not overlap.
            if (cl1 + h1 > cl2 - h2)
            {
                SetParameterValidationError(rf, "HYSTERESIS_1", "Hysteresis levels must not overlap.", setError);
                SetParameterValidationError(rf, "HYSTERESIS_2", "Hysteresis levels must not overlap.", setError);
            }
        }

        private static bool CheckHysteresis(IRailFunction rf, string pn, double cl, double hl, double iMax, Action<IValidationElement, string> setError)
        {
            // The band cl±hl must stay within 0..iMax. Example: cl 8, iMax 10 allows at most
            // min(8, 2) = 2.
            if (cl - hl < 0 || cl + hl > iMax)
            {
                SetParameterValidationError(rf, pn, string.Format("Hysteresis too high. Maximum value is {0}.", Math.Min(cl, iMax - cl)), setError);
                return true;
            }
            return false;
        }

        private static void SetParameterValidationError(IRailFunction rf, string parameterName, string msg, Action<IValidationElement, string> setError)
        {
            foreach (var p in rf.GetParameter(parameterName))
            {
                setError(p, msg);
            }
        }
    }
}
