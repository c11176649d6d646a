/*
 * Converts between a double and a 16-bit word that holds a 5-bit signed exponent above an 11-bit
 * two's complement mantissa, where value = mantissa × 2^exponent. An instance is built from one
 * form (bytes, value, or exponent and mantissa) and derives the others lazily. Data and Value are
 * both computed from Exponent and Mantissa, which GetExponentAndMantissa fills together from
 * whichever source was given. The static Linear methods convert without an instance.
 */
using System;
using System.Linq;
using Calvalin.Util;
namespace Calvalin.E3.Model.Converters
{
    public class LinearFormat
    {
        /// <summary>
        /// Decoded values are rounded to 10 decimal places, which hides floating-point noise from
        /// the power-of-two scaling.
        /// </summary>
        private const byte Precision = 10;
        private          byte[]  _data;
        private          double? _value;
        private          sbyte?  _exponent;
        private          int?    _mantissa;

        public LinearFormat(byte[] data)
        {
            _data = data;
        }
        public LinearFormat(double value)
        {
            _value = value;
        }
        public LinearFormat(sbyte exponent, int mantissa)
        {
            _exponent = exponent;
            _mantissa = mantissa;
        }
        /// <summary>
        /// Data is low byte first, so reversing it puts the exponent byte first in the text.
        /// </summary>
        public string Hex => Conv.ToHexString(Data.Reverse().ToArray());
        public byte[] Data => _data ?? (_data = ToData(Exponent, Mantissa));
        public double Value => _value ?? (_value = Math.Round(Mantissa * Math.Pow(2, Exponent), Precision)).Value;
        public sbyte Exponent
        {
            get
            {
                if (_exponent != null) return _exponent.Value;
                GetExponentAndMantissa();
                return _exponent.GetValueOrDefault();
            }
        }

        public int Mantissa
        {
            get
            {
                if (_mantissa != null) return _mantissa.Value;
                GetExponentAndMantissa();
                return _mantissa.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Both fields are set in one call, so whichever of Exponent or Mantissa is read first
        /// fills both. A stored double takes priority over stored bytes.
        /// </summary>
        private void GetExponentAndMantissa()
        {
            sbyte exponent;
            int mantissa;
            if (_value.HasValue)
            {
                FromValue(_value.Value, out exponent, out mantissa);
            }
            else
            {
                FromData(_data, out exponent, out mantissa);
            }

            _exponent = exponent;
            _mantissa = mantissa;
        }

        // Mantissa = round(Signal.Amplitude / (2^-Exponent)) (ensuring its within 11bit 2's complement index!)
        private static void FromValue(double value, out sbyte e, out int m)
        {
            m = 0;
            e = 0;
            value = EMath.Saturate(LinearMin(null), value, LinearMax(null));
            if (!value.Equals(0.0))
            {
                // This picks the smallest exponent, not below -16, that keeps |value|/2^e under
                // 1024. For 3.0, log2(3/1024) ≈ -8.4, which floors to -9, so e = -8 and m = 768.
                e = (sbyte) Math.Max(-16, Math.Floor(Math.Log(Math.Abs(value) / 1024) / Math.Log(2)) + 1);
                m = (int) Math.Round(value / Math.Pow(2, e));

                // Rounding can reach 1024, which does not fit in 11 bits. For example, 1023.9
                // gives e = 0 and m = 1024, which becomes 512 × 2^1.
                if (m == 1024)
                {
                    m =  512;
                    e++;
                }
                else if (m == -512 && e == 16)
                {
                    // At the saturated minimum of -1024 × 2^15, the formula gives e = 16, which is
                    // above the 5-bit maximum of 15.
                    m =  -1024;
                    e--;
                }
            }
        }
        private static void FromValue(double value, sbyte e, out int m)
        {
            m = 0;
            double min = -1024 * Math.Pow(2, e);
            double max = 1023 * Math.Pow(2, e);
            value = EMath.Saturate(min, value, max);
            if (!value.Equals(0.0))
            {
                m = (int) Math.Round(value / Math.Pow(2, e));
            }
        }
        private static void FromData(byte[] data, out sbyte exponent, out int mantissa)
        {
            // An arithmetic shift of the signed high byte leaves a sign-extended 5-bit exponent,
            // so 0xFC gives -1.
            sbyte e = (sbyte) data[1];
            e >>= 3;

            byte m0 = data[1];
            byte m1 = data[0];

            // Bit 2 is the mantissa sign. Setting bits 3–7 sign-extends it, and clearing them
            // drops the exponent bits. With 0xFC over 0x00, the result is 0xFC00, which is -1024.
            if ((m0 & 0x04) != 0)
            {
                m0 |= 0xf8;
            }
            else
            {
                m0 &= 7;
            }

            short m = (short) ((m0 << 8) + m1);
            exponent = e;
            mantissa = m;
        }
        private static byte[] ToData(sbyte e, int m)
        {
            // Adding 32 or 2048 encodes negative values as two's complement fields. For example, e
            // = -1 and m = -1024 give (31 << 11) + 1024 = 0xFC00.
            return Conv.SerialiseLittleEndian((ushort)(((e < 0 ? e + 32 : e) << 11) + (m < 0 ? m + 2048 : m)));
        }

        public static byte[] Linear(double value, sbyte? fixedExp = null)
        {
            sbyte e;
            int m;

            // A fixed exponent is used only when the value fits its range; otherwise the automatic
            // exponent applies.
            if (fixedExp != null)
            {
                e = fixedExp.Value;
                double reso = Math.Pow(2, e);
                if (value <= 1023 * reso && value >= -1024 * reso)
                {
                    FromValue(value, e, out m);
                    return ToData(e, m);
                }
            }

            FromValue(value, out e, out m);
            return ToData(e, m);
        }

        public static double Linear(byte[] data)
        {
            FromData(data, out sbyte e, out int m);
            return Math.Round(m * Math.Pow(2, e), Precision);
        }

        public static double LinearMin(sbyte? exponent)
        {
            // When no exponent is given, 15 is used, which yields the range of the whole format.
            return -1024 * Math.Pow(2, exponent.GetValueOrDefault(15));
        }
        public static double LinearMax(sbyte? exponent)
        {
            return 1023 * Math.Pow(2, exponent.GetValueOrDefault(15));
        }
        public override string ToString()
        {
            return $"Hex={Hex}, Value={Value}, Exponent={Exponent}, Mantissa={Mantissa}";
        }
    }
}
