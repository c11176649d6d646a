/*
 * Makes a SET ADDRESS statement change the context's current SMBus address both in the consistency
 * pass and at run time. Statements that follow therefore see the same address in both passes.
 */
using System.Threading.Tasks;

namespace Calvalin.E3.SMBus.Statements
{
  public class ContextMutation : IStatement
  {
    private readonly byte _address;

    public ContextMutation(byte address)
    {
      _address = address;
    }

    public byte Address { get { return _address; } }

    public void CheckConsistency(SmbsContext context)
    {
      context.Address = _address;
    }

    public Task RunAsync(SmbsContext context, IStatementExecutor executor)
    {
      context.Address = _address;
      return Task.FromResult<object>(null);
    }
  }
}
