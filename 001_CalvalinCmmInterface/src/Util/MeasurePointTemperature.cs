/*
 * Measure point for Unit.Temperature that uses the same text for both monitor and context.
 */
namespace Calvalin.Cmm.Interface.Util
{
    public class MeasurePointTemperature : IMeasurePoint
    {
        public Unit Unit => Unit.Temperature;
        public string MonitorText => "Temperature";
        public string ContextText => "Temperature";
    }
}
