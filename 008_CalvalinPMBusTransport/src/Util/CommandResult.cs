using System;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.PMBus.Transport.Interfaces.Command;

namespace Calvalin.PMBus.Transport.Util
{
    /// <summary>
    /// Outcome of running a command tree: no error, or the first failing command and its response.
    /// </summary>
    public class CommandResult : ICommandResult
    {
        public static readonly CommandResult Success = new CommandResult(null, null, null);

        public CommandResult(Exception error, ISMBusResponse erroneousResponse, ICommandElement erroneousCommand)
        {
            Error = error;
            ErroneousResponse = erroneousResponse;
            ErroneousCommand = erroneousCommand;
        }

        public bool HasError => Error != null;
        public Exception Error { get; }
        public ISMBusResponse ErroneousResponse { get; }
        public ICommandElement ErroneousCommand { get; }
    }

    /// <summary>
    /// Outcome of one SMBus command, set on the command for the builder to read back.
    /// </summary>
    public class SMBusCommandResult : ISMBusCommandResult
    {
        public SMBusCommandResult(Exception error, ISMBusResponse response)
        {
            Error = error;
            Response = response;
        }

        public bool HasError => Error != null;
        public Exception Error { get; }
        public ISMBusResponse Response { get; }
    }
}
