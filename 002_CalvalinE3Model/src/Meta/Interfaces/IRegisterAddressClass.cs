using Calvalin.E3.Model.Model.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Represents a register address, basically a set of open address command PEC integers.
    /// </summary>
    public interface IRegisterAddressClass
    {
        /// <summary>
        /// Accessor for the possible address rule classes.
        /// </summary>
        IEnumerable<IRegisterAddressRuleClass> AddressRuleClasses { get; }

        /// <summary>
        /// Checks if an address can be coerced.
        /// </summary>
        /// <param name="address">The address to check.</param>
        /// <returns>Whether the address can be coerced.</returns>
        bool IsCoercible(IRegisterAddress address);

        /// <summary>
        /// Creates an address instance using register address values.
        /// </summary>
        /// <param name="values">The values to use for the address.</param>
        /// <returns>The new register address instance.</returns>
        IRegisterAddress CreateInstance(IEnumerable<IRegisterAddressValue> values);

        /// <summary>
        /// Creates an address instance from a set of values.
        /// </summary>
        /// <param name="values">The uinteger value set to use for the address.</param>
        /// <returns>The new register address instance.</returns>
        IRegisterAddress CreateInstance(IEnumerable<uint> values);

        /// <summary>
        /// Duplicates an IRegisterAddress. If the address isn't coercible, null is returned.
        /// </summary>
        /// <param name="other">The address to duplicate.</param>
        /// <returns>The new IRegisterAddress or null if the address isn't coercible.</returns>
        IRegisterAddress CreateInstance(IRegisterAddress other);
    }

    /// <summary>
    /// Defines a register address class type.
    /// </summary>
    public interface IRegisterAddressRuleClass
    {
        /// <summary>
        /// Accessor for the rule type.
        /// </summary>
        AddressRuleType Type { get; }

        /// <summary>
        /// Accessor for the key for the rule. This is the key that can be used to store rule data.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Accessor for the possible values for the address class.
        /// </summary>
        IEnumerable<IRegisterAddressValue> PossibleValues { get; }

        /// <summary>
        /// Checks if an address rule is coercible.
        /// </summary>
        /// <param name="rule">The rule to check.</param>
        /// <returns>Whether the rule is coercible or not.</returns>
        bool IsCoercible(IRegisterAddressRule rule);

        /// <summary>
        /// Makes an address rule for a value.
        /// </summary>
        /// <param name="value">The value of the rule.</param>
        /// <returns>The new address rule.</returns>
        IRegisterAddressRule MakeAddressRule(IRegisterAddressValue value);
    }

    /// <summary>
    /// This interface represents a value in a rule address class.
    /// </summary>
    public interface IRegisterAddressValue : System.IComparable<IRegisterAddressValue>, System.IEquatable<IRegisterAddressValue>
    {
        /// <summary>
        /// Accessor for the display name of the option.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Accessor for the target of the address rule pair.
        /// </summary>
        AddressRuleTarget Target { get; }

        /// <summary>
        /// Accessor for the value of the address rule pair.
        /// </summary>
        uint Value { get; }
    }
}
