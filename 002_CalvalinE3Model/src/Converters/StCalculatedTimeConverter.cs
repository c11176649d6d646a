/*
 * Derives a time from the VOUT_COMMAND, FRACTION_SVID_FAST and DVID_SR_SLOW_STEP bit fields and
 * stores it as the parameter's user-configured double.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class StCalculatedTimeConverter : IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData parameter)
        {

            var resCast = parameter.Cast<double>();
            // The Maybe chain is empty if any field is missing or has no value, and that empty
            // result is assigned as is. Worked example: vout 1.0, fraction 1 and slowStep 0 give
            // 1.0 / (200 / 2) = 0.01.
            var time = parameter.GetBitFields("VOUT_COMMAND").MaybeFirst()
                .Bind(f => f.MValue.Map(f.ModelClass.ToDoubleValue))
                .Bind(vout => parameter.GetBitFields("FRACTION_SVID_FAST").MaybeFirst()
                    .Bind(f => f.MValue)
                    .Map(Conversion.UnsignedInteger)
                    .Bind(fraction => parameter.GetBitFields("DVID_SR_SLOW_STEP").MaybeFirst()
                        .Bind(f => f.MValue)
                        .Map(Conversion.UnsignedInteger)
                        .Map(slowStep => vout / (200.0 / (2 * fraction * (slowStep + 1))))));

            resCast.UserConfiguredValue = time;
        }
    }
}
