/*
 * Expresses bitfield voltages as a percentage of the VOUT_COMMAND bitfield, decoded with its VOUT
 * linear exponent. ToFields writes percent / 100 × vout to every other bitfield, and FromFields
 * writes 100 × field value / vout back into the parameter. Both do nothing when VOUT_COMMAND is
 * absent or unset. Validate checks the percentage against the class bounds through
 * DefaultConverter.CheckMinMax.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class PercentageOfVoutConverter : IParameterBidirectionalConverter,
        IParameterValidator
    {
        public void ToFields(IConverterParameterData parameter)
        {
            IConverterParameterData<double> p = parameter.Cast<double>();

            foreach (double vout in p.GetBitFields("VOUT_COMMAND").MaybeFirst().Filter(bf => bf.HasValue)
                .Map(bf => Conversion.SignedVOutLinear(bf.Value, bf.ModelClass.Coefficients.VoutLinearExponent)))
            {
                foreach (IConverterBitFieldData bf in p.GetBitFields().Where(bf => !"VOUT_COMMAND".Equals(bf.ModelClass.Name)))
                {
                    // Example: 110 percent of a 1.2 V command gives 1.32 for each non-VOUT
                    // bitfield. ConvertToBitField leaves unchanged any field whose range excludes
                    // the value.
                    ConvertToBitField(bf, p.Value / 100.0 * vout);
                }
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            // Only double parameters are converted back, which guards the Cast<double> below.
            if (parameter.ModelClass.ParameterType != ParameterType.Double)
            {
                return;
            }

            IConverterParameterData<double> p = parameter.Cast<double>();

            foreach (double vout in p.GetBitFields("VOUT_COMMAND").MaybeFirst().Filter(bf => bf.HasValue)
                .Map(bf => Conversion.SignedVOutLinear(bf.Value, bf.ModelClass.Coefficients.VoutLinearExponent)))
            {
                // Each set field overwrites Value in turn, so with several fields the last one
                // wins. For example, a field of 1.32 with vout 1.2 gives 110.
                foreach (double bfValue in p.GetBitFields().Where(bf => !"VOUT_COMMAND".Equals(bf.ModelClass.Name) && bf.HasValue).Select(ConvertFromBitField))
                {
                    p.Value = 100.0 * bfValue / vout;
                }
            }
        }

        public void Validate(IParameter p)
        {
            var parameter = p as IParameter<double>;
            if (!p.HasValue || parameter == null) return;
            DefaultConverter.CheckMinMax(parameter);
        }

        private static double ConvertFromBitField(IConverterBitFieldData bf)
        {
            return bf.ModelClass.ToDoubleValue(bf.Value);
        }

        private static void ConvertToBitField(IConverterBitFieldData bf, double v)
        {
            // Both bounds are inclusive, and out-of-range values are skipped rather than clamped.
            if (bf.ModelClass.DoubleMinValue <= v && v <= bf.ModelClass.DoubleMaxValue)
                bf.Value = bf.ModelClass.FromDoubleValue(v);
        }
    }
}
