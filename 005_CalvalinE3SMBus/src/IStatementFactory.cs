/*
 * Builds statements: SMBus commands from a protocol with an optional command, extension and
 * literal or computed data, plus statement blocks and delays.
 */
using Calvalin.E3.SMBus.Statements;
using Calvalin.PMBus.Transport.Entities;

namespace Calvalin.E3.SMBus
{
    public interface IStatementFactory
    {
        SMBusCommand MakeCommand(ISMBusProtocol protocol, byte? command, byte? extension, byte[] data,
            IExpression dataExpression);

        StatementBlock MakeBlock();
        Delay MakeDelay(int time);
    }
}
