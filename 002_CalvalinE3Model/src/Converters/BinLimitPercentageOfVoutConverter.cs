/*
 * Converts an integer bin-limit percentage into voltage-valued BIN_LIMIT_ fields and back. The
 * reference is the nominal output voltage decoded from the VOUT_COMMAND bit field with its linear
 * exponent, then multiplied by 1000. When no VOUT_COMMAND bit field has a value, neither method
 * changes anything.
 */
using Calvalin.Util;
using System;
using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Convert BinLimit parameters to nominal output voltage percentage using bitfields
    /// </summary>
    internal class BinLimitPercentageOfVoutConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            IConverterParameterData<int> binLimit = parameter.Cast<int>();
            // Uses the first VOUT_COMMAND bit field, and only when it holds a value.
            var vout = binLimit.GetBitFields("VOUT_COMMAND")
                .MaybeFirst()
                .Filter(bf => bf.HasValue)
                .Map(bf => 1000.0 * Conversion.SignedVOutLinear(bf.Value, bf.ModelClass.Coefficients.VoutLinearExponent));

            // Each BIN_LIMIT_ field gets percent / 100 × reference, e.g. 5 with a reference of
            // 1200 gives 60.
            foreach (double v in vout)
                foreach (IConverterFieldData<double> f in binLimit.GetFields<double>().Where(f => f.ModelClassName.StartsWith("BIN_LIMIT_")))
                    f.Value = binLimit.Value / 100.0 * v;
        }

        public void FromFields(IConverterParameterData parameter)
        {
            IConverterParameterData<int> binLimit = parameter.Cast<int>();
            var vout = binLimit.GetBitFields("VOUT_COMMAND")
                .MaybeFirst()
                .Filter(bf => bf.HasValue)
                .Map(bf => 1000.0 * Conversion.SignedVOutLinear(bf.Value, bf.ModelClass.Coefficients.VoutLinearExponent));

            // Each BIN_LIMIT_ field overwrites the percentage, so the last one wins, e.g. 60
            // against 1200 gives 5.
            foreach (double v in vout)
                foreach (IConverterFieldData<double> f in binLimit.GetFields<double>().Where(f => f.ModelClassName.StartsWith("BIN_LIMIT_")))
                    binLimit.Value = (int)Math.Round(100.0 * f.Value / v);
        }
    }
}
