/*
 * Command with AsyncInvoke, which receives a fiber, and a separate parameterless ProcessResult.
 */
using Calvalin.Util.Fibers;

namespace Calvalin.Cmm.Interface.Interfaces.Monitoring
{
    public interface IMonitorCommand
    {
        void AsyncInvoke(IFiber commandFiber);
        void ProcessResult();
    }
}
