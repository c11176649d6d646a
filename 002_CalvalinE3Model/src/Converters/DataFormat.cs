using System;

namespace Calvalin.E3.Model.Converters
{
  /// <summary>
  /// Data formats for communication with the power supply bus.
  /// </summary>
  /// <remarks>
  /// <see cref="Linear"/>, <see cref="VoutLinearSigned"/>, <see cref="VoutLinearUnsigned"/> and <see cref="Direct"/>
  /// are PMBus formats and should be in included in <see cref="FormatIO"/>s created by the <see cref="FormatFactory"/>.
  /// <see cref="Linear"/> and <see cref="Direct"/> are in the PMBus specification part 1, while the
  /// others are in part 2.
  /// </remarks>
  public enum DataFormat
  {
    /// <summary>
    /// Undetermined format.
    /// </summary>
    Undetermined = 0,

    /// <summary>
    /// 5-bit exponent and 11-bit mantissa format defined in PMBus 1.2. A VMON limit readback needs additional factor.
    /// </summary>
    Linear,
    
    /// <summary>
    /// 8-bit exponent (sign extended) and 16-bit mantissa (magnitude, LSB = 2^^exponent) based format defined in PMBus 1.2 part 2.
    /// </summary>
    VoutLinearSigned,
    
    /// <summary>
    /// 5-bit exponent, and 15-bit mantissa (LSB = 2^^exponent) based format defined in PMBus 1.2 part 2.
    /// </summary>
    VoutLinearUnsigned,
    
    /// <summary>
    /// Unsigned integer.
    /// </summary>
    UnsignedInteger,

    /// <summary>
    /// Signed integer.
    /// </summary>
    SignedInteger,

    /// <summary>
    /// Unsigned fixed point.
    /// </summary>
    UnsignedFixedPoint,

    /// <summary>
    /// Signed fixed point.
    /// </summary>
    SignedFixedPoint,

    /// <summary>
    /// Unsigned fixed point (z-format).
    /// </summary>
    UnsignedFixedPointZ,

    /// <summary>
    /// Signed fixed point (z-format).
    /// </summary>
    SignedFixedPointZ,

    /// <summary>
    /// Enumeration.
    /// </summary>
    Enum,

    /// <summary>
    /// Flag.
    /// </summary>
    Flag,

    /// <summary>
    /// Direct format, as defined in the PMBus part 1.2.
    /// A direct format is defined, by its formula y=1/R*(M*x+B), where x is the current value and y is the decoded value.
    /// </summary>
    Direct,

    /// <summary>
    /// Either linear mode or direct mode - depending on the PMBus version it is running at.
    /// </summary>
    LinearOrDirect,
    
    /// <summary>
    /// Textual content.
    /// </summary>
    Ascii,
    
    /// <summary>
    /// Textual content. The null terminator should be removed.
    /// </summary>
    Asciiz,
    
    /// <summary>
    /// Textual content. Duplicate null terminators should be removed.
    /// </summary>
    Asciizz,
    
    /// <summary>
    /// Proportional Integral Derivative coefficient
    /// </summary>
    Pid,
    
    /// <summary>
    /// Raw bytes.
    /// </summary>
    Bytes,

    // Text and bit formats the Trim methods of the bit field classes handle; no product format
    // name maps to them.
    Utf8,

    Unicode,

    BitField,

    BitPattern
  }

  public static class DataFormatExtensions
  {
    /// <summary>
    /// Only the three ASCII formats count as text; Bytes does not.
    /// </summary>
    public static bool IsTextual(this DataFormat format)
    {
      switch (format)
      {
        case DataFormat.Ascii:
        case DataFormat.Asciiz:
        case DataFormat.Asciizz: return true;
      }
      return false;
    }

    /// <summary>
    /// Enum and both integer kinds map to int. Every scaled numeric format, including Pid, maps to
    /// double.
    /// </summary>
    public static Type GetParameterValueType(this DataFormat format)
    {
      switch (format)
      {
        case DataFormat.Enum:
          return typeof (int);
        case DataFormat.Flag:
          return typeof (bool);
        case DataFormat.Bytes:
          return typeof (byte[]);
        case DataFormat.Ascii:
        case DataFormat.Asciiz:
        case DataFormat.Asciizz:
          return typeof (string);
        case DataFormat.SignedInteger:
        case DataFormat.UnsignedInteger:
          return typeof (int);
        case DataFormat.SignedFixedPoint:
        case DataFormat.UnsignedFixedPoint:
        case DataFormat.SignedFixedPointZ:
        case DataFormat.UnsignedFixedPointZ:
        case DataFormat.Linear:
        case DataFormat.Direct:
        case DataFormat.VoutLinearSigned:
        case DataFormat.VoutLinearUnsigned:
        case DataFormat.LinearOrDirect:
        case DataFormat.Pid:
          return typeof (double);
        default:
          // Undetermined has no value type and throws here.
          throw new ArgumentOutOfRangeException(nameof(format));
      }
    }
    
    /// <summary>
    /// Exact, case-sensitive upper-case names are expected. Anything else, including null, throws.
    /// </summary>
    public static DataFormat ConvertToDataFormat(this string value)
    {
      switch (value)
      {
        case "LINEAR":
          return DataFormat.Linear;
        case "VOUT_MODE_SIGNED":
          return DataFormat.VoutLinearSigned;
        case "VOUT_MODE_UNSIGNED":
          return DataFormat.VoutLinearUnsigned;
        case "INT_UNSIGNED":
          return DataFormat.UnsignedInteger;
        case "INT_SIGNED":
          return DataFormat.SignedInteger;
        case "FIXED_POINT_UNSIGNED":
          return DataFormat.UnsignedFixedPoint;
        case "FIXED_POINT_SIGNED":
          return DataFormat.SignedFixedPoint;
        case "FIXED_POINT_Z_UNSIGNED":
          return DataFormat.UnsignedFixedPointZ;
        case "FIXED_POINT_Z_SIGNED":
          return DataFormat.SignedFixedPointZ;
        case "ENUM":
          return DataFormat.Enum;
        case "FLAG":
          return DataFormat.Flag;
        case "DIRECT":
          return DataFormat.Direct;
        case "LINEAR_OR_DIRECT":
          return DataFormat.LinearOrDirect;
        case "ASCII_STRING":
          return DataFormat.Ascii;
        case "ASCIIZ_STRING":
          return DataFormat.Asciiz;
        case "ASCIIZZ_STRING":
          return DataFormat.Asciizz;
        case "PID":
          return DataFormat.Pid;
        // Three source names collapse to Bytes, so a round trip through ConvertToString returns
        // "BYTE_ARRAY" for all of them.
        case "ZL_UNPROTECT":
        case "BYTE_ARRAY":
        case "INT_SIGNBIT":
          return DataFormat.Bytes;
        default:
          throw new ArgumentOutOfRangeException(nameof(value));
      }
    }

    /// <summary>
    /// Inverse of ConvertToDataFormat, except that Bytes always maps back to "BYTE_ARRAY".
    /// </summary>
    public static string ConvertToString(this DataFormat format)
    {
        switch (format)
        {
            case DataFormat.Linear:
                return "LINEAR";
            case DataFormat.VoutLinearSigned:
                return "VOUT_MODE_SIGNED";
            case DataFormat.VoutLinearUnsigned:
                return "VOUT_MODE_UNSIGNED";
            case DataFormat.UnsignedInteger:
                return "INT_UNSIGNED";
            case DataFormat.SignedInteger:
                return "INT_SIGNED";
            case DataFormat.UnsignedFixedPoint:
                return "FIXED_POINT_UNSIGNED";
            case DataFormat.SignedFixedPoint:
                return "FIXED_POINT_SIGNED";
            case DataFormat.UnsignedFixedPointZ:
                return "FIXED_POINT_Z_UNSIGNED";
            case DataFormat.SignedFixedPointZ:
                return "FIXED_POINT_Z_SIGNED";
            case DataFormat.Enum:
                return "ENUM";
            case DataFormat.Flag:
                return "FLAG";
            case DataFormat.Direct:
                return "DIRECT";
            case DataFormat.LinearOrDirect:
                return "LINEAR_OR_DIRECT";
            case DataFormat.Ascii:
                return "ASCII_STRING";
            case DataFormat.Asciiz:
                return "ASCIIZ_STRING";
            case DataFormat.Asciizz:
                return "ASCIIZZ_STRING";
            case DataFormat.Pid:
                return "PID";
            case DataFormat.Bytes:
                return "BYTE_ARRAY";
            default:
                // Undetermined has no name and throws.
                throw new ArgumentOutOfRangeException(nameof(format));
        }
    }
    
  }
}
