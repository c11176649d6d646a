/*
 * Extension methods over IDeviceClass look up socket, pin, register, bit-field and pin-strap
 * classes by name and derive PMBus address candidates from them. The default-address path reads
 * firmware defaults of fields in the register named by PMBusAddressOffsetRegister and of
 * SA1_AS_SYNC in MFR_MULTI_PIN_CONFIG. It packs them into PMBusAddressVars and hands them to
 * GetValidAddresses, which expands the device's address pin straps into AddressPinStrapSettings.
 * The second GetValidAddresses overload filters a given list against InvalidAddresses and zero.
 * Most lookups return Maybe, so a missing register or field yields no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using JetBrains.Annotations;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    [PublicAPI]
    public static class DeviceClassExtensions
    {
        /// <summary>
        /// A device class with no register classes counts as analog; a single register class makes
        /// it digital.
        /// </summary>
        public static bool IsAnalog(this IDeviceClass dc)
        {
            return dc.RegisterClasses.IsEmpty();
        }

        public static Maybe<ISocketClass> FindSocketClass(this IDeviceClass dc, string name)
        {
            // Names compare ordinally and case-sensitively; the first match wins, so duplicate
            // names resolve to the earliest socket class.
            return dc.SocketClasses.MaybeFirst(sc => name.Equals(sc.Name));
        }

        public static bool HasPin(this IDeviceClass dc, string name)
        {
            return dc.PinClasses.Any(pc => pc.Name.Equals(name));
        }

        public static Maybe<IRegisterClass> FindRegisterClass(this IDeviceClass dc, string name)
        {
            return dc.RegisterClasses.MaybeFirst(rc => rc.Name.Equals(name));
        }

        public static Maybe<IBitFieldClass> FindBitFieldClass(this IDeviceClass dc, string rName, string bfName)
        {
            // Bind chains both lookups, so an unknown register and an unknown field both give an
            // empty Maybe.
            return dc.FindRegisterClass(rName).Bind(rc => rc.FindBitFieldClass(bfName));
        }

        public static Maybe<IPinStrapClass> FindPinStrapClass(this IDeviceClass dc, string name)
        {
            return dc.PinStrapClasses.MaybeFirst(psc => name.Equals(psc.Name));
        }

        public static bool IsBmr458R1A(this IDeviceClass dc)
        {
            // Both the Bmr458 addressing type and an existing offset register are required;
            // otherwise the result is false without reading any default.
            if (dc.AddressingType != AddressingType.Bmr458 || !dc.SupportsDigitalAddressOffset())
            {
                return false;
            }

            // A fixed-point default arrives as a double and is truncated, other values are unboxed
            // as int; the part is R1A only when MFR_OFFSET_ADDRESS defaults to 255, and a missing
            // default counts as not R1A.
            return dc.GetBitFieldFwDefault<object>(dc.PMBusAddressOffsetRegister, "MFR_OFFSET_ADDRESS")
                     .Map(v => (v is double d ? (int)d : (int)v) == Byte.MaxValue)
                     .FromMaybe(false);
        }

        private static Maybe<T> GetBitFieldFwDefault<T>(this IDeviceClass dc, string rName, string bfName)
        {
            // The Maybe is enumerated, so the body runs at most once, only when the field exists,
            // and returns from inside the loop.
            foreach (var bfc in dc.FindBitFieldClass(rName, bfName))
            {
                return bfc.GetFirmwareDefault(EmptyRegisterAddress.Instance)
                          .ToMaybe()
                          .Map(v => (T) DefaultConverter.FromBitFieldValue(bfc, v));
            }

            // Reached when either the register or the bit field is missing.
            return default(Maybe<T>);
        }

        public static IEnumerable<IAddressPinStrapSettings> GetDefaultValidAddresses(this IDeviceClass dc)
        {
            // Missing defaults fall back to pin strap enabled and SA1 not used as sync; offset and
            // base address stay empty Maybe values.
            var vars = new PMBusAddressVars
            {
                Type = dc.AddressingType,
                AddressOffset = dc.GetDefaultAddressOffset(),
                BaseAddress = dc.GetDefaultBaseAddress(),
                SupportsEnableAddressPinStrap = dc.SupportsEnableAddressPinStrap(),
                AddressPinStrapEnabled = dc.GetDefaultAddressPinStrapEnabled().FromMaybe(true),
                Sa1AsSync = dc.GetDefaultSa1AsSync().FromMaybe(false)
            };

            return dc.GetValidAddresses(vars);
        }

        private static Maybe<int> GetDefaultAddressOffset(this IDeviceClass dc)
        {
            Maybe<int> result = default(Maybe<int>);
            if (!dc.SupportsDigitalAddressOffset())
            {
                return result;
            }

            foreach (var bfc in dc.FindBitFieldClass(dc.PMBusAddressOffsetRegister,
                "MFR_OFFSET_ADDRESS"))
            {
                // Unsigned fixed-point fields convert to double and are truncated to int; other
                // formats are unboxed as int.
                result = bfc.GetFirmwareDefault(EmptyRegisterAddress.Instance).ToMaybe().Map(v =>
                {
                    var value = DefaultConverter.FromBitFieldValue(bfc, v);

                    return bfc.Format == DataFormat.UnsignedFixedPoint ? (int)(double)value : (int)value;
                });

                // On Bmr458 parts a default offset of 255 marks R1A, so it is reported as offset
                // 0; a default of 3 stays 3.
                if (dc.AddressingType == AddressingType.Bmr458)
                {
                    if (result.Map(v => v == Byte.MaxValue).FromMaybe(false))
                    {
                        return new Maybe<int>(0);
                    }
                }
            }

            return result;
        }

        public static bool SupportsDigitalAddressOffset(this IDeviceClass dc)
        {
            // A null or whitespace register name means no digital offset, and a named register
            // must also be known to the device class.
            return !string.IsNullOrWhiteSpace(dc.PMBusAddressOffsetRegister) &&
                   dc.HasRegisterClass(dc.PMBusAddressOffsetRegister);
        }

        private static Maybe<byte> GetDefaultBaseAddress(this IDeviceClass dc)
        {
            // Convert.ToByte throws OverflowException for a default outside 0 to 255.
            return dc.SupportsDigitalAddressOffset()
                ? dc.GetBitFieldFwDefault<int>(dc.PMBusAddressOffsetRegister, "PMBUS_BASE_ADDR")
                    .Map(Convert.ToByte)
                : default(Maybe<byte>);
        }

        private static Maybe<bool> GetDefaultAddressPinStrapEnabled(this IDeviceClass dc)
        {
            // Any positive firmware default counts as enabled.
            return dc.SupportsDigitalAddressOffset()
                ? dc.GetBitFieldFwDefault<int>(dc.PMBusAddressOffsetRegister, "PMBUS_ADDR_OFFSET_RESISTOR_ENABLE")
                    .Map(v => v > 0)
                : default(Maybe<bool>);
        }

        public static bool SupportsEnableAddressPinStrap(this IDeviceClass dc)
        {
            // The && short-circuit ensures GetRegisterClass runs only after the register was
            // confirmed to exist.
            return dc.SupportsDigitalAddressOffset() &&
                   dc.GetRegisterClass(dc.PMBusAddressOffsetRegister)
                       .FindBitFieldClass("PMBUS_ADDR_OFFSET_RESISTOR_ENABLE").HasValue;
        }

        private static Maybe<bool> GetDefaultSa1AsSync(this IDeviceClass dc)
        {
            // Only the explicit SA1_AS_SYNC field gives a default. The device infers sync from an
            // R1A offset other than 255, but an R1A part's offset default is 255 by definition.
            return dc.GetBitFieldFwDefault<int>("MFR_MULTI_PIN_CONFIG", "SA1_AS_SYNC")
                .Map(v => v > 0);
        }

        public static IEnumerable<IAddressPinStrapSettings> GetValidAddresses(this IDeviceClass dc, IPMBusAddressVars vars)
        {
            // Null settings and zero addresses are dropped, because comparing a null int? with 0
            // is false.
            bool NotZero(AddressPinStrapSettings setting)
            {
                var address = (int?) setting?.Address;
                return address > 0;
            }

            if (dc.AddressingType == AddressingType.Generic)
            {
                // Generic addressing ignores vars and pin straps and lists the 127 addresses 0
                // through 126, including 0.
                return
                    new List<IAddressPinStrapSettings>(
                        Enumerable.Range(0, 127).Select(address => new AddressPinStrapSettings((byte) address)));
            }
            
            var pinStraps = dc.PinStrapClasses.ToList();
            // A strap named PMBUS_ADDRESS is treated as the low-address strap.
            var lowAddresses = pinStraps.MaybeFirst(ps => "PMBUS_ADDRESS_LOW".Equals(ps.Name) || "PMBUS_ADDRESS".Equals(ps.Name));
            var highAddresses = pinStraps.MaybeFirst(ps => "PMBUS_ADDRESS_HIGH".Equals(ps.Name));

            if (lowAddresses.HasValue && highAddresses.HasValue)
            {
                // Each low setting pairs with each high setting and pairs from different settings
                // schemes are discarded; 8 low and 8 high settings give 64 candidates before
                // filtering, and equal addresses are kept.
                return lowAddresses.Value.Settings
                    .SelectMany(l => highAddresses.Value.Settings,
                        (l, h) => new AddressPinStrapSettings(l, h, vars))
                    .Where(s => s.AddressLow.Value.SettingsScheme == s.AddressHigh.Value.SettingsScheme)
                    .Where(NotZero)
                    .OrderBy(s => s.Address)
                    .ToList();
            }

            if (lowAddresses.HasValue)
            {
                return
                    lowAddresses.Value.Settings.Select(
                        s => new AddressPinStrapSettings(s, null, vars))
                        .Where(NotZero)
                        .OrderBy(s => s.Address)
                        .ToList();
            }

            if (highAddresses.HasValue)
            {
                return
                    highAddresses.Value.Settings.Select(
                            s => new AddressPinStrapSettings(null, s, vars))
                        .Where(NotZero)
                        .OrderBy(s => s.Address)
                        .ToList();
            }

            // Without straps an address can only come from vars; with neither offset nor base
            // address there is nothing to compute.
            if (!vars.AddressOffset.HasValue && !vars.BaseAddress.HasValue)
            {
                return new List<IAddressPinStrapSettings>();
            }

            // A settings object without straps derives its address from vars alone.
            var evalAddress = new AddressPinStrapSettings(null, null, vars);
            return NotZero(evalAddress)
                ? new List<IAddressPinStrapSettings>
                {
                    evalAddress
                }
                : new List<IAddressPinStrapSettings>();
        }

        public static bool IsValidAddress(this IDeviceClass dc, byte address)
        {
            // Validity is checked against InitialValidAddresses after the InvalidAddresses and
            // zero filter, not against the pin-strap expansion.
            return dc.GetValidAddresses(dc.InitialValidAddresses).Any(va => va.Address == address);
        }

        public static bool IsNotReservedAddress(this IDeviceClass dc, byte address)
        {
            return dc.ReservedAddresses.All(ra => ra != address);
        }

        public static IEnumerable<IAddressPinStrapSettings> GetValidAddresses(this IDeviceClass dc,
            IEnumerable<IAddressPinStrapSettings> addresses)
        {
            if (dc.InvalidAddresses.Any())
            {
                // An address survives only if it differs from every invalid address and is
                // positive.
                return addresses.Where(valid => dc.InvalidAddresses.All(invalid => invalid != valid.Address && valid.Address > 0)).OrderBy(s => s.Address);
            }

            // Without invalid addresses only address 0 is removed.
            return addresses.Where(s => s.Address > 0).OrderBy(s => s.Address);
        }
        
        public static bool SupportsStoreUserCode(this IDeviceClass dc)
        {
            return dc.HasRegisterClass("STORE_USER_CODE");
        }
    }
}
