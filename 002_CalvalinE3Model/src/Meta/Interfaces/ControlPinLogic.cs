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
    }
}
