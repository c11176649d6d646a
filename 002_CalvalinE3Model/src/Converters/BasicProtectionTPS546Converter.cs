using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
    internal class BasicProtectionTPS546Converter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter, IParameterFieldDirection, IRailFunctionValidator, IOverridingDefaultFromFieldsConverter
    {
        /// <summary>
        /// Overrides the mode of all vout-dependent parameters.
        /// </summary>
        /// <param name="name">Name of the field.</param>
        /// <returns>Input type, for vout-dependent fields.</returns>
        public Direction GetFieldDirection(string name)
        {
            // Vout fields are input only, because the limit fields are computed from them and
            // never the other way round.
            return IsVout(name) ? Direction.Input : Direction.Both;
        }

        /// <summary>
        /// Describes how to convert data from parameter data fields.
        /// </summary>
        /// <param name="parameter">Parameter that will be updated.</param>
        public void ToFields(IConverterParameterData parameter)
        {
            foreach (var vout in GetVout(parameter))
            {
                foreach (var fieldData in parameter.GetBitFields())
                {
                    // A zero or negative Vout is skipped, since the ratio would divide by it.
                    if (!IsVout(fieldData.ModelClassName) && vout > 0)
                    {
                        // Limits are stored as a ratio of Vout; for example 1.1 V over a 1.0 V
                        // Vout gives a ratio of 1.1.
                        var ratio = parameter.Cast<double>().Value / vout;
                        var resExponent = fieldData.ModelClass.Coefficients.VoutLinearExponent;
                        fieldData.Value = fieldData.ModelClass.FromDoubleValue(RoundToInternalRatio(fieldData.ModelClassName, ratio, resExponent));
                    }
                }
            }
        }

        /// <summary>
        /// Describes how to convert data from other parameter fields, and is called as the last step of
        /// the parameter update mechanism trigged by a change of any field
        /// </summary>
        /// <param name="parameter">Parameter that will be updated.</param>
        public void FromFields(IConverterParameterData parameter)
        {
            RelativeVoutParameterConverter.ConvertFromFields(parameter);
        }
        
        private static bool IsVout(string name)
        {
            return "VOUT_COMMAND".Equals(name) || "VOUT".Equals(name);
        }

        private static Maybe<double> GetVout(IConverterParameterData parameter)
        {
            // Reads the VOUT_COMMAND field first; only when it has no value is the VOUT field
            // used.
            return parameter.GetBitFields("VOUT_COMMAND").MaybeFirst()
                .Bind(voutBf => voutBf.MValue
                    .Map(v => voutBf.ModelClass.ToDoubleValue(v)))
                .Coalesce(parameter.GetFieldValue<double>("VOUT"));
        }

        /// <summary>
        /// Datasheet defined step for step ratios to Vout.
        /// </summary>
        private struct VoutLimitRatio
        {
            /// <summary>
            /// Each limit moves in fixed ratio steps between MinRatio and MaxRatio;
            /// CorrectionOffset adds whole steps when the result is rounded.
            /// </summary>
            public double Step;
            public double MinRatio;
            public double MaxRatio;
            public int CorrectionOffset;
        }

        /// <summary>
        /// From TI SLUU987
        /// </summary>
        private static readonly IDictionary<string, VoutLimitRatio> VoutLimitRatios = new Dictionary<string, VoutLimitRatio>
        {
            {"VOUT_OV_FAULT_LIMIT", new VoutLimitRatio {Step = 0.025, MinRatio = 1.05, MaxRatio = 1.4, CorrectionOffset = 1}},
            {"VOUT_OV_WARN_LIMIT", new VoutLimitRatio {Step = 0.01, MinRatio = 1.03, MaxRatio = 1.16, CorrectionOffset = 2}},
            {"VOUT_UV_FAULT_LIMIT", new VoutLimitRatio {Step = 0.025, MinRatio = 0.6, MaxRatio = 0.95, CorrectionOffset = 3}},
            {"VOUT_UV_WARN_LIMIT", new VoutLimitRatio {Step = 0.01, MinRatio = 0.84, MaxRatio = 0.97, CorrectionOffset = 1}}
        };

        /// <summary>
        /// Validation hook for TPS546 implementation.
        /// </summary>
        /// <param name="rf">rail function to be verified</param>
        public void Validate(IRailFunction rf)
        {
            var exponent = rf.GetExponent();
            foreach (var vout in rf.GetParameterValue<double>("VOUT"))
            {
                foreach (var ovFaultLimit in rf.GetParameter<double>("VOUT_OV_FAULT_LIMIT"))
                    foreach (var ovWarnLimit in rf.GetParameter<double>("VOUT_OV_WARN_LIMIT"))
                        if (!(CheckMinMax(ovFaultLimit, vout, exponent) | CheckMinMax(ovWarnLimit, vout, exponent)))
                            foreach (var ofl in ovFaultLimit.UserConfiguredValue)
                                foreach (var owl in ovWarnLimit.UserConfiguredValue)
                                    if (owl >= ofl)
                                        ValidationError.Set(ovWarnLimit,
                                            $"Warning limit should be less than Fault limit ({ofl} {ovFaultLimit.ModelClass.Unit})");

                foreach (var uvFaultLimit in rf.GetParameter<double>("VOUT_UV_FAULT_LIMIT"))
                    foreach (var uvWarnLimit in rf.GetParameter<double>("VOUT_UV_WARN_LIMIT"))
                        if (!(CheckMinMax(uvFaultLimit, vout, exponent) | CheckMinMax(uvWarnLimit, vout, exponent)))
                            foreach (var ufl in uvFaultLimit.UserConfiguredValue)
                                foreach (var uwl in uvWarnLimit.UserConfiguredValue)
                                    if (uwl <= ufl)
                                        ValidationError.Set(uvWarnLimit, $"Warning limit should be greater than Fault limit ({ufl} {uvFaultLimit.ModelClass.Unit})");
            }
        }

        private static bool CheckMinMax(IParameter<double> p, double vout, double voutExp)
        {
            // The test is needed because vout could be incorrectly set to zero (see OMS 81043), and leads
            // to the wrong conclusion that a parameter may have zero value.
            if (vout < 1e-6)
            {
                // Returns "no range error", so the order check still runs when Vout is near zero.
                return false;
            }

            foreach (var userMin in p.UserConfiguredValue)
            {
                foreach (var max in p.ModelClass.GetMaxValue<double>())
                {
                    // The larger of the raw maximum and its rounded ratio is taken, so a value the
                    // rounding can reach is never reported out of range.
                    var absMax = Math.Max(max, RoundToInternalRatio(p.ModelClassName, max, voutExp)) * vout;
                    if (userMin > absMax)
                    {
                        ValidationError.Set(p, $"Value is out of range. Max value is {absMax} {p.ModelClass.Unit}");
                        return true;
                    }
                }

                foreach (var min in p.ModelClass.GetMinValue<double>())
                {
                    // The smaller of the raw minimum and its rounded ratio is taken, for the same
                    // reason as the maximum.
                    var absMin = Math.Min(min, RoundToInternalRatio(p.ModelClassName, min, voutExp)) * vout;
                    if (userMin < absMin)
                    {
                        ValidationError.Set(p, $"Value is out of range. Min value is {absMin} {p.ModelClass.Unit}");
                        return true;
                    }
                }
            }

            return false;
        }

        private static double RoundToInternalRatio(string name, double r, double voutExp)
        {
            VoutLimitRatio ratio;
            if (!VoutLimitRatios.TryGetValue(name, out ratio))
            {
                // Names that are not in the table pass through unchanged.
                return r;
            }

            // One Vout unit is 2^voutExp; for example an exponent of -9 gives about 0.00195.
            var unitVout = Math.Pow(2, voutExp);
            // The ratio is clamped to [MinRatio, MaxRatio] and then rounded to a whole number of
            // steps; for example 1.1 on the OV fault entry gives (1.1-1.05)/0.025 = 2 steps.
            var steps = Math.Round((EMath.Saturate(ratio.MinRatio, r, ratio.MaxRatio) - ratio.MinRatio) / ratio.Step);
            var predStep = ratio.Step / unitVout;
            var frac = predStep - Math.Round(predStep);
            // When a step is a whole number of units, stepsFactor is infinite and the fractional
            // correction is zero.
            var stepsFactor = EMath.IsClose(Math.Abs(frac), 0) ? double.PositiveInfinity : 1 / frac;
            var minRatioOffset = Math.Floor(ratio.MinRatio / unitVout);
            var offsetStep = steps*Math.Round(predStep);
            var offsetFrac = Math.Truncate((steps + 1 + ratio.CorrectionOffset) / stepsFactor);
            // The result is snapped to the grid of units, so it can differ a little from min +
            // steps*step.
            return (minRatioOffset + offsetStep + offsetFrac)*unitVout;
        }

        /// <summary>
        /// Determines default value of parameter fields. Set the default (0) value of an overridable,
        /// PMBus protection parameter for BPC, to be of the same value of the PVC parameter
        /// (if it exists), previously overridden by the user.
        ///</summary>
        /// <param name="parameter">Parameter whose fields will be updated.</param>
        public void SetOverridingDefaultFromFields(IConverterParameterData parameter)
        {
            // Uses the same override default as other relative-Vout parameters.
            RelativeVoutParameterConverter.SetOverridingDefault(parameter);
        }
    }
}
