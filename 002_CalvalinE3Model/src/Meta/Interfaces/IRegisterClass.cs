using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Register templates are filtered by an IRegisterContext, which supplies the phase addresses.
    /// </summary>
    public interface IRegisterClass: IModelClassElement<IRegisterContext, IRegister>, IRegisterClassBase
    {        
        /// <summary>
        /// The bit fields inside the register.
        /// </summary>
        IClassComposite<IBitFieldClass> BitFieldClasses { get; }
        /// <summary>
        /// Decides which addresses are valid for this register and creates them.
        /// </summary>
        IRegisterAddressClass AddressClass { get; }

        /// <summary>
        /// See http://en.wikipedia.org/wiki/Block_Write_-_Block_Read_Process_Call for
        /// more details.
        /// </summary>
        ushort Code { get; }

        /// <summary>
        /// The transfer type of a register.
        /// </summary>
        TransferType TransferType { get; }

        /// <summary>
        /// Special PMBus sizing hint. If this is not null it is specified on the xml-element lvl and will trump the default size
        /// of whatever command code is used.
        /// </summary>
        byte? ReadSizeHint { get; }        

        /// <summary>
        /// A write-only register cannot be read back from the device.
        /// </summary>
        bool IsWriteonly { get; }

        /// <summary>
        /// Selects whether to enable or disable PEC on reads. In reality this specifically refers to Block reads.
        /// Only the Block Write-Block Read is allowed to disable the PEC. Normal reads are not affected.
        /// </summary>
        bool DisablePecOnRead { get; }

        /// <summary>
        /// Selects whether to enable or disable PEC on writes. In reality this specifically refers to Block writes.
        /// Only the Block Write-Block Read is allowed to disable the PEC. Normal writes are not affected.
        /// </summary>
        bool DisablePecOnWrite { get; }

        /// <summary>
        /// Decides where this register falls in the set order.
        /// </summary>
        IRegisterPriority Priority { get; }

        /// <summary>
        /// Delay before SamConfig after a set to a device.
        /// </summary>
        int PreDelay { get; }

        /// <summary>
        /// Delay after the final SamConfig after a set to a device.
        /// </summary>
        int PostDelay { get; }

        /// <summary>
        /// The firmware default at this address; call HasFirmwareDefault first.
        /// </summary>
        byte[] GetFirmwareDefault(IRegisterAddress address);
        bool HasFirmwareDefault(IRegisterAddress address);

        /// <summary>
        /// Tells whether the given register was created from this class.
        /// </summary>
        bool IsInstance(IRegister register);

        /// <summary>
        /// Register length.
        /// </summary>
        int CalculateLength();

        /// <summary>
        /// Builds a register at a specific address.
        /// </summary>
        IRegister CreateInstance(IModel context, IRegisterAddress address);

        /// <summary>
        /// The factor that links this register's pinstrap settings to Vout.
        /// </summary>
        IPinStrapFactor GetPinStrapFactor();
    }
}
