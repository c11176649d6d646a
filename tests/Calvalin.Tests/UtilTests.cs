/*
 * xUnit facts that pin down the expected results of the utility library: hex and byte-order
 * conversion, CRC settings, numeric helpers, Maybe queries, the expression parser, fibers, service
 * lookup, sequence and version helpers, the graph solver, Nelder–Mead, Intel HEX round trips,
 * logging and command parsing. Each fact builds its own objects and checks only returned values or
 * thrown exception types. The exceptions are FileLog, whose static directory is swapped and put
 * back, and ThreadFiber, which runs work on its own thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Calvalin.Cmm.Interface.Util;
using System.Linq;
using System.Text;
using System.Threading;
using Calvalin.Util;
using Calvalin.Util.Expression;
using Calvalin.Util.Fibers;
using Xunit;

namespace Calvalin.Tests
{
    public class UtilTests
    {
        [Fact]
        public void ParsesHexBytesWithAndWithoutPrefix()
        {
            Assert.Equal(0x12, Conv.ParseHexByte("12"));
            Assert.Equal(0x12, Conv.ParseHexByte("0x12"));
            // Three digits are more than one byte can hold, so this must be rejected rather than
            // truncated.
            Assert.Throws<FormatException>(() => Conv.ParseHexByte("123"));
            Assert.Throws<FormatException>(() => Conv.ParseHexByte("zz"));
            Assert.Equal(new byte[] { 0xFE, 0x10 }, "FE10".ParseHexBytes());
            // The output carries a 0x prefix and two upper-case digits per byte.
            Assert.Equal("0x0A1B", Conv.ToHexString(new byte[] { 0x0A, 0x1B }));
        }

        [Fact]
        public void SerialisesBothByteOrders()
        {
            Assert.Equal(new byte[] { 0x34, 0x12 }, Conv.SerialiseLittleEndian((ushort)0x1234));
            Assert.Equal(new byte[] { 0x12, 0x34 }, Conv.SerialiseBigEndian((ushort)0x1234));
            Assert.Equal(-2, Conv.UnserialiseLittleEndianInt16(new byte[] { 0xFE, 0xFF }));
            Assert.Equal(0x1234u, Conv.UnserialiseBigEndianUInt32(new byte[] { 0x12, 0x34 }));
            // Nine digits are grouped from the right, so "1" becomes 0x01 and "00000101" becomes
            // 0x05.
            Assert.Equal(new byte[] { 0x01, 0x05 }, Conv.ParseBinaryBytes("100000101"));
        }

        [Fact]
        public void Crc32DefaultsAndWriterSettings()
        {
            var data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xCBF43926u, new CRC32().ComputeChecksum(data));
            // With input and output reflection and the final XOR turned off, the same data must
            // give a different value, 0x0376E6E7.
            var writerCrc = new CRC32 { ReverseInput = false, ReverseOutputBeforeFinalXor = false, FinalXorValue = 0 };
            Assert.Equal(0x0376E6E7u, writerCrc.ComputeChecksum(data));
        }

        [Fact]
        public void EMathRules()
        {
            Assert.True(EMath.IsClose(1.0, 1.0 + 1e-12));
            Assert.False(1.0.IsClose(1.1));
            // The 0.5 gap is far above 1e-05 relative to 100, so this passes only because of the
            // last argument of 1.
            Assert.True(EMath.IsClose(100, 100.5, 1e-05, 1));
            // C#'s % would give -1 here. Mod must return the non-negative remainder: -1 + 8 = 7.
            Assert.Equal(7, EMath.Mod(-1, 8));
            Assert.Equal(3.0, EMath.Saturate(1.0, 5.0, 3.0));
        }

        [Fact]
        public void MaybeQueriesAndNothing()
        {
            Maybe<int> nothing = Maybe.Nothing;
            Assert.False(nothing.HasValue);
            // The where clause holds for 2 < 3, so the query gives Maybe(5). A Nothing anywhere in
            // the chain must make the whole result Nothing.
            var sum = from a in new Maybe<int>(2) from b in new Maybe<int>(3) where a < b select a + b;
            Assert.Equal(new Maybe<int>(5), sum);
            Assert.Equal(Maybe<int>.Nothing, from a in new Maybe<int>(2) from b in nothing select a + b);
            var d = new System.Collections.Generic.Dictionary<string, int> { { "a", 1 } };
            Assert.Equal(1, d.Get("a").Value);
            Assert.Equal(9, d.Get("b", 9));
        }

        [Fact]
        public void ExpressionLanguage()
        {
            var e = Parser.ParseNumExpression("if vout GT 1 then (vout - 1) * 2 else -1", new[] { "vout" });
            // With vout = 3 the condition holds: (3 - 1) * 2 = 4. With 0.5 the else branch gives
            // -1.
            Assert.Equal(4.0, e.Eval(new System.Collections.Generic.Dictionary<string, double> { { "vout", 3 } }));
            Assert.Equal(-1.0, e.Eval(new System.Collections.Generic.Dictionary<string, double> { { "vout", 0.5 } }));
            Assert.Equal(-1.0, "-1".ParseNumExpression(new string[0]).Eval(new System.Collections.Generic.Dictionary<string, double>()));
            // Subtraction must group to the left: (8 - 2) - 1 = 5, not 8 - (2 - 1) = 7.
            Assert.Equal(5.0, Parser.ParseNumExpression("8 - 2 - 1", new string[0]).Eval(new System.Collections.Generic.Dictionary<string, double>()));
            var vout = new System.Collections.Generic.Dictionary<string, double> { { "vout", 3 } };
            // These cases check that a minus with no spaces is read as subtraction, and that a
            // minus after an operator is read as a sign. For example, "-vout - -1" gives -3 + 1 =
            // -2.
            foreach (var (text, value) in new[] { ("3 * -2", -6.0), ("7-2", 5.0), ("7 - 2", 5.0), ("vout-1", 2.0), ("2*vout-0.5", 5.5), ("-vout - -1", -2.0) })
                Assert.Equal(value, text.ParseNumExpression(new[] { "vout" }).Eval(vout));
        }

        [Fact]
        public void ValueUnitKeepsZeroAndNegatives()
        {
            Assert.Equal("0V", ValueUnit.GetCorrectUnit(0, "V"));
            Assert.Equal("-5V", ValueUnit.GetCorrectUnit(-5, "V"));
            // 0.05 V is scaled to the milli prefix. An empty unit still gets a prefix, as in
            // "1.5k".
            Assert.Equal("50mV", ValueUnit.GetCorrectUnit(0.05, "V"));
            Assert.Equal("1.5kV", ValueUnit.GetCorrectUnit(1500, "V"));
            Assert.Equal("1.5k", ValueUnit.GetCorrectUnit(1500, ""));
        }

        [Fact]
        public void ThreadFiberRunsInOrderAndDropsAfterDispose()
        {
            var fiber = new ThreadFiber("test");
            var log = new StringBuilder();
            fiber.Enqueue(() => log.Append('a'));
            Assert.Equal(3, fiber.EnqueueAsync(() => { log.Append('b'); return 3; }).Result);
            // A BlockingEnqueue issued from inside a fiber job must still return its value (4)
            // rather than wait forever on itself.
            Assert.Equal(4, fiber.BlockingEnqueue(() => fiber.BlockingEnqueue(() => 4)));
            // An exception thrown by the job must reach the caller with its own type.
            Assert.Throws<InvalidOperationException>(() => fiber.BlockingEnqueue(() => { throw new InvalidOperationException(); }));
            fiber.Dispose();
            fiber.Enqueue(() => log.Append('c'));
            // After Dispose, work is dropped: Enqueue does nothing and EnqueueAsync hands back a
            // cancelled task.
            Assert.True(fiber.EnqueueAsync(() => 1).IsCanceled);
            // The pause gives the fiber thread time to append a stray 'c', so the check below
            // would see it if the dropped job had run.
            Thread.Sleep(50);
            Assert.Equal("ab", log.ToString());
        }

        [Fact]
        public void ServiceLocatorAndDisposables()
        {
            var sl = new ServiceLocator();
            // The int 3 is stored under the IFormattable key. Lookups go by that registered type,
            // so Has and Get for string find nothing.
            sl.Add<IFormattable>(3);
            Assert.True(sl.Has<IFormattable>());
            Assert.False(sl.Has<string>());
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => sl.Get<string>());
            var order = new StringBuilder();
            var holder = new DisposablesHolder();
            var channel = new Channel<char>();
            holder.Add(channel.Subscribe(c => order.Append(c)));
            channel.Publish('x');
            // Disposing the holder ends the subscription, so the later 'y' is never appended.
            holder.Dispose();
            channel.Publish('y');
            Assert.Equal("x", order.ToString());
        }
    
        [Fact]
        public void SequenceAndStringHelpers()
        {
            // A negative end counts from the back: on four items, end -1 stops before the last
            // one, leaving indices 1 and 2.
            Assert.Equal(new[] { 2, 3 }, new[] { 1, 2, 3, 4 }.Slice(1, -1));
            Assert.False(new int[0].MaybeFirst().HasValue);
            Assert.Equal(4, new[] { 1, 4, 6 }.MaybeFirst(x => x % 2 == 0).Value);
            Assert.Equal(2, new[] { 1, 2 }.Partitions().Count());
            // MinBy returns the element itself ("bb", length 2), not the smallest key.
            Assert.Equal("bb", new[] { "aaa", "bb", "cccc" }.MinBy(x => x.Length));
            Assert.Equal(new[] { 0, 1, 2 }, 0.Cons(new[] { 1, 2 }.ToSList()));
            Assert.Equal("a, b", ", ".Join(new[] { "a", "b" }));
            // kitten to sitting takes k→s, e→i and an inserted g, so the distance is 3.
            Assert.Equal(3, "kitten".EditDistance("sitting"));
        }

        [Fact]
        public void VersionsParseAndCompare()
        {
            var v = EVersion.Parse("4.9.0-beta");
            Assert.Equal("beta", v.Suffix);
            // Components compare as numbers, so 10 > 9 even though "10" sorts before "9" as text.
            Assert.True(EVersion.Parse("4.10.0") > EVersion.Parse("4.9.3"));
            Assert.True(EVersion.Parse("4.9.0") == EVersion.Parse("4.9.0"));
            // FunctionEquals accepts versions that differ only in the third component.
            Assert.True(EVersion.Parse("4.9.1").FunctionEquals(EVersion.Parse("4.9.7")));
            // A version with no suffix ranks above the same numbers with "beta".
            Assert.True(EVersion.Parse("4.9.0") > v);
        }

        [Fact]
        public void IntegralRangeForms()
        {
            Assert.Equal(new[] { 3 }, IntegralRange.Parse("3").All);
            Assert.Equal(new[] { 1, 2, 3 }, IntegralRange.Parse("1-3").All);
            Assert.Equal(new[] { 1, 2, 3 }, IntegralRange.Parse("1..3").All);
            // Unparsable text yields an empty range rather than an exception.
            Assert.True(IntegralRange.Parse("x").IsEmpty);
        }

        [Fact]
        public void GraphSolverPropagatesBothWays()
        {
            foreach (var method in new[] { PropagationMethod.OncePerIteration, PropagationMethod.OnInputChanged })
            {
                var g = new GraphSolver();
                // Node a always yields 2.0 and starts with that value. Node b reads a through the
                // edge added below, so both propagation methods must settle at 2 * 3 = 6 within 20
                // steps.
                var a = g.CreateNode("a", v => 2.0, (x, y) => x == y, null, new Maybe<double>(2.0));
                var b = g.CreateNode("b", v => v.Single<double>("a") * 3, (x, y) => x == y);
                g.AddEdge(a, b);
                g.Traverse(method, 20);
                Assert.Equal(6.0, b.Cast<double>().Value.Value);
            }
        }

        [Fact]
        public void NelderMeadFindsMinimum()
        {
            // The function is smallest at (1, -2). The three tuples form the starting simplex, and
            // the result is checked to two decimal places.
            var best = NelderMeadMethod<double>.FindMin((x, y) => (x - 1) * (x - 1) + (y + 2) * (y + 2),
                new Options<double>(r => r) { NumberOfIterations = 200, Goal = 1e-8 }, r => { }, (p, i) => { }, () => false,
                Tuple.Create(0.0, 0.0), Tuple.Create(1.0, 0.0), Tuple.Create(0.0, 1.0));
            Assert.Equal(1.0, best.X, 2);
            Assert.Equal(-2.0, best.Y, 2);
        }

        [Fact]
        public void BinaryRecordRoundTripsThroughIntelHex()
        {
            var record = new LittleEndianBinaryRecord();
            record.UInt16("a");
            record.Int32("b");
            record.Ascii(4, "c");
            var writer = new LittleEndianBinaryWriter();
            // Jumping to 0x10000 forces an extended linear address record. Its data 0x0001 is the
            // upper 16 bits, and its checksum is 0x100 - (02 + 04 + 01) = 0xF9.
            writer.Jump(0x10000);
            record.Render(writer, f => f == "a" ? (object)(ushort)0x1234 : f == "b" ? (object)-5 : "ab");
            writer.ResetChecksum();
            var crc = writer.WriteChecksum();
            var hex = IntelHex32Writer.Render(writer.GetChunks());
            Assert.StartsWith(":020000040001F9", hex);
            var chunks = IntelHex32Reader.Parse(new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(hex))));
            // The chunks are joined into one buffer from the first chunk's address, which assumes
            // the data is contiguous.
            var reader = new LittleEndianBinaryReader(chunks[0].StartAddress, chunks.SelectMany(c => c.Data).ToArray());
            var fields = new Dictionary<string, object>();
            record.Parse(reader, (name, value) => fields[name] = value);
            Assert.Equal((ushort)0x1234, fields["a"]);
            Assert.Equal(-5, fields["b"]);
            // The checksum is expected to follow the record's fields directly, since the next
            // UInt32 read must equal it.
            Assert.Equal(crc, reader.UInt32());

            // Chunks made after an earlier GetChunks go on from its end, also from 2 GiB up.
            var high = new LittleEndianBinaryWriter();
            // 0x80000000 is above the signed 32-bit range, so addresses must be handled as
            // unsigned.
            high.Jump(0x80000000);
            high.Byte(0x5A);
            high.GetChunks();
            high.Byte(0x5B);
            hex = IntelHex32Writer.Render(high.GetChunks());
            chunks = IntelHex32Reader.Parse(new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(hex))));
            // GetChunks does not drain the writer: a second call returns both chunks, and the byte
            // written after the first call starts right after it.
            Assert.Equal(new uint[] { 0x80000000, 0x80000001 }, high.GetChunks().Select(c => c.StartAddress));
            Assert.Equal(0x80000000u, chunks[0].StartAddress);
        }

        [Fact]
        public void ImmutableDictionaryKeepsOldVersions()
        {
            var d1 = new ImmutableDictionary<int, string>().Insert(2, "b").Insert(1, "a");
            var d2 = d1.Delete(2);
            // Deleting from d1 returns a new dictionary and leaves d1 whole. Keys come back in
            // ascending order, whatever the insertion order.
            Assert.Equal(new[] { 1, 2 }, d1.Keys);
            Assert.Equal(new[] { 1 }, d2.Keys);
            Assert.Equal("a", d2.Lookup(1));
        }

        [Fact]
        public void FileLogAppendsEntries()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var old = FileLog.AppDataDir;
            // AppDataDir is static and is put back after the writes. The fresh temp directory
            // keeps this run's log apart.
            FileLog.AppDataDir = dir;
            FileLog.Log("t.log", "one");
            FileLog.Log("t.log", "two");
            FileLog.AppDataDir = old;
            var text = File.ReadAllText(Path.Combine(dir, "t.log"));
            Assert.Contains("one", text);
            Assert.Contains("two", text);
        }

        [Fact]
        public void CommandParserRunsMatchingBranch()
        {
            byte got = 0;
            // The chain matches the literal word "set", then a hex byte stored under "addr", then
            // the end of input, and only then runs the action.
            var root = CommandParser.Root(CommandParser.Word("set", CommandParser.HexByte("addr", CommandParser.Eof(ctx => got = ctx.Get<byte>("addr")))));
            root.Parse(new[] { "set", "0x1a" });
            Assert.Equal(0x1a, got);
            // "get" matches no branch, so parsing must fail with CommandError.
            Assert.Throws<CommandError>(() => root.Parse(new[] { "get" }));
        }

        [Fact]
        public void NumericStringsSortByValue()
        {
            // Digit runs compare by value. Plain ordinal order would put "rail10" before "rail2".
            var sorted = new[] { "rail10", "rail2", "rail1" }.OrderBy(x => x, new NumericStringComparer()).ToArray();
            Assert.Equal(new[] { "rail1", "rail2", "rail10" }, sorted);
        }

        [Fact]
        public void WaitExUnwrapsTheException()
        {
            // Task.Wait would wrap the failure in AggregateException. Assert.Throws checks the
            // exact type, so WaitEx must throw the inner exception itself.
            Assert.Throws<InvalidOperationException>(() => Task.Run(() => { throw new InvalidOperationException(); }).WaitEx());
        }

        [Fact]
        public void MeasurePointsCarryUnitAndLabels()
        {
            Assert.Equal(Unit.Voltage, new MeasurePointVoltage().Unit);
            Assert.Equal(Unit.Temperature, new MeasurePointTemperature().Unit);
            // The power point must offer some monitor text, whatever its wording.
            Assert.False(string.IsNullOrEmpty(new MeasurePointPower().MonitorText));
        }
    }

}
