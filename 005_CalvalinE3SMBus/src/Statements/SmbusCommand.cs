/*
 * Models a single SMBus transaction and a block of statements that can be retried as a whole. The
 * SMBusCommand constructor rewrites shorthand inputs. CheckConsistency then validates the
 * protocol, data, target variable and expect options, and seeds the target variable with
 * placeholder bytes. At run time the command builds an SMBusRequest and sends it through the
 * executor. It checks for an error, a NACK and masked expected data, then stores or publishes the
 * response. StatementBlock runs its children in a new sub-context on each attempt and retries the
 * whole sequence on CommandExecutionException. Only the last attempt's context is finalised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Calvalin.PMBus.Transport.Entities;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.SMBus.Statements
{
    /// <summary>
    /// The public fields are options set after construction, and both CheckConsistency and RunAsync
    /// read them.
    /// </summary>
    public class SMBusCommand : IStatement
    {
        readonly ISMBusProtocol _protocol;
        readonly byte? _command;
        readonly byte? _extension;
        readonly byte[] _data;
        readonly IExpression _dataExpression;

        public byte[] Expect;
        public byte[] ExpectMask;
        /// <summary>
        /// Total number of attempts made by RunAsync; a value of 1 or less still gives exactly one
        /// attempt.
        /// </summary>
        public int Retries;
        /// <summary>
        /// When null, TrySendAsync falls back to the length of Expect.
        /// </summary>
        public int? ReadSizeHint;
        public bool IgnoreNAck;
        public bool IgnoreError;
        public bool DisablePec;
        /// <summary>
        /// When set, RunAsync returns without sending anything; CheckConsistency still runs in
        /// full.
        /// </summary>
        public bool IsDryRun;
        /// <summary>
        /// Receives the response data. CheckConsistency rejects it when combined with either ignore
        /// option, or with a protocol whose ReceiveDataSize is 0.
        /// </summary>
        public string TargetVariable;

        // Point where the command is written. Used for error messages 
        internal Point CommandPoint;

        // Point where the data is written. Used for error messages.
        internal Point DataPoint;

        // Point where the expect flag is written. Used for error messages.
        internal Point ExpectPoint;

        // Point where the expect_mask flag is written. Used for error messages.
        internal Point ExpectMaskPoint;

        // Point where the target variable is written. Used for error messages
        internal Point TargetVariablePoint;

        public ISMBusProtocol Protocol
        {
            get { return _protocol; }
        }

        public byte? Command
        {
            get { return _command; }
        }

        public byte? Extension
        {
            get { return _extension; }
        }

        public byte[] Data
        {
            get { return _data; }
        }

        public IExpression DataExpression
        {
            get { return _dataExpression; }
        }

        /// <summary>
        /// Rewrites two shorthand forms. For SendByte, a lone command code becomes the single data
        /// byte. For ExtSendWord, command plus extension become two data bytes, extension first.
        /// For example, ExtSendWord with command 0x12, extension 0x34 and no data gives data {0x34,
        /// 0x12} with no command or extension.
        /// </summary>
        public SMBusCommand(ISMBusProtocol protocol, byte? command, byte? extension, byte[] data,
            IExpression dataExpression)
        {
            if (protocol is SendByte && command.HasValue && data == null)
            {
                //write command code is intended as data
                data = new[]
                {command.Value};
                // Cleared so the value is carried only as data.
                command = null;
            }

            if (protocol is ExtSendWord && command.HasValue && extension.HasValue && data == null)
            {
                data = new[]
                {extension.Value, command.Value};
                extension = command = null;
            }

            _protocol = protocol;
            _command = command;
            _extension = extension;
            _data = data;
            _dataExpression = dataExpression;
        }

        /// <summary>
        /// Throws PointException at the source position for protocol, data and variable errors, and
        /// CommandExecutionException for expect mask errors. An assigned variable is written into
        /// the context's table so later statements can be checked against it.
        /// </summary>
        public void CheckConsistency(SmbsContext context)
        {
            byte? address = context.Address;
            if (address == null)
            {
                throw new PointException(CommandPoint,
                    "SMBus address must be specified before the first SMBus command");
            }

            // Data errors point at the data if it was written, otherwise at the command.
            Point dataPoint = DataPoint ?? CommandPoint;

            // A mismatch between the protocol's need for a command byte and whether one was given
            // gets the most specific message. The SendByte and ExtSendWord shorthands are reported
            // first, then a missing or forbidden command code.
            if (_protocol.HasCommandByte != _command.HasValue)
            {
                if (_protocol is SendByte)
                    throw new PointException(dataPoint,
                        "The 'Send Byte' data must be specified as a command code or a data byte, but not both");
                if (_protocol is ExtSendWord)
                    throw new PointException(dataPoint,
                        "The 'Send Word' data must be specified as an extended command code or two data bytes, but not both");
                if (_protocol.HasCommandByte)
                    throw new PointException(dataPoint,
                        $"Command code missing, required by SMBus protocol '{_protocol.Name}'");
                throw new PointException(dataPoint,
                    $"Command code not allowed for SMBus protocol '{_protocol.Name}'");
            }

            // A TransmitDataSize of 0 forbids write data, and null accepts any length. Only a
            // fixed size is checked here, and only against literal data; expression results are
            // length-checked at run time in TrySendAsync.
            if (_protocol.TransmitDataSize != 0)
            {
                if (_data == null && _dataExpression == null)
                    throw new PointException(dataPoint, $"Expected write data for SMBus protocol {_protocol.Name}");
                if (_protocol.TransmitDataSize != null && _data != null)
                    if (_data.Length != _protocol.TransmitDataSize.Value)
                        throw new PointException(dataPoint,
                            $"Expected {_protocol.TransmitDataSize.Value} bytes of write data for SMBus protocol '{_protocol.Name}'");
            }
            else
            {
                if (_data != null || _dataExpression != null)
                    throw new PointException(dataPoint,
                        $"Write data not allowed for SMBus protocol '{_protocol.Name}'");
            }

            if (TargetVariable != null)
            {
                if (IgnoreNAck)
                    throw new PointException(TargetVariablePoint,
                        "Assigning to a variable is incompatible with the ignore_nack option");

                if (IgnoreError)
                    throw new PointException(TargetVariablePoint,
                        "Assigning to a variable is incompatible with the ignore_error option");

                if (_protocol.ReceiveDataSize == 0)
                    throw new PointException(TargetVariablePoint,
                        "Assigning to a variable is incompatible with the SMBus protocol '" + _protocol.Name + "'");

                // Placeholder bytes let later statements that read this variable be checked
                // without real device data.
                context.VariableTable.Set(TargetVariable, ConsistencyCheckReadData(_protocol));
            }

            // An expect_mask needs an Expect value of the same length, since both are masked byte
            // by byte before comparing.
            if (ExpectMask != null && Expect == null)
                throw new CommandExecutionException(ExpectMaskPoint,
                    "expect_mask can not be used without an expect value");

            if (ExpectMask != null && Expect != null && ExpectMask.Length != Expect.Length)
                throw new CommandExecutionException(ExpectMaskPoint,
                    "Expected data has different length than expect mask");
        }

        /// <summary>
        /// All attempts except the last swallow CommandExecutionException. The last attempt runs
        /// outside the try so its error reaches the caller. With Retries = 3, retry indices 0 and 1
        /// run in the loop and index 2 runs after it.
        /// </summary>
        public async Task RunAsync(SmbsContext context, IStatementExecutor executor)
        {
            if (IsDryRun)
            {
                return;
            }

            int retry = 0;
            while (retry < Retries - 1)
            {
                try
                {
                    await TrySendAsync(context, executor, retry);
                    return;
                }
                catch (CommandExecutionException)
                {
                    //retry  
                }

                ++retry;
            }

            //last retry, the error will propagate. 
            await TrySendAsync(context, executor, retry);
        }

        /// <summary>
        /// One attempt resolves the write data, sends the request, and checks the response in
        /// order: error, NACK, mask length, expected data. Only then does it store or publish the
        /// received data.
        /// </summary>
        private async Task TrySendAsync(SmbsContext context, IStatementExecutor executor, int retry)
        {
            byte[] actualData = GetWriteData(context);

            // Catches expression results whose length differs from the protocol's fixed size,
            // which CheckConsistency could not check.
            if (_protocol.TransmitDataSize != null && actualData.Length != _protocol.TransmitDataSize.Value)
                throw new CommandExecutionException(CommandPoint,
                    $"Expected {_protocol.TransmitDataSize.Value} bytes of write data for SMBus protocol '{_protocol.Name}', got {actualData.Length} bytes");

            // Address.Value relies on CheckConsistency having rejected a null address. PEC is on
            // unless disabled. The request itself makes one attempt; repeated attempts come from
            // RunAsync.
            SMBusRequest req = new SMBusRequest(context.Address.Value, _command, _extension, _protocol, actualData,
                !DisablePec)
            {
                Retries = 1
            };

            // An explicit hint wins; otherwise the length of Expect is used, and with neither the
            // hint is left unset.
            if (ReadSizeHint != null)
                req.ReadSizeHint = ReadSizeHint;
            else if (Expect != null)
                req.ReadSizeHint = Expect.Length;

            ISMBusResponse response = await executor.SendRequestAsync(req, this, retry);

            if (response.HasError && !IgnoreError)
            {
                throw new CommandExecutionException(CommandPoint, response.Error.Message);
            }

            // A NACK is only checked when the response has no error, so an ignored error is not
            // then reported as a NACK.
            if (!response.HasError && !response.IsAck && !IgnoreNAck)
            {
                throw new CommandExecutionException(CommandPoint, "SMBus adapter received NACK");
            }

            if (ExpectMask != null && ExpectMask.Length != response.Data.Length)
            {
                string msg =
                    $"Received data {Pretty(response.Data)} had different length than expect mask {Pretty(ExpectMask)}";
                throw new CommandExecutionException(ExpectMaskPoint, msg);
            }

            // Both sides are ANDed with the mask before comparing. For example, received 0x5A,
            // expected 0x50 and mask 0xF0 both give 0x50, which match.
            byte[] receivedData = ExpectMask != null ? ApplyMask(response.Data, ExpectMask) : response.Data;

            if (Expect != null)
            {
                byte[] expected = ExpectMask != null ? ApplyMask(Expect, ExpectMask) : Expect;

                if (!expected.SequenceEqual(receivedData))
                {
                    // The index of the first differing byte moves the error column by two per
                    // byte, one per hex digit. A mismatch at byte 2 therefore points 4 columns
                    // past the start of the expect value.
                    int idx = Compare(expected, receivedData);

                    string msg =
                        $"Received data {Pretty(response.Data)} did not match expected data {Pretty(Expect)}";
                    throw new CommandExecutionException(
                        ExpectPoint.UpdateColumn(ExpectPoint.Column + 2 * idx), msg);
                }
            }

            if (TargetVariable != null)
            {
                // The stored data is the raw response, not the masked one.
                context.VariableTable.Set(TargetVariable, response.Data);
            }

            // Read data is published only when it was not checked against an expected value.
            if (_protocol.ReceiveDataSize != 0 && Expect == null)
            {
                context.PublishReadData(response.Data);
            }
        }

        /// <summary>
        /// Literal data takes priority over the expression; with neither, an empty array is used.
        /// </summary>
        private byte[] GetWriteData(SmbsContext context)
        {
            if (_data != null)
                return _data;
            if (_dataExpression != null)
                return _dataExpression.Evaluate(context.VariableTable);
            return new byte[0];
        }

        /// <summary>
        /// Returns bytes of value 3, sized to the protocol's ReceiveDataSize, or 3 bytes when that
        /// size is null.
        /// </summary>
        static byte[] ConsistencyCheckReadData(ISMBusProtocol protocol)
        {
            return Enumerable.Repeat<byte>(3, protocol.ReceiveDataSize ?? 3).ToArray();
        }

        /// <summary>
        /// Returns the index of the first differing element, the shorter length if one sequence
        /// ends first, or -1 if the sequences are equal. For example, {1,2,3} vs {1,2,4} gives 2,
        /// and {1,2} vs {1,2,3} also gives 2.
        /// </summary>
        static int Compare<T>(IEnumerable<T> a, IEnumerable<T> b)
        {
            IEnumerator<T> iter1 = a.GetEnumerator();
            IEnumerator<T> iter2 = b.GetEnumerator();

            int i = 0;

            while (true)
            {
                bool has1 = iter1.MoveNext();
                bool has2 = iter2.MoveNext();
                if (!has1 && !has2)
                {
                    return -1;
                }
                else if (!has1 || !has2)
                {
                    return i;
                }

                if (!iter1.Current.Equals(iter2.Current))
                {
                    return i;
                }

                ++i;
            }
        }

        /// <summary>
        /// Zip stops at the shorter array, so callers compare lengths before masking.
        /// </summary>
        static byte[] ApplyMask(byte[] data, byte[] mask)
        {
            return data.Zip(mask, (x, y) => (byte) (x & y)).ToArray();
        }

        /// <summary>
        /// Prints uppercase hex with no separator, so {0x0A, 0xFF} becomes 0AFF; an empty array
        /// prints as [].
        /// </summary>
        static string Pretty(byte[] bytes) =>
            bytes.IsEmpty() ? "[]" : StringExtensions.Join("", bytes.Select(b => b.ToString("X2")));
    }


    /// <summary>
    /// Runs a sequence of statements as one unit that is retried as a whole.
    /// </summary>
    public class StatementBlock : IStatement
    {
        public readonly List<IStatement> Statements = new List<IStatement>();
        /// <summary>
        /// Number of attempts at the whole block; 0 or less runs nothing, throws nothing and
        /// finalises nothing.
        /// </summary>
        public int Retries = 1;

        public void CheckConsistency(SmbsContext context)
        {
            // Children are checked in a sub-context, matching how RunAsync runs them.
            context = context.MakeSubContext();
            foreach (IStatement s in Statements)
            {
                s.CheckConsistency(context);
            }
        }

        public async Task RunAsync(SmbsContext initialContext, IStatementExecutor executor)
        {
            CommandExecutionException error = null;
            SmbsContext context = null;
            //loop retries times 
            for (int i = Retries; i > 0; --i)
            {
                // Each attempt gets its own sub-context made from the initial one.
                context = initialContext.MakeSubContext();
                context.DelayOutput = i != 1; //don't delay last attempt.
                // Only CommandExecutionException leads to another attempt; any other exception
                // leaves the block at once without finalising.
                try
                {
                    foreach (IStatement s in Statements)
                    {
                        await s.RunAsync(context, executor);
                    }

                    // A later success clears the error of an earlier failed attempt.
                    error = null;
                    break; //success
                }
                catch (CommandExecutionException ex)
                {
                    //save last exception to propagate outside
                    error = ex;
                }
            }

            // When every attempt fails, the last attempt's exception is rethrown and no context is
            // finalised.
            if (error != null)
            {
                throw error;
            }

            // Only the successful attempt's context is finalised; context is null only when
            // Retries is 0 or less.
            if (context != null)
            {
                context.FinaliseContext();
            }
        }
    }
}
