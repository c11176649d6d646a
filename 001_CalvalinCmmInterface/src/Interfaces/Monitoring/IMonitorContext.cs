/*
 * Disposable context that adds a typed monitorable with a handler and fiber, and removes by the
 * untyped interface. The handler's value type TV must match the monitorable's second type
 * argument.
 */
using System;
using Calvalin.Util.Fibers;

namespace Calvalin.Cmm.Interface.Interfaces.Monitoring
{
    public interface IMonitorContext : IDisposable
    {
        void Add<T, TV>(IMonitorable<T, TV> monitorable, Action<IMonitorMeasurement<TV>> handler,
            IFiber fiber);

        void Remove(IMonitorable monitorable);
    }
}
