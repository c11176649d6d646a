/*
 * Outcome of running a command element: an error flag, the exception, and the response and element
 * that failed.
 */
using System;


namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface ICommandResult
  {
    bool HasError { get; }

    Exception Error { get; }

    ISMBusResponse ErroneousResponse { get; }

    ICommandElement ErroneousCommand { get; }
  }
}
