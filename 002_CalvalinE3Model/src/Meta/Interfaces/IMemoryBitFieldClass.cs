/*
 * Bit field class for memory registers. Unlike IBitFieldClass, its firmware-default and instance
 * checks take no register address.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IMemoryBitFieldClass : IModelClassElement<IMemoryBitField>, IBitFieldClassBase
    {
        bool HasFirmwareDefault();

        byte[] GetFirmwareDefault();

        bool IsInstance(IMemoryBitField bitField);
    }
}
