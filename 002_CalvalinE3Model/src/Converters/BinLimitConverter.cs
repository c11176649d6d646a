/*
 * Maps a bin-limit parameter value to a raw LIMIT bit field and back. The raw count is scaled by
 * VOLTAGE_DIVIDER_GAIN times an AFE gain decoded from the AFE_GAIN code. The last character of the
 * parameter's name picks which LIMIT field is used. Both directions share the same two helpers, so
 * they are inverses apart from rounding.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Convert BinLimit bitfields to Binlimit parameter and vice-versa.
    /// Converter can be utilized if BinLimit parameter is percentage of nominal output voltage.
    /// </summary>
    internal class BinLimitConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData p)
        {
            double voltageDividerGain = p.GetFieldValue<double>("VOLTAGE_DIVIDER_GAIN").Value;
            double afeGain = GetAfeGain(p); 
            // Only bit fields named LIMIT plus the parameter's last name character are written.
            var binLimits = p.GetBitFields().Where(b => GetBinLimitName(p).Equals(b.ModelClass.Name));
            // Raw count is value / (divider gain × AFE gain), rounded and packed to the field
            // length, e.g. 10 / (1 × 2) gives 5.
            foreach (IConverterBitFieldData binLimit in binLimits)
                binLimit.Value = Conversion.UnsignedInteger((int)Math.Round(p.Cast<double>().Value / (voltageDividerGain * afeGain)), binLimit.ModelClass.Length);
        }

        public void FromFields(IConverterParameterData p)
        {
            double voltageDividerGain = p.GetFieldValue<double>("VOLTAGE_DIVIDER_GAIN").Value;
            double afeGain = GetAfeGain(p);
            // The raw LIMIT bytes are read as an unsigned integer count.
            int rawBinValue = Conversion.UnsignedInteger(p.GetFieldValue<byte[]>(GetBinLimitName(p)).Value);
            p.Cast<double>().Value = voltageDividerGain * afeGain * rawBinValue;            
        }

        private static string GetBinLimitName(IConverterParameterData p)
        {
            // Only one character is taken, e.g. a name ending in "3" selects LIMIT3.
            char lastCharacter = p.ModelClass.Name.Last();
            return "LIMIT" + lastCharacter;
        }

        private static double GetAfeGain(IConverterParameterData p)
        {
            int afeGainCode = Conversion.UnsignedInteger(p.GetFieldValue<byte[]>("AFE_GAIN").Value);
            // Code 0 gives 8, code 3 gives 1, and code 5 gives 0.25.
            return Math.Pow(2, (3 - afeGainCode));  // 3 bit number inverse binary
        }
    }
}
