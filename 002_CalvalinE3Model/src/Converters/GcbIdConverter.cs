/*
 * Converts a GCB id parameter between its double value and its GCB_ID bit fields, and mirrors the
 * id into the ISHARE_GCB_ID bit fields. ToFields rounds the value and encodes it per field length.
 * FromFields reads the first GCB_ID value back into both the ISHARE fields and the parameter.
 * Validate range-checks only double parameters.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    class GcbIdConverter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter, IParameterValidator
    {
        public void ToFields(IConverterParameterData p)
        {
            var doubleValueAdapter = p.Cast<double>();
            if (doubleValueAdapter == null)
            {
                return;
            }

            // The rounding is written back, so 2.6 becomes 3 in both the parameter and the fields.
            doubleValueAdapter.Value = Math.Round(doubleValueAdapter.Value);

            foreach (var bitField in p.GetBitFields("GCB_ID"))
            {
                bitField.Value = Conversion.UnsignedInteger((int)doubleValueAdapter.Value, bitField.ModelClass.Length);

                // Each ISHARE field ends up with the bytes of the last GCB_ID field written.
                foreach (var ishareBitField in p.GetBitFields("ISHARE_GCB_ID"))
                {
                    ishareBitField.Value = bitField.Value;
                }
            }
        }

        public void FromFields(IConverterParameterData p)
        {
            // Empty when no GCB_ID field has a value.
            Maybe<byte[]> mShareGcbId = p.GetBitFields("GCB_ID").SelectMany(bf => bf.MValue).MaybeFirst();

            foreach (var ishareBitField in p.GetBitFields("ISHARE_GCB_ID"))
            {
                // The Maybe is assigned even when empty, so ISHARE fields follow the GCB_ID state
                // either way.
                ishareBitField.UserConfiguredValue = mShareGcbId;
            }

            foreach (var shareGcbId in mShareGcbId)
            {
                var doubleValueAdapter = p.Cast<double>();
                if (doubleValueAdapter != null)
                {
                    doubleValueAdapter.Value = Conversion.UnsignedInteger(shareGcbId);
                }
            }
        }

        public void Validate(IParameter p)
        {
            if (p is IParameter<double> parameter)
            {
                DefaultConverter.CheckMinMax(parameter);
            }
        }
    }
}
