/*
 * Channel for one monitorable and its unit. Subscribers register with a context, a fiber and a
 * typed measurement callback, and they unsubscribe by that same context. HasSubscriber returns a
 * bool about the current subscriptions.
 */
using System;
using Calvalin.Cmm.Interface.Util;
using Calvalin.Util.Fibers;

namespace Calvalin.Cmm.Interface.Interfaces.Monitoring
{
    public interface IMonitorChannel
    {
        Unit Unit { get; }

        IMonitorable Monitorable { get; }

        void Subscribe<T>(IMonitorContext context, IFiber fiber, Action<IMonitorMeasurement<T>> action);

        void Unsubscribe(IMonitorContext context);

        bool HasSubscriber();
    }
}
