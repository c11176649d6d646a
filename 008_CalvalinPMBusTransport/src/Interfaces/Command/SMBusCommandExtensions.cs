/*
 * Turns an ISMBusCommand into an SMBus-level request for a given device address, resolving data
 * expressions against a variable table. It builds a PMBusRequest and wraps it in
 * PMBusRequestAdapter, so the result exposes split command and extension bytes.
 */
using Calvalin.PMBus.Transport.Entities;

namespace Calvalin.PMBus.Transport.Interfaces.Command
{
    public static class SMBusCommandExtensions
    {
        public static ISMBusRequest MakeRequest(this ISMBusCommand command, byte address, IVariableTable variableTable)
        {
            var readSizeHint = command.ReadSizeHint;
            // Without an explicit hint, the length of Expect serves as the expected read size.
            if (!readSizeHint.HasValue && command.Expect != null)
            {
                readSizeHint = (byte) command.Expect.Length;
            }
            // Uses the byte-based constructor, which merges any extension code into the high byte.
            // Missing data becomes an empty payload, PEC stays on unless DisablePec is set, and
            // Retries is copied over.
            var request = new PMBusRequest(address, command.CommandCode, command.ExtensionCode,
                command.TransactionType,
                command.Data == null ? new byte[] {} : command.Data.Fold(new ByteArrayFolder(variableTable)),
                readSizeHint, command.MetaData, !command.DisablePec) {Retries = command.Retries};
            return new PMBusRequestAdapter(request);
        }
    }
}
