/*
 * Sets the divider scale from the first bit field's enum value: 1.0 for 100_PERCENT_OF_VTRK and
 * 2.0 for any other value. The result is empty when the enum value is missing, and the parameter
 * is untouched when there is no bit field.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;
namespace Calvalin.E3.Model.Converters
{
    internal class RdivScaleConverter : IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData parameter)
        {
            IConverterParameterData<double> p = parameter.Cast<double>();
            foreach (var bf in ((IConverterParameterData)p).GetBitFields().MaybeFirst())
            {
                p.UserConfiguredValue = bf
                    .GetEnumValue()
                    .Map("100_PERCENT_OF_VTRK".Equals)
                    .Map(b => b ? 1.0 : 2.0);
            }
        }
    }
}
