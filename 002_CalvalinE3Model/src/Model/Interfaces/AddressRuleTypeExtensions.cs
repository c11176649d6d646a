using System;
using System.Xml.Linq;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Extensions to the AddressRuleType enum.
    /// </summary>
    public static class AddressRuleTypeExtensions
    {
        /// <summary>
        /// Determines whether an address rule type specifies the command address.
        /// </summary>
        /// <param name="addressRuleType">Address rule type to investigate.</param>
        /// <returns>
        /// True if and only if the specified address rule defines a command address.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if
        /// <paramref name="addressRuleType"/> is invalid or in an invalid state.</exception>
        public static bool IsCommand(this AddressRuleType addressRuleType)
        {
            switch (addressRuleType)
            {
                case AddressRuleType.Command:
                // The two I2CEE bus variants count as command addresses along with Command.
                case AddressRuleType.I2CEE_BUS_A0:
                case AddressRuleType.I2CEE_BUS_A2:
                    return true;

                case AddressRuleType.MTP_MUX_COMPONENT:
                case AddressRuleType.MTP_MUX_SWITCH:
                    return false;

                // Any value not listed, including values added to the enum later, throws. New
                // members must be classified here.
                default:
                    throw new ArgumentOutOfRangeException("addressRuleType");
            }
        }
    }
}
