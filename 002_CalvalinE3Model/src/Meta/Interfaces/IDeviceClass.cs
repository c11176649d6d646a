/*
 * Describes a device type: its product, and the register, memory block, pin strap, pin and phase
 * classes it composes. It also gives its coefficients and the methods and register names used for
 * restore, NVM store, unlock, OTP and event access. Addressing is described by a type plus lists
 * of initial valid, invalid and reserved addresses, and the class creates device instances.
 */
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System.Collections.Generic;


namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IDeviceClass : IConnectableClass, IValueFieldContainerClass
    {
        IProduct Product { get; }

        IDevice CreateInstance(IModel context);

        IClassComposite<IRegisterClass> RegisterClasses { get; }

        IClassComposite<IMemoryBlockClass> MemoryBlockClasses { get; } 

        IClassComposite<IPinStrapClass> PinStrapClasses { get; }

        IClassComposite<IPinClass> PinClasses { get; }

        IClassComposite<IPhaseClass> PhaseClasses { get; }

        Coefficients Coefficients { get; }

        /// <summary>
        /// Pairs with GetRegisterClass, so callers can test a name before fetching its class.
        /// </summary>
        bool HasRegisterClass(string name);

        IRegisterClass GetRegisterClass(string name);

        bool HasSmbsSequence(string name);

        Maybe<string> GetSmbsSequence(string name);

        WriteRestoreMethod WriteRestoreMethod { get; }

        WriteStoreNvmMethod WriteStoreNvmMethod { get; }

        WritePostStoreNvmMethod WritePostStoreNvmMethod { get; }

        UnlockMethod UnlockMethod { get; }

        /// <summary>
        /// Settable, unlike most members here; InvalidAddresses is the other settable one.
        /// </summary>
        AddressingType AddressingType { get; set; }

        IReadOnlyList<IAddressPinStrapSettings> InitialValidAddresses { get; }

        IReadOnlyList<byte> InvalidAddresses { get; set; }

        IReadOnlyList<byte> ReservedAddresses { get; }

        uint OtpMaxWrites { get; }

        string ReadOtpAllSizesRegister { get; }

        string OtpRemainingWritesRegister { get; }

        string ReadEventRegister { get; }

        string SetEventIndexRegister { get; }

        IntegralRange FaultEventIndexRange { get; }

        IntegralRange LifecycleEventIndexRange { get; }

        string PMBusAddressOffsetRegister { get; }
    }
}
