/*
 * Exercises the loop compensator through one shared server: a class fixture builds a service
 * locator, creates the factory and blocks until a compensator is ready, and xUnit passes that one
 * fixture to every test of the class. Most tests build inputs from the shared helpers below, call
 * a simulation, validation, gain search or optimisation, and check the results against bounds or
 * against a second call with changed inputs. The remaining tests start the server executable
 * directly to check its exit codes, call ActionHolder in-process for argument conversion and
 * caching, and check LoadPermutations on fixed numbers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Calvalin.Cmm;
using Calvalin.LC;
using Calvalin.LC.Cmm.Interface;
using Calvalin.LC.Interfaces;
using Calvalin.LC.Server;
using Calvalin.Util;
using Calvalin.Util.Fibers;
using Calvalin.Util.Interfaces;
using Xunit;

namespace Calvalin.Tests
{
    /// <summary>One factory, so one Calvalin.LC.Server process, for all loop compensator tests.</summary>
    public class LoopCompensatorServerFixture : IDisposable
    {
        /// <summary>
        /// Resolved from the test assembly's base directory five folders up, so it depends on the
        /// build output layout; GetFullPath collapses the ".." parts into an absolute path.
        /// </summary>
        public static readonly string RuntimeDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../../stubs/MathWorks.MATLAB.NET/runtime"));

        public readonly LoopCompensatorFactory Factory;
        public readonly ILoopCompensator Lc;

        public LoopCompensatorServerFixture()
        {
            // Prepending the folder puts it ahead of every other PATH entry for this process and
            // for any process it starts afterwards, since child processes inherit the environment;
            // it must happen before the factory is created.
            Environment.SetEnvironmentVariable("PATH", RuntimeDir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            var services = new ServiceLocator();
            services.Add<IApplicationVersionInformation>(new AppInfo());
            services.Add(new ApplicationFibers(new ThreadFiber("UI")));
            // AppDataDir and UserDataDir both return this temporary folder, so it is created
            // before the factory, which receives AppInfo through the locator, is built.
            Directory.CreateDirectory(AppInfo.Dir);
            Factory = new LoopCompensatorFactory(services);
            // Blocking on Result keeps the constructor synchronous; if the task faults, the
            // AggregateException fails every test of the class at once.
            Lc = Factory.GetLoopCompensatorAsync().Result;
        }

        /// <summary>
        /// Runs once, after the last test of the class, since the fixture is shared.
        /// </summary>
        public void Dispose() => Factory.Dispose();

        /// <summary>
        /// Supplies only a name, the temporary folder and a version; every other string is empty
        /// and the icon is null.
        /// </summary>
        private class AppInfo : IApplicationVersionInformation
        {
            public static readonly string Dir = Path.Combine(Path.GetTempPath(), "LoopCompensatorTests");
            public string ApplicationName => "LoopCompensatorTests";
            public Uri ApplicationIcon => null;
            public string ProductCode => "";
            public string FileExtension => "";
            public string ApplicationUpdateUrl => "";
            public string FileDialogFilter => "";
            public string ProductName => "";
            public string ProductNumber => "";
            public EVersion Version => EVersion.Parse("4.9.0");
            public string Copyright => "";
            public string AppDataDir => Dir;
            public string UserDataDir => Dir;
            public int EarliestProjectFileVersion => 0;
        }
    }

    /// <summary>
    /// xUnit builds a new instance of this class for each test, so the fields below are rebuilt per
    /// test while the fixture and its compensator are shared.
    /// </summary>
    public class LoopCompensatorTests : IClassFixture<LoopCompensatorServerFixture>
    {
        private readonly LoopCompensatorServerFixture _fx;
        private readonly ILoopCompensator _lc;
        /// <summary>
        /// The eleventh and twelfth arguments are the minimum and actual phase counts (the ASCR
        /// test copies them from MinNumOfPhases and NumberOfPhases), so this module has two phases
        /// at 500 kHz.
        /// </summary>
        private readonly Module _module = new Module("DEMO", "demo.mat", "caps.mat", 500e3, 500e3, false, false, false, 40, 2, 2, null);
        private readonly ModuleParameters _noParams = new ModuleParameters();
        private readonly LoopRequirements _loopReq = new LoopRequirements { PhaseMargin = 45, GainMargin = 6, PeakGain = 6, MaxFrequency = 100e3, NyquistGain = -6 };
        private readonly LoadTransientRequirements _loadReq = new LoadTransientRequirements
            { PeakVoutPos = 0.05, PeakVoutNeg = 0.05, RecoveryTime = 50e-6, RecoveryVoltageLevelPos = 0.005, RecoveryVoltageLevelNeg = 0.005 };
        /// <summary>
        /// Steps the load between 10 and 20, which LoadStepSim's current checks assert back as the
        /// output's minimum and maximum.
        /// </summary>
        private readonly LoadTransientParameters _ltp = new LoadTransientParameters { Istep = new[] { 10.0, 20.0 }, SlewRate = 100e6, StepPeriod = 200e-6, DutyMax = 0.8 };
        private readonly ControllerSpecificParameters _csp = new ControllerSpecificParameters(null);
        private readonly RegulatorSettings _rs = new RegulatorSettings { NaturalFrequency = new[] { 8e3, 8e3 }, Damping = 1, Gain = 17.5 };

        public LoopCompensatorTests(LoopCompensatorServerFixture fx)
        {
            _fx = fx;
            _lc = fx.Lc;
        }

        /// <summary>
        /// Four capacitor banks: the first two hold loadCaps parts each, the other two four each.
        /// With the default of 10, the typical total is 10×100 + 10×22 + 4×47 + 4×10 = 1448 µF.
        /// Sys(2) gives the smaller bank, and Sys(0) leaves the first two banks empty.
        /// </summary>
        private static SystemParameters Sys(int loadCaps = 10) => new SystemParameters
        {
            Vin = 12, Vout = 1.0, VinLowLim = 10, Iload = 20, WireResistance = 0.5e-3, Acr = 1e-3, VoltageDividerGain = 1,
            LoadCapacitor = new[] { Cap(100e-6, loadCaps), Cap(22e-6, loadCaps), Cap(47e-6, 4), Cap(10e-6, 4) },
            LoadESR = Enumerable.Range(0, 4).Select(_ => new ESR { Min = 3e-3, Typ = 4e-3, Max = 5e-3 }).ToArray(),
            Inductance = new Inductance { Min = 0.4e-6, Typ = 0.5e-6, Max = 0.6e-6 }
        };

        /// <summary>The second converter: 12 V to 1 V, one phase of 1 uH, 800 uF, 400 kHz; 10 A, steps of 5 A.</summary>
        private static readonly Module OnePhase = new Module("DEMO1", "demo1.mat", "caps.mat", 400e3, 400e3, false, false, false, 20, 1, 1, null);

        /// <summary>
        /// Steps of 5 to 10, matching the 10 A load that OnePhaseSys sets.
        /// </summary>
        private readonly LoadTransientParameters _onePhaseLtp = new LoadTransientParameters { Istep = new[] { 5.0, 10 }, SlewRate = 100e6, StepPeriod = 200e-6, DutyMax = 0.8 };

        /// <summary>
        /// Starts from Sys(0) so the first two banks are empty, then makes the third bank 8 × 100
        /// µF and empties the fourth, giving the 800 µF and 1 µH of the comment above.
        /// </summary>
        private static SystemParameters OnePhaseSys()
        {
            var s = Sys(0);
            s.Iload = 10;
            s.LoadCapacitor[2] = Cap(100e-6, 8);
            s.LoadCapacitor[3].NoOfCaps = 0;
            s.Inductance = new Inductance { Min = 0.8e-6, Typ = 1e-6, Max = 1.2e-6 };
            return s;
        }

        /// <summary>
        /// Spreads each value ±20 % around its typical value, e.g. Cap(100e-6, 10) gives 80, 100
        /// and 120 µF for ten parts.
        /// </summary>
        private static LoadCap Cap(double c, int n) => new LoadCap { Min = 0.8 * c, Typ = c, Max = 1.2 * c, NoOfCaps = n };

        /// <summary>
        /// Repeat yields the same RegulatorSettings reference four times, so all four entries are
        /// one object; the bin configuration arrays passed next to it select which entry is active.
        /// </summary>
        private List<RegulatorSettings> Rss => Enumerable.Repeat(_rs, 4).ToList();

        /// <summary>
        /// Built fresh on every call because MendedFaults overwrites Regulator.Gain while testing
        /// candidate gains.
        /// </summary>
        private static ModuleParameters WithRegulator() => new ModuleParameters
        {
            Windings = new Windings(), InternalResistors = new InternalResistors(), InternalInductors = new InternalInductors(),
            Regulator = new Regulator { Zeros = new[] { 8e3, 8e3 }, Poles = new[] { 0, 100e3, 200e3 }, HiddenGain = 0.1 }
        };

        /// <summary>
        /// MaxGain 800 is the upper bound the ASCR check asserts. Only the first two capacitor
        /// banks are marked for optimisation, so the other two keep their counts.
        /// </summary>
        private static OptimisationParameters Opt() => new OptimisationParameters
        {
            Rule = new[] { 1.0, 1.0, 5.0, 2.0 }, NaturalFrequencyLimit = new[] { 0.5, 2.0 }, MaxGain = 800,
            CapOptimisationParameters = new CapOptimisationParameters
            {
                MaxTotalCost = 100, Costs = new[] { 1.0, 0.5, 1.0, 0.5 }, Relations = new[] { 1.0, 1.0, 1.0, 1.0 },
                DoOptimize = new[] { true, true, false, false }
            }
        };

        /// <summary>
        /// Keeps only the capacitor results, so tests can inspect every permutation reported;
        /// regulator progress is dropped and the search is never cancelled.
        /// </summary>
        private class Reporter : IRegOptProgressReporter, ICapOptProgressReporter
        {
            public readonly List<CapOptResult> CapResults = new List<CapOptResult>();
            public void ReportProgressSolution(IFunctionResult<RegOptProgressData> functionResult) { }
            public void ReportProgress(IEnumerable<Tuple<double, double>> functionResult, int percent) { }
            public void ReportProgress(CapOptResult capOptResult) => CapResults.Add(capOptResult);
            public bool Canceled => false;
        }

        /// <summary>
        /// Checks that a typical value lies inside its own min–max range.
        /// </summary>
        private static void InRange(RangeValue v) => Assert.InRange(v.Typ, v.Range.Min, v.Range.Max);

        /// <summary>Settings found, with the goals of a stable loop: neither double.MaxValue nor the 1000 an unstable one adds.</summary>
        private static void Found(RegulatorSettingsResult r)
        {
            Assert.NotNull(r.RegulatorSettings);
            // The message prints both goals, so a failure shows which one reached 1000 or more.
            Assert.True(r.TotalGoal1 < 1000 && r.TotalGoal2 < 1000, r.TotalGoal1 + " " + r.TotalGoal2);
        }

        [Fact]
        public void SystemSimGivesTheFilterResonanceAndDamping()
        {
            var r = _lc.SystemSimAsync(_module, _noParams, Sys()).Result;
            // Checked after the first call, once the factory has had a chance to start its server.
            Assert.True(_fx.Factory.IsMatlabRuntimeInstalled && _fx.Factory.IsServerRunning);
            Assert.InRange(r.NaturalFrequency.Typ1, r.NaturalFrequency.Range.Min, r.NaturalFrequency.Range.Max);
            Assert.InRange(r.NaturalFrequency.Typ1, 5e3, 15e3);
            Assert.InRange(r.Damping.Typ1, r.Damping.Range.Min, r.Damping.Range.Max);
        }

        [Fact]
        public void ValidateGivesMarginsAndPlots()
        {
            var r = _lc.ValidateAsync(_module, _noParams, Sys(), _loopReq, _rs, new CutoffFrequencyFilter()).Result;
            var fd = r.FrequencyDomainResult;
            // Applies the range check to each of the six frequency-domain values in turn.
            new[] { fd.PhaseMargin, fd.GainMargin, fd.ClosedLoopPeakGain, fd.ClosedLoopBandwidth, fd.OutputImpedance, fd.GainAtNyquist }.ToList().ForEach(InRange);
            Assert.True(r.MeetsRequirements(_loopReq));
            Assert.True(fd.GainAtNyquist.Typ < 0);
            // Frequency and phase arrays must be the same length, one phase point per frequency.
            Assert.Equal(r.OpenLoopBodePlotData.Frequency.Length, r.OpenLoopBodePlotData.PhaseMaxGain.Length);
            Assert.NotEmpty(r.OutputImpedancePlotData.MagnitudeDataPoints);
        }

        [Fact]
        public void PidAutoGainFindsTheHighestGainMeetingTheRequirements()
        {
            // With 50 degrees and zeros at 0.8 fn the highest passing gain was rounded up to one that misses the phase margin.
            var pm50 = new LoopRequirements { PhaseMargin = 50, GainMargin = 6, PeakGain = 6, MaxFrequency = 100e3, NyquistGain = -6 };
            // The second case places the zeros at 0.8 times the system's own natural frequency,
            // combined with a 50° phase margin.
            var fn = _lc.SystemSimAsync(_module, _noParams, Sys()).Result.NaturalFrequency.Typ1;
            foreach (var (req, nf) in new[] { (_loopReq, 8e3), (pm50, 0.8 * fn) })
            {
                var rs = new RegulatorSettings { NaturalFrequency = new[] { nf, nf }, Damping = 1 };
                var gain = _lc.PidAutoGainAsync(_module, _noParams, Sys(), req, rs).Result;
                Func<double, bool> meets = g => _lc.ValidateAsync(_module, _noParams, Sys(), req,
                    new RegulatorSettings { NaturalFrequency = rs.NaturalFrequency, Damping = 1, Gain = g }, new CutoffFrequencyFilter()).Result.MeetsRequirements(req);
                // The returned gain must pass while a gain 0.5 higher must fail, so the search may
                // end no more than 0.5 below the highest passing gain.
                Assert.True(meets(gain));
                Assert.False(meets(gain + 0.5));
            }
        }

        [Fact]
        public void LoadStepSimGivesDeviationsGoalsAndCurrents()
        {
            var r = _lc.LoadStepSimAsync(_module, _noParams, Sys(), _loopReq, _loadReq, Rss, new[] { 0 }, null, _ltp, _csp).Result;
            // The negative deviation must be at least 1 mV, so a nonzero response was simulated,
            // and within the 50 mV limit.
            Assert.InRange(r.TimeDomainResult.VoltageDeviationNegative, 0.001, _loadReq.PeakVoutNeg);
            Assert.True(r.TotalGoal2 <= 0);
            Assert.Equal(r.LoadTransientPlotData.Time.Length, r.LoadTransientPlotData.Voltage.Length);
            // Compared to six decimal places, which lets the 10 and 20 steps come back with
            // rounding error.
            Assert.Equal(20, r.CurrentData.Out.Max, 6);
            Assert.Equal(10, r.CurrentData.Out.Min, 6);
            // Fewer capacitors: larger deviations.
            var few = _lc.LoadStepSimAsync(_module, _noParams, Sys(2), _loopReq, _loadReq, Rss, new[] { 0 }, null, _ltp, _csp).Result;
            // Sys(2) has two parts in each of the first two banks instead of ten.
            Assert.True(few.TimeDomainResult.VoltageDeviationNegative > r.TimeDomainResult.VoltageDeviationNegative);
        }

        [Fact]
        public void RegulatorOptimizeSearchesPidZeros()
        {
            // The fourth settings are the ones tuned, so the bin configuration makes them the active ones.
            var pid = _lc.RegulatorOptimizeAsync(OnePhase, _noParams, OnePhaseSys(), _loopReq, _loadReq, Rss, new[] { 3 }, null, _onePhaseLtp, _csp, Opt(), new Reporter()).Result;
            // Simulated on the same one-phase inputs so the zero bounds below scale with this
            // converter's own natural frequency.
            var system = _lc.SystemSimAsync(OnePhase, _noParams, OnePhaseSys()).Result;
            var zeros = pid.RegulatorSettings.NaturalFrequency;
            Found(pid);
            // Away from the start corner (0.5 fn, 0.5 fn): zeros that low leave a slow tail that outlasts the recovery time.
            Assert.InRange(zeros[0], system.NaturalFrequency.Typ1 * 0.5, zeros[1]);
            // The second zero lies between 0.6 times the first typical value and twice the second.
            Assert.InRange(zeros[1], system.NaturalFrequency.Typ1 * 0.6, system.NaturalFrequency.Typ2 * 2);
        }

        [Fact]
        public void AscrAndPmuOptimisationsFindSettings()
        {
            foreach (var (module, sys, ltp) in new[] { (_module, Sys(), _ltp), (OnePhase, OnePhaseSys(), _onePhaseLtp) })
            {
                // One frequency serves for both frequency arguments of each derived module.
                var f = module.Frequency;
                // Identical to the loop's module except for its name and the first boolean flag,
                // which is set here.
                var ascr = _lc.RegulatorOptimizeAsync(new Module("ASCR", "a.mat", "c.mat", f, f, true, false, false, 40, module.MinNumOfPhases, module.NumberOfPhases, null),
                    _noParams, sys, _loopReq, _loadReq, Rss, new[] { 0 }, null, ltp, _csp, Opt(), new Reporter()).Result;
                Found(ascr);
                // The 800 upper bound is the MaxGain given by Opt.
                Assert.InRange(ascr.RegulatorSettings.Gain, 50, 800);
                // A feedback divider of 10 kOhm over 15 kOhm (1 V from 0.6 V).
                var pmu = _lc.RegulatorOptimizeAsync(new Module("PMU", "p.mat", "c.mat", f, f, false, false, false, 40, module.MinNumOfPhases, module.NumberOfPhases, new PmuResistors(15, 10)),
                    _noParams, sys, _loopReq, _loadReq, Rss, new[] { 0 }, null, ltp, _csp, Opt(), new Reporter()).Result;
                Found(pmu);
                // The lower resistor found must lie between 1 and 10000.
                Assert.InRange(pmu.RegulatorSettings.Rlo, 1, 10000);
            }
        }

        [Fact]
        public void CapOptFindsTheCheapestPassingPermutationAndWritesItsCounts()
        {
            var sys = Sys();
            var reporter = new Reporter();
            // The search writes its counts back into the system parameters it receives, so sys is
            // kept to check them afterwards.
            var r = _lc.CapOptAsync(_module, _noParams, sys, _loopReq, _loadReq, Rss, new[] { 0 }, null, _ltp, _csp, Opt(), reporter).Result;
            Assert.True(r.GoalAchieved);
            Assert.InRange(r.Permutation.TotalCost, 1, 21);
            // The first two counts come from the chosen permutation; the last two stay at the 4
            // that Sys sets, because those banks are not optimised.
            Assert.Equal(new[] { r.Permutation.LoadCap1Count, r.Permutation.LoadCap2Count, 4, 4 }, sys.LoadCapacitor.Select(c => c.NoOfCaps));
            // At least one failing permutation must have been reported before the passing one.
            Assert.Contains(reporter.CapResults, c => !c.GoalAchieved);
            // The returned result is the very object last reported, not a copy.
            Assert.Same(r, reporter.CapResults.Last());
            // A load step no permutation can meet ends without a permutation and is not reported as met.
            var tight = new LoadTransientRequirements { PeakVoutPos = 1e-6, PeakVoutNeg = 1e-6, RecoveryTime = 50e-6, RecoveryVoltageLevelPos = 1e-7, RecoveryVoltageLevelNeg = 1e-7 };
            // A fresh Sys() is used because the first search rewrote the counts in sys.
            var none = _lc.CapOptAsync(_module, _noParams, Sys(), _loopReq, tight, Rss, new[] { 0 }, null, _ltp, _csp, Opt(), new Reporter()).Result;
            Assert.Null(none.Permutation);
            Assert.False(none.GoalAchieved);
        }

        [Fact]
        public void RippleSimGivesTheRippleAndItsWaveform()
        {
            var r = _lc.RippleSim(_module, Sys(), _loopReq, _rs, new Ripple { LoadCurrent = 20 }).Result;
            Assert.InRange(r.Ripple, 1e-5, 0.01);
            // The reported ripple must equal the waveform's peak-to-peak span to four decimal
            // places.
            Assert.Equal(r.Ripple, r.RippleSimPlotData.Voltage.Max() - r.RippleSimPlotData.Voltage.Min(), 4);
        }

        [Fact]
        public void RampSimRunsUpDownAndParallel()
        {
            var ramp = new Ramp { RiseTime = 1e-3, FallTime = 2e-3, MinDuty = 10, Tolerance = 2 };
            var r = _lc.RampSimAsync(_module, Sys(), _loopReq, _rs, ramp).Result;
            // The expected ramp-up trace runs from the simulated start, through 0 and the 1 ms
            // rise time, to the simulated end.
            Assert.Equal(new[] { r.RampUpSimPlotData.Time[0], 0, 1e-3, r.RampUpSimPlotData.Time.Last() }, r.ExpectedRampUpSimPlotData.Time);
            // The expected ramp-down goes from Vout, 1.0, down to 0.
            Assert.Equal(new[] { 1.0, 1.0, 0, 0 }, r.ExpectedRampDownSimPlotData.Voltage);
            Assert.Equal(1.0, r.RampUpSimPlotData.Voltage.Last(), 2);
            Assert.Equal(0.0, r.RampDownSimPlotData.Voltage.Last(), 2);
            Assert.InRange(r.UpDelay, 0, 1e-4);
            // The same Ramp object is switched to parallel, so the only input that changes between
            // the two runs is IsParallel.
            ramp.IsParallel = true;
            var p = _lc.RampSimAsync(_module, Sys(), _loopReq, _rs, ramp).Result;
            Assert.NotEqual(r.UpOverShoot, p.UpOverShoot);
            Assert.Equal(0.0, p.RampDownSimPlotData.Voltage.Last(), 2);
        }

        [Fact]
        public void NlrConfigDerivesModeCorrectionAndBlankingFromTheSystem()
        {
            var r = _lc.NlrConfigAsync(_module, Sys(), new NlrInnerThresholds { Load = 20, UnLoad = 3 }).Result;
            Assert.Equal(NlrMode.SingleLevel, r.Mode);
            Assert.Equal(15, r.Threshold.Load);
            Assert.Equal(3, r.Threshold.UnLoad);
            Assert.Equal(3, r.Threshold.Multiplier);
            Assert.InRange(r.CorrectionTime.LoadInner, 1, 15);
            Assert.Equal(0, r.CorrectionTime.LoadOuter);
        }

        [Fact]
        public void NlrConfigOptPicksTheBestBinLimitPair()
        {
            foreach (var (module, sys, ltp) in new[] { (_module, Sys(), _ltp), (OnePhase, OnePhaseSys(), _onePhaseLtp) })
            {
                // Materialised so the entries can be indexed; the first four entries must all be
                // 1.
                var limits = _lc.NlrConfigOptAsync(module, _noParams, sys, _loopReq, _loadReq, Rss, new[] { 0 }, ltp, _csp).Result.ToList();
                Assert.Equal(new[] { 1, 1, 1, 1 }, limits.Take(4));
                // Past the lowest pair (3, 2), where the response's swing back outweighs the peak it cuts.
                Assert.InRange(limits[4], 4, 12);
                // The sixth entry must lie between 2 and one below the fifth.
                Assert.InRange(limits[5], 2, limits[4] - 1);
            }
        }

        [Fact]
        public void LoadPermutationMeetsTheTargetCostAndChecksItsArguments()
        {
            // Only the first two banks are free here, starting from counts 0, 0, 4, 4 with a
            // target cost of 30.
            var p = LoadPermutations.GetLoadPermutation(new[] { 1.0, 0.5, 1.0, 0.5 }, new[] { 1.0, 1, 1, 1 }, new[] { true, true, false, false }, new[] { 0, 0, 4, 4 }, 30);
            Assert.Equal("(4, 4, 20, 20) = 30", p.ToString());
            // All four banks are free with equal relations; the counts must come out as 14, 15,
            // 14, 14, costing 14×2 + 15×3 + 14×1 + 14×1 = 101, exactly the target.
            p = LoadPermutations.GetLoadPermutation(new[] { 2.0, 3, 1, 1 }, new[] { 1.0, 1, 1, 1 }, new[] { true, true, true, true }, new int[4], 101);
            Assert.Equal(new[] { 14, 15, 14, 14 }, new[] { p.LoadCap1Count, p.LoadCap2Count, p.ModuleCap1Count, p.ModuleCap2Count });
            // Three costs against four of everything else must throw ArgumentException.
            Assert.Throws<ArgumentException>(() => LoadPermutations.GetLoadPermutation(new double[3], new double[4], new bool[4], new int[4], 1));
        }

        /// <summary>
        /// Looked up beside the test assembly, so the server must be copied into the test output.
        /// </summary>
        private static string ServerExe => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Calvalin.LC.Server.exe");

        [Fact]
        public void ServerExitsWith1WithoutArgumentAnd0AfterShutDown()
        {
            using (var p = Process.Start(new ProcessStartInfo(ServerExe) { UseShellExecute = false }))
            {
                Assert.True(p.WaitForExit(30000));
                // Started without an argument, the server must exit within 30 s with code 1.
                Assert.Equal(1, p.ExitCode);
            }
            // A new GUID per run gives a channel name that no other run or leftover server uses.
            var port = "LoopCompensatorTest_" + Guid.NewGuid().ToString("N");
            using (var p = Process.Start(new ProcessStartInfo(ServerExe, port) { UseShellExecute = false }))
            {
                // GetObject only builds a remoting proxy for the IPC URL; nothing connects until
                // the first call.
                var holder = (IActionHolder)Activator.GetObject(typeof(IActionHolder), "ipc://" + port + "/ActionHolderRemoteObj");
                // Retries KeepAlive every 250 ms while the server starts; once i reaches 40 the
                // filter is false, so the 41st failure propagates and fails the test.
                for (var i = 0; ; i++)
                {
                    try { holder.KeepAlive(); break; }
                    catch (Exception) when (i < 40) { System.Threading.Thread.Sleep(250); }
                }
                // The server may exit before its reply is out, as the client's Dispose allows for.
                try { holder.ShutDown(); } catch (System.Runtime.Remoting.RemotingException) { }
                Assert.True(p.WaitForExit(30000));
                // After ShutDown the server must exit within 30 s with code 0.
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>
        /// Mixes arrays, lists, dictionaries and boxed numbers to exercise argument conversion. The
        /// module path and vin are the only inputs the cache tests vary.
        /// </summary>
        private static object[] SystemSimArgs(string module, double vin) => new object[]
        {
            module, "caps.mat", new Dictionary<string, object> { { "Regulator", new Dictionary<string, object> { { "Zeros", new[] { 1.0, 2 } }, { "Gain", 3 } } } },
            500e3, vin, 1.0, 20.0, 0.0, new[] { 1e-4, 1e-4, 1e-4 }, new List<double> { 1e-4, 1e-4, 1e-4 }, new double[3], new double[3],
            new[] { 1e-3, 1e-3, 1e-3 }, new double[3], new double[3], new double[3], new double[4], new double[4], 1, new double[] { 10, 10, 0, 0 }, 0, 0.0,
            new List<double[]> { new[] { 0.5e-6, 0.5e-6, 0.5e-6 } }, 20.0, 2
        };

        [Fact]
        public void ActionHolderConvertsArgumentsAndResultsAndCachesPerCall()
        {
            // Used directly in-process, with no server or remoting between the test and the
            // function.
            var holder = new ActionHolder();
            var r = holder.Apply("FunctionSystemSim", 3, SystemSimArgs("x/module.mat", 12));
            Assert.Equal(new[] { 0.0 }, (double[])r[0]);
            Assert.Equal(4, ((double[])r[1]).Length);
            // Identical arguments return the very same array, from the cache.
            Assert.Same(r, holder.Apply("FunctionSystemSim", 3, SystemSimArgs("x/module.mat", 12)));
            // A different vin must miss the cache, and so must a different module path on the next
            // line.
            Assert.NotSame(r, holder.Apply("FunctionSystemSim", 3, SystemSimArgs("x/module.mat", 5)));
            Assert.NotSame(r, holder.Apply("FunctionSystemSim", 3, SystemSimArgs("y/other.mat", 12)));
            // Requesting a single output with the same arguments still gives the same first value.
            Assert.Equal(new[] { 0.0 }, (double[])holder.Apply("FunctionSystemSim", 1, SystemSimArgs("x/module.mat", 12))[0]);
            // A DateTime has no conversion, so the call throws with a message naming the
            // unsupported type.
            var e = Assert.Throws<Exception>(() => holder.Apply("FunctionSystemSim", 3, new object[] { "m.mat", DateTime.Now }));
            Assert.Contains("Unsupported type", e.Message);
        }

        [Fact]
        public void MendedFaults()
        {
            // Validation without requirements sends the five values the function takes.
            Assert.NotNull(_lc.ValidateAsync(_module, _noParams, Sys(), null, _rs, new CutoffFrequencyFilter()).Result.FrequencyDomainResult);
            // Empty module parameters and no settings: nothing to compute from.
            Assert.Equal(0, _lc.PidAutoGainAsync(_module, _noParams, Sys(), _loopReq, null).Result);
            // The gain search through validation ends on the highest passing gain, its last candidate tested too.
            var mp = WithRegulator();
            // Null settings make the search work from the regulator held in the module parameters.
            var gain = _lc.PidAutoGainAsync(_module, mp, Sys(), _loopReq, null).Result;
            // Overwrites mp.Regulator.Gain on each call, so after both checks mp holds gain + 0.1.
            Func<double, bool> meets = g =>
            {
                mp.Regulator.Gain = g;
                return _lc.ValidateAsync(_module, mp, Sys(), _loopReq, null, new CutoffFrequencyFilter()).Result.MeetsRequirements(_loopReq);
            };
            Assert.True(meets(gain));
            // One step of 0.1 above the result must already fail.
            Assert.False(meets(gain + 0.1));
            // A capacitor search that starts at cost 0 ends.
            var sys = Sys(0);
            // With every bank at zero parts, the search starts at a total cost of 0.
            sys.LoadCapacitor[2].NoOfCaps = sys.LoadCapacitor[3].NoOfCaps = 0;
            var capOpt = _lc.CapOptAsync(_module, _noParams, sys, _loopReq, _loadReq, Rss, new[] { 0 }, null, _ltp, _csp, Opt(), new Reporter());
            // Wait returns false after 60 s, so a search that never ends fails the test instead of
            // hanging the run; a faulted task throws from Wait instead.
            Assert.True(capOpt.Wait(60000));
        }
    }
}
