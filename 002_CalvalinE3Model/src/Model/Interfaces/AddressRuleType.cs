namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Enumeration of the possible types of address rules.
    /// </summary>
    public enum AddressRuleType
    {
        /// <summary>
        /// Indicates a reference to a page command.
        /// </summary>
        PageAddressRule,

        /// <summary>
        /// Indicates a reference to a phase targetted register.
        /// </summary>
        PhaseAddressRule,

        /// <summary>
        /// When writing, this indicates that the register use a specific write byte (currently just for FAULT_LOG_CLEAR).
        /// </summary>
        WriteByteAddressRule,

        /// <summary>
        /// Indicates a for block call reads for a register.
        /// </summary>
        ProcessCallInput16AddressRule,

        /// <summary>
        /// Indicates that the address is subject to having an SMBAlert Mask.
        /// </summary>
        SmbAlertMaskAddressRule,
    }
}
