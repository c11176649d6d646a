using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.PMBus.Transport.Entities;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.PMBus.Transport.Interfaces.Command;
using Calvalin.PMBus.Transport.Util;
using Calvalin.Util;

namespace Calvalin.PMBus.Transport.CommandBuilder
{
    /// <summary>
    ///     Fluent API for constructing <c>SMBusCommandBlock</c> instances.
    ///     All elements of the result block must be specified at
    ///     construction time, and that these arguments are the only way
    ///     to customize the commands at construction time; all elements
    ///     of the resulting block are immutable, with the exception of
    ///     the result of evaluating response handlers.
    /// </summary>
    public class SMBusCommandBlockBuilder
    {
        /// <summary>
        ///     Builds the expression language used to specify SMBus
        ///     transactions, and the variables they might rely on.
        /// </summary>
        public readonly DataExpressionBuilder ExpressionBuilder = new DataExpressionBuilder();

        private readonly SymbolGenerator _symbolGenerator;

        private readonly CommandBlock _block = new CommandBlock();

        public SMBusCommandBlockBuilder()
        {
            _symbolGenerator = new SymbolGenerator();
        }

        private SMBusCommandBlockBuilder(SymbolGenerator symbolGenerator)
        {
            _symbolGenerator = symbolGenerator;
        }

        /// <summary>
        ///     Returns a fresh variable name.
        /// </summary>
        public string MakeVariable() => _symbolGenerator.GetSymbol();

        /// <summary>
        ///     Adds block metadata indicating should only NACKs return an error to the command block.
        ///     NACK errors will not fail the block if this method is used.
        /// </summary>
        public SMBusCommandBlockBuilder IgnoreError()
        {
            _block.IgnoreError = true;

            return this;
        }

        /// <summary>
        ///     Adds block metadata indicating the maximum number of attempts allowed by the transport until a failure
        ///     result is yielded. Affects all sub blocks and commands contained in it.
        /// </summary>
        /// <param name="retries">
        ///     The number of retries to perform if the result is a failure.
        /// </param>
        public SMBusCommandBlockBuilder Retries(int retries)
        {
            _block.Retries = retries;

            return this;
        }

        /// <summary>
        ///     Adds a command that causes all subsequent commands in the same command block to be addressed to the
        ///     specified address.
        /// </summary>
        public ISMBusCommandBuilderElement SetAddress(byte address)
        {
            var command = new SetAddressCommand(address);
            _block.Elements.Add(command);
            return new SMBusCommandBuilderElement(command);
        }

        /// <summary>
        ///     Adds a command that will cause a delay to be scheduled directly after the previous command
        /// </summary>
        public ISMBusCommandBuilderElement Delay(int delay)
        {
            var command = new DelayCommand(delay);
            _block.Elements.Add(command);
            return new SMBusCommandBuilderElement(command);
        }

        /// <summary>
        ///     Creates a nested block. The block returned can be used to add commands to the block.
        ///     If this block has an error all commands in this block will be considered to have failed
        ///     If this block has its retries specified it will override the blocks parent block to specify
        ///     how many times this block should be attempted until failure.
        /// </summary>
        /// <returns>
        ///     the produced command block
        /// </returns>
        public SMBusCommandBlockBuilder NestedBlock()
        {
            // The nested builder shares this builder's symbol generator. Variable names made from
            // either builder therefore never clash within one tree.
            var nested = new SMBusCommandBlockBuilder(_symbolGenerator);
            // The nested block is added right away, so its position among its siblings is fixed by
            // when NestedBlock is called, not by when its commands are added.
            _block.Elements.Add(nested._block);
            return nested;
        }

        /// <summary>
        ///     Adds an SMBus command to the command block.
        ///     Returns an fluent interface to add attributes to the operation,
        ///     such as the expected result mask, and so on.
        /// </summary>
        public ISMBusCommandBuilder Command(ushort code, ISMBusProtocol protocol)
        {
            // Codes that fit in one byte go out as a plain command with no extension code. For
            // example, 0x8B gives code 0x8B and extension null.
            if (code <= 0xFF)
            {
                return Command((byte) (code & 0xFF), null, protocol);
            }
            // Codes above 0xFF are split into a low byte, sent as the command code, and a high
            // byte, sent as the extension code. SendByte carries no data bytes, so it is handled
            // on its own branch.
            if (protocol is SendByte)
            {
                // N.B. Note that this workaround ignores the supplied protocol.
                return Command(0, new ExtSendWord())
                    .Data(new[] {(byte) ((code >> 8) & 0xFF), (byte) (code & 0xFF)});
            }
            // For example, 0x1234 becomes code 0x34 with extension 0x12. The low byte is the
            // primary command and the high byte is the extension.
            return Command((byte) (code & 0xFF), (byte) ((code >> 8) & 0xFF), protocol);
        }

        /// <summary>
        ///     Adds an SMBus command to the command block. The code parameter specifies the primary
        ///     command code, and the extensionCode parameter can be used to specify the secondary
        ///     command code used for extended commands.
        ///     Returns an fluent interface to add attributes to the operation,
        ///     such as the expected result mask, and so on.
        /// </summary>
        public ISMBusCommandBuilder Command(byte code, byte? extensionCode, ISMBusProtocol protocol)
        {
            var builder = new SMBusCommandBuilder(code, extensionCode, protocol);
            _block.Elements.Add(builder.Command);
            return builder;
        }

        /// <summary>
        ///     Adds a command that contains a comment message (EQL Annotation).
        /// </summary>
        public ISMBusCommandBuilderElement Comment(string comment)
        {
            var command = new CommentCommand(comment);
            _block.Elements.Add(command);
            return new SMBusCommandBuilderElement(command);
        }

        /// <summary>
        ///     If the command block executes without error, all result callbacks will
        ///     be run. All attributes populated with the results of executing this command
        ///     will be available for query/removal.
        /// </summary>
        public async Task<ICommandResult> RunAsync(ISMBusTransport transport, CancellationToken ct)
        {
            // Any error on the block is rethrown before callbacks are run. In that case no
            // callback or errorback from this block runs.
            var result = await transport.RunAsync(GetCommand(), ct);
            if (result.HasError)
                throw result.Error;
            RunCallbacks();
            return result;
        }

        /// <summary>
        ///     Commit the result of executing this command by copying all results into the command.
        ///     Call Get on command to retrieve the results.
        /// </summary>
        public void CommitResult()
        {
            // Pop removes each command's result as it is read. A second call finds nothing and
            // runs no model callbacks again. Commands whose result has an error are skipped, but
            // their result is still removed.
            foreach (var command in _block.Traverse().OfType<ISMBusCommand>())
            foreach (var result in command.Pop<ISMBusCommandResult>())
                if (!result.HasError)
                    foreach (var callback in command.Get<ModelCallbackContainer>())
                        callback.Callback(command, result.Response);
        }

        /// <summary>
        ///     Returns an ICommandBlock that can be executed by the SMBus Transport <c>RunAsync</c> method.
        /// </summary>
        public ICommandBlock GetCommand() => _block;

        private void RunCallbacks()
        {
            // Traverse yields blocks as well as commands, so OfType keeps only the SMBus commands.
            // Get leaves the stored result in place, so CommitResult can still read it afterwards.
            foreach (var command in _block.Traverse().OfType<ISMBusCommand>())
            foreach (var result in command.Get<ISMBusCommandResult>())
                if (result.HasError)
                    foreach (var errorback in command.Get<ErrorbackContainer>())
                        errorback.Errorback(result.Error);
                else
                    foreach (var callback in command.Get<CallbackContainer>())
                        callback.Callback(command, result.Response.Data);
        }

        private struct CallbackContainer
        {
            public readonly Action<ISMBusCommand, byte[]> Callback;

            public CallbackContainer(Action<ISMBusCommand, byte[]> callback)
            {
                Callback = callback;
            }
        }

        private struct ErrorbackContainer
        {
            public readonly Action<Exception> Errorback;

            public ErrorbackContainer(Action<Exception> errorback)
            {
                Errorback = errorback;
            }
        }

        private struct ModelCallbackContainer
        {
            public readonly Action<ISMBusCommand, ISMBusResponse> Callback;

            public ModelCallbackContainer(Action<ISMBusCommand, ISMBusResponse> callback)
            {
                Callback = callback;
            }
        }

        #region Command Attributes

        private abstract class CommandAttributeBase
        {
            /// <summary>
            /// Attributes are stored one per type. Setting a second value of the same type replaces
            /// the first, so a command keeps only its last Callback, Errorback or
            /// WriteResponseCallback.
            /// </summary>
            private readonly Dictionary<Type, object> _attributes = new Dictionary<Type, object>();

            public bool Has<T>() => _attributes.ContainsKey(typeof(T));

            /// <summary>
            /// If the type is absent, this returns an empty Maybe, and foreach over it then does
            /// nothing.
            /// </summary>
            public Maybe<T> Get<T>()
            {
                if (_attributes.ContainsKey(typeof(T)))
                    return new Maybe<T>((T) _attributes[typeof(T)]);
                return default(Maybe<T>);
            }

            public Maybe<T> Pop<T>()
            {
                if (_attributes.ContainsKey(typeof(T)))
                {
                    var result = _attributes[typeof(T)];
                    _attributes.Remove(typeof(T));
                    return new Maybe<T>((T) result);
                }
                return default(Maybe<T>);
            }

            public void Set<T>(T value)
            {
                _attributes[typeof(T)] = value;
            }

            public void Remove<T>()
            {
                _attributes.Remove(typeof(T));
            }
        }

        private class CommandBlock : CommandAttributeBase, ICommandBlock
        {
            public readonly List<ICommandElement> Elements = new List<ICommandElement>();

            public void Apply(Action<ICommandBlock> onBlock,
                              Action<ISMBusCommand> onCommand,
                              Action<IDelayCommand> onDelay,
                              Action<ISetAddressCommand> onSetAddress,
                              Action<ICommentCommand> onComment)
                => onBlock(this);

            /// <summary>
            /// This is a pre-order walk. The block itself comes first, then every element,
            /// recursing into nested blocks.
            /// </summary>
            public IEnumerable<ICommandElement> Traverse()
            {
                yield return this;
                foreach (var o in Elements.SelectMany(e => e.Traverse()))
                    yield return o;
            }

            public IEnumerable<ICommandElement> GetCommands()
            {
                return Elements;
            }

            /// <summary>
            /// Matches are removed at this level first. Nested blocks that survive are then cleaned
            /// recursively, while removed blocks are not visited.
            /// </summary>
            public void RemoveAll(Predicate<ICommandElement> predicate)
            {
                Elements.RemoveAll(predicate);
                foreach (var block in Elements.OfType<ICommandBlock>())
                    block.RemoveAll(predicate);
            }

            public bool IgnoreError { get; set; } = false;

            /// <summary>
            /// This defaults to 0 until Retries is called.
            /// </summary>
            public int Retries { get; set; }
        }

        private class SMBusCommand : CommandAttributeBase, ISMBusCommand
        {
            public SMBusCommand(byte commandCode, byte? extensionCode, ISMBusProtocol prot)
            {
                CommandCode = commandCode;
                ExtensionCode = extensionCode;
                TransactionType = new PMBusTransactionType(prot);
            }

            public void Apply(Action<ICommandBlock> onBlock,
                              Action<ISMBusCommand> onCommand,
                              Action<IDelayCommand> onDelay,
                              Action<ISetAddressCommand> onSetAddress,
                              Action<ICommentCommand> onComment)
                => onCommand(this);

            public IEnumerable<ICommandElement> Traverse()
            {
                yield return this;
            }

            public byte CommandCode { get; }

            public byte? ExtensionCode { get; }

            public bool IgnoreNAck { get; set; } = false;

            public bool IgnoreError { get; set; } = false;

            public int Retries { get; set; }

            public PMBusTransactionType TransactionType { get; }

            public byte[] Expect { get; set; }

            public byte[] ExpectMask { get; set; }

            public byte? ReadSizeHint { get; set; }

            public IDataExpression Data { get; set; }

            public bool DisablePec { get; set; } = false;

            public string TargetVariable { get; set; } = null;

            /// <summary>
            /// This always returns null, so this command type reports no validation failure of its
            /// own.
            /// </summary>
            public Exception Validate(VariableTable variableTable, ISMBusResponse response)
            {
                return null;
            }

            public object MetaData { get; set; } = null;
        }

        private class DelayCommand : CommandAttributeBase, IDelayCommand
        {
            public DelayCommand(int delay)
            {
                Delay = delay;
            }

            public void Apply(Action<ICommandBlock> onBlock,
                              Action<ISMBusCommand> onCommand,
                              Action<IDelayCommand> onDelay,
                              Action<ISetAddressCommand> onSetAddress,
                              Action<ICommentCommand> onComment)
                => onDelay(this);

            public IEnumerable<ICommandElement> Traverse()
            {
                yield return this;
            }

            public int Delay { get; private set; }
        }

        private class SetAddressCommand : CommandAttributeBase, ISetAddressCommand
        {
            public SetAddressCommand(byte address)
            {
                Address = address;
            }

            public void Apply(Action<ICommandBlock> onBlock,
                              Action<ISMBusCommand> onCommand,
                              Action<IDelayCommand> onDelay,
                              Action<ISetAddressCommand> onSetAddress,
                              Action<ICommentCommand> onComment)
                => onSetAddress(this);

            public IEnumerable<ICommandElement> Traverse()
            {
                yield return this;
            }

            public byte Address { get; private set; }
        }

        private class CommentCommand : CommandAttributeBase, ICommentCommand
        {
            public CommentCommand(string comment)
            {
                Comment = comment;
            }

            public void Apply(Action<ICommandBlock> onBlock,
                              Action<ISMBusCommand> onCommand,
                              Action<IDelayCommand> onDelay,
                              Action<ISetAddressCommand> onSetAddress,
                              Action<ICommentCommand> onComment)
                => onComment(this);

            public IEnumerable<ICommandElement> Traverse()
            {
                yield return this;
            }

            public string Comment { get; }
        }

        #endregion
        #region EQL Expressions

        /// <summary>
        ///     Exposes the API that is used to construct DataExpressions for the SMBus commands.
        ///     Literal data can be created with the Literal method. Variable data can be created
        ///     with the Variable method. Variable names must be created by calling the MakeVariable
        ///     method on the SMBusCommandBlockBuilder. Given data expressions "a" and "b", "a or b"
        ///     can be created with the Or method, and "a and b" with the And method.
        /// </summary>
        public class DataExpressionBuilder
        {
            private static readonly AllClearedFolder AllCleared = new AllClearedFolder();

            private static readonly AllSetFolder AllSet = new AllSetFolder();

            private static readonly GetLiteralFolder GetLiteral = new GetLiteralFolder();

            /// <summary>
            ///     Constructs a data expression that represents a literal.
            /// </summary>
            public IDataExpression Literal(byte[] data) => new DataLiteral(data);

            /// <summary>
            ///     Constructs a data expression that represents a variable.
            /// </summary>
            public IDataExpression Variable(string sym) => new DataVariable(sym);

            /// <summary>
            ///     Constructs a data expression that represents "left or right".
            /// </summary>
            public IDataExpression Or(IDataExpression left, IDataExpression right)
            {
                // An all-zero literal is the identity for OR, so the other side is returned
                // unchanged and no node is built. A variable or compound operand never counts as
                // all-zero.
                if (left.Fold(AllCleared)) return right;

                if (right.Fold(AllCleared)) return left;

                // When both sides are literals they are combined into one literal. Zip stops at
                // the shorter array, so {0x01, 0x02} OR {0x10} gives {0x11}. This loop runs at
                // most once, and only if both folds yield a value.
                foreach (var rs in left.Fold(GetLiteral).Bind(ls => right.Fold(GetLiteral).Map(rs => ls.Zip(rs, (l, r) => (byte) (l | r)).ToArray())))
                    return new DataLiteral(rs);
                return new DataOr(left, right);
            }

            /// <summary>
            ///     Constructs a data expression that represents "left and right".
            /// </summary>
            public IDataExpression And(IDataExpression left, IDataExpression right)
            {
                // An all-0xFF literal is the identity for AND, so the other side is returned as it
                // is.
                if (left.Fold(AllSet)) return right;

                if (right.Fold(AllSet)) return left;

                // Both sides are literals here, so they fold to one literal. Zip truncates to the
                // shorter length, so {0xF0, 0xFF} AND {0x3C} gives {0x30}.
                foreach (var rs in left.Fold(GetLiteral).Bind(ls => right.Fold(GetLiteral).Map(rs => ls.Zip(rs, (l, r) => (byte) (l & r)).ToArray())))
                    return new DataLiteral(rs);
                return new DataAnd(left, right);
            }

            private class AllClearedFolder : IDataExpressionFolder<bool>
            {
                /// <summary>
                /// An empty array also counts as all-cleared, because All is true on an empty
                /// sequence. OR with an empty literal therefore returns the other operand.
                /// </summary>
                public bool HandleLiteral(byte[] data) => data.All(x => x == 0);

                public bool HandleVariable(string sym) => false;

                public bool HandleBitwiseOr(bool left, bool right) => false;

                public bool HandleBitwiseAnd(bool left, bool right) => false;

                public bool WrapInfix(bool expr) => expr;
            }

            private class AllSetFolder : IDataExpressionFolder<bool>
            {
                /// <summary>
                /// An empty array also counts as all-set, so AND with an empty literal returns the
                /// other operand.
                /// </summary>
                public bool HandleLiteral(byte[] data) => data.All(x => x == 0xFF);

                public bool HandleVariable(string sym) => false;

                public bool HandleBitwiseOr(bool left, bool right) => false;

                public bool HandleBitwiseAnd(bool left, bool right) => false;

                public bool WrapInfix(bool expr) => expr;
            }

            private class GetLiteralFolder : IDataExpressionFolder<Maybe<byte[]>>
            {
                public Maybe<byte[]> HandleLiteral(byte[] data) => data.ToMaybe();

                /// <summary>
                /// Only a bare literal yields a value. Variables and compound expressions yield
                /// none, which stops constant folding.
                /// </summary>
                public Maybe<byte[]> HandleVariable(string sym) => default(Maybe<byte[]>);

                public Maybe<byte[]> HandleBitwiseOr(Maybe<byte[]> left, Maybe<byte[]> right) => default(Maybe<byte[]>);

                public Maybe<byte[]> HandleBitwiseAnd(Maybe<byte[]> left, Maybe<byte[]> right) => default(Maybe<byte[]>);

                public Maybe<byte[]> WrapInfix(Maybe<byte[]> expr) => expr;
            }
        }

        private class DataLiteral : IDataExpression
        {
            private readonly byte[] _data;

            public DataLiteral(byte[] data)
            {
                _data = data;
            }

            public T Fold<T>(IDataExpressionFolder<T> folder)
            {
                return folder.HandleLiteral(_data);
            }

            public int Fixity => 10;

            public bool IsLiteral => true;
        }

        private class DataVariable : IDataExpression
        {
            private readonly string _symbol;

            public DataVariable(string symbol)
            {
                _symbol = symbol;
            }

            public T Fold<T>(IDataExpressionFolder<T> folder)
            {
                return folder.HandleVariable(_symbol);
            }

            public int Fixity => 10;

            public bool IsLiteral => false;
        }

        private class DataOr : IDataExpression
        {
            private readonly IDataExpression _left;

            private readonly IDataExpression _right;

            public DataOr(IDataExpression left, IDataExpression right)
            {
                _left = left;
                _right = right;
            }

            public T Fold<T>(IDataExpressionFolder<T> folder)
            {
                var eleft = _left.Fold(folder);
                var eright = _right.Fold(folder);

                // An operand is wrapped only if it binds looser than this node. Literals and
                // variables have fixity 10, AND has 7 and OR has 5, so an OR inside an AND is
                // wrapped but an AND inside an OR is not.
                if (_left.Fixity < Fixity) eleft = folder.WrapInfix(eleft);

                if (_right.Fixity < Fixity) eright = folder.WrapInfix(eright);

                return folder.HandleBitwiseOr(eleft, eright);
            }

            public int Fixity => 5;

            public bool IsLiteral => false;
        }

        private class DataAnd : IDataExpression
        {
            private readonly IDataExpression _left;

            private readonly IDataExpression _right;

            public DataAnd(IDataExpression left, IDataExpression right)
            {
                _left = left;
                _right = right;
            }

            public T Fold<T>(IDataExpressionFolder<T> folder)
            {
                var eleft = _left.Fold(folder);
                var eright = _right.Fold(folder);

                // With AND at 7, only a child OR at 5 gets wrapped here.
                if (_left.Fixity < Fixity) eleft = folder.WrapInfix(eleft);

                if (_right.Fixity < Fixity) eright = folder.WrapInfix(eright);

                return folder.HandleBitwiseAnd(eleft, eright);
            }

            public int Fixity => 7;

            public bool IsLiteral => false;
        }

        private class SymbolGenerator
        {
            private int _counter = 0;

            public string GetSymbol()
            {
                // Names go v0, v1, v2 and so on, counting per generator. Since nested builders
                // share the generator, names stay unique across the whole tree.
                return string.Format("v{0}", _counter++);
            }
        }

        private class SMBusCommandBuilderElement : ISMBusCommandBuilderElement
        {
            private readonly ICommandElement _element;

            public SMBusCommandBuilderElement(ICommandElement element)
            {
                _element = element;
            }

            public ISMBusCommandBuilderElement Set<T>(T x)
            {
                _element.Set(x);
                return this;
            }
        }

        private class SMBusCommandBuilder : ISMBusCommandBuilder
        {
            public readonly SMBusCommand Command;

            public SMBusCommandBuilder(byte commandCode, byte? extensionCode, ISMBusProtocol prot)
            {
                Command = new SMBusCommand(commandCode, extensionCode, prot);
            }

            public ISMBusCommandBuilderElement Set<T>(T x)
            {
                Command.Set(x);
                return this;
            }

            public ISMBusCommandBuilder Data(byte[] data)
            {
                // A byte array is wrapped as a literal, so it takes part in OR and AND folding
                // like any other literal.
                Command.Data = new DataLiteral(data);
                return this;
            }

            public ISMBusCommandBuilder Data(IDataExpression data)
            {
                Command.Data = data;
                return this;
            }

            public ISMBusCommandBuilder Retries(int retries)
            {
                Command.Retries = retries;
                return this;
            }

            public ISMBusCommandBuilder IgnoreNAck()
            {
                Command.IgnoreNAck = true;
                return this;
            }

            public ISMBusCommandBuilder IgnoreError()
            {
                Command.IgnoreError = true;
                return this;
            }

            public ISMBusCommandBuilder Expect(byte[] data)
            {
                Command.Expect = data;
                return this;
            }

            public ISMBusCommandBuilder ExpectMask(byte[] mask)
            {
                Command.ExpectMask = mask;
                return this;
            }

            public ISMBusCommandBuilder ReadSizeHint(byte? size)
            {
                Command.ReadSizeHint = size;
                return this;
            }

            public ISMBusCommandBuilder DisablePec()
            {
                Command.DisablePec = true;
                return this;
            }

            public ISMBusCommandBuilder DisablePec(bool doDisablePec)
            {
                Command.DisablePec = doDisablePec;
                return this;
            }

            public ISMBusCommandBuilder TargetVariable(string sym)
            {
                Command.TargetVariable = sym;
                return this;
            }

            public ISMBusCommandBuilder MetaData(object metaData)
            {
                Command.MetaData = metaData;
                return this;
            }

            public ISMBusCommandBuilder Callback(Action<byte[]> cb)
            {
                // The plain byte callback is adapted to the two-argument form, and the command
                // argument is ignored.
                Command.Set(new CallbackContainer((c, d) => cb(d)));
                return this;
            }

            public ISMBusCommandBuilder Errorback(Action<Exception> eb)
            {
                Command.Set(new ErrorbackContainer(eb));
                return this;
            }

            public ISMBusCommandBuilder WriteResponseCallback(Action<ISMBusCommand, ISMBusResponse> cb)
            {
                // This runs from CommitResult, not from RunAsync, and it receives the whole
                // response rather than just its data bytes.
                Command.Set(new ModelCallbackContainer(cb));
                return this;
            }
        }

        #endregion
    }
}
