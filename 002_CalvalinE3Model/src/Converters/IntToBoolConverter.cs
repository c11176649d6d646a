using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converts IDT_UVLO_DELAY_HYST Parameter of RailFunction from integer values 
    /// to bool values and vice versa during parameterization serialisation approach
    /// and bit fields are from MFR_IDT_UVLO_DELAY_HYST bit field. 
    /// </summary>
    internal class IntToBoolConverter : IParameterBidirectionalConverter
    {
        /// <summary>
        /// Update bit fields value from parameter integer value
        /// which is true for 1 and false for 0.
        /// </summary>
        /// <param name="parameter">Parameter data.</param>
        public void ToFields(IConverterParameterData parameter)
        {
            // Only the first bit field is checked and written. If there are no bit fields, First
            // throws.
            if (parameter.GetBitFields().First().ModelClass.Format != DataFormat.Flag)
            {
                throw new ArgumentException("Unsupported bitfield type. Only FLAG is supported.");
            }

            var p = parameter.Cast<int>();
            // Cast returns null when the parameter is not an integer, which is turned into a clear
            // error here.
            if (p == null)
            {
                throw new ArgumentException("Unsupported parameter type. Only integer is supported.");
            }

            // Any nonzero value counts as true, so 5 is stored as 1 and only 0 is stored as 0.
            parameter.SetBitFieldValue(new[] { p.Value != 0 ? unchecked((byte)1) : ((byte)0) });
        }

        /// <summary>
        /// Update parameter integer value from bit fields value
        /// which is 1 for true and 0 for false.
        /// </summary>
        /// <param name="parameter">Parameter data.</param>
        public void FromFields(IConverterParameterData parameter)
        {
            var b = parameter.GetBitFields().First();
            if (b.ModelClass.Format != DataFormat.Flag)
            {
                throw new ArgumentException("Unsupported bitfield type. Only FLAG is supported.");
            }

            var p = parameter.Cast<int>();
            if (p == null)
            {
                throw new ArgumentException("Unsupported parameter type. Only integer is supported.");
            }

            // Only the first byte is read, and any nonzero byte maps to 1.
            p.Value = b.Value[0] != (byte)0 ? 1 : 0;
        }
    }
}
