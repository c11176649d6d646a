/*
 * Declares the layout and value handling that bit field classes share: length, offset, unit,
 * format, endianness and coefficients. It also declares conversions between raw bytes, doubles and
 * hex text, double bounds, trimming, and taking its fragment and mask from a register value. It
 * ends with a composite of enum entries.
 */
using Calvalin.E3.Model.Converters;
using System.Collections;
using System.Collections.Generic;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IBitFieldClassBase : IFieldClass
    {
        ushort Length { get; }

        ushort Offset { get; }

        string Unit { get; }

        DataFormat Format { get; }

        Endianess Endianess { get; }

        Coefficients Coefficients { get; }

        int ByteLength { get; }

        bool IsVolatile { get; }

        double ToDoubleValue(byte[] b);

        byte[] FromDoubleValue(double value);

        double DoubleMinValue { get; }

        double DoubleMaxValue { get; }

        byte[] ParseHexString(string hexString);

        string ToHexString(IEnumerable<byte> bytes);

        byte[] CalculateValueFromRegisterValue(byte[] value);

        byte[] Trim(byte[] value);

        BitArray GetRegisterFragment(byte[] value);

        byte[] GetBytesFromRegisterFragment(BitArray bits);

        BitArray RegisterFragmentMask { get; }

        IClassComposite<IBitFieldEnum> BitFieldEnums { get; }
    }
}
