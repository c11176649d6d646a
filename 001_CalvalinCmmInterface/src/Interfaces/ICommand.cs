/*
 * Declares one awaitable operation, RunAsync, which returns a Task for callers to await.
 */
using System.Threading.Tasks;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ICommand
    {
        Task RunAsync();
    }
}
