using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Lookups on a register: its bit fields, its address and the phase it belongs to.
    /// </summary>
    public static class RegisterExtensions
    {
        /// <summary>
        /// True when the register sits at the given address (rule by rule).
        /// </summary>
        public static bool AddressEquals(IRegister register, IRegisterAddress address)
        {
            return register.Address.Equals(address);
        }

        /// <summary>
        /// The bit field whose class has the given name (case-sensitive); empty if there is none.
        /// </summary>
        public static Maybe<IBitField> FindBitField(this IRegister register, string bitFieldName)
        {
            return register.BitFields.MaybeFirst(bf => bitFieldName.Equals(bf.ModelClass.Name));
        }

        /// <summary>
        /// The bit field of the given class; empty if the register holds none.
        /// </summary>
        public static Maybe<IBitField> FindBitField(this IRegister register, IBitFieldClass bfc)
        {
            return register.BitFields.MaybeFirst(bf => ReferenceEquals(bf.ModelClass, bfc));
        }

        /// <summary>
        /// The first phase of the register's device whose address does not contradict the
        /// register's (IPartialRegisterAddress.IsSubsetOf). A register without address rules
        /// belongs to the device's first phase. This is the reverse of PhaseExtensions.FindRegister.
        /// </summary>
        public static Maybe<IPhase> FindPhase(this IRegister register)
        {
            return register.GetAncestor<IDevice>().Bind(d =>
                d.Phases.MaybeFirst(p => p.ModelClass.Address.IsSubsetOf(register.Address)));
        }
    }
}
