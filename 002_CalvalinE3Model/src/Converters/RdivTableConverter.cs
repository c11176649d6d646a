/*
 * Computes the divider value by converting the first bit field's raw value to an output voltage
 * and looking that voltage up in the RDivItems table.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using System.Linq;
namespace Calvalin.E3.Model.Converters
{
    internal class RdivTableConverter : IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData parameter)
        {
            // A single bit field without a value aborts the conversion and leaves Value unchanged.
            if (parameter.GetBitFields().Any(f => !f.HasValue))
                return;
            var p = parameter.Cast<double>();
            var bf = ((IConverterParameterData)p).GetBitFields().First();
            var vout = Conversion.VOutLinear(bf.Value, bf.ModelClass.Coefficients.VoutLinearExponent);

            p.Value = RDivItems.GetRDivValue(vout);
        }
    }
}
