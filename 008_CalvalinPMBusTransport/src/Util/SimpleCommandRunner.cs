/*
 * Executes a command tree synchronously over the raw SMBus transport. Run dispatches each element
 * by kind: blocks run their children in order, commands send requests, delays sleep, and comments
 * do nothing. RunBlock gives each attempt a fresh clone of the variable table and commits it only
 * if the attempt succeeds. RunCommand records the result of every attempt on the command and
 * stores reply data in its target variable. Check turns a response into an error or null.
 */
using System;
using System.Linq;
using System.Threading;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.PMBus.Transport.Interfaces.Command;

namespace Calvalin.PMBus.Transport.Util
{
    /// <summary>
    /// Runs a command tree on the calling thread, which is the transport's own: each request goes
    /// through IRawSMBusTransport.Run synchronously. Every SMBus command gets an ISMBusCommandResult;
    /// the first failure that is not ignored ends the run and is reported in the result.
    /// </summary>
    public class SimpleCommandRunner
    {
        private readonly IRawSMBusTransport _transport;

        public SimpleCommandRunner(IRawSMBusTransport transport)
        {
            _transport = transport;
        }

        public ICommandResult Run(ICommandElement command)
        {
            IVariableTable variables = new VariableTable();
            // The top level starts at address zero with a single attempt.
            return Run(command, 0, 1, ref variables);
        }

        /// <summary>
        /// Address, variables and the attempt count of the enclosing block carry into each element;
        /// a block's or command's own retries, when set, take the place of the inherited count.
        /// </summary>
        private ICommandResult Run(ICommandElement element, byte address, int attempts, ref IVariableTable variables)
        {
            ICommandResult result = CommandResult.Success;
            // A lambda cannot capture a ref parameter, so the table is copied into a local here
            // and written back afterwards.
            var vars = variables;
            element.Apply(
                block => result = RunBlock(block, address, attempts, ref vars),
                command => result = RunCommand(command, address, attempts, vars),
                delay => Thread.Sleep(delay.Delay),
                setAddress => { },
                comment => { });
            variables = vars;
            return result;
        }

        private ICommandResult RunBlock(ICommandBlock block, byte address, int attempts, ref IVariableTable variables)
        {
            // A count of zero or less keeps the inherited count.
            if (block.Retries > 0) attempts = block.Retries;

            ICommandResult result = CommandResult.Success;
            for (var attempt = 0; attempt < attempts; attempt++)
            {
                // Each attempt starts from the variables as they were before the block.
                var vars = variables.Clone();
                // The address resets on each attempt, so an address set during a failed attempt
                // does not carry into the retry.
                var blockAddress = address;
                result = CommandResult.Success;
                foreach (var element in block.GetCommands())
                {
                    // A set-address element changes the address for the siblings after it in this
                    // block only.
                    if (element is ISetAddressCommand setAddress) blockAddress = setAddress.Address;
                    // Children inherit this block's count. A block with 3 retries containing a
                    // command with none can send up to 9 requests.
                    result = Run(element, blockAddress, attempts, ref vars);
                    if (result.HasError) break;
                }

                if (!result.HasError)
                {
                    variables = vars;
                    return result;
                }
            }

            // An ignored failure reports success but still discards this block's variable changes.
            return block.IgnoreError ? CommandResult.Success : result;
        }

        private ICommandResult RunCommand(ISMBusCommand command, byte address, int attempts, IVariableTable variables)
        {
            if (command.Retries > 0) attempts = command.Retries;

            Exception error = null;
            ISMBusResponse response = null;
            for (var attempt = 0; attempt < attempts; attempt++)
            {
                response = _transport.Run(command.MakeRequest(address, variables));
                error = Check(command, response);
                // Each attempt overwrites the stored result, so the last attempt's result is what
                // remains.
                command.Set<ISMBusCommandResult>(new SMBusCommandResult(error, response));
                if (error == null) break;
            }

            if (error == null)
            {
                if (command.TargetVariable != null) variables.Set(command.TargetVariable, response.Data);
                return CommandResult.Success;
            }

            return command.IgnoreError ? CommandResult.Success : new CommandResult(error, response, command);
        }

        private static Exception Check(ISMBusCommand command, ISMBusResponse response)
        {
            if (response.HasError) return response.Error;
            if (!response.IsAck) return command.IgnoreNAck ? null : new SMBusError("SMBus adapter received NACK");
            if (command.Expect == null) return null;

            var mask = command.ExpectMask;
            // Zip stops at the shorter sequence, so a mask covers only as many bytes as it has.
            // With data 12 34, expect 10 34 and mask F0 FF, both sides become 10 34 and the check
            // passes.
            var received = mask == null ? response.Data : response.Data.Zip(mask, (x, m) => (byte) (x & m)).ToArray();
            var expected = mask == null ? command.Expect : command.Expect.Zip(mask, (x, m) => (byte) (x & m)).ToArray();
            return expected.SequenceEqual(received)
                ? null
                : new SMBusError("Received data " + Hex(response.Data) + " did not match expected data " + Hex(command.Expect));
        }

        private static string Hex(byte[] bytes) => string.Concat(bytes.Select(b => b.ToString("X2")));
    }
}
