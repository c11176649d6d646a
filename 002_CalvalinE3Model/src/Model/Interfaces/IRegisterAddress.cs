using System;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// A full register address: all the rules its register class needs. Addresses are ordered and
    /// compared rule by rule.
    /// </summary>
    public interface IRegisterAddress : IRegisterAddressBase, IComparable<IRegisterAddress>, IEquatable<IRegisterAddress>
    {
    }
}
