using System;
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
            Assert.Throws<FormatException>(() => Conv.ParseHexByte("123"));
            Assert.Throws<FormatException>(() => Conv.ParseHexByte("zz"));
            Assert.Equal(new byte[] { 0xFE, 0x10 }, "FE10".ParseHexBytes());
            Assert.Equal("0x0A1B", Conv.ToHexString(new byte[] { 0x0A, 0x1B }));
        }

        [Fact]
        public void SerialisesBothByteOrders()
        {
            Assert.Equal(new byte[] { 0x34, 0x12 }, Conv.SerialiseLittleEndian((ushort)0x1234));
            Assert.Equal(new byte[] { 0x12, 0x34 }, Conv.SerialiseBigEndian((ushort)0x1234));
            Assert.Equal(-2, Conv.UnserialiseLittleEndianInt16(new byte[] { 0xFE, 0xFF }));
            Assert.Equal(0x1234u, Conv.UnserialiseBigEndianUInt32(new byte[] { 0x12, 0x34 }));
            Assert.Equal(new byte[] { 0x01, 0x05 }, Conv.ParseBinaryBytes("100000101"));
        }

        [Fact]
        public void Crc32DefaultsAndWriterSettings()
        {
            var data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xCBF43926u, new CRC32().ComputeChecksum(data));
            var writerCrc = new CRC32 { ReverseInput = false, ReverseOutputBeforeFinalXor = false, FinalXorValue = 0 };
            Assert.Equal(0x0376E6E7u, writerCrc.ComputeChecksum(data));
        }

        [Fact]
        public void EMathRules()
        {
            Assert.True(EMath.IsClose(1.0, 1.0 + 1e-12));
            Assert.False(1.0.IsClose(1.1));
            Assert.True(EMath.IsClose(100, 100.5, 1e-05, 1));
            Assert.Equal(7, EMath.Mod(-1, 8));
            Assert.Equal(3.0, EMath.Saturate(1.0, 5.0, 3.0));
        }

        [Fact]
        public void MaybeQueriesAndNothing()
        {
            Maybe<int> nothing = Maybe.Nothing;
            Assert.False(nothing.HasValue);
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
            Assert.Equal(4.0, e.Eval(new System.Collections.Generic.Dictionary<string, double> { { "vout", 3 } }));
            Assert.Equal(-1.0, e.Eval(new System.Collections.Generic.Dictionary<string, double> { { "vout", 0.5 } }));
            Assert.Equal(-1.0, "-1".ParseNumExpression(new string[0]).Eval(new System.Collections.Generic.Dictionary<string, double>()));
            Assert.Equal(5.0, Parser.ParseNumExpression("8 - 2 - 1", new string[0]).Eval(new System.Collections.Generic.Dictionary<string, double>()));
        }

        [Fact]
        public void GraphSolverJoinsPropagationNames()
        {
            Assert.Equal(new[] { "OncePerIteration", "OnInputChanged" }, Enum.GetNames(typeof(PropagationMethod)));
        }

        [Fact]
        public void ValueUnitKeepsZeroAndNegatives()
        {
            Assert.Equal("0V", ValueUnit.GetCorrectUnit(0, "V"));
            Assert.Equal("-5V", ValueUnit.GetCorrectUnit(-5, "V"));
            Assert.Equal("50mV", ValueUnit.GetCorrectUnit(0.05, "V"));
            Assert.Equal("1.5kV", ValueUnit.GetCorrectUnit(1500, "V"));
        }

        [Fact]
        public void ThreadFiberRunsInOrderAndDropsAfterDispose()
        {
            var fiber = new ThreadFiber("test");
            var log = new StringBuilder();
            fiber.Enqueue(() => log.Append('a'));
            Assert.Equal(3, fiber.EnqueueAsync(() => { log.Append('b'); return 3; }).Result);
            Assert.Equal(4, fiber.BlockingEnqueue(() => fiber.BlockingEnqueue(() => 4)));
            Assert.Throws<InvalidOperationException>(() => fiber.BlockingEnqueue(() => { throw new InvalidOperationException(); }));
            fiber.Dispose();
            fiber.Enqueue(() => log.Append('c'));
            Assert.True(fiber.EnqueueAsync(() => 1).IsCanceled);
            Thread.Sleep(50);
            Assert.Equal("ab", log.ToString());
        }

        [Fact]
        public void ServiceLocatorAndDisposables()
        {
            var sl = new ServiceLocator();
            sl.Add<IFormattable>(3);
            Assert.True(sl.Has<IFormattable>());
            Assert.False(sl.Has<string>());
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => sl.Get<string>());
            var order = new StringBuilder();
            var holder = new DisposablesHolder();
            var channel = new Channel<char>();
            holder.Add(channel.Subscribe(c => order.Append(c)));
            channel.Publish('x');
            holder.Dispose();
            channel.Publish('y');
            Assert.Equal("x", order.ToString());
        }
    }
}
