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
                // Rules whose value travels with the command itself.
                case AddressRuleType.WriteByteAddressRule:
                case AddressRuleType.ProcessCallInput16AddressRule:
                case AddressRuleType.SmbAlertMaskAddressRule:
                    return true;

                // Rules whose value is selected beforehand by another command (PAGE, PHASE).
                case AddressRuleType.PageAddressRule:
                case AddressRuleType.PhaseAddressRule:
                    return false;

                // Any value not listed, including values added to the enum later, throws. New
                // members must be classified here.
                default:
                    throw new ArgumentOutOfRangeException("addressRuleType");
            }
        }
    }
}
