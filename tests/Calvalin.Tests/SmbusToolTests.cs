/*
 * Runs smbustool as a separate mono process on each call and checks its exit code and its exact
 * stdout and stderr text. The simulated adapter is set up only through environment variables, and
 * its registers live in a file. State therefore carries from one run to the next only when a test
 * hands the same file to both; otherwise every run starts with registers reading 0000. Script text
 * reaches the tool as -c arguments, as temp script files, or on standard input in interactive
 * mode. Errors are printed as source:row:column, followed by the source line and a caret under
 * that column.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Calvalin.Tests
{
    /// <summary>
    /// smbustool (015 over 005 and 008) started as its users start it: mono smbustool.exe, against
    /// the simulated TI adapter of stubs/TIDP.SAA, which the environment sets up. Each group is a
    /// class of its own, so the groups run in parallel.
    /// </summary>
    public static class SmbusToolTests
    {
        private class Result
        {
            public int Exit;
            public string Out;
            public string Err;
        }

        /// <summary>
        /// Runs the tool with adapter 1 holding a device at 12, adapter 2 one at 40, and registers
        /// kept in the given file (a fresh temp file when none).
        /// </summary>
        private static Result Run(string args, string input = null, string registers = null,
            string adapters = "1:12 2:40", string alert = null)
        {
            // CodeBase, not Location: the runner may load the tests from a shadow copy.
            var dir = Path.GetDirectoryName(new Uri(typeof(SmbusToolTests).Assembly.CodeBase).LocalPath);
            var exe = Path.Combine(dir, "smbustool.exe");
            // The command line is one string, so the exe path is quoted here and test arguments
            // carry their own quoting; quotes inside scripts must be escaped twice, once for C#
            // and once for this line.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // A list of adapter:address pairs; an empty string leaves the tool with no adapter at
            // all.
            psi.EnvironmentVariables["SAA_SIM_ADAPTERS"] = adapters;
            // A new temp file on each run means registers start blank unless the caller passes a
            // shared file.
            psi.EnvironmentVariables["SAA_SIM_REGISTERS"] = registers ?? Path.GetTempFileName();
            // This is the level the SMBALERT pin reports, HIGH unless a test asks for another.
            psi.EnvironmentVariables["SAA_SIM_ALERT"] = alert ?? "HIGH";
            using (var p = Process.Start(psi))
            {
                // Both output streams are drained asynchronously before stdin is written, so a
                // child blocked on a full pipe cannot stall the test.
                var stdout = p.StandardOutput.ReadToEndAsync();
                var stderr = p.StandardError.ReadToEndAsync();
                p.StandardInput.Write(input ?? "");
                // Closing stdin gives the tool end of input; interactive runs depend on this to
                // finish or to report that the stream closed.
                p.StandardInput.Close();
                // After a 20 s limit a hung tool is killed and the test fails instead of hanging.
                if (!p.WaitForExit(20000))
                {
                    p.Kill();
                    Assert.Fail("smbustool did not end");
                }
                // Line endings are normalized so the expected strings can use \n alone.
                return new Result
                {
                    Exit = p.ExitCode, Out = stdout.Result.Replace("\r\n", "\n"), Err = stderr.Result.Replace("\r\n", "\n")
                };
            }
        }

        private static string Script(string text)
        {
            // The temp path appears verbatim in the tool's error messages, so tests build their
            // expected text from it.
            var path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Runs one script line against the device at 12, printing what it reads.</summary>
        private static Result Line(string command, string registers = null) =>
            Run("-a 12 --output-read-data -c \"" + command.Replace("\"", "\\\"") + "\"", registers: registers);

        public class Jobs
        {
            [Fact]
            public void ScriptFileWritesValuesThatTheNextRunReadsBack()
            {
                var registers = Path.GetTempFileName();
                var file = Script("SET address=12\n21 WRITE_WORD 0A1B\n99 WRITE_BLOCK 414243\n");
                // A script file needs no -a, because its SET address line picks the device.
                var write = Run("\"" + file + "\"", registers: registers);
                Assert.Equal(0, write.Exit);
                // Without --output-read-data or -v, a successful run prints nothing.
                Assert.Equal("", write.Out + write.Err);

                // The block written as 414243 reads back byte for byte from the shared register
                // file.
                var read = Run("-a 12 --output-read-data -c \"21 READ_WORD\n99 READ_BLOCK\"", registers: registers);
                Assert.Equal(0, read.Exit);
                Assert.Equal("0A1B\n414243\n", read.Out);
            }

            [Fact]
            public void CommandOptionRunsTheGivenLineAndReadsAreSilentWithoutOutputReadData()
            {
                var registers = Path.GetTempFileName();
                // --command= is the long form of -c.
                Assert.Equal(0, Run("-a 12 --command=\"21 WRITE_WORD 0060\"", registers: registers).Exit);
                var silent = Run("-a 12 -c \"21 READ_WORD\"", registers: registers);
                Assert.Equal("", silent.Out);
                // The flag is also accepted after -c.
                Assert.Equal("0060\n", Run("-a 12 -c \"21 READ_WORD\" --output-read-data", registers: registers).Out);
            }

            [Fact]
            public void InteractiveRepliesAreFramedByDotsAndFailuresMarked()
            {
                // Each block of lines ends with "."; the first block prints 0102 and its
                // terminator, and the second fails on its expect.
                var r = Run("-a 12 --interactive",
                    "21 WRITE_WORD 0102\n21 READ_WORD\n.\n21 READ_WORD expect=0000\n.\n.\n");
                Assert.Equal(0, r.Exit);
                // A failure is printed as ".FAILURE", then the message, the line and a caret. The
                // row is the line's place within its block, and the caret sits under the first
                // differing byte of the expected data. The run still exits 0.
                Assert.Equal("0102\n.\n.FAILURE\ninteractive:1:21: Received data 0102 did not match expected data 0000\n" +
                             "21 READ_WORD expect=0000\n                    ^\n.\n", r.Out);
                // Input that ends without a closing "." is reported as an error.
                Assert.Contains("Input stream closed unexpectedly", Run("-a 12 --interactive", "21 READ_WORD\n").Err);
            }

            [Fact]
            public void AddressAndVariablesCarryFromSourceToSource()
            {
                var first = Script("SET address=12\n21 WRITE_WORD 0A1B\n21 READ_WORD => $v\n");
                var second = Script("22 WRITE_WORD ($v)\n");
                // The sources run in order in one session, so the first script's address and $v
                // are still set for the second script and for -c. Reads bound to a variable are
                // printed too.
                var r = Run("--output-read-data \"" + first + "\" \"" + second + "\" -c \"22 READ_WORD\"");
                Assert.Equal(0, r.Exit);
                Assert.Equal("0A1B\n0A1B\n", r.Out);
                // In interactive mode an address set in one block holds for the next; the first
                // block has no reads, so it prints only its ".".
                var i = Run("--interactive", "SET address=12\n.\n21 READ_WORD\n.\n.\n");
                Assert.Equal(".\n0000\n.\n", i.Out);
            }

            [Fact]
            public void DryRunNeedsNoAdapterAndSendsNothing()
            {
                var registers = Path.GetTempFileName();
                // A dry run with no adapter, even with -v, prints nothing and exits 0.
                var r = Run("-n -a 12 -v -c \"21 WRITE_WORD 0A1B\"", registers: registers, adapters: "");
                Assert.Equal(0, r.Exit);
                Assert.Equal("", r.Out + r.Err);
                // The register file was not written: the word still reads 0000.
                Assert.Equal("0000\n", Line("21 READ_WORD", registers).Out);
            }

            [Fact]
            public void AddressOptionPicksTheDevice()
            {
                // 12 and 0x12 reach the same device, so the address is read as hex either way.
                Assert.Equal(0, Run("-a 0x12 -c \"21 READ_WORD\"").Exit);
                Assert.Equal(0, Run("--address=12 -c \"21 READ_WORD\"").Exit);
                var absent = Run("-a 13 -c \"21 READ_WORD\"");
                Assert.Equal(1, absent.Exit);
                // There is no device at 13, so the NACK is reported at row 1, column 1 of the -c
                // argument.
                Assert.Equal("argument:1:1: SMBus adapter received NACK\n21 READ_WORD\n^\n", absent.Err);
            }

            [Fact]
            public void VerbosePrintsOneLinePerTransaction()
            {
                var r = Run("-v -a 12 -c \"21 WRITE_WORD 0A1B\n21 READ_WORD\nDELAY 1\"");
                Assert.Equal(0, r.Exit);
                // The columns are address, protocol, command code and write data, then the read
                // data after =>; [] marks none.
                Assert.Equal(
                    "argument:1:   12 Write Word  21 0A1B         => []          \n" +
                    "argument:2:   12 Read Word   21 []           => 0A1B        \n" +
                    "argument:3: DELAY 1ms\n", r.Out);
            }

            [Fact]
            public void SpeedAcceptsBothSpellingsOfBothSpeeds()
            {
                foreach (var speed in new[] {"100", "100kHz", "400", "400kHz"})
                    Assert.Equal(0, Run("-s " + speed + " -a 12 -c \"21 READ_WORD\"").Exit);
                // Unit names are matched case-sensitively, so 100KHZ is refused.
                var bad = Run("--speed=100KHZ -a 12 -c \"21 READ_WORD\"");
                Assert.Equal(1, bad.Exit);
                Assert.StartsWith("smbustool: Unknown speed \"100KHZ\", valid values are 100kHz and 400kHz\n", bad.Err);
            }

            [Fact]
            public void PullUpsAreConfiguredBeforeTheScriptRuns()
            {
                var r = Run("-p 2.2k -a 12 --output-read-data -c \"21 READ_WORD\"");
                Assert.Equal(0, r.Exit);
                // The pull-up confirmation is printed before any read data.
                Assert.Equal("Pull-up resistors configured successfully.\n0000\n", r.Out);
                var bad = Run("-p 3k -a 12 -c \"21 READ_WORD\"");
                Assert.Equal(1, bad.Exit);
                Assert.StartsWith("smbustool: Unknown pull-up setting \"3k\", valid values are " +
                                  "\"open, 1k, 2.2k, 668, 499, 333, 407, 289\"\n", bad.Err);
            }

            [Fact]
            public void RetriesOptionRepeatsAFailingCommand()
            {
                // The three verbose lines are the attempts of a single read, and the last is
                // tagged retry-2.
                var r = Run("-r 3 -v -a 13 -c \"21 READ_WORD\"");
                Assert.Equal(1, r.Exit);
                // Every line ends in \n, so Split leaves one empty tail, hence the − 1.
                Assert.Equal(3, r.Out.Split('\n').Length - 1);
                Assert.EndsWith("=> NACK retry-2\n", r.Out);
                // -r accepts values from 0 to 999.
                Assert.Equal("smbustool: Option --retries value 1000 is out of range, allowed range is 0-999\n",
                    Run("-r 1000 -c x").Err);
                Assert.Equal("smbustool: Unable to parse --retries option value ab\n", Run("--retries=ab -c x").Err);
            }

            [Fact]
            public void DisablePecRefusesExtendedCommandCodes()
            {
                // A four-digit code such as FE10 is an extended command code, and it works while
                // PEC is not disabled.
                Assert.Equal("1234\n", Line("FE10 WRITE_WORD 1234\nFE10 READ_WORD").Out);
                var r = Run("--disable-pec -a 12 -c \"FE10 WRITE_WORD 1234\"");
                Assert.Equal(1, r.Exit);
                Assert.StartsWith("argument:1:1: Unsupported extended command code without PEC\n", r.Err);
                // Ordinary one-byte command codes still work with PEC disabled.
                Assert.Equal(0, Run("--disable-pec -a 12 -c \"21 WRITE_WORD 1234\"").Exit);
            }

            [Fact]
            public void InterfaceNumberPicksTheAdapter()
            {
                // Adapter 2 holds only the device at 40, so 12 NACKs there; adapter 3 does not
                // exist.
                Assert.Equal(0, Run("--interface-no=2 -a 40 -c \"21 READ_WORD\"").Exit);
                Assert.Equal(1, Run("--interface-no=2 -a 12 -c \"21 READ_WORD\"").Exit);
                Assert.StartsWith("smbustool: Unable to initialise SMBus adapter\n",
                    Run("--interface-no=3 -a 12 -c \"21 READ_WORD\"").Err);
                Assert.StartsWith("smbustool: Invalid adapter number\n", Run("--interface-no=x -c x").Err);
            }

            [Fact]
            public void HelpAndVersion()
            {
                var help = Run("-h");
                Assert.Equal(0, help.Exit);
                Assert.StartsWith("Usage: smbustool [options] FILE ...\n", help.Out);
                Assert.Contains("--interface-no=VALUE", help.Out);
                var version = Run("--version");
                // --version exits with 1, unlike -h, which exits with 0.
                Assert.Equal(1, version.Exit);
                Assert.StartsWith("smbustool 4.9.0\n", version.Out);
            }
        }

        public class Errors
        {
            [Fact]
            public void OptionAndInputErrorsExitOneWithTheirMessage()
            {
                // With no file, no -c and no --interactive, the tool has no input.
                var none = Run("-a 12");
                Assert.Equal(1, none.Exit);
                Assert.Equal("smbustool: Missing input file\nTry `smbustool --help' for more information.\n", none.Err);
                Assert.Equal("smbustool: Unable to parse --address option value 123\n", Run("-a 123 -c x").Err);
                Assert.Equal("smbustool: --verbose can't be used with --interactive\n" +
                             "Try `smbustool --help' for more information.\n", Run("-v --interactive -c x").Err);
                // A fresh GUID name, so no such file can already exist.
                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".smbs");
                var missing = Run("\"" + path + "\"");
                Assert.Equal(1, missing.Exit);
                Assert.Equal("smbustool: Unable to open file '" + path + "'\n", missing.Err);
            }

            [Fact]
            public void NoAdapterFailsToInitialise()
            {
                // Without -n, an empty adapter list fails at initialisation, before any script
                // line runs.
                var r = Run("-a 12 -c \"21 READ_WORD\"", adapters: "");
                Assert.Equal(1, r.Exit);
                Assert.StartsWith("smbustool: Unable to initialise SMBus adapter\n", r.Err);
            }

            [Fact]
            public void ScriptErrorsShowFileRowColumnAndCaret()
            {
                var file = Script("SET address=12\n\n  21 READ_WORD expect=00FF\n");
                var r = Run("\"" + file + "\"");
                Assert.Equal(1, r.Exit);
                // Row 3 counts the blank line. The expected data 00FF starts at column 23, and its
                // first byte matches the 0000 read back, so the caret lands on the second byte at
                // column 25.
                Assert.Equal(file + ":3:25: Received data 0000 did not match expected data 00FF\n" +
                             "  21 READ_WORD expect=00FF\n" + new string(' ', 24) + "^\n", r.Err);
                // Column 4 points at the unknown protocol word.
                var syntax = Run("-a 12 -c \"21 READ_WORDS\"");
                Assert.Equal(1, syntax.Exit);
                Assert.StartsWith("argument:1:4: Syntax error: Expected SMBus protocol with command, got \"READ_WORDS\"\n",
                    syntax.Err);
            }
        }

        public class ScriptRules
        {
            [Fact]
            public void TokensCommandCodesDataAndComments()
            {
                // four hex digits are extension+command; [] is empty data; # starts a comment
                var r = Line("# a comment\nFE10 WRITE_BLOCK 0102 # another\nFE10 READ_BLOCK read_size_hint=2\n" +
                             "21 WRITE_WORD 00FF\n21 READ_WORD\n22 READ_BYTE\n03 SEND_BYTE");
                Assert.Equal(0, r.Exit);
                // Three reads print: the block 0102, the word 00FF, and the never-written byte at
                // 22 as 00. SEND_BYTE reads nothing.
                Assert.Equal("0102\n00FF\n00\n", r.Out);
                // The length of write data must match the protocol, and a word needs two bytes.
                Assert.Contains("Expected 2 bytes of write data for SMBus protocol 'Write Word'",
                    Line("21 WRITE_WORD 0A").Err);
                // An explicit [] still counts as write data.
                Assert.Contains("Write data not allowed for SMBus protocol 'Read Word'", Line("21 READ_WORD []").Err);
            }

            [Fact]
            public void ExpressionsCombineVariablesAndAndBindsTighterThanOr()
            {
                var r = Line("21 WRITE_WORD 0A1B\n21 READ_WORD => $v\n22 WRITE_WORD ($v | 00F0) & FFF0\n22 READ_WORD\n" +
                              "23 WRITE_WORD FF00 | 00FF & 0F0F\n23 READ_WORD");
                Assert.Equal(0, r.Exit);
                // (0A1B | 00F0) & FFF0 = 0AFB & FFF0 = 0AF0. With & binding first, FF00 | (00FF &
                // 0F0F) = FF00 | 000F = FF0F; working left to right would give 0F0F instead.
                Assert.Equal("0A1B\n0AF0\nFF0F\n", r.Out);
                // Both sides of an operator must have the same byte length.
                Assert.Contains("Differing lengths in left and right hand side of '|' operator",
                    Line("21 WRITE_WORD 00 | 0000").Err);
            }

            [Fact]
            public void ExpectComparesOnlyTheMaskedBits()
            {
                // Only masked bits are compared: 0A1B & FF00 = 0A00 = 0AFF & FF00.
                Assert.Equal(0, Line("21 WRITE_WORD 0A1B\n21 READ_WORD expect=0AFF expect_mask=FF00").Exit);
                // 0A1B & FFF0 = 0A10, so the second line passes; the unmasked 0A1C fails on its
                // second byte, at column 23.
                var r = Line("21 WRITE_WORD 0A1B\n21 READ_WORD expect=0A10 expect_mask=FFF0\n21 READ_WORD expect=0A1C");
                Assert.Equal(1, r.Exit);
                Assert.StartsWith("argument:3:23: Received data 0A1B did not match expected data 0A1C\n", r.Err);
                // A mask needs an expect value of the same length.
                Assert.Contains("expect_mask can not be used without an expect value", Line("21 READ_WORD expect_mask=FF00").Err);
                Assert.Contains("Expected data has different length than expect mask",
                    Line("21 READ_WORD expect=00 expect_mask=FF00").Err);
            }

            [Fact]
            public void CommandOptionsRetriesIgnoreNackAndIgnoreError()
            {
                // Device 13 is absent. The ignore_nack read gives one verbose line and no failure,
                // while retries=2 gives two more lines, the second tagged retry-1, so the count
                // includes the first attempt.
                var r = Run("-v -c \"SET address=13\n21 READ_WORD ignore_nack\n21 READ_WORD retries=2\"");
                Assert.Equal(1, r.Exit);
                Assert.Equal(3, r.Out.Split('\n').Length - 1);
                Assert.EndsWith("=> NACK retry-1\n", r.Out);
                // ignore_error lets the block read pass without its size, which otherwise fails as
                // shown next.
                Assert.Equal(0, Line("FE10 READ_BLOCK ignore_error").Exit);
                Assert.Contains("USB Adapter requires size for Read Block with extended command code", Line("FE10 READ_BLOCK").Err);
                // ignore_nack cannot be combined with binding the read to a variable.
                Assert.Contains("incompatible with the ignore_nack option", Line("21 READ_WORD ignore_nack => $v").Err);
            }

            [Fact]
            public void VariablesAndAddressAreScopedToTheirSequence()
            {
                var r = Line("BEGIN SEQUENCE\n21 READ_WORD => $v\nEND SEQUENCE\n22 WRITE_WORD ($v)");
                Assert.Equal(1, r.Exit);
                // Column 16 is the $ of $v in the write after END SEQUENCE.
                Assert.StartsWith("argument:4:16: Variable 'v' is not defined\n", r.Err);
                // the address set inside reverts to 12 after END
                Assert.Equal(0, Line("BEGIN SEQUENCE\nSET address=13\n21 READ_WORD ignore_nack\nEND SEQUENCE\n21 READ_WORD").Exit);
                // A command before any address, given by -a or by SET, is an error.
                Assert.Contains("SMBus address must be specified before the first SMBus command",
                    Run("-c \"21 READ_WORD\"").Err);
            }

            [Fact]
            public void SequenceRetriesRescueABlockThatFailedFirst()
            {
                // The first attempt reads 0000 back from 59, the second the 1111 the first left in 58.
                var r = Line("58 WRITE_WORD 0000\nBEGIN SEQUENCE retries=2\n58 READ_WORD => $old\n59 WRITE_WORD ($old)\n" +
                             "58 WRITE_WORD 1111\n59 READ_WORD\n59 READ_WORD expect=1111\nEND SEQUENCE");
                Assert.Equal(0, r.Exit);
                // only the last attempt's reads are printed
                Assert.Equal("1111\n1111\n", r.Out);
                // A sequence that fails on every attempt still exits with 1.
                Assert.Equal(1, Line("BEGIN SEQUENCE retries=2\n21 READ_WORD expect=FFFF\nEND SEQUENCE").Exit);
            }

            [Fact]
            public void SequenceWithoutEndIsASyntaxError()
            {
                var r = Line("BEGIN SEQUENCE retries=2\n21 READ_WORD\n");
                Assert.Equal(1, r.Exit);
                // The missing END is reported against the empty text at the end of input.
                Assert.Contains("Syntax error: Expected END, got \"\"", r.Err);
            }

            [Fact]
            public void PinsAreWrittenAndReadBack()
            {
                // Pin commands run without -a. PMBCTRL2 reads back the level just written, and
                // SMBALERT reports the level set through SAA_SIM_ALERT.
                var r = Run("--output-read-data -c \"PIN OUTPUT \\\"PMBCTRL2\\\" HIGH\nPIN INPUT \\\"PMBCTRL2\\\" expect=HIGH\n" +
                            "PIN INPUT \\\"SMBALERT\\\"\"", alert: "LOW");
                Assert.Equal(0, r.Exit);
                Assert.Equal("HIGH\nLOW\n", r.Out);
                // PMBCTRL3 was never written and reads LOW.
                Assert.Contains("Input-pin \"PMBCTRL3\" was LOW, expected HIGH", Run("-c \"PIN INPUT \\\"PMBCTRL3\\\" expect=HIGH\"").Err);
                // A pin name the adapter does not have is refused.
                Assert.Contains("Output-pin \"X\" is not available in the current SMBus adapter", Run("-c \"PIN OUTPUT \\\"X\\\" LOW\"").Err);
            }
        }
    }
}
