/*
 * Maps a boolean parameter onto the first bitfield of the parameter, which must have Enum format.
 * True is written as the single byte 1 and false as 0; on reading, any nonzero first byte gives
 * true.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    public class BoolToEnumConverter : IParameterBidirectionalConverter
    {
        #region IParameterToFieldsConverter

        public void ToFields(IConverterParameterData parameter)
        {
            // First needs at least one bitfield, and only that first one is used.
            if (parameter.GetBitFields().First().ModelClass.Format != DataFormat.Enum)
            {
                throw new ArgumentException("Unsupported bitfield type. Only Enum is supported.");
            }

            var cp = parameter.Cast<bool>();
            if (cp == null)
            {
                throw new ArgumentException("Unsupported parameter type. Only boolean is supported.");
            }

            parameter.SetBitFieldValue(
                new[]
                {
                    (byte) (cp.Value ? 1 : 0),
                });
        }
        #endregion IParameterToFieldsConverter

        #region IParameterFromFieldsConverter

        public void FromFields(IConverterParameterData parameter)
        {
            var bitField = parameter.GetBitFields().First();
            // Without a bitfield value the parameter keeps its current value, and the format check
            // is not reached.
            if (!bitField.HasValue)
            {
                return;
            }

            if (bitField.ModelClass.Format != DataFormat.Enum)
            {
                throw new ArgumentException("Unsupported bitfield type. Only Enum is supported.");
            }

            var cp = parameter.Cast<bool>();
            if (cp == null)
            {
                throw new ArgumentException("Unsupported parameter type. Only boolean is supported.");
            }

            // Only the first byte is read, so a stored 2 also gives true.
            cp.Value = bitField.Value[0] != 0;
        }
        #endregion IParameterFromFieldsConverter
    }
}
