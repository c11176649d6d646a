using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    ///     Describes an address and the pin strap settings that can set that address.
    /// </summary>
    public interface IAddressPinStrapSettings
    {
        /// <summary>
        ///     Gets the address.
        /// </summary>
        /// <value>The address.</value>
        byte Address { get; }

        /// <summary>
        ///     Gets the pin strap setting where the address's low 7 bits.
        /// </summary>
        /// <value>The address low.</value>
        [NotNull]
        Maybe<IPinStrapSetting> AddressLow { get; }

        /// <summary>
        ///     Gets the pin strap setting where the address's high bits if any.
        /// </summary>
        /// <value>The address high.</value>
        [NotNull]
        Maybe<IPinStrapSetting> AddressHigh { get; }

        /// <summary>
        ///     Sets the pin strap settings needed to get the specified address.
        /// </summary>
        /// <param name="vars">The variables used in I2C addressing.</param>
        void SetAddress([NotNull] IPMBusAddressVars vars);
    }
}
