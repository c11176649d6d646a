using System;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils {
    /// <summary>Class that represents all the possible variations of PMBus address composition.</summary>
    public class AddressPinStrapSettings : IAddressPinStrapSettings{
        /// <summary> Initializes a new instance of the <see cref="AddressPinStrapSettings" /> class. </summary>
        /// <param name="low"> The low <see cref="PinStrapSetting" />. </param>
        /// <param name="high"> The high <see cref="PinStrapSetting" />. </param>
        /// <param name="vars"> The variables to use when calculating the <see cref="Address" /> property. </param>
        public AddressPinStrapSettings(IPinStrapSetting low, IPinStrapSetting high, IPMBusAddressVars vars) {
            // Both pin-strap settings must be stored before SetAddress runs, because the
            // calculation reads AddressLow and AddressHigh.
            AddressLow = new Maybe<IPinStrapSetting>(low);
            AddressHigh = new Maybe<IPinStrapSetting>(high);
            SetAddress(vars);
        }

        /// <summary> Initializes a new instance of the <see cref="AddressPinStrapSettings" /> class. </summary>
        /// <param name="address">The address of this device</param>
        public AddressPinStrapSettings(byte address) {
            Address = address;
        }


        /// <summary>
        /// Gets the PMBus address.
        /// </summary>
        /// <value>The PMBus address.</value>
        public byte Address { get; private set; }

        /// <summary>Gets the low <see cref="PinStrapSetting"/>.</summary>
        /// <value>The low <see cref="PinStrapSetting"/>. Might be null.</value>
        public Maybe<IPinStrapSetting> AddressLow { get; }

        /// <summary>Gets the high <see cref="PinStrapSetting"/>.</summary>
        /// <value>The high <see cref="PinStrapSetting"/>. Might be null.</value>
        public Maybe<IPinStrapSetting> AddressHigh { get; }

        /// <summary>Recalculates the PMBus address.</summary>
        /// <param name="vars">The variables to use when calculating the <see cref="Address" /> property.</param>
        public void SetAddress(IPMBusAddressVars vars) {
            Address = CalculatePMBusAddress(vars, AddressLow, AddressHigh);
        }

        #region Private
        /// <summary>
        /// Without pin-strapping the address is base plus offset; with it, the pin-strap value is
        /// added and the offset is kept only when the product has no enable-pin-strap option.
        /// Missing base or offset count as 0. For example, base 0x40, pin-strap 0x05 and offset
        /// 0x02 give 0x47. The byte cast wraps sums above 255.
        /// </summary>
        private static byte CalculatePMBusAddress(IPMBusAddressVars vars, Maybe<IPinStrapSetting> low, Maybe<IPinStrapSetting> high) {
            return !vars.AddressPinStrapEnabled
                ? ReplaceCalcAddress(vars.Type, (byte)(vars.BaseAddress.FromMaybe((byte)0) + vars.AddressOffset.FromMaybe(0)))
                : ReplaceCalcAddress(vars.Type, (byte)(vars.BaseAddress.FromMaybe((byte)0) + GetPinStrapOffset(vars, low, high) + (vars.SupportsEnableAddressPinStrap ? 0 : vars.AddressOffset.FromMaybe(0))));
        }

        /// <summary>
        /// When SA1 is used for sync, only the low setting contributes; otherwise low and high are
        /// added together. A missing setting counts as 0.
        /// </summary>
        private static byte GetPinStrapOffset(IPMBusAddressVars vars, Maybe<IPinStrapSetting> low, Maybe<IPinStrapSetting> high) {
            return vars.Sa1AsSync
                ? (byte)(low.Map(al => al.Value).FromMaybe(0))
                : (byte)(low.Map(al => al.Value).FromMaybe(0) + high.Map(ah => ah.Value).FromMaybe(0));
        }

        /// <summary>
        /// Maps a computed address onto each product's allowed range. Anything that is not allowed
        /// becomes 0x7F, except on Bmr492, which uses 0x7E.
        /// </summary>
        private static byte ReplaceCalcAddress(AddressingType type, byte address) {
            // Bmr492 is excluded here so its own 1..126 check decides, returning 0x7E and not 0x7F
            // for values above 0x7F.
            if (type != AddressingType.Bmr492 && address > (byte)0x7F) {
                return 0x7F;
            }
            switch (type) {
                case AddressingType.Bmr453:
                    switch (address) {
                        case 0x00:
                        case 0x0B:
                            return 0x7F;
                    }
                    return address;
                case AddressingType.Bmr456:
                    switch (address) {
                        case 0x00:
                        case 0x0B:
                        case 0x0C:
                            return 0x7F;
                    }
                    return address;
                case AddressingType.Bmr458:
                    switch (address) {
                        case 0x00:
                        case 0x0B:
                        case 0x0C:
                            return 0x7F;
                    }
                    return address;
                // Generic rejects only 0 and falls through to the 0x7F result after the switch.
                case AddressingType.Generic:
                    if (address != 0) {
                        return address;
                    }
                    break;
                case AddressingType.Bmr492:
                    // Bmr492 accepts 1..126 only. For example, 0 or 127 both become 0x7E.
                    if (address < 1 || address > 126) {
                        return 0x7e;
                    }
                    return address;
                default:
                    return address;
            }
            return 0x7F;
        }
        #endregion
    }
}
