/*
 * Encodings a register value can take: enumerations, flags, raw bytes, text, signed and unsigned
 * integers, fixed-point, linear and direct numbers.
 */
namespace Calvalin.E3.Model.Utils {
    public enum DataFormat {
        Enum,
        Flag,
        Bytes,
        Ascii,
        Asciiz,
        Asciizz,
        SignedInteger,
        UnsignedInteger,
        SignedFixedPoint,
        UnsignedFixedPoint,
        SignedFixedPointZ,
        UnsignedFixedPointZ,
        Linear,
        Direct,
        VoutLinearSigned,
        VoutLinearUnsigned,
        LinearOrDirect,
        Pid
    }
}
