/*
 * Converts a power-good delay parameter to and from its POWER_GOOD_DELAY bit fields. When the
 * DLC_MODE and PG_ASSERTION fields mark power-good as DLC-controlled, the value is fixed at 200,
 * no fields are written, and the parameter becomes read-only with a reason.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class DlcPowerGoodDelayConverter : IParameterBidirectionalConverter, IReadWriteSetter
    {
        private readonly string _readOnlyReason = "This value is configured by Dynamic Loop Compensator.";

        public void ToFields(IConverterParameterData p)
        {
            // No fields are written when DLC controls power-good or when the parameter is
            // read-only.
            if (IsDlcControlledPowerGood(p) || p.Readonly) return;
            
            foreach (var eit in p.GetBitFields("POWER_GOOD_DELAY"))
            {
                var data = p.Cast<double>();
                // Every POWER_GOOD_DELAY field gets the same double, encoded by that field's own
                // model class.
                eit.Value = eit.ModelClass.FromDoubleValue(data.Value);
            }
        }

        public void FromFields(IConverterParameterData p)
        {
            var data = p.Cast<double>();
            if (IsDlcControlledPowerGood(p))
            {
                // Under DLC control the reported delay is always 200, whatever the bit fields
                // hold.
                data.Value = 200;
                return;
            }
            // Only the first POWER_GOOD_DELAY field is decoded; with none, the value keeps what it
            // had.
            foreach (var converterBitFieldData in p.GetBitFields("POWER_GOOD_DELAY").MaybeFirst())
            {
                data.Value = Conversion.Linear(converterBitFieldData.Value);
            }
        }

        public void SetReadWrite(IConverterParameterData p)
        {
            if (IsDlcControlledPowerGood(p))
            {
                p.SetReadOnly(_readOnlyReason);
                return;
            }
            p.SetReadWrite();
        }

        private static bool IsDlcControlledPowerGood(IConverterParameterData p)
        {
            var dlcModeBitFieldData = p.GetBitFields("DLC_MODE");
            var pgAssertionBitFieldData = p.GetBitFields("PG_ASSERTION");
            // All() is true for an empty sequence, so with no DLC_MODE and no PG_ASSERTION fields
            // this returns true; a field without a value makes it false.
            if (dlcModeBitFieldData.All(dm => dm.HasValue && !"OFF".Equals(dm.GetEnumValue().FromMaybe(""))))
            {
                return pgAssertionBitFieldData.All(pa => pa.HasValue && "PG_AFTER_DLC".Equals(pa.GetEnumValue().FromMaybe("")));
            }
            return false;
        }
    }
}
