/*
 * A register value is a set of data bytes with a mask, a negative mask and a flag for a contained
 * default value.
 */
namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IRegisterValue
    {
        byte[] Data { get; }

        byte[] Mask { get; }

        byte[] NegativeMask { get; }

        bool ContainsDefaultValue { get; }
    }
}
