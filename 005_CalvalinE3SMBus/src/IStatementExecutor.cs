/*
 * Performs the device side of statements: it sends SMBus requests with the current retry index,
 * waits out delays, and reads or writes named pins whose existence can be checked first.
 */
using System.Threading.Tasks;
using Calvalin.E3.SMBus.Statements;
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.E3.SMBus
{
    public interface IStatementExecutor
    {
        Task<ISMBusResponse> SendRequestAsync(ISMBusRequest request, SMBusCommand command, int retry);
        Task PerformDelayAsync(Delay delay, int time);
        bool HasOutputPin(string pin);
        bool HasInputPin(string pin);
        Task WritePinAsync(PinOutput pinOutput, string pin, bool level);
        Task<bool> ReadPinAsync(PinInput pinInput, string pin);
    }
}
