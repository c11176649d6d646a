/*
 * Statements can be checked against a context and run asynchronously through an executor.
 */
using System.Threading.Tasks;

namespace Calvalin.E3.SMBus
{
    public interface IStatement
    {
        void CheckConsistency(SmbsContext context);
        Task RunAsync(SmbsContext context, IStatementExecutor executor);
    }
}
