/*
 * Converts between engineering values and raw little-endian register bytes for several numeric
 * encodings, and maps controller tuning between equivalent representations. The encodings are
 * unsigned and signed power-of-two linear, fixed point with gain and offset (plus zero-preserving
 * "Z" variants), plain integers of a bit length, decimal-scaled Direct, and a three-byte
 * mantissa/exponent PID form. Each encoder has a matching decoder and usually Min/Max helpers. The
 * fixed-point encoders check input against those helpers before packing through the integer
 * routines. The tuning converters move between taps, register codes, regulator coefficients
 * (frequencies, damping, dB gain) and component values, mostly via quadratic roots mapped with
 * Complex exp and log. No mutable state is shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Converters
{
    public static class Conversion
    {
        /// <summary>
        /// Decimal places used to round decoded linear values, which removes float residue from the
        /// power-of-two scaling. CalculateTps53676VoutLimitOffset also uses it as the step exponent
        /// 2^-10, so changing it changes that step size too.
        /// </summary>
        private const byte VoutLinearPrec = 10;

        /// <summary>
        /// Encodes value / 2^exponent, rounded with Math.Round's default ties-to-even, as 16-bit
        /// little-endian; e.g. 1.2 with exponent -9 gives 614.4, so 614, so bytes 0x66 0x02.
        /// Convert.ToUInt16 throws OverflowException when the rounded count is negative or above
        /// 65535.
        /// </summary>
        public static byte[] VOutLinear(double value, sbyte exponent)
        {
            return Conv.SerialiseLittleEndian(Convert.ToUInt16(Math.Round(value / Math.Pow(2, exponent), 0)));
        }

        /// <summary>
        /// Inverse of the encoder: unsigned 16-bit count times 2^exponent, so 614 with exponent -9
        /// decodes to 1.19921875 rather than the 1.2 that was encoded.
        /// </summary>
        public static double VOutLinear(IEnumerable<byte> value, sbyte exponent)
        {
            return Math.Round(Conv.UnserialiseLittleEndianUInt16(value) * Math.Pow(2, exponent), VoutLinearPrec);
        }

        /// <summary>
        /// The unsigned count starts at 0, so the result is 0 for any exponent.
        /// </summary>
        public static double VOutLinearMin(sbyte exponent)
        {
            return Math.Round(0 * Math.Pow(2, exponent), VoutLinearPrec);
        }

        /// <summary>
        /// Largest count 0xFFFF scaled; with exponent -9 this is 65535/512 = 127.998046875.
        /// </summary>
        public static double VOutLinearMax(sbyte exponent)
        {
            return Math.Round(0xFFFF * Math.Pow(2, exponent), VoutLinearPrec);
        }

        /// <summary>
        /// Signed twin of the linear encoder; Convert.ToInt16 throws when the rounded count falls
        /// outside -32768..32767.
        /// </summary>
        public static byte[] SignedVOutLinear(double value, sbyte exponent)
        {
            return Conv.SerialiseLittleEndian(Convert.ToInt16(Math.Round(value / Math.Pow(2, exponent), 0)));
        }

        public static double SignedVOutLinear(IEnumerable<byte> value, sbyte exponent)
        {
            return Math.Round(Conv.UnserialiseLittleEndianInt16(value) * Math.Pow(2, exponent), VoutLinearPrec);
        }

        /// <summary>
        /// With exponent -9 the signed range runs from -64 to 32767/512 = 63.998046875.
        /// </summary>
        public static double SignedVOutLinearMin(sbyte exponent)
        {
            return Math.Round(-32768.0 * Math.Pow(2, exponent), VoutLinearPrec);
        }

        public static double SignedVOutLinearMax(sbyte exponent)
        {
            return Math.Round(32767 * Math.Pow(2, exponent), VoutLinearPrec);
        }

        /// <summary>
        /// The four Linear wrappers forward unchanged to LinearFormat, including a null exponent,
        /// so all encoding rules for that format live there.
        /// </summary>
        public static double Linear(byte[] data)
        {
            return LinearFormat.Linear(data);
        }

        public static double LinearMin([CanBeNull] sbyte? exponent)
        {
            return LinearFormat.LinearMin(exponent);
        }

        public static double LinearMax([CanBeNull] sbyte? exponent)
        {
            return LinearFormat.LinearMax(exponent);
        }

        public static byte[] Linear(double value, [CanBeNull] sbyte? exponent)
        {
            return LinearFormat.Linear(value, exponent);
        }

        /// <summary>
        /// Sign-extends the lowest length bits, then applies raw / gain - offset; the encoder uses
        /// the inverse (value + offset) * gain. With gain 4 and offset 1, raw -8 decodes to -8/4 -
        /// 1 = -3.
        /// </summary>
        public static double SignedFixedPoint(byte[] data, FixedPointCoefficients coeff, ushort length)
        {
            return (SignedInteger(data, length) / coeff.ResultantGain) - coeff.Offset;
        }

        /// <summary>
        /// Throws OverflowException when value lies outside [min, max]; the message shows the limit
        /// shortened by RoundSig.
        /// </summary>
        private static void CheckFixedPointMinMax(double value, double min, double max, ushort length)
        {
            double RoundSig(double val)
            {
                // Keeps as many digits as 2^length has decimal digits, less the limit's own
                // magnitude, truncating toward zero. For length 8 and 31.75: ceil(log10 256) = 3,
                // 3 - 1.50 floors to 1, so 31.7 is shown.
                double scale = Math.Floor(Math.Ceiling(Math.Log10(Math.Pow(2, length))) - Math.Log10(Math.Abs(val)));
                return Math.Truncate(val * Math.Pow(10, scale)) * Math.Pow(10, scale * (-1));
            }

            if (value > max)
            {
                throw new OverflowException(string.Format("Value is out of range. Max value for data type is {0}", RoundSig(max)));
            }

            if (value < min)
            {
                throw new OverflowException(string.Format("Value is out of range. Min value for data type is {0}", RoundSig(min)));
            }
        }

        /// <summary>
        /// Rejects values outside the Min/Max below, then packs round((value + offset) * gain)
        /// through SignedInteger, which checks the integer range again. With length 8, gain 4,
        /// offset 1, value -3 becomes -8, written as the single byte 0xF8.
        /// </summary>
        public static byte[] SignedFixedPoint(double value, ushort length, FixedPointCoefficients coeff)
        {
            CheckFixedPointMinMax(value, SignedFixedPointMin(length, coeff), SignedFixedPointMax(length, coeff), length);

            return SignedInteger((int)Math.Round((value + coeff.Offset) * coeff.ResultantGain), length);
        }

        /// <summary>
        /// Maps the raw ends -2^(L-1) and 2^(L-1)-1 through raw / gain - offset. A non-positive
        /// gain reverses their order, so the ends swap. Length 8, gain 4, offset 1 gives min -33
        /// and max 30.75; gain -4 gives min -32.75.
        /// </summary>
        public static double SignedFixedPointMin(ushort length, FixedPointCoefficients coeff)
        {
            if (coeff.ResultantGain <= 0)
            {
                return ((Math.Pow(2, length - 1) - 1) / coeff.ResultantGain) - coeff.Offset;
            }

            return ((-1 * Math.Pow(2, length - 1)) / coeff.ResultantGain) - coeff.Offset;
        }

        /// <summary>
        /// Mirror of the Min helper; length 8, gain -4, offset 1 gives max -128/-4 - 1 = 31.
        /// </summary>
        public static double SignedFixedPointMax(ushort length, FixedPointCoefficients coeff)
        {
            if (coeff.ResultantGain <= 0)
            {
                return ((-1 * Math.Pow(2, length - 1)) / coeff.ResultantGain) - coeff.Offset;
            }

            return ((Math.Pow(2, length - 1) - 1) / coeff.ResultantGain) - coeff.Offset;
        }

        /// <summary>
        /// Reads all supplied bytes, zero-padded to 8, as one unsigned 64-bit value with no masking
        /// to a bit length; more than 8 bytes makes the copy throw.
        /// </summary>
        public static double UnsignedFixedPoint(byte[] data, FixedPointCoefficients coeff)
        {
            return (UnsignedInteger64(data) / coeff.ResultantGain) - coeff.Offset;
        }

        /// <summary>
        /// The output width comes from length through UnsignedInteger's byte-count steps, after the
        /// range check against the Min/Max below.
        /// </summary>
        public static byte[] UnsignedFixedPoint(double value, ushort length, FixedPointCoefficients coeff)
        {
            CheckFixedPointMinMax(value, UnsignedFixedPointMin(length, coeff), UnsignedFixedPointMax(length, coeff), length);

            return UnsignedInteger((ulong)Math.Round((value + coeff.Offset) * coeff.ResultantGain), length);
        }

        /// <summary>
        /// Raw range is 0..2^L-1; when gain is not positive the ends swap. Length 8, gain 2, offset
        /// 0.5 gives min -0.5 and max 255/2 - 0.5 = 127.
        /// </summary>
        public static double UnsignedFixedPointMin(ushort length, FixedPointCoefficients coeff)
        {
            if (!(coeff.ResultantGain > 0))
            {
                return ((Math.Pow(2, length) - 1) / coeff.ResultantGain) - coeff.Offset;
            }

            return -coeff.Offset;
        }

        public static double UnsignedFixedPointMax(ushort length, FixedPointCoefficients coeff)
        {
            if (!(coeff.ResultantGain > 0))
            {
                return -coeff.Offset;
            }

            return ((Math.Pow(2, length) - 1) / coeff.ResultantGain) - coeff.Offset;
        }

        /// <summary>
        /// Raw 0 decodes to exactly 0 whatever the offset, and other raws use the normal formula.
        /// With gain 4 and offset 1, raw 0 gives 0 instead of -1, and raw 4 also gives 0.
        /// </summary>
        public static double SignedFixedPointZ(byte[] data, FixedPointCoefficients coeff, ushort length)
        {
            int value = SignedInteger(data, length);
            if (value == 0)
            {
                return 0;
            }

            return (value / coeff.ResultantGain) - coeff.Offset;
        }

        /// <summary>
        /// Only an exact zero of either sign is below double.Epsilon, so only that value takes the
        /// raw-0 path, which skips the range check.
        /// </summary>
        public static byte[] SignedFixedPointZ(double value, ushort length, FixedPointCoefficients coeff)
        {
            if (Math.Abs(value) < double.Epsilon)
            {
                return SignedInteger(0, length);
            }

            CheckFixedPointMinMax(value, SignedFixedPointZMin(length, coeff), SignedFixedPointZMax(length, coeff), length);
            return SignedInteger((int)Math.Round((value + coeff.Offset) * coeff.ResultantGain), length);
        }

        /// <summary>
        /// The Z limits are widened to include 0, because 0 is encodable through the shortcut even
        /// when the offset moves it outside the formula's range.
        /// </summary>
        public static double SignedFixedPointZMin(ushort length, FixedPointCoefficients coeff)
        {
            return Math.Min(0, ((-1 * Math.Pow(2, length - 1)) / coeff.ResultantGain) - coeff.Offset);
        }

        public static double SignedFixedPointZMax(ushort length, FixedPointCoefficients coeff)
        {
            return Math.Max(0, ((Math.Pow(2, length - 1) - 1) / coeff.ResultantGain) - coeff.Offset);
        }

        /// <summary>
        /// Same zero rule as the signed Z decoder, on the unpadded unsigned 64-bit read.
        /// </summary>
        public static double UnsignedFixedPointZ(byte[] data, FixedPointCoefficients coeff)
        {
            ulong value = UnsignedInteger64(data);
            if (value == 0)
            {
                return 0;
            }

            return (value / coeff.ResultantGain) - coeff.Offset;
        }

        /// <summary>
        /// An exact zero packs as raw 0 without a range check; every other value goes through the
        /// clamp below.
        /// </summary>
        public static byte[] UnsignedFixedPointZ(double value, ushort length, FixedPointCoefficients coeff)
        {
            if (Math.Abs(value) < double.Epsilon)
            {
                return UnsignedInteger(0, length);
            }

            CheckFixedPointMinMax(value, UnsignedFixedPointZMin(length, coeff), UnsignedFixedPointZMax(length, coeff), length);

            // Nonzero values are lifted to at least the value of raw 1 (1/gain - offset), so they
            // never pack to raw 0, which would decode as exactly 0. With gain 4 and offset 1, -1
            // is lifted to -0.75 and packs as raw 1.
            value = Math.Max(1 / coeff.ResultantGain - coeff.Offset, value);

            return UnsignedInteger((ulong)Math.Round((value + coeff.Offset) * coeff.ResultantGain), length);
        }

        /// <summary>
        /// Lower Z limit is -offset, the value of raw 0, unless that is above 0.
        /// </summary>
        public static double UnsignedFixedPointZMin(ushort length, FixedPointCoefficients coeff)
        {
            return Math.Min(0, -coeff.Offset);
        }

        /// <summary>
        /// Upper Z limit is the value of raw 2^L-1, unless that is below 0.
        /// </summary>
        public static double UnsignedFixedPointZMax(ushort length, FixedPointCoefficients coeff)
        {
            return Math.Max(0, (Math.Pow(2, length) - 1) / coeff.ResultantGain - coeff.Offset);
        }

        /// <summary>
        /// Enum decoding ignores bit length and reads up to four bytes through UnsignedInteger;
        /// encoding sizes the output from length.
        /// </summary>
        public static int Enum(byte[] data)
        {
            return UnsignedInteger(data);
        }

        public static byte[] Enum(int value, ushort length)
        {
            return UnsignedInteger(value, length);
        }

        /// <summary>
        /// Masks to the lowest length bits (BitArray bit 0 is the lowest bit of byte 0), reads them
        /// as a 32-bit little-endian integer, then sign-extends by two's complement. Data {0xF8}
        /// with length 8 gives 248, and 248 ≥ 128 yields -(256 - 248) = -8; {0xFF, 0x0F} with
        /// length 12 gives -1.
        /// </summary>
        public static int SignedInteger(byte[] data, ushort length)
        {
            // Mask out unwanted bits from binary data
            BitArray valueBits = new BitArray(data);
            // The mask has as many bits as the data, with only the first length set. A length
            // larger than the data's bit count makes Set throw.
            BitArray maskBits = new BitArray(valueBits.Length);
            for (int i = 0; i < length; i++)
            {
                maskBits.Set(i, true); // set first bits to 1 = mask active
            }

            valueBits = valueBits.And(maskBits);

            // Four bytes hold 32 bits, so data longer than four bytes does not fit the copy.
            byte[] maskedData = new byte[4];
            valueBits.CopyTo(maskedData, 0);

            int rawValue = Conv.UnserialiseLittleEndianInt32(maskedData);

            if (rawValue >= Math.Pow(2, length - 1))
            {
                rawValue = -1 * (int)(Math.Pow(2, length) - rawValue);
            }

            return rawValue;
        }

        /// <summary>
        /// Checks -2^(L-1) ≤ value ≤ 2^(L-1)-1, then keeps the lowest ceil(L/8) bytes of the 4-byte
        /// little-endian form. -8 with length 12 keeps F8 FF; bits above bit 11 carry sign bits,
        /// which the decoder masks off.
        /// </summary>
        public static byte[] SignedInteger(int value, ushort length)
        {
            //  Check for overflow
            int convertedValue = Convert.ToInt32(value);
            double min = -Math.Pow(2, length - 1);
            if (convertedValue < min)
            {
                throw new OverflowException(string.Format("Value is out of range. Min value is: {0}", min));
            }

            double max = Math.Pow(2, length - 1) - 1;
            if (convertedValue > max)
            {
                throw new OverflowException(string.Format("Value is out of range. Max value is: {0}", max));
            }

            return Conv.SerialiseLittleEndian(convertedValue).Take((int)Math.Ceiling(length / 8.0)).ToArray();
        }

        public static int SignedIntegerMin(ushort length)
        {
            return (int)-Math.Pow(2, length - 1);
        }

        public static int SignedIntegerMax(ushort length)
        {
            return (int)Math.Pow(2, length - 1) - 1;
        }

        /// <summary>
        /// Pads to four bytes and reads with BitConverter, which follows host byte order; four
        /// bytes with the top bit set give a negative int, and more than four bytes throw in
        /// CopyTo.
        /// </summary>
        public static int UnsignedInteger(byte[] data)
        {
            int length = 4;
            Array rawData = new byte[length];
            data.CopyTo(rawData, 0);

            return BitConverter.ToInt32((byte[])rawData, 0);
        }

        private static ulong UnsignedInteger64(byte[] data)
        {
            const int length = 8;
            Array rawData = new byte[length];
            data.CopyTo(rawData, 0);

            return BitConverter.ToUInt64((byte[])rawData, 0);
        }

        /// <summary>
        /// Byte count follows length: up to 8 bits gives 1 byte, up to 16 gives 2, up to 32 gives
        /// 4, otherwise 8. The value is not checked against length here.
        /// </summary>
        private static byte[] UnsignedInteger(ulong value, ushort length)
        {
            byte[] converted;

            if (length <= 8)
            {
                converted = new byte[] { (byte)value };
            }
            else if (length <= 16)
            {
                converted = BitConverter.GetBytes((UInt16)value);
            }
            else if (length <= 32)
            {
                converted = BitConverter.GetBytes((UInt32)value);
            }
            else
            {
                converted = BitConverter.GetBytes(value);
            }

            return converted;
        }

        /// <summary>
        /// Convert.ToUInt64 throws OverflowException for negative input.
        /// </summary>
        public static byte[] UnsignedInteger(int value, ushort length)
        {
            return UnsignedInteger(Convert.ToUInt64(value), length);
        }

        public static int UnsignedIntegerMin => 0;

        /// <summary>
        /// 2^L - 1; length 6 gives 63 and length 7 gives 127, the code limits used by
        /// RegulatorCoeffsToShastaPidCoeffSet.
        /// </summary>
        public static int UnsignedIntegerMax(ushort length)
        {
            return (int)Math.Pow(2, length) - 1;
        }

        /// <summary>
        /// Decodes Y = (raw * 10^-R - b) / m, the inverse of the encoder's raw = (m*Y + b) * 10^R.
        /// With m 2, b 0, R 1, value 1.5 encodes as 30 and decodes back to 1.5.
        /// </summary>
        public static double Direct(IEnumerable<byte> data, short b, short m, sbyte R)
        {
            return ((Calvalin.Util.Conv.UnserialiseLittleEndianInt16(data) * Math.Pow(10, -R)) - b) / m;
        }

        /// <summary>
        /// Convert.ToInt16 rounds to the nearest integer, ties to even, and throws
        /// OverflowException outside the short range.
        /// </summary>
        public static byte[] Direct(double value, short b, short m, sbyte R)
        {
            return Calvalin.Util.Conv.SerialiseLittleEndian(Convert.ToInt16(((m * value) + b) * Math.Pow(10, R)));
        }

        /// <summary>
        /// Both limits come from the short extremes; a negative m makes DirectMin exceed DirectMax.
        /// </summary>
        public static double DirectMin(short b, short m, sbyte R)
        {
            return ((short.MinValue * Math.Pow(10, -R)) - b) / m;
        }

        public static double DirectMax(short b, short m, sbyte R)
        {
            return ((short.MaxValue * Math.Pow(10, -R)) - b) / m;
        }

        /// <summary>
        /// Largest PID magnitudes: mantissa 65535 with the largest 7-bit exponent, 63.
        /// </summary>
        public static readonly double PidMin = Math.Round(-65535.0 * Math.Pow(2, 63), 10);

        public static readonly double PidMax = Math.Round(65535.0 * Math.Pow(2, 63), 10);

        /// <summary>
        ///     Convert binary PID to double value
        /// </summary>
        /// <param name="pidBytes">pid in bytes</param>
        /// <returns>double value</returns>
        public static double Pid(byte[] pidBytes)
        {
            // Any length other than three bytes decodes as 0 rather than throwing.
            if (pidBytes.Length != 3)
            {
                return 0;
            }

            byte lowMantissaByte = pidBytes[0];
            byte highMantissaByte = pidBytes[1];
            byte exponentByte = pidBytes[2];
            ushort mantissa = (ushort)((highMantissaByte << 8) + lowMantissaByte); //Assume little endian
            byte signByte = (byte)((exponentByte & 0x80) >> 7);
            // Bits 0-6 of the third byte are a two's-complement exponent, and bit 7 is the sign.
            // Bytes {0x00, 0x80, 0x71} give mantissa 32768 and exponent 0x71, extended to 0xF1 =
            // -15, so 32768 * 2^-15 = 1.0.
            exponentByte = (byte)(exponentByte & 0x7F);
            exponentByte = (byte)(exponentByte | ((exponentByte & 0x40) << 1)); // Duplicate the sign bit to be a 8 bit signed byte
            sbyte exponent = (sbyte)exponentByte;
            // (1 - 2*sign) turns the sign bit into +1 or -1.
            return Math.Round(((1 - (2 * signByte)) * mantissa) * Math.Pow(2, exponent), 10);
        }

        /// <summary>
        /// Quantises an offset to a count of 2^-VoutLinearPrec steps, with the step size picked by
        /// a "FAULT_LIMIT" suffix, and adds count-dependent corrections. For offset 0.1 without
        /// that suffix: lambda 0.008 and factor round(8.192) = 8. The count round(12.5) = 12 (ties
        /// to even), fullLoops is 0, and halfLoops is trunc(11/5) = 2. That gives 8*12 + 2 = 98
        /// steps, so 98/1024 = 0.095703125.
        /// </summary>
        public static double CalculateTps53676VoutLimitOffset(double offset, string name)
        {
            bool isFaultLimit = name.EndsWith("FAULT_LIMIT");
            int direction = Math.Sign(offset);
            double lambda = isFaultLimit ? 0.032 : 0.008;
            // negative lambda means opposite direction of step
            // so need to mulitple with direction!
            lambda = lambda * direction;
            ushort lambdaFactor = Convert.ToUInt16(Math.Round(Math.Abs(lambda) / Math.Pow(2, -VoutLinearPrec), 0));
            // lambda carries the offset's sign, so the ratio is positive for either direction; at
            // least one step is used.
            double lambdaCount = Math.Max(1, Math.Round(offset / lambda));
            double fullLoops = Math.Truncate(lambdaCount / 26);
            // Fault limits lose one step per four steps of lambda after the first. Other limits
            // gain one step per five, counted after removing fullLoops.
            double halfLoops = isFaultLimit ? -Math.Truncate((lambdaCount - 1) / 4) : Math.Truncate((lambdaCount - 1 - fullLoops) / 5);
            double steps = lambdaFactor * lambdaCount + halfLoops;
            // extra step and special case
            if (direction > 0 & isFaultLimit)
            {
                steps--;
            }
            else if (direction < 0 && !isFaultLimit)
            {
                steps++;
            }

            // The (UInt16) cast truncates steps toward zero, and the sign comes back through
            // direction.
            return (direction) * Math.Round((UInt16)steps * Math.Pow(2, -VoutLinearPrec), VoutLinearPrec);
        }

        /// <summary>
        ///     Convert PID double to binary data
        /// </summary>
        /// <param name="pidDec">input double value</param>
        /// <returns>PIDcorresponding binary data</returns>
        public static byte[] Pid(double pidDec)
        {
            // Zero is encoded as three zero bytes because the log-based exponent below cannot be
            // computed for it.
            var retval = new byte[3];

            if (pidDec == 0)
            {
                retval[0] = 0x00; //LSB mantissa
                retval[1] = 0x00; //MSB mantissa
                retval[2] = 0x00; //Exponent
                return retval;
            }

            // Choosing floor(log2|x|) - 15 puts the mantissa in [2^15, 2^16); 1.0 gives exponent
            // -15 and mantissa 32768, i.e. bytes 00 80 71.
            double expF = Math.Floor(Math.Log(Math.Abs(pidDec), 2)) - 15;
            double mantissaF = Math.Abs(pidDec) / Math.Pow(2, expF);

            // Rounding can lift a mantissa such as 65535.7 to 65536, which no longer fits 16 bits;
            // halving it and raising the exponent by one keeps it in range.
            if (Math.Round(mantissaF) >= Math.Pow(2, 16))
            {
                expF++;
                mantissaF = Math.Round(mantissaF / 2);
            }

            // Convert.ToUInt16 rounds the mantissa to the nearest integer.
            var exp = Convert.ToSByte(expF);
            var mantissa = Convert.ToUInt16(mantissaF);

            retval[0] = (byte)(mantissa); //LSB mantissa
            retval[1] = (byte)(mantissa >> 8); // MSB Mantissa
            // Only the low seven exponent bits are kept, beside the sign in bit 7, matching the
            // decoder's sign extension.
            retval[2] = (byte)(((pidDec < 0) ? 0x80 : 0x00) | (exp & 0x7F)); //Exponent and sign
            return retval;
        }

        /// <summary>
        ///     Convert PID taps to V.3 regulator coefficients
        /// </summary>
        public static RegulatorCoefficients PidTapsToRegulatorCoefficients(double fs, PidTaps pt)
        {
            // Treats the taps as A·z² + B·z + C. zr is one root from the quadratic formula, and pr
            // = C/(A·zr) is the other, because the roots multiply to C/A. Zero A or C is rejected
            // first, since both appear as divisors.
            if (Math.Abs(pt.A) < 1e-9)
            {
                throw new ArgumentException("PID_TAPS A may not be zero");
            }

            if (Math.Abs(pt.C) < 1e-9)
            {
                throw new ArgumentException("PID_TAPS C may not be zero");
            }

            Complex zr = (((Complex)(-1) * pt.B) - Complex.Sqrt((Complex)((pt.B * pt.B) - (4 * pt.A * pt.C)))) /
                         (Complex)(2 * pt.A);

            Complex pr = ((Complex)pt.C) / (Complex)(pt.A * zr);

            if (Complex.Abs(pr) > 1 || Complex.Abs(zr) > 1)
            {
                throw new ArgumentException("Current PID_TAPS configuration results in zeros outside the unit circle");
            }

            // An exact zero imaginary part means both roots are real, and then neither may be
            // negative.
            if ((Complex)pr.Imaginary == Complex.Zero)
            {
                if (pr.Real < 0 || zr.Real < 0)
                {
                    throw new ArgumentException("Current PID_TAPS configuration results in zeros at negative real axis");
                }
            }

            // Each root r becomes a frequency |ln r|·fs scaled by the fixed divisor.
            double p2 = Complex.Abs(Complex.Log(pr)) * fs / (6.283185307179586);
            double z1 = Complex.Abs(Complex.Log(zr)) * fs / (6.283185307179586);
            // Log(pr) is ln|pr| + i·arg(pr), and -cos of its phase equals -ln|pr|/|Log pr|; a
            // positive real root inside the unit circle gives d = 1.
            double d = Math.Round(-Math.Cos(Complex.Log(pr).Phase), 3);
            // RegulatorCoefficientsToPidTaps multiplies by the same constant, so gain round-trips
            // between the two methods.
            double gain = 20 * Math.Log10(pt.A / 3194.879999999997);

            return new RegulatorCoefficients(p2, z1, d, gain);
        }


        /// <summary>
        /// With c1 = C1Pd/2^3, c2 = C1F/2^16 and c3 = C3, this yields P = c1 - c3, I = c2·0.001/tc
        /// and D = c3·tc·1e6. For C1Pd 16, C1F 65536, C3 0.5 and tc 1e-6 that is P 1.5, I 1000, D
        /// 0.5.
        /// </summary>
        public static PidCoeffSet DiConPidTapsToCoeffSet(double tc, DiConPids pt)
        {
            double c1 = pt.C1Pd / Math.Pow(2, 3);
            double c2 = pt.C1F / Math.Pow(2, 16);
            double c3 = pt.C3;
            var fullGain = c1 + c2;
            var pidCoefP1Gain = c1 + c3;
            var pRaw = pidCoefP1Gain - 2 * c3;
            var iRaw = (fullGain - pidCoefP1Gain + c3) / tc * 0.001;
            var dRaw = c3 * tc * 1e6;
            return new PidCoeffSet(pRaw, iRaw, dRaw);
        }

        /// <summary>
        /// Exact algebraic inverse of DiConPidTapsToCoeffSet: tmp recovers c3, pidCoefP1Gain
        /// recovers c1, and tmp2 - pidCoefP1Gain recovers c2. The example P 1.5, I 1000, D 0.5 with
        /// tc 1e-6 returns 16, 65536 and 0.5.
        /// </summary>
        public static DiConPids CoeffSetToDiConPids(double tc, PidCoeffSet cs)
        {
            var tmp = cs.D * 1e-06 / tc;
            var newFullGain = cs.P + 2 * tmp;
            var tmp2 = cs.I * tc * 1000 + newFullGain - tmp;
            var pidCoefP1Gain = newFullGain - tmp;
            var c3 = tmp;
            var c2 = tmp2 - pidCoefP1Gain;
            var c1PdRaw = pidCoefP1Gain * Math.Pow(2, 3);
            var c1FRaw = c2 * Math.Pow(2, 16);
            return new DiConPids(c1PdRaw, c1FRaw, c3);
        }

        public static PidCoeffSet ShastaRegisterCoeffsToPidCoeffSet(ShastaRegisterCoeffs coeffs)
        {
            const int expShift = -15;
            const int expShiftIntegrator = -25;
            const int nMantBits = 3;
            const int nMantBitsD = 3;

            const int nExpBits = 3;
            const int nExpBitsD = 4;

            double Kp = ShastaRegisterCoeffToPidCoeff(coeffs.Kp, nMantBits, nExpBits, expShift);
            double Ki = ShastaRegisterCoeffToPidCoeff(coeffs.Ki, nMantBits, nExpBits, expShiftIntegrator);
            double Kd = ShastaRegisterCoeffToPidCoeff(coeffs.Kd, nMantBitsD, nExpBitsD, -10);
            return new PidCoeffSet(Kp, Ki, Kd);
        }

        public static ShastaRegisterCoeffs PidCoeffSetToShastaRegisterCoeffs(PidCoeffSet cs)
        {
            const int expShift = -15;
            const int expShiftIntegrator = -25;
            const int nMantBits = 3;
            const int nMantBitsD = 3;

            const int nExpBits = 3;
            const int nExpBitsD = 4;

            int kp = PidCoeffToShastaRegisterCoeff(cs.P, nMantBits, nExpBits, expShift);
            int ki = PidCoeffToShastaRegisterCoeff(cs.I, nMantBits, nExpBits, expShiftIntegrator);
            int kd = PidCoeffToShastaRegisterCoeff(cs.D, nMantBitsD, nExpBitsD, -10);
            return new ShastaRegisterCoeffs(kp, ki, kd);
        }

        /// <summary>
        /// A code is exponent &lt;&lt; nMantBits | mantissa, and its value is (2^nMantBits +
        /// mantissa) · 2^(exponent + expShift), with an implied leading one. Code 29 with 3
        /// mantissa bits and shift -15 has exponent 3 and mantissa 5, so 13 · 2^-12.
        /// </summary>
        public static double ShastaRegisterCoeffToPidCoeff(int regCoeff, int nMantBits, int nExpBits, int expShift)
        {
            int exp = regCoeff >> nMantBits;
            double mant = Math.Pow(2, nMantBits) + (regCoeff - (exp << nMantBits));
            exp += expShift;
            return mant * Math.Pow(2, exp);
        }

        /// <summary>
        /// All-ones code for the combined bit count; 3 + 3 bits gives 63.
        /// </summary>
        static int ShastaRegisterCoeffMaxValue(int nMantBits, int nExpBits)
        {
            return (int)Math.Pow(2, nMantBits + nExpBits) - 1;
        }

        /// <summary>
        /// Scales coeff by 2^-expShift to an integer target and clamps it between 2^nMantBits (code
        /// 0) and the largest encodable value, 15·2^7 = 1920 for 3+3 bits (code 63). Zero and
        /// negative coefficients therefore become code 0. 13·2^-12 with shift -15 gives target 104,
        /// so exponent 3 and mantissa 104/8 - 8 = 5, i.e. code 29.
        /// </summary>
        public static int PidCoeffToShastaRegisterCoeff(double coeff, int nMantBits, int nExpBits, int expShift)
        {
            double logMin = Math.Round(coeff * Math.Pow(2, -expShift));
            double maxMant = Math.Pow(2, nMantBits + 1) - 1;
            double logMax = maxMant * Math.Pow(2, Math.Pow(2, nExpBits) - 1);
            double bitsMant = Math.Pow(2, nMantBits);
            if (logMin > logMax)
            {
                logMin = logMax;
            }
            else if (logMin < bitsMant)
            {
                logMin = bitsMant;
            }

            int logInt = (int)logMin;
            // The exponent is the number of halvings that brings the target down to at most
            // 2^(nMantBits+1) - 1; for 104 that is 3, since 104/8 = 13 ≤ 15.
            int exp = (int)(Math.Round(-1 * Math.Floor(Math.Log(maxMant / logInt, 2))));
            int mantissa = (int)(Math.Round((logInt * Math.Pow(2, -exp)) - Math.Pow(2, nMantBits)));

            return (exp << nMantBits) | (mantissa & ((int)(Math.Pow(2, nMantBits) - 1)));
        }

        /// <summary>
        ///     Convert V.3 regulator coefficients to PID taps
        /// </summary>
        public static PidTaps RegulatorCoefficientsToPidTaps(double fs, RegulatorCoefficients rc)
        {
            // For D < 1 the two z-plane roots exp(-2π·Z1·(D ± √(D²-1))/fs) form a complex pair.
            // The taps are gain times (1, -|pa+pb|, |pa·pb|).
            if (rc.D < 1)
            {
                Complex pa = Complex.Exp((Complex)(-rc.Z1 * Math.PI * 2) *
                    ((Complex)rc.D + Complex.Sqrt((Complex)(rc.D * rc.D - 1))) / fs);
                Complex pb = Complex.Exp((Complex)(-rc.Z1 * Math.PI * 2) *
                    ((Complex)rc.D - Complex.Sqrt((Complex)(rc.D * rc.D - 1))) / fs);

                double linearGain = Math.Pow(10, rc.G / 20) * 3194.879999999997;
                double b = -linearGain * Complex.Abs(pa + pb);
                double c = linearGain * Complex.Abs(pa * pb);
                return new PidTaps(linearGain, b, c);
            }

            // For D ≥ 1 the roots are real and come separately from Z1 and Z2.
            double ra = Math.Exp(-rc.Z1 * Math.PI * 2 / fs);
            double rb = Math.Exp(-rc.Z2 * Math.PI * 2 / fs);
            double linearGainOverdamped = Math.Pow(10, rc.G / 20) * 3194.879999999997;
            double bOverdamped = -linearGainOverdamped * (ra + rb);
            double cOverdamped = linearGainOverdamped * ra * rb;
            return new PidTaps(linearGainOverdamped, bOverdamped, cOverdamped);
        }
        /// <summary>
        ///     Conversion for converting the V.2 parameters to V.3 parameters
        /// </summary>
        public static RegulatorCoefficients CoeffSetToRegulatorCoefficients(double fs, CoeffSet cs)
        {
            /*
            Read section 5.5.3.4. The forth equation maps P, I and D as constant parameters onto a particular
            kComp value to be identified by the spreadsheet. Further, y 0 , y 1 and y 2 are recognized as P, I and D, respectively. 
            Then, it follows:
            */

            double btNPeriod = Math.Round(1 / (fs * 4E-6));
            // kComp equals the period count; with fs 500 both are 500, giving a pidMap of about
            // 1.19971e-4.
            double kComp = btNPeriod;

            /*
            Calculation of P, I and D
            */

            double pidMap = (125.0) * kComp * Math.Pow(2, -20) / (btNPeriod + 1);

            double p = pidMap * cs.P;
            double i = pidMap * cs.I;
            double d = pidMap * cs.D;

            /*
            Given a set of P, I and D, if the sum of I and D equals to 0, it becomes a P-compensator only, 
            provided that P is not 0. In this case, z 1 , z 2 and d cannot be identified but Gain can be calculated. 
            */

            if (Math.Abs(d + i) < 1e-9)
            {
                // -1 marks Z1, Z2 and D as not identifiable; RegulatorCoefficientsToCoeffSet tests
                // for this marker. Because this branch runs first, zero i and d together always
                // give a P-only result.
                return new RegulatorCoefficients(-1, -1, -1, 20 * Math.Log10(p));
            }

            /*
            For a proportional-integral compensator, i.e. D=0 and P, I≠0, z 1 =1, z 2 and d are still unknown since 
            c 1 =0. Similar to the first case, Gain can be calculated. 
            */

            if (Math.Abs(i) < 1e-9)
            {
                // The code tests i here: Z1 is marked -1, Z2 comes from the ratio d/(p+d), D is 1,
                // and the gain uses p + d.
                return new RegulatorCoefficients(-1,
                    Complex.Abs(Complex.Log((Complex)(d / (p + d)))) * fs / (6.283185307179586), 1,
                    20 * Math.Log10(p + d));
            }

            /*
            For a proportional-derivative compensator, i.e. I=0 and P, D≠0, z 2 =1, z 1 and d are not identified, since 
            b 2 =0. Gain can be calculated.
            */

            if (Math.Abs(d) < 1e-9)
            {
                // The code tests d here: Z1 comes from p/(p+i), Z2 is marked -1, D is 1, and the
                // gain uses p + i.
                return new RegulatorCoefficients(Complex.Abs(Complex.Log((Complex)(p / (p + i)))) * fs / (2 * Math.PI), -1, 1,
                    20 * Math.Log10(p + i));
            }

            /*
            For all three terms Gain, d, z 1 , and z 2 can be recognized. Z-transformed PID control law can be written 
            as follows: 
            */

            double a = p + i + d;
            // The zeros are the roots of a·z² + b·z + d; gain is 20·log10(a), and damping comes
            // from the first root's log phase as in PidTapsToRegulatorCoefficients.
            double b = -(2 * d + p);

            Complex strcBNOne = Complex.Sqrt((Complex)(b * b - 4 * a * d));
            Complex btNOne = ((Complex)(-b) + strcBNOne) / (Complex)(2 * a);
            Complex btNTwo = ((Complex)(-b) - strcBNOne) / (Complex)(2 * a);

            double razl1 = Complex.Abs(Complex.Log(btNOne)) * fs / (2 * Math.PI);
            double razl2 = Complex.Abs(Complex.Log(btNTwo)) * fs / (2 * Math.PI);


            double razDClms = Math.Round(-Math.Cos(Complex.Log(btNOne).Phase), 3);
            double razGn = 20 * Math.Log10(a);

            return new RegulatorCoefficients(razl1, razl2, razDClms, razGn);
        }
        /// <summary>
        /// Convert Analog components to V.3 regulator coefficients
        /// </summary>
        public static RegulatorCoefficients AnalogComponentsToRegulatorCoefficients(AnalogComponents c)
        {
            // Each term is a reciprocal RC time constant; ro uses the series capacitance C2·C3/(C2
            // + C3). The results are passed in the order z1, p2, rs, ro, 1, ru.
            double ru = 1 / (c.R2 * (c.C2 + c.C3));
            double rs = 1 / (c.R1 * c.C1);
            double ro = 1 / (c.R3 * (c.C2 * c.C3 / (c.C2 + c.C3)));

            double z1 = 1 / ((c.R2 + c.R1) * c.C1);
            double p2 = 1 / (c.R3 * c.C2);

            return new RegulatorCoefficients(z1, p2, rs, ro, 1, ru);
        }

        /// <summary>
        /// Convert V.3 regulator coefficients to Analog components
        /// </summary>
        public static AnalogComponents RegulatorCoefficientsToAnalogComponents(RegulatorCoefficients c, double r2)
        {
            // The caller-chosen r2 fixes the impedance scale: resistors scale with r2 and
            // capacitors with 1/r2. Equal P1 and Z1, or equal P2 and Z2, make the denominators
            // zero.
            double hs = 1 / r2;

            double r1 = r2 * c.Z1 / (c.P1 - c.Z1);
            double r3 = r2 * c.G * c.P2 / ((c.P2 - c.Z2) * c.Z2);
            double c1 = ((c.P1 - c.Z1) / (c.P1 * c.Z1)) * hs;
            double c2 = ((c.P2 - c.Z2) / (c.G * c.P2)) * hs;
            double c3 = (c.Z2 / (c.G * c.P2)) * hs;

            return new AnalogComponents(r1, r2, r3, c1, c2, c3);
        }

        /// <summary>
        /// Convert V.3 regulator coefficients to V.2 parameters
        /// </summary>
        public static CoeffSet RegulatorCoefficientsToCoeffSet(double fs, RegulatorCoefficients rc)
        {
            // T is the number of 4 ns clock periods per PWM cycle
            double prd = Math.Round(1 / (fs * 4E-6));

            // kComp is based on T
            double kComp = prd;

            // linear gain
            double gLin = Math.Pow(10, rc.G / 20);

            // Despite its name this tests x ≈ -1, the marker CoeffSetToRegulatorCoefficients
            // writes for unidentified values.
            Func<double, bool> isOne = x => Math.Abs(x + 1) < 1e-9;

            // Inverse of that method's pidMap scaling, rounded to an integer register value.
            Func<double, double> doCalculation = x => Math.Round((x * Math.Pow(2, 20)) * ((prd + 1) / (125 * kComp)));

            if (isOne(rc.Z1) && isOne(rc.Z2))
            {
                return new CoeffSet(doCalculation(gLin), 0, 0);
            }

            // Mirrors the i-zero branch of CoeffSetToRegulatorCoefficients: D = g·e^(-2πZ2/fs) and
            // P = g - D, so decoding returns gain g and the same Z2.
            if (isOne(rc.Z1))
            {
                Complex pb = Complex.Exp(-(rc.Z2 * 2 * Math.PI) / fs) * (Complex)gLin;
                return new CoeffSet(doCalculation(gLin - pb.Real), 0, doCalculation(pb.Real));
            }

            // Mirrors the d-zero branch: P = g·e^(-2πZ1/fs) and I = g - P.
            if (isOne(rc.Z2))
            {
                Complex pa = Complex.Exp(-(rc.Z1 * 2 * Math.PI) / fs) * (Complex)gLin;
                return new CoeffSet(doCalculation(pa.Real), doCalculation(gLin - pa.Real), 0);
            }

            if (rc.D < 1)
            {
                double omega = rc.Z1 * 2 * Math.PI;
                Complex aa = Complex.Sqrt((Complex)(rc.D * rc.D - 1));
                Complex ba = -omega * ((Complex)rc.D + aa);
                Complex bb = -omega * ((Complex)rc.D - aa);
                Complex pa = Complex.Exp(ba / fs);
                Complex pb = Complex.Exp(bb / fs);
                Complex compA = gLin * (pa + pb - 2 * pa * pb);
                Complex compC = gLin * pa * pb;
                Complex compB = gLin * (1 - pa - pb + pa * pb);
                return new CoeffSet(doCalculation(compA.Real), doCalculation(compB.Real), doCalculation(compC.Real));
            }

            // Overdamped case: the same formulas with real roots taken separately from Z1 and Z2.
            Complex pa1 = Complex.Exp(-rc.Z1 * 2 * Math.PI / fs);
            Complex pb1 = Complex.Exp(-rc.Z2 * 2 * Math.PI / fs);
            Complex compA1 = gLin * (pa1 + pb1 - 2 * pa1 * pb1);
            Complex compB1 = gLin * (1 - pa1 - pb1 + pa1 * pb1);
            Complex compC1 = gLin * pa1 * pb1;
            return new CoeffSet(doCalculation(compA1.Real), doCalculation(compB1.Real), doCalculation(compC1.Real));
        }

        /// <summary>
        ///     Convert DiCon PIDs to V.3 regulator coefficients
        /// </summary>
        public static RegulatorCoefficients DiConPidsToRegulatorCoefficients(double damp, double tc, DiConPids pt)
        {
            // z1 and p2 are the roots of fullGain·x² - pidCoefP1Gain·x + c3, and both must not
            // exceed 1. Their frequencies are -ln(root)/(2π·1e3·tc); damp is passed through
            // unchanged.
            double c1 = pt.C1Pd / Math.Pow(2, 3);
            double c2 = pt.C1F / Math.Pow(2, 16);
            double c3 = pt.C3;
            var fullGain = c1 + c2;
            var pidCoefP1Gain = c1 + c3;
            var p2Sqwr = Math.Sqrt(Math.Pow(pidCoefP1Gain, 2) - 4 * fullGain * c3);
            var z1 = (pidCoefP1Gain + p2Sqwr) / (2 * fullGain);
            var p2 = (pidCoefP1Gain - p2Sqwr) / (2 * fullGain);
            if (z1 > 1 || p2 > 1)
            {
                throw new ArgumentException("PID Zeros must not be greater than 1");
            }
            var z1Idm = -(Math.Log(z1) / (2 * Math.PI * 1e3 * tc));
            var p2Idm = -(Math.Log(p2) / (2 * Math.PI * 1e3 * tc));
            var gdB = 20 * Math.Log10(fullGain);
            return new RegulatorCoefficients(z1Idm, p2Idm, damp, gdB);
        }

        public static DiConPids RegulatorCoefficientsToDiConPids(double tc, RegulatorCoefficients rc)
        {
            // Builds g·(1, -(ra + rb), ra·rb) from the two roots. Decoding the result with
            // DiConPidsToRegulatorCoefficients gives fullGain g and roots ra and rb again.
            var ra = Math.Exp(-rc.Z1 * Math.PI * 2 * 1e3 * tc);
            var rb = Math.Exp(-rc.Z2 * Math.PI * 2 * 1e3 * tc);
            var coeffs = new[] { 1, -(ra + rb), ra * rb };
            for (var i = 0; i < coeffs.Length; i++)
            {
                coeffs[i] *= Math.Pow(10, rc.G / 20);
            }
            // The sign flip makes coeffs[1] = g·(ra + rb), the middle coefficient in the form that
            // DiConPidsToRegulatorCoefficients factors.
            coeffs[1] *= -1;
            var pidCoefP1Gain = coeffs[1] - coeffs[2];
            var c1 = coeffs[0] - pidCoefP1Gain;
            var c3 = coeffs[2];
            var c1PdRaw = pidCoefP1Gain * Math.Pow(2, 3);
            var c2PoleRaw = c1 * Math.Pow(2, 16);
            return new DiConPids(c1PdRaw, c2PoleRaw, c3);
        }

        /// <summary>
        /// Finds the two z-plane zeros as roots of a quadratic shaped by klp2 and maps each to a
        /// continuous zero -ln(z)·fs/2π. For gains built by RegulatorCoeffsToShastaPidCoeffSet,
        /// temp1 = Ki/klp2 + Kp + Kd reduces to the linear gain.
        /// </summary>
        public static RegulatorCoefficients ShastaPidCoeffSetToRegulatorCoeffs(double fs, PidCoeffSet coeffSet, double klp2)
        {
            var Kp = coeffSet.P;
            var Ki = coeffSet.I;
            var Kd = coeffSet.D;
            double temp1 = Ki / klp2 + Kp + Kd;
            double temp2 = klp2 * (2 * Kd + Kp) + Ki * (1 - klp2);
            var sqrt = Complex.Sqrt((Complex)(Sqr(klp2) * (Sqr(Kp) - 4 * Kd * Ki) + Sqr(klp2 - 1) * Sqr(Ki) + klp2 * (1 - klp2) * 2 * Kp * Ki));
            var z1r = ((Complex)temp2 + sqrt) / (Complex)(2 * temp1 * klp2);
            var z1c = ((Complex)temp2 - sqrt) / (Complex)(2 * temp1 * klp2);
            var z1 = -Complex.Log(z1r) * fs / (Complex)(2 * Math.PI);
            var z2 = -Complex.Log(z1c) * fs / (Complex)(2 * Math.PI);
            // Damping is the real part over the magnitude of the first continuous zero, so a
            // positive real zero gives 1.
            var z1Im = z1.Real / z1.Magnitude;
            var gdB = 20 * Math.Log10(temp1);
            return new RegulatorCoefficients(z1.Magnitude, z2.Magnitude, z1Im, gdB);
        }

        public static PidCoeffSet RegulatorCoeffsToShastaPidCoeffSet(double fs, RegulatorCoefficients rc, double klp2)
        {
            // Returns coeff - s through coeff + e, with each side limited to x steps and clipped
            // to [0, max]; coeff 62, x 2, max 63 gives 60..63.
            IEnumerable<int> GetRange(int coeff, int x, int max)
            {
                // clamp
                var e = Math.Min(Math.Max(max - coeff, 0), x);
                var s = Math.Min(Math.Max(coeff, 0), x);
                return Enumerable.Range(coeff - s, 1 + s + e);
            }

            // Damping below 0.999 is treated as a complex zero pair.
            bool isComplex = (1 - rc.D) > 0.001;
            // Real zeros are compared by summed absolute frequency error. Complex zeros are
            // compared by the relative error of Z1 plus the relative error of D.
            double CalcDist(PidCoeffSet pcs)
            {
                var tRc = ShastaPidCoeffSetToRegulatorCoeffs(fs, pcs, klp2);
                if (!isComplex)
                {
                    return Math.Abs(rc.Z1 - tRc.Z1) + Math.Abs(rc.Z2 - tRc.Z2);
                }
                return Math.Abs(1 - Math.Abs(tRc.Z1) / rc.Z1) + Math.Abs(1 - tRc.D / rc.D);
            }

            // For a complex pair the zeros are Z1·(D - j√(1-D²)) and Z2·(D + j√(1-D²)); otherwise
            // they are the real Z1 and Z2.
            Complex z1C = isComplex ? (Complex)rc.Z1 * new Complex(rc.D, -Math.Sqrt(1 - Sqr(rc.D))) : ((Complex)rc.Z1);
            Complex z2C = isComplex ? (Complex)rc.Z2 * new Complex(rc.D, Math.Sqrt(1 - Sqr(rc.D))) : ((Complex)rc.Z2);
            var pz1 = Complex.Exp(-z1C * 2 * Math.PI / fs);
            var pz2 = Complex.Exp(-z2C * 2 * Math.PI / fs);
            var linearGain = Math.Pow(10, rc.G / 20);
            // These formulas are the inverse of ShastaPidCoeffSetToRegulatorCoeffs: Kd =
            // g·pz1·pz2, Ki = g·(1-pz1)(1-pz2), and Kp makes Ki/klp2 + Kp + Kd sum to g.
            var Kp = linearGain * (1 - (pz1 * pz2) - ((1 + (pz1 * pz2) - pz1 - pz2) / klp2));
            var Ki = linearGain * (1 + pz1 * pz2 - pz1 - pz2);
            var Kd = linearGain * pz1 * pz2;
            var rPcs = new PidCoeffSet(Kp.Real, Ki.Real, Kd.Real);
            var regCoeffs = PidCoeffSetToShastaRegisterCoeffs(rPcs);
            // The limits 63 and 127 equal the largest 3+3-bit and 3+4-bit codes.
            var pRange = GetRange(regCoeffs.Kp, 1, UnsignedIntegerMax(6)).ToList();
            var iRange = GetRange(regCoeffs.Ki, 1, UnsignedIntegerMax(6)).ToList();
            var dRange = GetRange(regCoeffs.Kd, 2, UnsignedIntegerMax(7)).ToList();
            // The search starts from the nearest codes decoded, so the result is never worse than
            // plain rounding.
            PidCoeffSet iPcs = ShastaRegisterCoeffsToPidCoeffSet(regCoeffs);
            rPcs = iPcs;
            double lowestDist = CalcDist(iPcs);
            foreach (var k1 in pRange)
            {
                foreach (var k2 in iRange)
                {
                    foreach (var k3 in dRange)
                    {
                        iPcs = ShastaRegisterCoeffsToPidCoeffSet(new ShastaRegisterCoeffs(k1, k2, k3));
                        var iLowestDist = CalcDist(iPcs);
                        // Only a strictly smaller distance replaces the best, so ties keep the
                        // earlier candidate. Comparisons with NaN are false, so a NaN on either
                        // side also causes a replacement.
                        if (!(iLowestDist >= lowestDist))
                        {
                            lowestDist = iLowestDist;
                            rPcs = iPcs;
                        }
                    }
                }
            }
            return rPcs;
        }

        /// <summary>
        /// Solves the quadratic in ShastaLpFilterRegisterCoeffToBw for the coefficient and encodes
        /// it. It then decodes the code and its neighbours within [0, 63], and returns the one
        /// whose bandwidth has the smallest relative error to bw.
        /// </summary>
        public static int ShastaLpFilterBwToRegisterCoeff(double fs, double bw)
        {
            const int nMantBits = 3;
            const int nExpBits = 3;
            const int expShift = -13;
            var ru1 = PidCoeffToShastaRegisterCoeff(
                (-9.97126187644373e-1 + Math.Sqrt(Sqr(9.97126187644373e-1) + 2.12459082785402 * (bw / (fs / (2 * Math.PI))))) / 1.06229541392701,
                nMantBits, nExpBits, expShift);
            var regMaxValue = ShastaRegisterCoeffMaxValue(nMantBits, nExpBits);
            var rc = new List<int> { ru1 };
            if (ru1 < regMaxValue)
            {
                rc.Add(ru1 + 1);
            }
            if (ru1 > 0)
            {
                rc.Add(ru1 - 1);
            }
            var filterDist = rc.Select(rv => ShastaLpFilterRegisterCoeffToBw(fs, rv)).ToList();
            // MinBy returns the bandwidth itself, and IndexOf maps it back to its code; equal
            // bandwidths resolve to the first in the list.
            var lowestDist = filterDist.MinBy(bwt => Math.Abs((bwt / bw) - 1));
            return rc[filterDist.IndexOf(lowestDist)];
        }

        /// <summary>
        /// Bandwidth is a quadratic in the decoded coefficient, scaled by fs/2π.
        /// </summary>
        public static double ShastaLpFilterRegisterCoeffToBw(double fs, int coeff)
        {
            const int nMantBits = 3;
            const int nExpBits = 3;
            const int expShift = -13;
            var ru1 = ShastaRegisterCoeffToPidCoeff(coeff, nMantBits, nExpBits, expShift);
            return (0.997126187644373 * ru1 + 0.531147706963505 * (Sqr(ru1))) * fs / (2 * Math.PI);
        }

        /// <summary>
        /// Each cutoff becomes a time constant t = 1/(2π·1e6·f) and a register value tc/(t + tc),
        /// scaled by 2^8 for pre and 2^7 for post. t = tc gives 128 and 64.
        /// </summary>
        public static PidFilter CutoffFrequencyFilterToPidFilter(double tc, CutoffFrequencyFilter cff)
        {
            double tPre = 1 / ((2 * Math.PI * 1e6) * cff.Pre);
            var preFReg = tc / (tPre + tc) * Math.Pow(2, 8);
            double tPost = 1 / ((2 * Math.PI * 1e6) * cff.Post);
            var postFReg = tc / (tPost + tc) * Math.Pow(2, 7);
            return new PidFilter(preFReg, postFReg);
        }

        /// <summary>
        /// Inverse mapping t = tc/raw - tc; a register of 0 gives an infinite t and so a cutoff of
        /// 0.
        /// </summary>
        public static CutoffFrequencyFilter PidFilterToCutoffFrequencyFilter(double tc, PidFilter pf)
        {
            var preRaw = pf.Pre * Math.Pow(2, -8);
            var preTLow = tc / preRaw - tc;
            var cffPreCalc = 1 / ((2 * Math.PI * 1e6) * preTLow);
            var postRaw = pf.Post * Math.Pow(2, -7);
            var postTLow = tc / postRaw - tc;
            var cffPostCalc = 1 / ((2 * Math.PI * 1e6) * postTLow);
            return new CutoffFrequencyFilter(cffPreCalc, cffPostCalc);
        }

        /// <summary>
        /// Near-zero divisors are rejected before computing gain = AcGain·1000/Acll and the
        /// frequency Acll·KDiv·IntGain/(IntTc·GInt·2π). The value named z2 is passed first, and z1
        /// scales it by IntTc/DynIntTc.
        /// </summary>
        public static RegulatorCoefficients Tps53676CoeffsToRegulatorCoefficients(Tps53676Coeffs coeffs)
        {
            if (coeffs.Acll < 1e-06 || coeffs.IntTc < 1e-06 || coeffs.GInt < 1e-06 || coeffs.DynIntTc < 1e-06)
            {
                throw new ArgumentException();
            }
            var gain = coeffs.AcGain * 1000 / coeffs.Acll;
            var gDb = 20 * Math.Log10(gain);
            var z2 = coeffs.Acll * coeffs.KDiv * coeffs.IntGain / (coeffs.IntTc * coeffs.GInt * 2 * Math.PI);
            var z1 = z2 * coeffs.IntTc / coeffs.DynIntTc;
            return new RegulatorCoefficients(z2, z1, 1, gDb);
        }

        /// <summary>
        /// The target gain is saturated to what the AcGain and Acll ranges can reach. The ratio
        /// between the two frequencies is held inside the IntTc span, and the remaining fields are
        /// solved in turn, each rounded to its own range.
        /// </summary>
        public static Tps53676Coeffs RegulatorCoefficientsToTps53676Coeffs(RegulatorCoefficients rc,
            Tps53676CoeffsRanges coeffRanges)
        {
            var acllRange = coeffRanges.AcllRange;
            var acGainRange = coeffRanges.AcGainRange;
            var intTcRange = coeffRanges.IntTcRange;
            var gIntRange = coeffRanges.GIntRange;
            var intGainRange = coeffRanges.IntGainRange;
            var kDiv = coeffRanges.Kdiv;
            var gainMin = acGainRange.Min * 1000 / acllRange.Max;
            var gainMax = acGainRange.Max * 1000 / acllRange.Min;
            var gain = Math.Pow(10, rc.G / 20);
            gain = EMath.Saturate(gainMin, gain, gainMax);

            // DLr, DLs, DLt and DLu each rearrange the relation acll·kDiv·intGain =
            // rc.Z1·intTc·gInt·2π to solve for acll, gInt, intTc or intGain. DLv gives the Acll
            // that a given AcGain needs at the target gain.
            double DLr(double intTc, double gInt, double intGain) => rc.Z1 * intTc * gInt * 2 * Math.PI / (kDiv * intGain);
            double DLs(double intTc, double acll, double intGain) => acll * kDiv * intGain / (rc.Z1 * intTc * 2 * Math.PI);
            double DLt(double gInt, double acll, double intGain) => acll * kDiv * intGain / (rc.Z1 * gInt * 2 * Math.PI);
            double DLu(double intTc, double gInt, double acll) => rc.Z1 * intTc * gInt * 2 * Math.PI / (kDiv * acll);
            double DLv(double acg) => acg * 1000 / gain;

            // The ratio is clamped to the IntTc range's min/max ratio. The IntTc range is then
            // narrowed to hc1..lc1 so that newIntTc/intRangeRatio, used for dynIntTc, stays within
            // the IntTc bounds.
            var intRangeRatio = rc.Z2 / rc.Z1;
            var intRangeRatioMn = intTcRange.Max / intTcRange.Min;
            intRangeRatio = EMath.Saturate(intTcRange.Min / intTcRange.Max, intRangeRatio, intRangeRatioMn);
            var lc1 = intRangeRatio < 1 ? intTcRange.Round(intTcRange.Max * intRangeRatio) : intTcRange.Max;
            var hc1 = intRangeRatio > 1 ? intTcRange.Round(intTcRange.Min * intRangeRatio) : intTcRange.Min;
            var intTcNewRange = intTcRange.ToNewRange(hc1, lc1);
            // The Acll range is narrowed to the span needed across every AcGain step that ToRange
            // yields.
            var acgList = acGainRange.ToRange().Select(DLv).ToArray();

            var acllNewRange = acllRange.ToNewRange(acgList.Min(), acgList.Max());

            // gIntLow and gIntHigh are the Acll values reached at the two extremes of IntTc, GInt
            // and IntGain. When the narrowed Acll range lies wholly above or below them, those
            // parameters are pinned at the matching extreme.
            double gIntLow = DLr(intTcNewRange.Max, gIntRange.Max, intGainRange.Min);
            double gIntHigh = DLr(intTcNewRange.Min, gIntRange.Min, intGainRange.Max);
            double newAcLowerLimit;
            double newIntTc;
            double newGInt;
            double newIntGain;
            if (acllNewRange.Min > gIntLow)
            {
                // gIntRange becomes limiting being at Max
                newAcLowerLimit = acllNewRange.Min;
                newIntTc = intTcNewRange.Max;
                newGInt = gIntRange.Max;
                newIntGain = intGainRange.Min;
            }
            else if (acllNewRange.Max < gIntHigh)
            {
                // gIntRange becomes limiting being at Min
                newAcLowerLimit = acllNewRange.Max;
                newIntTc = intTcNewRange.Min;
                newGInt = gIntRange.Min;
                newIntGain = intGainRange.Max;
            }
            else
            {
                // gIntHigh now holds the smallest admissible Acll. GInt, IntGain, IntTc and Acll
                // are solved in this order, each from the already rounded earlier values, so
                // reordering changes the result.
                gIntHigh = acllNewRange.Min;
                newGInt = gIntRange.Round(DLs(intTcNewRange.Max, gIntHigh, intGainRange.Min));
                newIntGain = intGainRange.Round(DLu(intTcNewRange.Max, newGInt, gIntHigh));
                newIntTc = intTcNewRange.Round(DLt(newGInt, gIntHigh, newIntGain));
                newAcLowerLimit = acllNewRange.Round(DLr(newIntTc, newGInt, newIntGain));
            }

            // AcGain is recomputed from the final Acll so that AcGain·1000/Acll stays near the
            // target gain.
            var gainOutput = acGainRange.Round(gain * newAcLowerLimit * 0.001);
            var dynIntTc = coeffRanges.DynIntTcRange.Round(newIntTc / intRangeRatio);

            return new Tps53676Coeffs(newGInt, gainOutput, newIntGain, newIntTc, dynIntTc, newAcLowerLimit, kDiv);
        }

        /// <summary>
        /// Squares through Math.Pow.
        /// </summary>
        private static double Sqr(double val) => Math.Pow(val, 2);
    }
}
