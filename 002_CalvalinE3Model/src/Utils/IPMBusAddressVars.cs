using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    ///     Describes the PMBus addressing variables and constraints.
    /// </summary>
    /// <remarks>
    ///     The idea is we use this to know if we can set the address of a specific device.
    /// </remarks>
    public interface IPMBusAddressVars
    {
        /// <summary>
        ///     Gets the type of supported PMBus address scheme the device supports.
        /// </summary>
        AddressingType Type { get; }

        /// <summary>
        ///     Gets the base address decoded from the universal address.
        /// </summary>
        Maybe<byte> BaseAddress { get; }

        /// <summary>
        ///     Gets the address offset integer bounds.
        /// </summary>
        Maybe<int> AddressOffset { get; }

        /// <summary>
        ///     Flags if the device supports the enable-addr-pin-strap.
        /// </summary>
        bool SupportsEnableAddressPinStrap { get; }

        /// <summary>
        ///     Flags if the address pin strap is enabled.
        /// </summary>
        bool AddressPinStrapEnabled { get; }

        /// <summary>
        ///     True if the device supports Sa1 as Sync.
        /// </summary>
        bool Sa1AsSync { get; }
    }
}
