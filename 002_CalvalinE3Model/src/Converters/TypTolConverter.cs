/*
 * Links typical values, tolerances and bounds of capacitance, inductance, ESR and ACR parameters
 * on a rail function. When FIX_TOLERANCE is on, ToFields recomputes the matching minimum and
 * maximum whenever the flag, a typical value or a tolerance changes, as typ minus or plus
 * typ·tol/100. When the flag is off, Validate checks the user's minimum and maximum against the
 * limits of the parameter's model class and marks out-of-range ones. A new error is not written
 * over a current one.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Base;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// A converter which upon setting the tolerances will configure the minimum
    /// and maximum values of the associated parameter.
    /// </summary>
    internal class TypTolConverter :
        IParameterToFieldsConverter,
        IParameterValidator
    {
        public void ToFields(IConverterParameterData parameter)
        {
            // A parameter outside a rail function has no bounds to update.
            if (parameter.RailFunction == null)
            {
                return;
            }

            if (!parameter.RailFunction.SupportsParameter("FIX_TOLERANCE"))
            {
                return;
            }

            // With the flag missing or false the user's own minimum and maximum stay untouched.
            if (!parameter.RailFunction.GetFirstOrDefaultValue<bool>("FIX_TOLERANCE"))
            {
                return;
            }

            // A change to FIX_TOLERANCE matches every group, so all ranges are recomputed; a TYP
            // or TOL change matches only its own group, and a MIN or MAX change matches none.
            if (IsParameter(parameter, "FIX_TOLERANCE", "CAPACITANCE_TYP_1", "CAPACITANCE_TOL_1"))
            {
                UpdateTolerance(parameter.RailFunction, "CAPACITANCE_MIN_1", "CAPACITANCE_TYP_1", "CAPACITANCE_MAX_1", "CAPACITANCE_TOL_1");
            }

            if (IsParameter(parameter, "FIX_TOLERANCE", "CAPACITANCE_TYP_2", "CAPACITANCE_TOL_2"))
            {
                UpdateTolerance(parameter.RailFunction, "CAPACITANCE_MIN_2", "CAPACITANCE_TYP_2", "CAPACITANCE_MAX_2", "CAPACITANCE_TOL_2");
            }

            if (IsParameter(parameter, "FIX_TOLERANCE", "CAPACITANCE_TYP_3", "CAPACITANCE_TOL_3"))
            {
                UpdateTolerance(parameter.RailFunction, "CAPACITANCE_MIN_3", "CAPACITANCE_TYP_3", "CAPACITANCE_MAX_3", "CAPACITANCE_TOL_3");
            }

            if (IsParameter(parameter, "FIX_TOLERANCE", "CAPACITANCE_TYP_4", "CAPACITANCE_TOL_4"))
            {
                UpdateTolerance(parameter.RailFunction, "CAPACITANCE_MIN_4", "CAPACITANCE_TYP_4", "CAPACITANCE_MAX_4", "CAPACITANCE_TOL_4");
            }

            if (IsParameter(parameter, "FIX_TOLERANCE", "INDUCTANCE_TYP", "INDUCTANCE_TOL"))
            {
                UpdateTolerance(parameter.RailFunction, "INDUCTANCE_MIN", "INDUCTANCE_TYP", "INDUCTANCE_MAX", "INDUCTANCE_TOL");
            }

            if (IsParameter(parameter, "FIX_TOLERANCE", "ESR_TYP_1", "ESR_TOL_1"))
            {
                UpdateTolerance(parameter.RailFunction, "ESR_MIN_1", "ESR_TYP_1", "ESR_MAX_1", "ESR_TOL_1");
            }

            if (IsParameter(parameter, "FIX_TOLERANCE", "ESR_TYP_2", "ESR_TOL_2"))
            {
                UpdateTolerance(parameter.RailFunction, "ESR_MIN_2", "ESR_TYP_2", "ESR_MAX_2", "ESR_TOL_2");
            }

            if (IsParameter(parameter, "FIX_TOLERANCE", "ESR_TYP_3", "ESR_TOL_3"))
            {
                UpdateTolerance(parameter.RailFunction, "ESR_MIN_3", "ESR_TYP_3", "ESR_MAX_3", "ESR_TOL_3");
            }

            if (IsParameter(parameter, "FIX_TOLERANCE", "ESR_TYP_4", "ESR_TOL_4"))
            {
                UpdateTolerance(parameter.RailFunction, "ESR_MIN_4", "ESR_TYP_4", "ESR_MAX_4", "ESR_TOL_4");
            }

            // Like the groups above, only FIX_TOLERANCE, ACR_TYP or ACR_TOL recomputes both bounds.
            if (IsParameter(parameter, "FIX_TOLERANCE", "ACR_TYP", "ACR_TOL"))
            {
                UpdateTolerance(parameter.RailFunction, "ACR_MIN", "ACR_TYP", "ACR_MAX", "ACR_TOL");
            }
        }

        private void UpdateTolerance(IConverterRailFunctionData railFunction, string min, string typ, string max, string tol)
        {
            // If any of the four parameters is unsupported, the group is skipped and neither bound
            // is written.
            if (!railFunction.SupportsParameters(min, typ, max, tol))
            {
                return;
            }

            // Both bounds are computed from the current typ and tol, so writing min first does not
            // change max.
            railFunction.SetParameterValue(min, GetMin(railFunction, typ, tol));
            railFunction.SetParameterValue(max, GetMax(railFunction, typ, tol));
        }

        private static double GetMin(IConverterRailFunctionData railFunction, string typParameterName, string tolParameterName)
        {
            return GetMin(railFunction.GetFirstOrDefaultValue<double>(typParameterName), railFunction.GetFirstOrDefaultValue<double>(tolParameterName));
        }

        private static double GetMin(double typ, double tol)
        {
            // Tolerance is in percent: typ 10 and tol 5 give 10 - 0.5 = 9.5.
            return typ - ((typ * tol) / 100);
        }

        private static double GetMax(IConverterRailFunctionData railFunction, string typParameterName, string tolParameterName)
        {
            return GetMax(railFunction.GetFirstOrDefaultValue<double>(typParameterName), railFunction.GetFirstOrDefaultValue<double>(tolParameterName));
        }

        private static double GetMax(double typ, double tol)
        {
            // Typ 10 and tol 5 give 10 + 0.5 = 10.5.
            return typ + ((typ * tol) / 100);
        }

        private static bool IsParameter(IConverterParameterData parameter, params string[] parameterNames)
        {
            // Names are compared exactly, ordinal and case-sensitive.
            return parameterNames.Any(pn => parameter.ModelClass.Name.Equals(pn));
        }

        public void Validate(IParameter p)
        {
            // Only double parameters are checked.
            if (!(p is IParameter<double> parameter))
            {
                return;
            }

            // Any name containing _TOL is skipped, since tolerances are not checked against the
            // bounds.
            if (p.ModelClassName.Contains("_TOL"))
            {
                return;
            }

            if (!parameter.HasValue)
            {
                return;
            }

            // The check runs against the rail function that owns the parameter.
            var rf = p.GetAncestor<IRailFunction>().Value;

            if (!rf.SupportsParameter("FIX_TOLERANCE"))
            {
                return;
            }

            // With the flag on, the bounds are computed by ToFields and no range check is made.
            if (rf.GetFirstOrDefaultValue<bool>("FIX_TOLERANCE"))
            {
                return;
            }

            // The loops run only when both MIN and MAX parameters and both model-class limits
            // exist; each of the two bounds is tested against both limits.
            foreach (var minParam in rf.GetParameter<double>(GetParameterName(parameter.ModelClassName, "MIN")))
            {
                foreach (var maxParam in rf.GetParameter<double>(GetParameterName(parameter.ModelClassName, "MAX")))
                {
                    foreach (var minValue in parameter.ModelClass.GetMinValue<double>())
                    {
                        foreach (var maxValue in parameter.ModelClass.GetMaxValue<double>())
                        {
                            if (minParam.Value < minValue)
                            {
                                SetParameterValidationError(minParam, $"Value {minParam.Value} is out of range. Min value is {minValue}.", ValidationError.Set);
                            }

                            if (minParam.Value > maxValue)
                            {
                                SetParameterValidationError(minParam, $"Value {minParam.Value} is out of range. Max value is {maxValue}.", ValidationError.Set);
                            }

                            if (maxParam.Value < minValue)
                            {
                                SetParameterValidationError(maxParam, $"Value {maxParam.Value} is out of range. Min value is {minValue}.", ValidationError.Set);
                            }

                            if (maxParam.Value > maxValue)
                            {
                                SetParameterValidationError(maxParam, $"Value {maxParam.Value} is out of range. Max value is {maxValue}.", ValidationError.Set);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CAPACITANCE_TYP_1 with MIN gives CAPACITANCE_MIN_1; INDUCTANCE_TYP or ACR_TYP, having
        /// two parts, give INDUCTANCE_MIN or ACR_MIN. Any name that does not split into exactly
        /// three parts keeps only its first part.
        /// </summary>
        private static string GetParameterName(string typName, string minMaxName)
        {
            // CAPACITANCE_TYP_1
            var s = typName.Split('_');

            if (!s.Length.Equals(3))
            {
                return $"{s.First()}_{minMaxName}";
            }

            return $"{s.First()}_{minMaxName}_{s.Last()}";
        }

        private static void SetParameterValidationError(IValidationElement p, string msg, Action<IValidationElement, string> setError)
        {
            // An error that is not outdated stays, so in one pass only the first new error on a
            // parameter is recorded; an outdated error or none is replaced through setError.
            if (p.ValidationError != null && !p.ValidationError.IsOld)
            {
                return; // Already has non outdated error
            }

            setError(p, msg);
        }
    }
}
