/*
 * Creates loop compensators asynchronously and reports server and runtime status through two
 * flags; it is disposable.
 */
using System;
using System.Threading.Tasks;

namespace Calvalin.LC.Interfaces
{
    public interface ILoopCompensatorFactory : IDisposable
    {
        bool IsServerRunning { get; }
        bool IsMatlabRuntimeInstalled { get; }
        Task<ILoopCompensator> GetLoopCompensatorAsync();
    }
}
