/*
 * Declares a device in the model: a classified, connectable element holding value fields and
 * composites of phases, pin straps, registers and memory blocks. It also gathers the members that
 * work out its bus address, which are a base address, an address offset and low and high address
 * pin straps, each wrapped in Maybe. Calls that validate these parts and list or test valid
 * addresses sit alongside them.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IDevice: IModelClassifier<IDeviceClass>, IValueFieldContainer, IConnectable
    {
        IComposite<IPhase> Phases { get; }
        IComposite<IPinStrap> PinStraps { get; }
        IComposite<IRegister> Registers { get; }
        IComposite<IMemoryBlock> MemoryBlocks { get; }

        Maybe<IValueField<byte>> PMBusAddressField { get; }

        /// <summary>
        /// Address is settable, while BaseAddress and AddressOffset are read-only and each is
        /// paired with the bit field it comes from.
        /// </summary>
        Maybe<byte> Address { get; set; }

        Maybe<byte> BaseAddress { get; }
        Maybe<IBitField> BaseAddressBitField { get; }

        Maybe<int> AddressOffset { get; }
        Maybe<IBitField> AddressOffsetBitField { get; }

        void ValidateAddressOffset();
        void ValidateBaseAddress();
        void UpdateValidAddresses();
        IEnumerable<Utils.IAddressPinStrapSettings> GetValidAddresses();
        bool IsValidAddress(byte address);

        Maybe<IBitField> Sa1AsSyncBitField { get; }
        bool IsSa1AsSync { get; }

        Maybe<IPinStrap> AddressPinStrapLow { get; }

        Maybe<IPinStrap> AddressPinStrapHigh { get; }

        void SetAddressPinStraps();

        Maybe<byte> GetAddressFromAddressPinStraps();

        Maybe<IBitField> EnableAddressPinStrapBitField { get; }
        bool AddressPinStrapEnabled { get; }
    }
}
