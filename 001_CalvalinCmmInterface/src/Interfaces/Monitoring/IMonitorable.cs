/*
 * Named item with a service context and a measurement Unit. The generic form adds an Entity of
 * covariant type T, while TV is used by none of its own members.
 */
using Calvalin.Cmm.Interface.Util;
using Calvalin.Util.Interfaces;

namespace Calvalin.Cmm.Interface.Interfaces.Monitoring
{
    public interface IMonitorable : INamed, IServiceContext
    {
        Unit Unit { get; }
    }
    
    public interface IMonitorable<out T, TV> : IMonitorable
    {
        T Entity { get; }
    }
}
