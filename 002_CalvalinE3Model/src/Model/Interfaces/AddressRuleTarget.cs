namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Enumeration of possible register address rule targets.
    /// </summary>
    public enum AddressRuleTarget
    {
        /// <summary>
        /// Indicates no specific target.
        /// </summary>
        None,

        /// <summary>
        /// Indicates that the rule has a specific target rail.
        /// </summary>
        Rail,

        /// <summary>
        /// Indicates that the rule has a specific target phase.
        /// </summary>
        Phase,
    }
}
