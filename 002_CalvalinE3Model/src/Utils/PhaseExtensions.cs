/*
 * Helpers that reach a phase's sockets, registers, bit fields, converted values and voltage pin
 * strap through the phase's owning device. Register lookup is the base. It first tries the phase's
 * own address combined with a partial address, then falls back to the device register at an empty
 * address. The name and bit-field lookups build on it. The collection checks report a register
 * flag if any phase's register has it set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    public static class PhaseExtensions
    {
        public static IEnumerable<ISocket> GetCtrlSockets(this IPhase phase)
        {
            return phase.Device.FindSockets(SocketType.LogicInput).Where(s => "CTRL".Equals(s.ModelClass.Name));
        }

        public static IEnumerable<ISocket> GetPgSockets(this IPhase phase)
        {
            return phase.Device.FindSockets(SocketType.LogicOutput).Where(s => "PG".Equals(s.ModelClass.Name));
        }

        public static Maybe<IRegister> FindRegister(this IPhase phase, IRegisterClass rc, IPartialRegisterAddress addr)
        {
            // The phase's own address is composed with the partial address and converted to the
            // register class's address class; only when that finds nothing does Coalesce try the
            // device-wide register.
            return phase.Device.FindRegister(rc, phase.ModelClass.Address.Compose(addr).MakeRegisterAddress(rc.AddressClass)).Coalesce(
                () => phase.Device.FindRegister(rc, EmptyRegisterAddress.Instance));
        }

        public static Maybe<IRegister> FindRegister(this IPhase phase, string rName)
        {
            // An empty partial address is passed, so the phase's own address is still tried before
            // the device-wide register.
            return phase.Device.ModelClass.FindRegisterClass(rName).Bind(rc => phase.FindRegister(rc, EmptyRegisterAddress.Instance));
        }

        public static Maybe<IBitField> FindBitField(this IPhase phase, string rName, string bfName)
        {
            return phase.FindRegister(rName).Bind(r => r.FindBitField(bfName));
        }

        public static Maybe<IBitField> FindBitField(this IPhase phase, IBitFieldClass bfc, IPartialRegisterAddress addr)
        {
            // This cast throws InvalidCastException if the bit-field class's parent is not a
            // register class.
            return phase.FindRegister((IRegisterClass)bfc.Parent, addr).Bind(r => r.FindBitField(bfc));
        }

        public static Maybe<T> GetValue<T>(this IPhase phase, string rName, string bfName = null)
        {
            // When bfName is null, the register name is reused as the bit-field name; the cast to
            // T throws if the converted value is of another type.
            return phase.FindBitField(rName, bfName ?? rName).Map(bf => (T) DefaultConverter.FromBitFieldValue(bf.ModelClass, bf.Value));
        }

        public static bool IsUserConfigured(this IEnumerable<IPhase> phases, IRegisterClass rc, IPartialRegisterAddress addr)
        {
            // SelectMany skips phases where no register is found, so an empty phase list, or one
            // where no register exists, gives false.
            return phases.SelectMany(phase => phase.FindRegister(rc, addr)).Any(r => r.UserConfigured);
        }

        public static bool IsLocked(this IEnumerable<IPhase> phases, IRegisterClass rc, IPartialRegisterAddress addr)
        {
            return phases.SelectMany(phase => phase.FindRegister(rc, addr)).Any(r => r.Locked);
        }

        public static bool IsReadOnly(this IEnumerable<IPhase> phases, IRegisterClass rc, IPartialRegisterAddress addr)
        {
            return phases.SelectMany(phase => phase.FindRegister(rc, addr)).Any(r => r.IsReadonly);
        }

        public static Maybe<IPinStrap> GetVsetPinStrap(this IPhase phase)
        {
            var device = phase.Device;
            // For a phase at index 1, "OUTPUT_VOLTAGE1" is tried before "OUTPUT_VOLTAGE", and the
            // first pin strap found wins.
            var deviceIndex = device.Phases.IndexOf(phase);

            return new[]
                {
                    $"OUTPUT_VOLTAGE{deviceIndex}", // for multi rail device
                    "OUTPUT_VOLTAGE" // for single rail device
                }.SelectMany(name => device.FindPinStrap(name))
                .MaybeFirst();
        }
    }
}
