namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Validation severity, ordered from least to most serious.
    /// </summary>
    public enum ValidationErrorType
    {
        Information,
        Warning,
        Critical
    }
}
