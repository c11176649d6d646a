namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Which process figure applies; Unspecified is zero so an unset value means none.
    /// </summary>
    public enum ProcessDefinition
    {
        Unspecified = 0,
        Typical,
        Maximum,

        // The names the power-estimator load importer uses.
        undefined = Unspecified,
        typical = Typical,
        max = Maximum
    }
}
