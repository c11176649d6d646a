using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Register inside a memory block at Offset with Length.
    /// </summary>
    public interface IMemoryRegisterClass : IModelClassElement<IMemoryRegister>, IRegisterClassBase
    {
        IClassComposite<IMemoryBitFieldClass> BitFieldClasses { get; }

        ushort Offset { get; }

        ushort Length { get; }

        byte[] GetFirmwareDefault();

        bool HasFirmwareDefault();

        bool IsInstance(IMemoryRegister register);

        /// <summary>
        /// True when the register holds text: its first bit field class has a textual format.
        /// </summary>
        bool IsTextual();
    }
}
