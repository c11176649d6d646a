namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Validation severity, ordered from least to most serious.
    /// </summary>
    public enum ValidationErrorType
    {
        Information,
        Warning,
        /// <summary>
        /// A value the user set that is out of range: more than a warning, less than critical.
        /// </summary>
        Alarm,
        Critical
    }
}
