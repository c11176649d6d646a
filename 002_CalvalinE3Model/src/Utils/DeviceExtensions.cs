using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Calvalin.E3.Model.Utils
{
    public static class DeviceExtensions
    {
        /// <summary>
        /// Searches the specified <code>IDevice</code> object for a <code>PMBus Slave</code> socket
        /// and returns it.
        /// </summary>
        /// <param name="device">The device to search in</param>
        /// <returns>The socket or nothing</returns>
        public static Maybe<ISocket> GetPMBusSocket(this IDevice device)
        {
            return device.Sockets.MaybeFirst(s => SocketType.PMBusSlave.Equals(s.ModelClass.Type));
        }

        /// <summary>
        /// Searches the specified <code>IDevice</code> object for a <code>GlobalControlBus</code> socket
        /// and returns it.
        /// </summary>
        /// <param name="device">The device to search in</param>
        /// <returns>The socket or nothing</returns>
        public static Maybe<ISocket> GetGCBSocket(this IDevice device)
        {
            return device.Sockets.MaybeFirst(s => SocketType.GCB.Equals(s.ModelClass.Type));
        }


        /// <summary>
        /// Finds registers which have the given name
        /// </summary>
        /// <param name="d">The device to search in</param>
        /// <param name="rName">The name of the register to locate</param>
        /// <returns>All registers at all addresses with the specified name</returns>
        public static IEnumerable<IRegister> FindRegisters(this IDevice d, string rName)
        {
            // Registers with this name can sit at several addresses, so every match is returned
            // rather than the first.
            return d.Registers.Where(r => rName.Equals(r.ModelClass.Name));
        }


        /// <summary>
        /// Finds a register based on register class and bus address
        /// </summary>
        /// <param name="d">The device to search in</param>
        /// <param name="rc">The register class describing the register layout</param>
        /// <param name="addr">The address of the register</param>
        /// <returns>The matching register or nothing</returns>
        public static Maybe<IRegister> FindRegister(this IDevice d, IRegisterClass rc, IRegisterAddress addr)
        {
            return d.Registers.MaybeFirst(r => rc.IsInstance(r) && r.Address.Equals(addr));
        }

        /// <summary>
        /// Finds a register based on register name and bus address
        /// </summary>
        /// <param name="d">The device to search in</param>
        /// <param name="registerName">The name of the register</param>
        /// <param name="addr">The address of the register</param>
        /// <returns>The matching register or nothing</returns>
        public static Maybe<IRegister> FindRegister(this IDevice d, string registerName, IRegisterAddress addr)
        {
            return d.Registers.MaybeFirst(r => r.ModelClass.Name.Equals(registerName) && r.Address.Equals(addr));
        }

        /// <summary>
        /// Finds a register based on register name and assumes that it has no local bus address (eg. GCB registers)
        /// Note the returned <code>IRegister.Addresss</code> of the found register is <code>EmptyRegisterAddress</code>
        /// </summary>
        /// <param name="device">The device to search in</param>
        /// <param name="registerName">The name of the register</param>
        /// <returns>The matching register or nothing</returns>
        public static Maybe<IRegister> FindRegister(this IDevice device, string registerName)
        {
            // Registers without a bus address are matched against the shared EmptyRegisterAddress
            // instance, so they must be stored with that same address to be found.
            return device.FindRegister(registerName, EmptyRegisterAddress.Instance);
        }


        /// <summary>
        /// Finds a bitfield based on the given register and bitfield classes
        /// Will match all bitfields with the given bitfield class in all registers with the given register class
        /// Will maximally return a singe bitfield
        /// </summary>
        /// <param name="device">The device to search in</param>
        /// <param name="rc">A register class. Needed to distinguish between multiple instances at the same address with different types</param>
        /// <param name="addr">The register bus address</param>
        /// <param name="bfc">The bitfield class of the bitfield</param>
        /// <returns>The matching bitfield or nothing</returns>
        public static Maybe<IBitField> FindBitField(this IDevice device, IRegisterClass rc, IRegisterAddress addr, IBitFieldClass bfc)
        {
            // MaybeSingle yields nothing when several bitfields match across the registers, not
            // just when none does, so the register class and address must narrow the search to
            // one.
            return device.Registers
                         .FindAll(rc)
                         .Where(r => addr.Equals(r.Address))
                         .SelectMany(r => r.BitFields.FindAll(bfc))
                         .MaybeSingle();
        }

        /// <summary>
        /// Finds a bitfield based on the given register name, bit field name and register address
        /// </summary>
        /// <param name="d">The device to search in</param>
        /// <param name="rName">The name of the register to search in</param>
        /// <param name="addr">The bus address of the register</param>
        /// <param name="bfName">The name of the bitfield</param>
        /// <returns>The matching bitfield or nothing</returns>
        public static Maybe<IBitField> FindBitField(this IDevice d, string rName, IRegisterAddress addr, string bfName)
        {
            return d.FindRegister(rName, addr)
                    .Bind(r => r.FindBitField(bfName));
        }

        /// <summary>
        /// Finds a bitfield based on the bitfield class and the bus address of its register
        /// </summary>
        /// <param name="d">The device to search in</param>
        /// <param name="bfc">The class of the bitfield to match</param>
        /// <param name="addr">The bus address of the register containing the bitfield</param>
        /// <returns>The first matching instance or nothing</returns>
        public static Maybe<IBitField> FindBitField(this IDevice d, IBitFieldClass bfc, IRegisterAddress addr)
        {
            // The register class is taken from the bitfield class's parent, so this cast assumes
            // bitfield classes are always owned by a register class.
            return d.FindRegister((IRegisterClass)bfc.Parent, addr).Bind(r => r.FindBitField(bfc));
        }

        /// <summary>
        /// Finds a memory bitfield based on the given memory block and memory register classes and memory bitfield class
        /// Will match all memory bitfields with the given memory bitfield class in all memory registers of the given
        /// memory register class in all memory blocks of the given memory block class
        /// Will maximally return a single bitfield
        /// </summary>
        /// <param name="device">The device to search in</param>
        /// <param name="mbc">The memory block class</param>
        /// <param name="mrc">The memory register class</param>
        /// <param name="mbfc">The memory bitfield class</param>
        /// <returns>The matching memory bitfield or nothing</returns>
        public static Maybe<IMemoryBitField> FindMemoryBitField(
            this IDevice device, IMemoryBlockClass mbc, IMemoryRegisterClass mrc, IMemoryBitFieldClass mbfc)
        {
            // The result selector keeps only each register's bitfield collection, which the next
            // step flattens; as with registers, more than one match yields nothing.
            return device.MemoryBlocks
                         .FindAll(mbc)
                         .SelectMany(mb => mb.Registers.FindAll(mrc),
                                     (mb, mr) => mr.BitFields)
                         .SelectMany(bf => bf.FindAll(mbfc))
                         .MaybeSingle();
        }

        /// <summary>
        /// Finds a PinStrap based on the bitfield class
        /// </summary>
        /// <param name="d">The device to search in</param>
        /// <param name="psc">The class of the pinstrap</param>
        /// <returns>The matching pinstrap or nothing</returns>
        public static Maybe<IPinStrap> FindPinStrap(this IDevice d, IPinStrapClass psc)
        {
            // Matches by reference identity of the class, unlike the name overload below.
            return d.PinStraps.MaybeFirst(ps => psc == ps.ModelClass);
        }

        /// <summary>
        /// Finds a PinStrap based on the name
        /// </summary>
        /// <param name="d">The device to search in</param>
        /// <param name="name">The name of the pinstrap</param>
        /// <returns>The matching pinstrap or nothing</returns>
        public static Maybe<IPinStrap> FindPinStrap(this IDevice d, string name)
        {
            return d.PinStraps.MaybeFirst(ps => name.Equals(ps.ModelClass.Name));
        }

        /// <summary>
        /// Returns a list of all the IBitFields of a device
        /// </summary>
        /// <param name="d">The device to findall bitfields in</param>
        /// <returns>All bitfields of the device</returns>
        public static IEnumerable<IBitFieldBase> GetAllBitFields(this IDevice d)
        {
            // Register bitfields are cast up to IBitFieldBase so they can be joined with the
            // memory-block bitfields in a single sequence.
            return d.Registers.SelectMany(r => r.BitFields).OfType<IBitFieldBase>()
                    .Concat(d.MemoryBlocks
                             .SelectMany(r => r.Registers)
                             .SelectMany(r => r.BitFields));
        }
        /// <summary>
        /// Mark the device as disabled voltage set via output voltage pin strap.
        /// </summary>
        /// <param name="device">Device to disable</param>
        /// <param name="disabled">Disabled state.</param>
        public static void DisableVsetPinStrap(this IDevice device, bool disabled)
        {
            if (disabled)
            {
                // The marker value carries no data; the presence of the entry is the whole flag.
                device.Set<IOutputVoltagePinStrapDisabled, object>(new Object());
            }
            else
            {
                device.Remove<IOutputVoltagePinStrapDisabled, object>();
            }
        }

        /// <summary>
        /// Check if the output voltage pin strap of the device is disabled
        /// </summary>
        /// <param name="device">Device to check for</param>
        public static bool VsetPinStrapDisabled(this IDevice device)
        {
           return device.Has<IOutputVoltagePinStrapDisabled>();
        }
        
        /// <summary>
        /// Determine the number of phases per device
        /// </summary>
        /// <param name="d">The device to determine the number for</param>
        /// <param name="dc">Optional device class if device hasn't been created yet</param>
        public static int GetNumberOfPhasesPerDevice(this IDevice d, IDeviceClass dc = null)
        {
            // The device class argument lets this run before the device exists, but only the rail
            // class lookup uses it; the phase lookup below still reads d.Phases.
            var rc = (dc ?? d.ModelClass).Product.RailClass;
            var npClassM = rc.FindParameterClass(FunctionTypes.RailDefinitionFunction, "NUMBER_OF_PHASES").ToObject();
            // A rail class with no NUMBER_OF_PHASES parameter means the phase count is fixed by
            // the product, so the device's rails are never consulted.
            if (npClassM == null)
            {
                return rc.Product.NumberOfPhases;
            }

            // Only the first phase's rail is read, so every phase of one device is taken to share
            // a single NUMBER_OF_PHASES value.
            var pM = d.Phases.MaybeFirst();
            var rM = pM.Bind(p => p.Rail);
            var npM = rM.Bind(r => r.FindParameter<int>(FunctionTypes.RailDefinitionFunction, "NUMBER_OF_PHASES"));
            var npMM = npM.Bind(p => p.MValue);
            // Fallback order: the value set on the rail, then the parameter class default, then
            // the product's NumberOfPhases when neither exists.
            var npVM = npMM.Coalesce(npClassM.GetDefaultValue<int>());
            return npVM.FromMaybe(rc.Product.NumberOfPhases);
        }

        /// <summary>
        /// Takes a snapshot of the device's addressing settings into a new object.
        /// </summary>
        public static IPMBusAddressVars GetPMBusAddressVars(this IDevice device) {
            return new PMBusAddressVars
            {
                Type = device.ModelClass.AddressingType,
                AddressOffset = device.AddressOffset,
                BaseAddress = device.BaseAddress,
                SupportsEnableAddressPinStrap = device.ModelClass.SupportsEnableAddressPinStrap(),
                AddressPinStrapEnabled = device.AddressPinStrapEnabled,
                Sa1AsSync = device.IsSa1AsSync,
            };
        }

        /// <summary>
        /// Checks if device uses non default PMBus addressing
        /// </summary>
        /// <param name="device">Device to check for non-standard PMBus addressing</param>
        /// <returns>True if it uses non default PMBus addressing, false otherwise</returns>
        public static bool IsNonStandardPMBusAddressing(this IDevice device)
        {
            // A bitfield counts as non-standard only when it is user-configured and its value
            // differs from a known default; a missing bitfield or a missing default counts as
            // standard.
            bool NonStandard(Maybe<IBitField> bfM) =>
                bfM.Map(bf => bf.UserConfigured && !bf.DefaultValue.Map(v => v.SequenceEqual(bf.UserConfiguredValue.Value)).FromMaybe(false))
                   .FromMaybe(false);

            // Any one of offset, base address or pin-strap enable differing from its default is
            // enough to make the addressing non-standard.
            return NonStandard(device.AddressOffsetBitField) || 
                NonStandard(device.BaseAddressBitField) || 
                NonStandard(device.EnableAddressPinStrapBitField);
        }
    }
}
