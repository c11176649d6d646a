/*
 * Describes one bit field inside a memory register: where its bits sit (Offset, Length, Endianess)
 * and how its bytes become numbers or text (Format, Coefficients). Raw register bytes are mapped
 * to field bytes, and back, through a bit projection chosen by Endianess. The register length, the
 * firmware default and the fallback coefficients come from ancestors found with GetAncestor.
 * Numeric conversion, value ranges and hex formatting all dispatch on Format, and a single
 * instance template builds MemoryBitField objects from this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta
{
	public class MemoryBitFieldClass : ModelClassElement, IMemoryBitFieldClass
	{
		/// <summary>
		/// Enum entries belonging to this field, held in a composite whose owner is this class.
		/// </summary>
		private readonly ClassComposite<IMemoryBitFieldClass, IBitFieldEnum> _bitFieldEnums;

		public MemoryBitFieldClass(IModelClass root)
			: base(root)
		{
			_bitFieldEnums = new ClassComposite<IMemoryBitFieldClass, IBitFieldEnum>(this);
		}

		public IClassComposite<IBitFieldEnum> BitFieldEnums => _bitFieldEnums;

		public ushort Length { get; set; }

		public ushort Offset { get; set; }

		public string Unit { get; set; }

		public DataFormat Format { get; set; }

		public Endianess Endianess { get; set; }

		/// <summary>
		/// Null means no field-specific coefficients were set, so the getter falls back to the
		/// device class.
		/// </summary>
		private Coefficients _coefficients;

		[NotNull]
		public Coefficients Coefficients
		{
			get
			{
				// Field-level coefficients win; otherwise the enclosing device class supplies
				// them, so a field never has to repeat device-wide values.
				return _coefficients ?? GetAncestor<IDeviceClass>().Value.Coefficients;
			}
			set
			{
				_coefficients = value;
			}
		}

		/// <summary>
		/// Bytes needed to hold Length bits, rounded up: Length 12 gives Ceiling(1.5) = 2.
		/// </summary>
		public int ByteLength => (int) Math.Ceiling(Length / 8.0);

		public bool IsVolatile { get; set; }

		public byte[] CalculateValueFromRegisterValue(byte[] value)
		{
			return GetBytesFromRegisterFragment(new BitArray(value));
		}

		/// <summary>
		/// Places this field's value bits into a zeroed bit array the size of the whole register,
		/// at the positions given by the Endianess projection.
		/// </summary>
		public BitArray GetRegisterFragment(byte[] value)
		{
			// The register Length counts bytes, so it is multiplied by 8 to get a bit count.
			var frag = new BitArray((int) GetAncestor<IMemoryRegisterClass>().Value.Length*8);
			// BitArray numbers bits from the least significant bit of byte 0 upward, so bit i of
			// the value is bits[i].
			var bits = new BitArray(value);
			var projection = GetByteOrderBitProjection();
			foreach (var i in Enumerable.Range(0, Length))
			{
				// A value shorter than Length bits leaves the remaining field bits at zero instead
				// of reading past its end.
				if(i >= bits.Length) break;
				var fragIndex = projection(i);
				frag[fragIndex] = bits[i];
			}
			return frag;
		}

		/// <summary>
		/// Inverse of GetRegisterFragment: gathers the field's Length bits out of a register-wide
		/// bit array and packs them into ByteLength bytes.
		/// </summary>
		public byte[] GetBytesFromRegisterFragment(BitArray bits)
		{
			var frag = new BitArray(Length);
			var projection = GetByteOrderBitProjection();
			foreach (var i in Enumerable.Range(0, Length))
			{
				var bitIndex = projection(i);
				// A register fragment too short for the projected position ends the copy early,
				// and the remaining bits stay zero.
				if (bitIndex >= bits.Length) break;
				frag[i] = bits[bitIndex];
			}
			return frag.ToByteArray(ByteLength);
		}

		/// <summary>
		/// Marks bits Offset through Offset + Length - 1 of a register-sized array. Offset 4 and
		/// Length 3 set bits 4, 5 and 6.
		/// </summary>
		public BitArray RegisterFragmentMask
		{
			get
			{
				var frag = new BitArray((int)GetAncestor<IMemoryRegisterClass>().Value.Length * 8);
				foreach (var i in Enumerable.Range(0, Length))
				{
					frag[i + Offset] = true;
				}
				return frag;
			}
		}

		/// <summary>
		/// Chooses how field bit i maps to a register bit. An Endianess other than the two handled
		/// throws.
		/// </summary>
		private Func<int, int> GetByteOrderBitProjection()
		{
			switch (Endianess)
			{
				case Endianess.LittleEndian:
					return LittleEndianProjection;
				case Endianess.BigEndian:
					return BigEndianProjection;
				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Field bits follow on directly from Offset: Offset 4 puts field bit 0 at register bit 4.
		/// </summary>
		private int LittleEndianProjection(int ix)
		{
			return Offset + ix;
		}

		/// <summary>
		/// Keeps the bit order inside each byte but reverses the order of the bytes the field
		/// spans, so the field's low byte lands in the highest register byte it covers.
		/// </summary>
		private int BigEndianProjection(int ix)
		{
			// Example with Offset 4 and Length 8: end is 12, and ix 0 to 3 give (11..8)/8 = 1, so
			// blockOffset is 8. In the end block innerIndex equals ix, which maps these bits to
			// register bits 8 to 11.
			var end = Offset + Length;
			var blockOffset = ((end - ix - 1)/8)*8;
			int innerIndex;
			// Example with Offset 2 and Length 3: end is 5, and both 5/8 and 2/8 are 0, so ix 0
			// maps to 0 + Mod(2, 8) = 2, the same as little endian.
			if (end/8 == Offset/8)
			{// Start and end is inside the same byte.
				innerIndex = EMath.Mod(ix + Offset, 8);
			}
			else if((end - ix - 1) / 8 == end / 8)
			{// It is inside the end block.
				innerIndex = EMath.Mod(ix, 8);
			}
			else if((end - ix - 1) / 8 == Offset / 8)
			{// It is inside the start block.
				innerIndex = EMath.Mod(ix - Length, 8);
			} else
			{// Innermost block.
				innerIndex = EMath.Mod(ix - end, 8);
			}
			return blockOffset + innerIndex;
		}

		/// <summary>
		/// The firmware default belongs to the parent register; this field only reports whether one
		/// exists.
		/// </summary>
		public bool HasFirmwareDefault()
		{
			return GetAncestor<IMemoryRegisterClass>().Value.HasFirmwareDefault();
		}

		/// <summary>
		/// Takes the register's default bytes and extracts this field's bits from them through the
		/// projection.
		/// </summary>
		public byte[] GetFirmwareDefault()
		{
			var value = GetAncestor<IMemoryRegisterClass>().Value.GetFirmwareDefault();
			// A register without a default yields null rather than an empty array.
			if (value == null)
				return null;

			return CalculateValueFromRegisterValue(value);
		}

		/// <summary>
		/// Decodes field bytes into a number according to Format. Textual or other unlisted formats
		/// throw InvalidOperationException.
		/// </summary>
		public double ToDoubleValue(byte[] b)
		{
			switch (Format)
			{
				case DataFormat.SignedFixedPoint:
					return Conversion.SignedFixedPoint(b, Coefficients.FixedPoint, Length);
				case DataFormat.UnsignedFixedPoint:
					return Conversion.UnsignedFixedPoint(b, Coefficients.FixedPoint);
				case DataFormat.SignedFixedPointZ:
					return Conversion.SignedFixedPointZ(b, Coefficients.FixedPoint, Length);
				case DataFormat.UnsignedFixedPointZ:
					return Conversion.UnsignedFixedPointZ(b, Coefficients.FixedPoint);
				// Linear decoding takes no coefficient, while the encoding in FromDoubleValue
				// passes Coefficients.Linear11Exponent.
				case DataFormat.Linear:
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
					throw new InvalidOperationException($"Unsupported double format {Format}");
			}
		}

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
					throw new InvalidOperationException($"Unsupported double format {Format}");
			}
		}

		/// <summary>
		/// Smallest number the field can represent for its Format, Length and coefficients; Pid
		/// uses a fixed limit.
		/// </summary>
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
						throw new InvalidOperationException($"Unsupported double format {Format}");
				}
			}
		}

		/// <summary>
		/// Largest representable number, computed with the same per-format dispatch as
		/// DoubleMinValue.
		/// </summary>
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
						throw new InvalidOperationException($"Unsupported double format {Format}");
				}
			}
		}

		/// <summary>
		/// Accepts hex text with or without a leading "0x".
		/// </summary>
		public byte[] ParseHexString(string hexString)
		{
			if (hexString.StartsWith("0x"))
			{
				hexString = hexString.Substring(2);
			}
			if (Format.IsTextual())
			{
				return Conv.ParseHexBytes(hexString);
			}
			// Numeric values are reversed after parsing, so the first hex pair typed ends up as
			// the last byte, matching the order that ToHexString writes.
			return Conv.ParseHexBytes(hexString).Reverse().ToArray();
		}

		/// <summary>
		/// Textual bytes are written in array order without a prefix. Numeric bytes are written
		/// last byte first behind "0x".
		/// </summary>
		public string ToHexString(IEnumerable<byte> bytes)
		{
			if(Format.IsTextual()) {
				return bytes.Aggregate("", (old, next) => old + next.ToString("X2"));
			}
			// Each byte is prepended, so bytes { 0x34, 0x12 } become "0x1234".
			return "0x" + bytes.Aggregate("", (old, next) => next.ToString("X2") + old);
		}

		/// <summary>
		/// Asciiz, Asciizz, BitField and BitPattern values are cut at the first zero byte, while
		/// Ascii and numeric values are returned as they are.
		/// </summary>
		public byte[] Trim(byte[] value) {
			if(Format.IsTextual()) {
				switch(Format) {
					case DataFormat.Ascii:
						return value;
					case DataFormat.Asciiz:
					case DataFormat.Asciizz:
					case DataFormat.BitField:
					case DataFormat.BitPattern:
						return value.TakeWhile(x => x != 0).ToArray();
					// A textual format other than the five listed throws instead of returning the
					// value.
					default:
						throw new InvalidOperationException();
				}
			}
			return value;
		}

		/// <summary>
		/// Compares by reference: a bit field counts as an instance only if its ModelClass is this
		/// exact object.
		/// </summary>
		public bool IsInstance(IMemoryBitField bitField)
		{
			return bitField.ModelClass == this;
		}

		private IMemoryBitField CreateInstance(IModel context)
		{
			return new MemoryBitField(context, this);
		}

		/// <summary>
		/// Yields exactly one template, which creates MemoryBitField objects bound to this class.
		/// </summary>
		public IEnumerable<IInstanceTemplate<IMemoryBitField>> GetInstanceTemplates()
		{
			yield return new SimpleInstanceTemplate<IMemoryBitFieldClass, IMemoryBitField>(this, CreateInstance);
		}

		/// <summary>
		/// Only a MemoryBitField whose class has the same bit Length is convertible; Format and
		/// Offset are not compared.
		/// </summary>
		public bool IsConvertible(IField element)
		{
			var b = element as MemoryBitField;
			return b != null && b.ModelClass.Length == Length;
		}
	}
}
