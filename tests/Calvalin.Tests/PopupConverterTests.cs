/*
 * Drives LinearDataFormatViewModel through reflection with text input, the way an editor would,
 * and checks the hex, byte-swapped hex, value, mantissa and exponent fields. Each case applies a
 * chain of field writes, then compares a snapshot of all five fields and the change notifications
 * raised by the last write. Range and format errors are expected to come out as the setter's own
 * exception type. The expected numbers follow value = mantissa · 2^exponent, for example 960 ·
 * 2^−6 = 15 and 6144 · 2^−12 = 1.5.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Flex.PopupConverter;
using Xunit;

namespace Calvalin.Tests
{
    /// <summary>
    /// The popup converter's view model (013), run without WPF: each setter keeps the other fields in step.
    /// </summary>
    public class PopupConverterTests
    {
        /// <summary>
        /// Snapshot reads the fields in this order, and the expected arrays below use the same
        /// order.
        /// </summary>
        private static readonly string[] Fields = { "HexValue", "SmbsValue", "Value", "MantissaValue", "ExponentValue" };

        private static void Set(LinearDataFormatViewModel vm, string field, string text)
        {
            var property = typeof(LinearDataFormatViewModel).GetProperty(field);
            // ChangeType turns the text into the property's own type, such as sbyte for the
            // exponent, using invariant culture so that "1.5" parses the same everywhere. Inputs
            // like "16" or "-17" still fit an sbyte, so their range errors come from the setter.
            var value = Convert.ChangeType(text, property.PropertyType, CultureInfo.InvariantCulture);
            try
            {
                property.SetValue(vm, value);
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps a setter's exception in TargetInvocationException; rethrowing
                // the inner one lets Assert.Throws match the exact type the setter raised.
                throw e.InnerException;
            }
        }

        private static object[] Snapshot(LinearDataFormatViewModel vm) =>
            Fields.Select(f => typeof(LinearDataFormatViewModel).GetProperty(f).GetValue(vm)).ToArray();

        // "Field=value" steps are applied in order; the last one is the conversion under test.
        [Theory]
        [InlineData(FormatType.Linear11, "HexValue=0xd3c0", "0xD3C0", "C0D3", 15, 960, -6)]
        [InlineData(FormatType.Linear11, "SmbsValue=C0D3", "0xD3C0", "C0D3", 15, 960, -6)]
        [InlineData(FormatType.Linear11, "Value=100", "0xEB20", "20EB", 100, 800, -3)]
        [InlineData(FormatType.Linear11, "MantissaValue=960", "0x03C0", "C003", 960, 960, 0)]
        [InlineData(FormatType.Linear11, "MantissaValue=960;ExponentValue=-6", "0xD3C0", "C0D3", 15, 960, -6)]
        [InlineData(FormatType.ULinear16, "ExponentValue=-12;HexValue=1800", "0x1800", "0018", 1.5, 6144, -12)]
        [InlineData(FormatType.ULinear16, "ExponentValue=-12;SmbsValue=0018", "0x1800", "0018", 1.5, 6144, -12)]
        [InlineData(FormatType.ULinear16, "ExponentValue=-12;Value=1.5", "0x1800", "0018", 1.5, 6144, -12)]
        [InlineData(FormatType.ULinear16, "ExponentValue=-12;MantissaValue=6144", "0x1800", "0018", 1.5, 6144, -12)]
        [InlineData(FormatType.ULinear16, "HexValue=0x1800;ExponentValue=-12", "0x1800", "0018", 1.5, 6144, -12)]
        [InlineData(FormatType.SLinear16, "ExponentValue=-12;HexValue=0xE800", "0xE800", "00E8", -1.5, -6144, -12)]
        [InlineData(FormatType.SLinear16, "ExponentValue=-12;SmbsValue=00e8", "0xE800", "00E8", -1.5, -6144, -12)]
        [InlineData(FormatType.SLinear16, "ExponentValue=-12;Value=-1.5", "0xE800", "00E8", -1.5, -6144, -12)]
        [InlineData(FormatType.SLinear16, "ExponentValue=-12;MantissaValue=-6144", "0xE800", "00E8", -1.5, -6144, -12)]
        [InlineData(FormatType.SLinear16, "HexValue=0xE800;ExponentValue=-12", "0xE800", "00E8", -1.5, -6144, -12)]
        public void ConvertsFromEachField(FormatType type, string steps, string hex, string smbs, double value, int mantissa, int exponent)
        {
            // For example, Value=100 in Linear11 gives mantissa 800 and exponent −3, since 800 ·
            // 2^−3 = 100. The SMBus form is the hex word with its two bytes swapped (0xD3C0 →
            // C0D3), and lower-case input comes back upper-case. For the 16-bit formats the
            // exponent is not stored in the word, so setting it before or after the hex gives the
            // same result.
            var vm = new LinearDataFormatViewModel(type);
            var raised = new List<string>();
            vm.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            object[] before = null;
            foreach (var step in steps.Split(';').Select(s => s.Split('=')))
            {
                // Only the last step is under test, so the snapshot and the notification list are
                // both reset before each step and only the last step's remain.
                before = Snapshot(vm);
                raised.Clear();
                Set(vm, step[0], step[1]);
            }

            // The exponent is compared as an sbyte because that is the property's type; a boxed
            // int would not be Equal.
            Assert.Equal(new object[] { hex, smbs, value, mantissa, (sbyte) exponent }, Snapshot(vm));
            // Every field the last step changed is announced, so the window's editors follow.
            var after = Snapshot(vm);
            // Comparing by index works because Snapshot and Fields share one order.
            var changed = Fields.Where((f, i) => !Equals(before[i], after[i]));
            // Except leaves only the changed fields that got no notification; extra notifications
            // are allowed.
            Assert.Empty(changed.Except(raised));
        }

        [Theory]
        [InlineData(FormatType.Linear11, "MantissaValue", "1024", "1024 is out of range. Max value is 1023")]
        [InlineData(FormatType.Linear11, "Value", "40000000", "40000000 is out of range. Max value is 33521664")]
        [InlineData(FormatType.ULinear16, "Value", "-1", "-1 is out of range. Min value is 0")]
        [InlineData(FormatType.ULinear16, "MantissaValue", "65536", "65536 is out of range. Max value is 65535")]
        [InlineData(FormatType.SLinear16, "MantissaValue", "-32769", "-32769 is out of range. Min value is -32768")]
        [InlineData(FormatType.SLinear16, "ExponentValue", "16", "16 is out of range. Max value is 15")]
        [InlineData(FormatType.ULinear16, "ExponentValue", "-17", "-17 is out of range. Min value is -16")]
        public void RejectsOutOfRangeInput(FormatType type, string field, string input, string message)
        {
            var vm = new LinearDataFormatViewModel(type);
            // The limits: a Linear11 mantissa goes up to 1023 and a Linear11 value up to 1023 ·
            // 2^15 = 33521664. The exponent runs from −16 to 15. 16-bit mantissas run 0..65535
            // unsigned and −32768..32767 signed. Assert.Throws<Exception> requires exactly
            // System.Exception, not a subclass.
            Assert.Equal(message, Assert.Throws<Exception>(() => Set(vm, field, input)).Message);
        }

        [Theory]
        [InlineData("HexValue", "0x12345")]
        [InlineData("HexValue", "12G4")]
        [InlineData("HexValue", "12\n")]
        [InlineData("SmbsValue", "")]
        public void RejectsMalformedHex(string field, string input)
        {
            var vm = new LinearDataFormatViewModel(FormatType.Linear11);
            // More than four hex digits, a non-hex digit, a trailing newline and empty text are
            // all refused.
            Assert.Throws<FormatException>(() => Set(vm, field, input));
            // A refused write leaves the previous hex value in place.
            Assert.Equal("0x0000", vm.HexValue);
        }

        [Fact]
        public void ConfirmingTheDefaultExponentMarksItSet()
        {
            var vm = new LinearDataFormatViewModel(FormatType.ULinear16);
            var raised = new List<string>();
            vm.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            Assert.False(vm.IsExponentSet);
            Assert.StartsWith("Exponent not set", vm.ExponentValueToolTip);

            // Writing the exponent's current value, 0, still counts as confirming it.
            vm.ExponentValue = 0;

            Assert.True(vm.IsExponentSet);
            // No value field changes, so only these two notifications are raised, in this order.
            Assert.Equal(new[] { "IsExponentSet", "ExponentValueToolTip" }, raised);
            Assert.StartsWith("5 bit two’s complement", vm.ExponentValueToolTip);
        }
    }
}
