/*
 * One measurement: the monitorable it came from plus a value of covariant type T.
 */
namespace Calvalin.Cmm.Interface.Interfaces.Monitoring
{
    public interface IMonitorMeasurement<out T>
    {
        IMonitorable Monitorable { get; }

        T Value { get; }
    }
}
