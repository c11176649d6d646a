using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Used for validating the Hybrid Regulation Ratio. Based on the input parameter, the VIN_OFF_THRESHOLD and TURN_RATIO are recalculated and validated.
    /// </summary>
    internal class HybridRegulationRatioInitializer : IRailFunctionInitializer, IRailFunctionValidator
    {
        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        /// <param name="rp"></param>
        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase rp)
        {
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        /// <param name="rp"></param>
        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase rp)
        {
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        /// <param name="rp"></param>
        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase rp)
        {
        }

        /// <summary>
        /// Validates the specified rail function.
        /// </summary>
        /// <param name="rf">The rf.</param>
        [UsedImplicitly]
        public void Validate(IRailFunction rf)
        {
            // The ratio checks run only when the default per-parameter validation found no current
            // error. This keeps a derived message from being stacked on a parameter that is
            // already invalid.
            bool isDefaultValidation = DefaultValidation(rf);
            if (!isDefaultValidation)
            {
                Validate(rf, ValidationError.Set);
            }
        }

        /// <summary>
        /// Runs the default validation on the parameters when the feature is turned on
        /// and checks whether any of them has a current validation error.
        /// </summary>
        /// <param name="rf">Rail Function.</param>
        /// <returns>True if the feature is on and a parameter has a current validation error, otherwise false.</returns>
        private static bool DefaultValidation(IRailFunction rf)
        {
            // No default validation if enabled is false
            if (!rf.GetParameterValue<bool>("HYBRID_REGULATED_RATIO_ENABLED").FromMaybe(false))
            {
                return false;
            }

            var toReset = false;

            // Every parameter is validated before the errors are checked. The method does not stop
            // at the first error, so every parameter gets its default errors recorded.
            foreach (var p in rf.Parameters)
            {
                DefaultConverter.Instance.Validate(p);
                foreach (var model in ((IModelElement) rf).GetAncestor<IModel>())
                {
                    // Old errors are ignored, so only errors raised in this pass decide whether
                    // the ratio checks are skipped.
                    var currentErrors = from ValidationError e in model.ValidationErrors
                                        where !e.IsOld
                                        select e.ModelElement;
                    // Check if currentErrors contain the parameter p
                    var containRf = currentErrors.Contains(p);
                    if (containRf)
                    {
                        toReset = true;
                    }
                }
            }

            return toReset;
        }

        /// <summary>
        /// Validates the HYBRID_REGULATED_RATIO parameters.
        /// </summary>
        /// <param name="rf">Rail Function.</param>
        /// <param name="setError">Action to be performed to set error.</param>
        private static void Validate(IRailFunction rf, Action<IValidationElement, string> setError)
        {
            // When the feature is off, no error is set here.
            if (!rf.GetParameterValue<bool>("HYBRID_REGULATED_RATIO_ENABLED").FromMaybe(false))
            {
                return;
            }

            // VIN_OFF Validation
            double vinOff = rf.GetFirstOrDefaultValue<double>("VIN_OFF_THRESHOLD");
            double vinWarn = rf.GetFirstOrDefaultValue<double>("VIN_WARN_THRESHOLD");
            // Equal values pass; only an off threshold strictly above the warn threshold is
            // reported.
            if (vinOff > vinWarn)
            {
                SetParameterValidationError(rf, "VIN_OFF_THRESHOLD", "Needs to be smaller than Vin Threshold.", setError);
            }

            // Vin Validation
            var vinMaxMax = ((IModelElement) rf).GetAncestor<IRailGroup>().Value.Product.VinMax;
            // This assumes the rail function has a rail group ancestor. Value is read without
            // checking whether one exists.
            if (vinWarn > vinMaxMax)
            {
                SetParameterValidationError(rf, "VIN_WARN_THRESHOLD", "Needs to be smaller than Vin Max.", setError);
            }

            // Vout Validation
            var model = new HybridRegulationRatioModel();
            var vOutMin = rf.ModelClass.Product.VoutMin;
            double vinThreshold = rf.GetFirstOrDefaultValue<double>("VIN_WARN_THRESHOLD");
            double vNom = rf.GetFirstOrDefaultValue<double>("VOUT_NOM");
            double turnRatio = rf.GetFirstOrDefaultValue<double>("TURN_RATIO");
            int vinOffsetOn = rf.GetFirstOrDefaultValue<int>("VIN_OFFSET_ON");
            int vinScaleOn = rf.GetFirstOrDefaultValue<int>("VIN_SCALE_ON");
            int voutScale = rf.GetFirstOrDefaultValue<int>("VOUT_SCALE_LOOP");
            int plrVoutOffset = rf.GetFirstOrDefaultValue<int>("VOUT_OFFSET");
            int voutExponent = rf.GetExponent();
            var isAnalog = rf.ModelClass.IsAnalog();
            // The computed output voltage is rounded up to the next 0.1 before the comparison. For
            // example, 0.84 becomes 0.9, so tiny overshoots just below the minimum still pass.
            double actualVoutMin = Math.Ceiling(model.CalcOutputVoltage(new OutputVoltageVars(vinOff, vinThreshold, vinOffsetOn, vinScaleOn, vNom, voutExponent, plrVoutOffset, voutScale, turnRatio), isAnalog) * 10) / 10;
            if (actualVoutMin < vOutMin)
            {
                // The suggested VIN_OFF is computed from the product's VoutMin, which tells the
                // user the threshold value that would be needed to reach that minimum.
                var calculatedVinOff = model.CalcVinOff(vOutMin, vinThreshold, vinOffsetOn, vinScaleOn, vNom, voutExponent, plrVoutOffset, voutScale, turnRatio);
                SetParameterValidationError(rf, "VIN_OFF_THRESHOLD", $"Needs to be equal or greater than {calculatedVinOff}.", setError);
            }
        }

        /// <summary>
        /// Sets the validation error on (multiple) parameters in a rail function.
        /// </summary>
        /// <param name="rf">Rail function.</param>
        /// <param name="parameterName">Name of the parameter to set the error.</param>
        /// <param name="msg">Message of the error.</param>
        /// <param name="setError">Action to be performed to set error.</param>
        private static void SetParameterValidationError(IRailFunction rf, string parameterName, string msg, Action<IValidationElement, string> setError)
        {
            // If there is no parameter with that name, no error is set. If there are several, each
            // one gets the same message.
            foreach (var parameter in rf.GetParameter(parameterName))
            {
                setError(parameter, msg);
            }
        }
    }
}
