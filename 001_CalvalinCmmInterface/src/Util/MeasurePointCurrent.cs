/*
 * Measure point for Unit.Current that uses the same text for both monitor and context.
 */
namespace Calvalin.Cmm.Interface.Util
{
    public class MeasurePointCurrent : IMeasurePoint
    {
        public Unit Unit => Unit.Current;
        public string MonitorText => "Current";
        public string ContextText => "Current";
    }
}
