/*
 * Supplies one shared register address with no address rules that behaves as a neutral value:
 * composing with it yields the other operand unchanged, it turns into a full address as itself,
 * and it counts as a subset of any address.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    public class EmptyRegisterAddress : IRegisterAddress, IPartialRegisterAddress
    {
        public static readonly EmptyRegisterAddress Instance = new EmptyRegisterAddress();
        private readonly IRegisterAddressRule[] _emptyAddressRules = new IRegisterAddressRule[0];

        private EmptyRegisterAddress()
        {
        }

        public IEnumerable<IRegisterAddressRule> AddressRules
        {
            get { return _emptyAddressRules; }
        }

        /// <summary>
        /// Equal only to addresses whose rule sequence is empty; any address with rules gets -1, so
        /// this one sorts first. A null argument throws when its rules are read.
        /// </summary>
        public int CompareTo(IRegisterAddress other)
        {
            if (!other.AddressRules.IsEmpty())
                return -1;

            return 0;
        }

        public bool Equals(IRegisterAddress other)
        {
            return CompareTo(other) == 0;
        }

        public IPartialRegisterAddress Compose(IPartialRegisterAddress other)
        {
            return other;
        }

        public IRegisterAddress MakeRegisterAddress(IRegisterAddressClass rac)
        {
            return this;
        }

        public bool IsSubsetOf(IRegisterAddressBase other)
        {
            return true;
        }
    }
}
