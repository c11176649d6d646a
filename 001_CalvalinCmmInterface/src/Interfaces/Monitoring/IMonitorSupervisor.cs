/*
 * Disposable supervisor whose only member creates new monitor contexts.
 */
using System;

namespace Calvalin.Cmm.Interface.Interfaces.Monitoring
{
    public interface IMonitorSupervisor : IDisposable
    {
        IMonitorContext CreateMonitorContext();
    }
}
