using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvalin.E3.Model.Meta
{
    /// <summary>
    /// Class representation for <see cref="IBitField"/>.
    /// </summary>
    public class BitFieldClass : ModelClassElement, IBitFieldClass
    {
        [NotNull]
        private readonly ClassComposite<IBitFieldClass, IBitFieldEnum> _bitFieldEnums;

        /// <summary>
        /// Collection of bit field member elements: enumerations.
        /// </summary>
        public IClassComposite<IBitFieldEnum> BitFieldEnums => _bitFieldEnums;

        /// <summary>
        /// Checks whether given bit field is an instance of this class and it resides on a register on an address parameter.
        /// Useful for instance checks inside a complex model elements as device, where additional Address parameter is relevant.
        /// </summary>
        /// <param name="bitField">Bit field to be checked whether it is an instance of this class and whether it resides on a register on the given address.</param>
        /// <param name="registerAddress">Register address which the bit field must reside on for it to be deemed an instance class instance.</param>
        /// <returns>True if <paramref name="bitField"/> is an instance of this class and it resides on a register on the given address, otherwise false.</returns>
        public bool IsInstance(IBitField bitField, IRegisterAddress registerAddress)
        {
            // A matching class alone is not enough: the parent register must also sit at the given
            // address. This assumes the parent is an IRegister.
            return ReferenceEquals(bitField.ModelClass, this) &&
                   RegisterExtensions.AddressEquals((IRegister)bitField.Parent, registerAddress);
        }

        /// <inheritdoc />
        public bool IsConvertible(IField element)
        {
            var bf = element as Model.BitField;
            // Only lengths are compared, so a bit field of another class with the same length
            // counts as convertible.
            return bf != null && bf.ModelClass.Length == Length;
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="root">The model root.</param>
        public BitFieldClass(IModelClass root) : base(root)
        {
            _bitFieldEnums = new ClassComposite<IBitFieldClass, IBitFieldEnum>(this);
        }

        /// <summary>
        /// Format in the bit field.
        /// </summary>
        [PublicAPI]
        public DataFormat Format { get; set; }

        /// <summary>
        /// Endianness in the bit field.
        /// </summary>
        [PublicAPI]
        public Endianess Endianess { get; set; }

        /// <summary>
        /// Unit string.
        /// </summary>
        [PublicAPI]
        public string Unit { get; set; }

        /// <summary>
        /// The length of the bit field in bits.
        /// </summary>
        [PublicAPI]
        public ushort Length { get; set; }

        /// <summary>
        /// The offset of the bit field relative to the beginning of the parent register, counted in bits.
        /// </summary>
        [PublicAPI]
        public ushort Offset { get; set; }

        private Coefficients _coefficients;

        /// <summary>
        /// The Coefficient mode type container.
        /// Default mode if not specified is based on the parent devices <see cref="Coefficients"/>.
        /// </summary>
        [PublicAPI]
        public Coefficients Coefficients
        {
            get
            {
                var cs = _coefficients;
                // A null local value falls back to the enclosing device class, so the setter can
                // take null to go back to inheriting.
                if (cs == null)
                {
                    cs = this.GetAncestor<IDeviceClass>().Value.Coefficients;
                }
                return cs;
            }
            set { _coefficients = value; }
        }

        /// <summary>
        /// The bit field byte <see cref="Length"/>.
        /// </summary>
        [PublicAPI]
        public int ByteLength => (int)Math.Ceiling(Length / (double)8);

        /// <summary>
        /// Volatile flags.
        /// </summary>
        [PublicAPI]
        public bool IsVolatile { get; set; }

        /// <inheritdoc/>
        public Model.Interfaces.IBitField CreateInstance(IModel context)
        {
            return new Model.BitField(context, this);
        }

        /// <summary>
        /// Calculate a BitField value from the value of a Register
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [PublicAPI]
        public byte[] CalculateValueFromRegisterValue(byte[] value)
        {
            // The register bytes are turned into bits and the field bits are extracted with the
            // current endianness.
            return GetBytesFromRegisterFragment(new BitArray(value));
        }

        /// <summary>
        /// Get the BitArray representation of the register fragment that this bit field
        /// occupies. The bit field value is placed at offset and aligned in right bit
        /// positions according to byte order.
        /// </summary>
        /// <param name="value">Byte conforming to the bit field endianess and data format.</param>
        /// <returns>A bit array of the length of the byte length of the parent register,
        /// 0's in the unoccupied positions by the bit field.</returns>
        [PublicAPI]
        public BitArray GetRegisterFragment(byte[] value)
        {
            // The result covers the whole parent register, so bits outside the field stay false
            // and can be combined with other fragments.
            var result = new BitArray(this.GetAncestor<IRegisterClass>().Value.CalculateLength() * 8);
            var bits = new BitArray(value);

            var byteOrderBitOffset = GetByteOrderBitProjection();

            foreach (int i in Enumerable.Range(0, Length))
            {
                // A value shorter than Length leaves the remaining high field bits false instead
                // of reading past the input.
                if (i >= bits.Length)
                {
                    break;
                }
                int regBitPosition = byteOrderBitOffset(i);
                result[regBitPosition] = bits[i];
            }

            return result;
        }

        /// <summary>
        /// Performes the opposite of GetRegisterFragment: takes the register fragment
        /// encoded as BitArray and produces a byte representing the bit fields value.
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        [PublicAPI]
        public byte[] GetBytesFromRegisterFragment(BitArray bits)
        {
            var result = new BitArray(Length);

            var byteOrderBitOffset = GetByteOrderBitProjection();
            foreach (int i in Enumerable.Range(0, Length))
            {
                var regBitPosition = byteOrderBitOffset(i);
                // A register value shorter than the projected position stops the copy, so the
                // missing high bits read as false.
                if (regBitPosition >= bits.Length)
                {
                    break;
                }
                result[i] = bits[regBitPosition];
            }
            // Pads the result to ByteLength whole bytes. Example: a 12-bit field gives 2 bytes.
            return result.ToByteArray(ByteLength);
        }

        /// <summary>
        /// A bit array mask of the bit fields positions in its' parent registers byte representation.
        /// Each position in the array will be true only if the bit field occupies the corresponding
        /// position in the register byte array. 
        /// </summary>
        public BitArray RegisterFragmentMask
        {
            get
            {
                var result = new BitArray(this.GetAncestor<IRegisterClass>().Value.CalculateLength()*8);
                foreach (int i in Enumerable.Range(0, Length))
                {
                    // Marks Offset to Offset + Length - 1 with no byte order projection, so for a
                    // big endian field that spans bytes this mask can differ from the positions
                    // used by the fragment methods.
                    result[i + Offset] = true;
                }
                return result;
            }
        }

        /// <summary>
        /// Picks the mapping from a field bit index to a register bit index. Any endianness other
        /// than little or big throws.
        /// </summary>
        private Func<int, int> GetByteOrderBitProjection()
        {
            switch (Endianess)
            {
                case Endianess.LittleEndian:
                    return LittleEndianProjection;
                case Endianess.BigEndian:
                    return BigEndianProjection;
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Little endian keeps bit order, so field bit ix is register bit Offset + ix.
        /// </summary>
        private int LittleEndianProjection(int ix)
        {
            return Offset + ix;
        }

        private int BigEndianProjection(int ix)
        {
            // Bit index one past the last bit of the field, counted from the start of the
            // register.
            var endOffset = Offset + Length;

            /* Find out where we should start inside the target byte */
            var byteOffset = ((endOffset - ix - 1) / 8) * 8;

            int v;

            // The field fits inside one byte, so bit order inside that byte is kept and only the
            // offset is added. Example: Offset 3, Length 4 puts field bit 2 at register bit 5.
            if (endOffset / 8 == Offset / 8)
            {
                v = EMath.Mod(ix + Offset, 8);
            }
            else if ((endOffset - ix - 1) / 8 == endOffset / 8)
            {
                v = EMath.Mod(ix, 8);
            }
            else if ((endOffset - ix - 1) / 8 == Offset / 8)
            {
                v = EMath.Mod(ix - Length, 8);
            }
            else
            {
                v = EMath.Mod(ix - endOffset, 8);
            }

            return byteOffset + v;
        }

        /// <inheritdoc/>
        public bool HasFirmwareDefault(IRegisterAddress address)
        {
            // Specs only require firmware defaults on registers, so the parent
            // register is asked instead of looking for firmware defaults on all bit fields.
            return this.GetAncestor<IRegisterClass>().Value.HasFirmwareDefault(address);
        }

        /// <inheritdoc/>
        public byte[] GetFirmwareDefault(IRegisterAddress address)
        {
            // Specs only require firmware defaults on registers, so the parent
            // register is asked instead of looking for firmware defaults on all bitfields.
            var registerValue = this.GetAncestor<IRegisterClass>().Value.GetFirmwareDefault(address);
            // A register without a firmware default gives null here too, not an empty array.
            if (registerValue == null)
            {
                return null;
            }
            return CalculateValueFromRegisterValue(registerValue);
        }
        /// <summary>
        /// Gets the bit field's double representation given <paramref name="b"/>.
        /// The implementation will convert the bit field bytes to its double representation
        /// based on the bit fields <see cref="Format"/> used.
        /// </summary>
        /// <param name="b">Byte data to convert.</param>
        /// <returns>The bit field's double representation.</returns>
        [PublicAPI]
        public double ToDoubleValue(byte[] b)
        {
            switch (Format)
            {
                case DataFormat.SignedFixedPoint:
                    // The signed fixed point formats also take Length so that the sign bit can be
                    // found. The unsigned ones do not need it.
                    return Conversion.SignedFixedPoint(b, Coefficients.FixedPoint, Length);
                case DataFormat.UnsignedFixedPoint:
                    return Conversion.UnsignedFixedPoint(b, Coefficients.FixedPoint);
                case DataFormat.SignedFixedPointZ:
                    return Conversion.SignedFixedPointZ(b, Coefficients.FixedPoint, Length);
                case DataFormat.UnsignedFixedPointZ:
                    return Conversion.UnsignedFixedPointZ(b, Coefficients.FixedPoint);
                case DataFormat.Linear:
                    // Decoding Linear takes no exponent from Coefficients, while encoding uses
                    // Linear11Exponent, so the exponent is taken from the bytes when reading.
                    return Conversion.Linear(b);
                case DataFormat.VoutLinearUnsigned:
                    return Conversion.VOutLinear(b, Coefficients.VoutLinearExponent);
                case DataFormat.VoutLinearSigned:
                    return Conversion.SignedVOutLinear(b, Coefficients.VoutLinearExponent);
                case DataFormat.Direct:
                    return Conversion.Direct(b, Coefficients.B, Coefficients.M, Coefficients.R);
                case DataFormat.Pid:
                    return Conversion.Pid(b);
                default:
                    // Textual formats and any other format with no numeric conversion throw here.
                    throw new ArgumentException($"Unsupported double format {Format}");
            }
        }

        /// <summary>
        /// Gets the bit field's byte representation given <paramref name="value"/>.
        /// The implementation will convert the double <paramref name="value"/> to its byte representation
        /// based on the bit fields <see cref="Format"/> used.
        /// </summary>
        /// <param name="value">Double value to convert.</param>
        /// <returns>The bit field's byte representation.</returns>
        [PublicAPI]
        public byte[] FromDoubleValue(double value)
        {
            switch (Format)
            {
                case DataFormat.SignedFixedPoint:
                    return Conversion.SignedFixedPoint(value, Length, Coefficients.FixedPoint);
                case DataFormat.UnsignedFixedPoint:
                    return Conversion.UnsignedFixedPoint(value, Length, Coefficients.FixedPoint);
                case DataFormat.SignedFixedPointZ:
                    return Conversion.SignedFixedPointZ(value, Length, Coefficients.FixedPoint);
                case DataFormat.UnsignedFixedPointZ:
                    return Conversion.UnsignedFixedPointZ(value, Length, Coefficients.FixedPoint);
                case DataFormat.Linear:
                    return Conversion.Linear(value, Coefficients.Linear11Exponent);
                case DataFormat.VoutLinearUnsigned:
                    return Conversion.VOutLinear(value, Coefficients.VoutLinearExponent);
                case DataFormat.VoutLinearSigned:
                    return Conversion.SignedVOutLinear(value, Coefficients.VoutLinearExponent);
                case DataFormat.Direct:
                    return Conversion.Direct(value, Coefficients.B, Coefficients.M, Coefficients.R);
                case DataFormat.Pid:
                    return Conversion.Pid(value);
                default:
                    throw new ArgumentException($"Unsupported double format {Format}");
            }
        }

        /// <summary>
        /// The minimum supported double value given the bit fields <see cref="Format"/>.
        /// </summary>
        [PublicAPI]
        public double DoubleMinValue
        {
            get
            {
                switch (Format)
                {
                    case DataFormat.SignedFixedPoint:
                        return Conversion.SignedFixedPointMin(Length, Coefficients.FixedPoint);
                    case DataFormat.UnsignedFixedPoint:
                        return Conversion.UnsignedFixedPointMin(Length, Coefficients.FixedPoint);
                    case DataFormat.SignedFixedPointZ:
                        return Conversion.SignedFixedPointZMin(Length, Coefficients.FixedPoint);
                    case DataFormat.UnsignedFixedPointZ:
                        return Conversion.UnsignedFixedPointZMin(Length, Coefficients.FixedPoint);
                    case DataFormat.Linear:
                        return Conversion.LinearMin(Coefficients.Linear11Exponent);
                    case DataFormat.VoutLinearUnsigned:
                        return Conversion.VOutLinearMin(Coefficients.VoutLinearExponent);
                    case DataFormat.VoutLinearSigned:
                        return Conversion.SignedVOutLinearMin(Coefficients.VoutLinearExponent);
                    case DataFormat.Direct:
                        return Conversion.DirectMin(Coefficients.B, Coefficients.M, Coefficients.R);
                    case DataFormat.Pid:
                        return Conversion.PidMin;
                    default:
                        throw new ArgumentException($"Unsupported double format {Format}");
                }
            }
        }

        /// <summary>
        /// The maximum supported double value given the bit fields <see cref="Format"/>.
        /// </summary>
        [PublicAPI]
        public double DoubleMaxValue
        {
            get
            {
                switch (Format)
                {
                    case DataFormat.SignedFixedPoint:
                        return Conversion.SignedFixedPointMax(Length, Coefficients.FixedPoint);
                    case DataFormat.UnsignedFixedPoint:
                        return Conversion.UnsignedFixedPointMax(Length, Coefficients.FixedPoint);
                    case DataFormat.SignedFixedPointZ:
                        return Conversion.SignedFixedPointZMax(Length, Coefficients.FixedPoint);
                    case DataFormat.UnsignedFixedPointZ:
                        return Conversion.UnsignedFixedPointZMax(Length, Coefficients.FixedPoint);
                    case DataFormat.Linear:
                        return Conversion.LinearMax(Coefficients.Linear11Exponent);
                    case DataFormat.VoutLinearUnsigned:
                        return Conversion.VOutLinearMax(Coefficients.VoutLinearExponent);
                    case DataFormat.VoutLinearSigned:
                        return Conversion.SignedVOutLinearMax(Coefficients.VoutLinearExponent);
                    case DataFormat.Direct:
                        return Conversion.DirectMax(Coefficients.B, Coefficients.M, Coefficients.R);
                    case DataFormat.Pid:
                        return Conversion.PidMax;
                    default:
                        throw new ArgumentException($"Unsupported double format {Format}");
                }
            }
        }

        /// <summary>
        /// Parses a hexadecimal string to its' byte array representation.
        /// The conversion specific logic will depend on whether the <see cref="DataFormat"/> of the
        /// bit field parsed is textual or pure number.
        /// </summary>
        /// <param name="hexString">Hex string to parse.</param>
        /// <returns>The byte array representation of the bit field.</returns>
        [PublicAPI]
        public byte[] ParseHexString(string hexString)
        {
            // Only a lowercase "0x" prefix is removed.
            if (hexString.StartsWith("0x"))
            {
                hexString = hexString.Substring(2);
            }
            // Textual formats keep the bytes in text order. Numeric formats reverse them so the
            // first byte is the least significant, which matches the order that ToHexString reads
            // back.
            return Format.IsTextual() ? hexString.ParseHexBytes() :

            hexString.ParseHexBytes().Reverse().ToArray();
        }

        /// <summary>
        /// Produces a hexadecimal string representation of the passed bit filed bytes.
        /// The conversion specific logic will depend on whether the <see cref="DataFormat"/> of the 
        /// bit field parsed is textual or pure number.
        /// </summary>
        /// <param name="bytes">The bytes to convert to a hex string</param>
        /// <returns>The resulting hex string.</returns>
        [PublicAPI]
        public string ToHexString(IEnumerable<byte> bytes) =>
            Format.IsTextual() ? bytes.Aggregate("", (old, next) => old + next.ToString("X2")) :
                "0x" + bytes.Aggregate("", (old, next) => next.ToString("X2") + old);

        /// <summary>
        /// Trims a byte array based on <see cref="DataFormat"/> used by the bit field.
        /// The conversion specific logic will depend on whether the <see cref="DataFormat"/> of the 
        /// bit field parsed is text or pure number.
        /// </summary>
        /// <param name="value">Byte array to trim.</param>
        /// <returns>Trimmed byte array.</returns>
        [PublicAPI]
        public byte[] Trim(byte[] value)
        {
            if (Format.IsTextual())
            {
                switch (Format)
                {
                    case DataFormat.Ascii:
                        return value;
                    // Zero-terminated, UTF-8 and Unicode values end at the first zero byte, and
                    // everything after it is dropped. Ascii keeps the bytes unchanged.
                    case DataFormat.Asciiz:
                    case DataFormat.Asciizz:
                    case DataFormat.Utf8:
                    case DataFormat.Unicode:
                        return value.TakeWhile(x => x != (byte)0).ToArray();

                    default:
                        // A textual format not listed here throws instead of passing through.
                        throw new InvalidOperationException();
                }
            }

            return value;
        }

        /// <inheritdoc />
        public IEnumerable<IInstanceTemplate<IBitField>> GetInstanceTemplates()
        {
            yield return new InstanceTemplate(this);
        }

        class InstanceTemplate : IInstanceTemplate<IBitField>
        {
            [NotNull]
            private readonly IBitFieldClass _class;

            public InstanceTemplate(IBitFieldClass cls)
            {
                _class = cls;
            }

            public bool IsInstance([NotNull] IBitField element)
            {
                // Checks class equality only. The template ignores the register address, unlike
                // IsInstance(IBitField, IRegisterAddress).
                return _class.Equals(element.ModelClass);
            }
            
            public IBitField CreateInstance(IModel context)
            {
                return _class.CreateInstance(context);
            }

            public bool IsConvertible([NotNull] IBitField element)
            {
                // Convertible when the position and width in the register match, whatever the
                // class.
                return _class.Offset == element.ModelClass.Offset
                       && _class.Length == element.ModelClass.Length;
            }

            public bool XmlElementIsInstance(XElement element)
            {
                // An XML element matches when its class attribute equals this class's Name. A
                // missing attribute never matches a non-null Name.
                return (string)element.Attribute("class") == _class.Name;
            }
        }
    }
}
