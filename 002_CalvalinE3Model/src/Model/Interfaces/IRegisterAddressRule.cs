using Calvalin.E3.Model.Meta.Interfaces;
using System;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// A class wrapping a rule about how to obtain certain Register address values. 
    /// Needed because while RegisterAddressClass can show what types of rules there
    /// are, if rules are dependent on an ancestor, then they can be ambiguous if there
    /// are two Devices with different rules on a given register, or if there is an
    /// element in one device, and an attribute in the other, etc. This deals with
    /// those cases by also containing the rule type information
    /// </summary>
    public interface IRegisterAddressRule : IComparable<IRegisterAddressRule>, IEquatable<IRegisterAddressRule>
    {
        /// <summary>
        /// Rule class, type and key tell apart rules of the same class from different devices.
        /// </summary>
        IRegisterAddressRuleClass Class { get; }

        /// <summary>
        /// The rule type records whether the value comes from an element, attribute or other
        /// source.
        /// </summary>
        AddressRuleType AddressRuleType { get; }

        /// <summary>
        /// Key and type are used for equality and ordering between rules.
        /// </summary>
        string Key { get; }

        IRegisterAddressValue Value { get; }
    }
}
