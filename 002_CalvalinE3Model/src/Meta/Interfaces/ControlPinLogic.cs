namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Logic level of a control pin.
    /// </summary>
    public enum ControlPinLogic
    {
        None = 0,
        ActiveLow = 1,
        ActiveHigh = 2,

        // The names the product importer and the product index use.
        UNDEFINED = None,
        Negative = ActiveLow,
        Positive = ActiveHigh,
    }
}
