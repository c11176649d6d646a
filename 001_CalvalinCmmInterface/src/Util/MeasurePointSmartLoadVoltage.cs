/*
 * Maps to Unit.VidValue rather than Unit.Voltage, with "VID Value" as both monitor and context
 * text.
 */
namespace Calvalin.Cmm.Interface.Util
{
    public class MeasurePointSmartLoadVoltage : IMeasurePoint
    {
        public Unit Unit => Unit.VidValue;
        public string MonitorText => "VID Value";
        public string ContextText => "VID Value";
    }
}
