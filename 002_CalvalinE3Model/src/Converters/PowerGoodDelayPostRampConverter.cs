/*
 * Converts a power-good delay parameter to and from a one-byte enable field. Any positive delay
 * writes 1, and zero or less writes 0. Reading a 1 restores the parameter class's default delay,
 * not the value that was written.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class PowerGoodDelayPostRampConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            var delayParameter = parameter.Cast<double>();

            foreach (IConverterBitFieldData field in parameter.GetBitFields())
            {
                // Every bit field receives the same single byte.
                field.Value = new[] { (byte)(delayParameter.Value > 0.0 ? 1 : 0) };
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            var converterParameterData = parameter.Cast<double>();
            // Only the first byte of the first field is read, and any byte other than 1 maps to
            // 0.0. Example: a delay of 2.5 writes 1 and reads back as the class default.
            var field = parameter.GetBitFields().First();

            converterParameterData.Value = field.Value[0] == 1 ? parameter.ModelClass.GetDefaultValue<double>().Value : 0.0;
        }
    }
}
