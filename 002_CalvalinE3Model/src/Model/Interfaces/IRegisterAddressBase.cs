/*
 * The rules that make up a register address.
 */
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IRegisterAddressBase
    {
        IEnumerable<IRegisterAddressRule> AddressRules { get; }
    }
}
