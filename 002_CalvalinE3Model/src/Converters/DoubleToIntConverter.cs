using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System;
using System.Linq;

using Conversion = Calvalin.E3.Model.Converters.Conversion;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converts a multi bitfield parameters to integer without mask.
    /// </summary>
    internal class DoubleToIntConverter : IParameterBidirectionalConverter, IParameterValidator
    {
        /// <summary>
        /// Creates bit fields with values.
        /// </summary>
        /// <param name="parameter">Parameter being converted.</param>
        public void ToFields(IConverterParameterData parameter)
        {
            // Only the first bit field decides the format and the length. The value is written
            // through the parameter.
            var fd = parameter.GetBitFields().First();

            if (fd.ModelClass.Format != DataFormat.UnsignedInteger && fd.ModelClass.Format != DataFormat.Enum) { throw new ArgumentException("Unsupported bitfield type. Only unsigned and enum supported."); }

            var cpd = parameter.Cast<double>();
            // The type check comes after GetBitFields().First(), which throws first when there are
            // no bit fields.
            if (cpd == null) { throw new ArgumentException("Unsupported parameter type. Only Double supported."); }

            if (cpd.UserConfiguredValue.HasValue)
            {
                // The value is rounded to the nearest whole number before encoding, so 2.5 becomes
                // 2 and 3.5 becomes 4 under banker's rounding. It is then packed into the field
                // length.
                parameter.SetBitFieldValue(DoubleToInt(cpd.UserConfiguredValue.Value, fd.ModelClass.Length));
            }
            else
            {
                // Clearing the user value also unsets the bit field, so a stale value is not kept.
                parameter.UnsetBitFieldValue();
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            var fd = parameter.GetBitFields().First();
            if (fd.ModelClass.Format != DataFormat.UnsignedInteger && fd.ModelClass.Format != DataFormat.Enum) { throw new ArgumentException("Unsupported bitfield type. Only unsigned and enum supported."); }

            var cpd = parameter.Cast<double>();
            if (cpd == null) { throw new ArgumentException("Unsupported parameter type. Only Double supported."); }

            // An unset field maps to an unset parameter, and a set one becomes its unsigned
            // integer as a double.
            cpd.UserConfiguredValue = fd.UserConfiguredValue.Map(IntToDouble);
        }

        /// <summary>
        /// Validates the parameter with the default converter.
        /// </summary>
        /// <param name="p">Parameter to be validated.</param>
        public void Validate(IParameter p)
        {
            // Validation is delegated unchanged to the default converter.
            DefaultConverter.Instance.Validate(p);
        }

        /// <summary>
        /// Convert double to corresponding bitfield value in byte array
        /// </summary>
        /// <param name="value">Value to be converted</param>
        /// <param name="length">The size of the result byte array</param>
        /// <returns>value converted into a byte array</returns>
        private byte[] DoubleToInt(double value, ushort length)
        {
            return Conversion.UnsignedInteger((int)Math.Round(value), length);
        }

        /// <summary>
        /// Convert a byte array to corresponding double value
        /// </summary>
        /// <param name="data">Value to be converted</param>
        /// <returns>Value converted to double</returns>
        private double IntToDouble(byte[] data)
        {
            return Conversion.UnsignedInteger(data);
        }
    }
}
