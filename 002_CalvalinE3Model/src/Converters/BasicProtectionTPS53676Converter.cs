/*
 * Converts an offset parameter to and from bitfields that store absolute limit voltages, and
 * checks that the OV and UV offset warn limits sit on the correct side of their fault limits. The
 * parameter's Value is in thousandths of the VOUT unit. ToFields adds the offset to each VOUT
 * value and encodes the sum into every bitfield. FromFields decodes user-configured bitfields,
 * subtracts VOUT and scales the result back, first re-encoding the bitfield when VOUT changed
 * under a user-set offset. Both directions share CalculateOffsetFromParameterValue, and Validate
 * uses CheckMinMax to skip the ordering checks for out-of-range values.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    class BasicProtectionTPS53676Converter : IRailFunctionValidator, IParameterBidirectionalConverter, IParameterFieldDirection
    {
        /// <summary>
        /// VOUT is only read here and never written from bitfields, so it is reported as Input;
        /// every other name, including unknown ones, is Both.
        /// </summary>
        public Direction GetFieldDirection(string name)
        {
            if ("VOUT".Equals(name))
            {
                return Direction.Input;
            }

            return Direction.Both;
        }

        #region IParameterToFieldsConverter
        public void ToFields(IConverterParameterData parameter)
        {
            var cParameter = parameter.Cast<double>();

            // The body runs once per VOUT value yielded. Example: VOUT 1.0 and Value 50 give an
            // offset of 0.05 unless it is clamped, and each bitfield is then encoded from 1.05
            // with its own exponent.
            foreach (var y in cParameter.GetFieldValue<double>("VOUT"))
            {
                foreach (var bf in cParameter.GetBitFields())
                {
                    var offset = CalculateOffsetFromParameterValue(cParameter, bf.ModelClassName);
                    bf.Value = Conversion.VOutLinear(y + offset, bf.ModelClass.Coefficients.VoutLinearExponent);
                }
            }
        }
        #endregion IParameterToFieldsConverter

        #region IParameterFromFieldsConverter
        public void FromFields(IConverterParameterData parameter)
        {
            var cParameter = parameter.Cast<double>();
            foreach (var cField in cParameter.GetField<double>("VOUT"))
            {
                // A user-configured VOUT takes precedence over the model value.
                var initValue = cField.UserConfiguredValue.Coalesce(cField.MValue);
                foreach (var v1 in initValue)
                {
                    foreach (var bf in cParameter.GetBitFields())
                    {
                        foreach (
                            var v2 in bf.MValue.Map(v => bf.ModelClass.ToDoubleValue(v)))
                        {
                            // Only user-configured bitfields feed back into Value; the others are
                            // left as they are.
                            if (bf.UserConfigured)
                            {
                                // Example: v1 = 1.0 and a decoded limit of 1.05 give an offset of
                                // 0.05, which is 50 after scaling.
                                var offset = v2 - v1;
                                // The offset counts as changed only when VOUT changed and the
                                // derived offset differs from Value by more than 1, which absorbs
                                // decoding rounding. Example: VOUT moved to 1.2 with the bitfield
                                // still at 1.05 gives -150 against 50.
                                var offsetChanged = cField.HasChanged && Math.Abs(offset * 1000 - cParameter.Value) > 1;
                                // A user-set offset wins: it is recomputed from Value and the
                                // bitfield is re-encoded against the new VOUT, so the limit
                                // follows VOUT.
                                if (cParameter.UserConfiguredValue.HasValue && offsetChanged)
                                {
                                    offset = CalculateOffsetFromParameterValue(cParameter, bf.ModelClassName);
                                    bf.Value = Conversion.VOutLinear(v1 + offset, bf.ModelClass.Coefficients.VoutLinearExponent);
                                }
                                cParameter.Value = offset * 1000;

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns Value into an offset in volts for the named bitfield through the TPS53676 limit
        /// helper. When the model has a minimum, the result is raised to at least (min + 1)
        /// thousandths. Example: with min 20 the result is at least 0.021.
        /// </summary>
        private static double CalculateOffsetFromParameterValue(IConverterParameterData<double> p, string bitFieldName)
        {
            var offset = Conversion.CalculateTps53676VoutLimitOffset(p.Value * 0.001, bitFieldName);
            foreach (var min in p.ModelClass.GetMinValue<double>())
            {
                offset = Math.Max(offset, (min+1) * 0.001);
            }
            return offset;
        }

        public void Validate(IRailFunction rf)
        {
            /*
             * Operation is undefined if VOUT_OV_OFFSET_WARN_LIMIT is not set to a smaller value than VOUT_OV_OFFSET_FAULT_LIMIT
             */
            foreach (var oVOffsetFaultLimit in rf.GetParameter<double>("VOUT_OV_OFFSET_FAULT_LIMIT"))
            {
                foreach (var oVOffsetWarnLimit in rf.GetParameter<double>("VOUT_OV_OFFSET_WARN_LIMIT"))
                {
                    // The non-short-circuit | ensures both parameters are range-checked and can
                    // both receive errors; an out-of-range pair skips the ordering check.
                    if (CheckMinMax(oVOffsetFaultLimit) | CheckMinMax(oVOffsetWarnLimit))
                        continue;
                    foreach (var fault1 in oVOffsetFaultLimit.UserConfiguredValue)
                    {
                        foreach (var fault2 in oVOffsetWarnLimit.UserConfiguredValue)
                        {
                            // Equal values also fail, and the error is attached to the warn limit.
                            if (fault2 >= fault1)
                            {
                                ValidationError.Set(oVOffsetWarnLimit,
                                string.Format("Warning limit should be less than Fault limit ({0} {1})", fault1, oVOffsetFaultLimit.ModelClass.Unit)
                            );
                            }
                        }
                    }
                }
            }

            /*
             * Operation is undefined if VOUT_UV_OFFSET_WARN_LIMIT is not set to a greater value than VOUT_UV_OFFSET_FAULT_LIMIT
             */
            foreach (var uVOffsetFaultLimit in rf.GetParameter<double>("VOUT_UV_OFFSET_FAULT_LIMIT"))
            {
                foreach (var uVOffsetWarnLimit in rf.GetParameter<double>("VOUT_UV_OFFSET_WARN_LIMIT"))
                {
                    if (CheckMinMax(uVOffsetFaultLimit) | CheckMinMax(uVOffsetWarnLimit))
                        continue;
                    foreach (var fault1 in uVOffsetFaultLimit.UserConfiguredValue)
                    {
                        foreach (var fault2 in uVOffsetWarnLimit.UserConfiguredValue)
                        {
                            if (fault2 <= fault1)
                            {
                                ValidationError.Set(uVOffsetWarnLimit,
                               string.Format("Warning limit should be greater than Fault limit ({0} {1})", fault1, uVOffsetFaultLimit.ModelClass.Unit)
                           );
                            }
                        }
                    }
                }
            }
        }
        #endregion IParameterFromFieldsConverter

        /// <summary>
        /// Records the first range error found on the user-configured value and returns true;
        /// otherwise it returns false. Max is checked before min.
        /// </summary>
        private static bool CheckMinMax(IParameter<double> p)
        {
            foreach (var value in p.UserConfiguredValue)
            {
                foreach (var max in p.ModelClass.GetMaxValue<double>())
                {
                    if (value > max)
                    {
                        ValidationError.Set(p,
                            string.Format("Value is out of range. Max value is {0} {1}", max, p.ModelClass.Unit)
                        );
                        return true;
                    }
                }

                // Non-primary parameters get 2 units of slack below the minimum. With min 20, a
                // primary parameter rejects 19, while a non-primary one accepts values down to 18.
                var diff = p.IsPrimary ? 0 : 2;
                foreach (var min in p.ModelClass.GetMinValue<double>())
                {
                    if (value < min - diff)
                    {
                        ValidationError.Set(p,
                            string.Format("Value is out of range. Min value is {0} {1}", min, p.ModelClass.Unit)
                        );
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
