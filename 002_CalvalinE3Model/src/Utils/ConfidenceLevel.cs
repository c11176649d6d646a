namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Values are ordered, so a higher number means more confidence.
    /// </summary>
    public enum ConfidenceLevel
    {
        /// <summary>
        /// Unspecified is zero, which a new value gets by default.
        /// </summary>
        Unspecified = 0,
        Low = 1,
        Medium = 2,
        High = 3,

        // The names the power-estimator load importer uses.
        undefined = Unspecified,
        low = Low,
        medium = Medium,
        high = High
    }
}
