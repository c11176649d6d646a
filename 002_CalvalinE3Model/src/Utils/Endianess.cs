/*
 * Byte orders, each reachable by two names sharing one value.
 */
namespace Calvalin.E3.Model.Utils {
    public enum Endianess {
        LittleEndian,
        BigEndian,
        Little = LittleEndian,
        Big = BigEndian
    }
}
