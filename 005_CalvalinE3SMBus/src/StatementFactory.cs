/*
 * Creates commands, blocks and delays for the parser. Each new command is stamped with the current
 * DefaultRetries, DisablePec and IsDryRun values.
 */
using Calvalin.E3.SMBus.Statements;
using Calvalin.PMBus.Transport.Entities;

namespace Calvalin.E3.SMBus
{
  public class StatementFactory : IStatementFactory
  {
    /// <summary>
    /// These are read when MakeCommand runs, so changes affect only commands made afterwards. A
    /// script's retries option still wins, because options are parsed after creation.
    /// </summary>
    public int DefaultRetries = 1;
    public bool DisablePec = false;
    public bool IsDryRun = false;

    public SMBusCommand MakeCommand(ISMBusProtocol protocol, byte? command, byte? extension, byte[] data, IExpression dataExpression)
    {
      return new SMBusCommand(protocol, command, extension, data, dataExpression)
      {
        Retries = DefaultRetries,
        DisablePec = DisablePec,
        IsDryRun = IsDryRun
      };
    }

    public StatementBlock MakeBlock()
    {
      return new StatementBlock();
    }

    public Delay MakeDelay(int time)
    {
      return new Delay(time);
    }
  }
}
