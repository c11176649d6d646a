/*
 * Declares a fluent builder for SMBus commands. Every configuration method returns the builder, so
 * payload, retries, error handling, expected bytes, PEC, target variable, metadata and callbacks
 * can be chained in one expression.
 */
using System;
using Calvalin.PMBus.Transport.Interfaces.Command;

namespace Calvalin.PMBus.Transport.CommandBuilder
{
  public interface ISMBusCommandBuilder : ISMBusCommandBuilderElement
  {
    /// <summary>
    /// The payload can be given either as raw bytes or, in the next overload, as an
    /// IDataExpression.
    /// </summary>
    ISMBusCommandBuilder Data(byte[] data);
    
    ISMBusCommandBuilder Data(IDataExpression data);

    ISMBusCommandBuilder Retries(int retries);

    ISMBusCommandBuilder IgnoreNAck();

    ISMBusCommandBuilder IgnoreError();

    ISMBusCommandBuilder Expect(byte[] data);

    ISMBusCommandBuilder ExpectMask(byte[] mask);

    ISMBusCommandBuilder ReadSizeHint(byte? size);

    ISMBusCommandBuilder DisablePec();
    /// <summary>
    /// This overload takes a flag, so a caller can pass a computed condition instead of branching
    /// around the parameterless form.
    /// </summary>
    ISMBusCommandBuilder DisablePec(bool doDisable);

    ISMBusCommandBuilder TargetVariable(string sym);

    ISMBusCommandBuilder MetaData(object metaData);

    ISMBusCommandBuilder Callback(Action<byte[]> cb);

    ISMBusCommandBuilder Errorback(Action<Exception> eb);

    ISMBusCommandBuilder WriteResponseCallback(Action<ISMBusCommand, Interfaces.ISMBusResponse> cb);
  }
}
