/*
 * Measure point for Unit.Voltage that uses the same text for both monitor and context.
 */
namespace Calvalin.Cmm.Interface.Util
{
    public class MeasurePointVoltage : IMeasurePoint
    {
        public Unit Unit => Unit.Voltage;
        public string MonitorText => "Voltage";
        public string ContextText => "Voltage";
    }
}
