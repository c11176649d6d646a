/*
 * Declares one SMBus command within a command tree and the result of running it. The command
 * carries a code with an optional extension code, a transaction type, a payload expression, NAck,
 * error and PEC flags, a retry count, expected bytes with a mask, a read size hint and metadata.
 */
using System;
using Calvalin.PMBus.Transport.Entities;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.Util;

namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface ISMBusCommand : ICommandElement
  {
    byte CommandCode { get; }

    byte? ExtensionCode { get; }

    PMBusTransactionType TransactionType { get; }

    IDataExpression Data { get; }

    bool IgnoreNAck { get; }

    bool IgnoreError { get; }

    bool DisablePec { get; }

    int Retries { get; }

    byte[] Expect { get; }

    byte[] ExpectMask { get; }

    byte? ReadSizeHint { get; }

    /// <summary>
    /// TargetVariable is the only settable member of the command.
    /// </summary>
    string TargetVariable { get; set; }

    object MetaData { get; }
  }

  /// <summary>
  /// Per-command result; unlike ICommandResult it has no field for the failing element.
  /// </summary>
  public interface ISMBusCommandResult
  {
    bool HasError { get; }

    Exception Error { get; }

    ISMBusResponse Response { get; }
  }
}
