/*
 * Converts low-pass filter bandwidths to and from register bit fields and range-checks them. The
 * BW_DROOP_LP pair packs a bandwidth into the KFP register as a 3-bit exponent and a 2-bit
 * mantissa. Parameters named LP_FILTER_PRE_1… and LP_FILTER_PRE_2… map to the LP_PRE_1 and
 * LP_PRE_2 bit fields through Conversion's functions, using SAMPLING_FREQUENCY (0 when absent).
 * Any other name reaches GetBfName and throws ArgumentException.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System;
using System.Linq;
using static Calvalin.E3.Model.Converters.Conversion;

namespace Calvalin.E3.Model.Converters
{
    public class ShastaLowPassFilterConverter : IParameterBidirectionalConverter, IParameterValidator
    {
        private static readonly string[] BwDroopParameterNames = { "BW_DROOP_LP", "BW_DROOP_LP_ACTUAL" };

        public void ToFields(IConverterParameterData p)
        {
            if (BwDroopParameterNames.Contains(p.ModelClass.Name))
            {
                // The _ACTUAL droop variant is filled by FromFields but never written to KFP.
                if (p.ModelClass.Name.EndsWith("_ACTUAL"))
                    return;

                foreach (var bw in p.Cast<double>().MValue)
                {
                    BwToKfpCoeffs(bw, out var m, out var exp);
                    // exp lies in −14..−7 and m in 4..7, so exp + 14 fills bits 2–4 and m − 4
                    // fills bits 0–1. For example, m = 6 and exp = −8 give (6 << 2) | 2 = 26.
                    var registerValue = ((((int)exp) + 14) << 2) | (((int)m) - 4);
                    foreach (var dataPort in p.GetBitFields("KFP"))
                    {
                        dataPort.Value = new[] { (byte)registerValue };
                    }
                }
                return;
            }

            var fs = p.GetFieldValue<double>("SAMPLING_FREQUENCY").FromMaybe(0.0);
            var bfn = GetBfName(p.ModelClass.Name);
            // With no value, register coefficient 0 is written.
            var mcv = p.Cast<double>().MValue.Map(bw => ShastaLpFilterBwToRegisterCoeff(fs, bw)).FromMaybe(0);
            SetValueToBitField(p, bfn, mcv);
        }

        public void FromFields(IConverterParameterData p)
        {
            if (BwDroopParameterNames.Contains(p.ModelClass.Name))
            {
                foreach (var bitField in p.GetBitFields("KFP"))
                {
                    foreach (byte[] value in bitField.MValue)
                    {
                        var registerValue = (int)DefaultConverter
                            .FromBitFieldValue(bitField.ModelClass, value);

                        // Reverses the packing in ToFields: 26 gives exp = 6 − 14 = −8 and m = 4 +
                        // 2 = 6.
                        var exp = ((registerValue >> 2) & 7) - 14;
                        var m = 4 + (registerValue & 3);

                        p.Cast<double>().Value = KfpCoeffsToBw(m, exp);
                    }
                }
                return;
            }
            var fs = p.GetFieldValue<double>("SAMPLING_FREQUENCY").FromMaybe(0.0);
            var bfn = GetBfName(p.ModelClass.Name);
            p.Cast<double>().Value = ShastaLpFilterRegisterCoeffToBw(fs, GetValueFromBitField(p, bfn));
        }

        public void Validate(IParameter p)
        {
            if (BwDroopParameterNames.Contains(p.ModelClass.Name))
                return;

            if (!(p is IParameter<double> doubleP))
                return;

            // Skips parameters with no value or with a validation error that is not old; && binds
            // tighter than ||.
            if (p.ValidationError != null && !p.ValidationError.IsOld || !p.HasValue)
                return;

            if (doubleP.Value < 0)
            {
                ValidationError.Set(p, $"Value {doubleP.Value} is out of range. Min value is 0");
                return;
            }

            var fs = p.GetFieldValue<double>("SAMPLING_FREQUENCY").FromMaybe(0);
            var bfn = GetBfName(p.ModelClass.Name);

            // The upper limit is the bandwidth of the largest unsigned value the field's length
            // can hold. With no matching field, the limit is computed from 0.
            var registerCoeff = GetMaxValueFromBitField(p, bfn);
            var bw = ShastaLpFilterRegisterCoeffToBw(fs, registerCoeff);
            if (doubleP.Value > bw)
                ValidationError.Set(p,
                    $"Value {doubleP.Value} is out of range. Max value is {Math.Round(bw, 3)}");
        }

        private static string GetBfName(string parameterName)
        {
            if (parameterName.StartsWith("LP_FILTER_PRE_1"))
            {
                return "LP_PRE_1";
            }
            if (parameterName.StartsWith("LP_FILTER_PRE_2"))
            {
                return "LP_PRE_2";
            }
            throw new ArgumentException("Unknown parameter " + parameterName);
        }


        private static void SetValueToBitField(IConverterParameterData p, string bfn, int value)
        {
            var dataPorts = p.GetBitFields(bfn);
            foreach (var dataPort in dataPorts)
            {
                dataPort.Value = DefaultConverter.ToBitFieldValue(dataPort.ModelClass, value);
            }
        }

        private static int GetValueFromBitField(IConverterParameterData p, string bfn)
        {
            var bfs = p.GetBitFields(bfn);
            return bfs
                .Select(bf => (int)DefaultConverter.FromBitFieldValue(bf.ModelClass, bf.Value))
                .FirstOrDefault();
        }

        private static int GetMaxValueFromBitField(IParameter p, string bfn)
        {
            var bfs = p.GetBitFields(bfn);
            return bfs
                .Select(bf => UnsignedIntegerMax(bf.BaseModelClass.Length))
                .FirstOrDefault();
        }

        // Coefficients for K_fp:  bw = m * 2**exp * 25000/(2*pi)/(1-m * 2**exp)
        private static void BwToKfpCoeffs(double bw, out double m, out double exp)
        {
            // Inverts KfpCoeffsToBw to get t, then clamps it between the smallest and largest
            // m·2^exp the register can hold.
            var k = bw * 2 * Math.PI / 25000;
            k = k / (1 + k);
            var min = 4 * Math.Pow(2, -14);
            var max = 7 * Math.Pow(2, -7);
            k = EMath.Saturate(min, k, max);

            // The ceiling of log2(k/8) puts k/2^exp in (4, 8], so rounding gives 4..8 and the
            // clamp caps it at 7.
            exp = Math.Ceiling(Math.Log(k / 8, 2));
            exp = EMath.Saturate(-14, exp, -7);

            m = Math.Round(k / Math.Pow(2, exp));
            m = EMath.Saturate(4, m, 7);

            // The closest coefficient is to be used
            var bw1 = KfpCoeffsToBw(m, exp);
            // m = 8 at exp equals m = 4 at exp + 1, so that neighbour is also tried. For bw = 100,
            // k ≈ 0.0245, which gives exp = −8 and m = 6 (≈ 95.5). The neighbour m = 4, exp = −7
            // gives ≈ 128.3, which is farther, so m = 6, exp = −8 stays.
            var bw2 = KfpCoeffsToBw(4, exp + 1);
            if (Math.Abs(bw - bw2) < Math.Abs(bw - bw1) && exp < -7)
            {
                m = 4;
                exp++;
            }
        }

        private static double KfpCoeffsToBw(double m, double exp)
        {
            var t = m * Math.Pow(2, exp);
            return t / (1 - t) * 25000 / (2 * Math.PI);
        }
    }
}
