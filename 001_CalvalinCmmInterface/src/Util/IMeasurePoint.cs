/*
 * Pairs a Unit with monitor and context texts. The Unit enum lists the five quantities that the
 * MeasurePoint classes map to.
 */
namespace Calvalin.Cmm.Interface.Util
{
    public interface IMeasurePoint
    {
        Unit Unit { get; }
        string MonitorText { get; }
        string ContextText { get; }
    }

    public enum Unit
    {
        Temperature,
        Voltage,
        Current,
        Power,
        VidValue
    }
}
