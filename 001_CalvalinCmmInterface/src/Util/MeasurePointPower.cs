/*
 * Measure point for Unit.Power that uses the same text for both monitor and context.
 */
namespace Calvalin.Cmm.Interface.Util
{
    public class MeasurePointPower : IMeasurePoint
    {
        public Unit Unit => Unit.Power;
        public string MonitorText => "Power";
        public string ContextText => "Power";
    }
}
