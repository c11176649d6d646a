// Example: what a caller of Calvalin.LC does. It hands the factory a service locator, gets the loop compensator (which
// starts Calvalin.LC.Server.exe), runs each job once on a 1 V / 20 A two-phase buck and disposes (the server stops).
// The MATLAB runtime is the stand-in of stubs/MathWorks.MATLAB.NET: its runtime/ folder must be on PATH.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvalin.Cmm;
using Calvalin.LC;
using Calvalin.LC.Interfaces;
using Calvalin.Util;
using Calvalin.Util.Fibers;
using Calvalin.Util.Interfaces;

internal static class Program
{
    private static void Main()
    {
        // The factory gets only this locator. It carries the version information, whose AppDataDir
        // is a folder under the temp path, and the application fibers built on a thread fiber
        // named "UI".
        var services = new ServiceLocator();
        services.Add<IApplicationVersionInformation>(new AppInfo());
        services.Add(new ApplicationFibers(new ThreadFiber("UI")));
        // The folder is created before the factory is made, and CreateDirectory does nothing when
        // the folder is already there.
        Directory.CreateDirectory(services.Get<IApplicationVersionInformation>().AppDataDir);

        using (var factory = new LoopCompensatorFactory(services))
        {
            // When the runtime is missing, the example ends with exit code 1 before the
            // compensator is requested.
            if (!factory.IsMatlabRuntimeInstalled)
            {
                Console.Error.WriteLine("The MATLAB runtime (mclmcrrt9_3.dll) was not found on PATH.");
                Environment.Exit(1);
            }
            // Result blocks until the task finishes, and a failure surfaces as an
            // AggregateException wrapping the original one; every job below is awaited the same
            // way, so they run strictly one after another.
            var lc = factory.GetLoopCompensatorAsync().Result;
            Console.WriteLine("server running: " + factory.IsServerRunning);

            var module = new Module("DEMO", "demo_module.mat", "demo_caps.mat", 500e3, 500e3, false, false, false, 40, 2, 2, null);
            var mp = new ModuleParameters();
            // Each System() call builds a new parameter object, so sys keeps its values when
            // CapOpt below is handed its own copy.
            var sys = System();
            var loopReq = new LoopRequirements { PhaseMargin = 45, GainMargin = 6, PeakGain = 6, MaxFrequency = 100e3, NyquistGain = -6 };
            var loadReq = new LoadTransientRequirements { PeakVoutPos = 0.05, PeakVoutNeg = 0.05, RecoveryTime = 50e-6, RecoveryVoltageLevelPos = 0.005, RecoveryVoltageLevelNeg = 0.005 };
            var ltp = new LoadTransientParameters { Istep = new[] { 10.0, 20.0 }, SlewRate = 100e6, StepPeriod = 200e-6, DutyMax = 0.8 };
            var csp = new ControllerSpecificParameters(null);
            // Gain 0 is only a start: PidAutoGain's result replaces it below, so Validate and the
            // later jobs see the tuned gain.
            var rs = new RegulatorSettings { NaturalFrequency = new[] { 8e3, 8e3 }, Damping = 1, Gain = 0 };

            var system = lc.SystemSimAsync(module, mp, sys).Result;
            Console.WriteLine($"SystemSim: natural frequency {system.NaturalFrequency.Typ1:F0} Hz, damping {system.Damping.Typ1:F3}");
            rs.Gain = lc.PidAutoGainAsync(module, mp, sys, loopReq, rs).Result;
            Console.WriteLine($"PidAutoGain: gain {rs.Gain} dB");
            // Only the frequency-domain part of the result is kept; PhaseMarginFrequency[0] reads
            // the first entry, so that array must hold at least one value.
            var fd = lc.ValidateAsync(module, mp, sys, loopReq, rs, new CutoffFrequencyFilter()).Result.FrequencyDomainResult;
            Console.WriteLine($"Validate: phase margin {fd.PhaseMargin.Typ:F1} deg at {fd.PhaseMarginFrequency[0]:F0} Hz, gain margin {fd.GainMargin.Typ:F1} dB, peak {fd.ClosedLoopPeakGain.Typ:F2} dB");
            // Enumerable.Repeat puts the same rs reference in all four slots, so the four
            // regulator settings are one object and share its tuned gain.
            var rss = Enumerable.Repeat(rs, 4).ToList();
            // Here the bin configuration {0} selects the first of the four settings. Deviations
            // are in volts and scaled by 1e3 to mV, so 0.0123 V prints as 12.3.
            var step = lc.LoadStepSimAsync(module, mp, sys, loopReq, loadReq, rss, new[] { 0 }, new int[0], ltp, csp).Result;
            Console.WriteLine($"LoadStepSim: deviation +{step.TimeDomainResult.VoltageDeviationPositive * 1e3:F1}/-{step.TimeDomainResult.VoltageDeviationNegative * 1e3:F1} mV, goal {step.TotalGoal2:F3}");
            var opt = new OptimisationParameters
            {
                Rule = new[] { 1.0, 1.0, 5.0, 2.0 }, NaturalFrequencyLimit = new[] { 0.5, 2.0 }, MaxGain = 800,
                CapOptimisationParameters = new CapOptimisationParameters
                {
                    MaxTotalCost = 100, Costs = new[] { 1.0, 0.5, 1.0, 0.5 }, Relations = new[] { 1.0, 1.0, 1.0, 1.0 },
                    DoOptimize = new[] { true, true, false, false }
                }
            };
            // The fourth settings are the ones tuned, so the bin configuration makes them the active ones.
            var reg = lc.RegulatorOptimizeAsync(module, mp, sys, loopReq, loadReq, rss, new[] { 3 }, new int[0], ltp, csp, opt, new Reporter()).Result;
            // The optimised settings are only read from the result; rs is not assigned from them
            // here, so the jobs after this one keep using the PidAutoGain gain.
            Console.WriteLine($"RegulatorOptimize: zeros {reg.RegulatorSettings.NaturalFrequency[0]:F0}/{reg.RegulatorSettings.NaturalFrequency[1]:F0} Hz, gain {reg.RegulatorSettings.Gain} dB, goal {reg.TotalGoal1:F3}");
            // CapOpt writes the counts it tries into the system parameters it is given, so it gets a copy.
            var cap = lc.CapOptAsync(module, mp, System(), loopReq, loadReq, rss, new[] { 0 }, new int[0], ltp, csp, opt, new Reporter()).Result;
            Console.WriteLine($"CapOpt: cheapest passing permutation {cap.Permutation}");
            // The ripple is in volts, so 0.0042 V prints as 4.20 mV p-p.
            var ripple = lc.RippleSim(module, sys, loopReq, rs, new Ripple { LoadCurrent = 20 }).Result;
            Console.WriteLine($"RippleSim: {ripple.Ripple * 1e3:F2} mV p-p");
            // The two ramp runs use identical rise, fall, minimum-duty and tolerance values, first
            // with IsParallel false and then true. Delays are in seconds scaled by 1e6, so 2.5e-6
            // s prints as 2.5 us.
            foreach (var parallel in new[] { false, true })
            {
                var ramp = lc.RampSimAsync(module, sys, loopReq, rs, new Ramp { RiseTime = 1e-3, FallTime = 1e-3, MinDuty = 10, Tolerance = 2, IsParallel = parallel }).Result;
                Console.WriteLine($"RampSim{(parallel ? " (parallel)" : "")}: up delay {ramp.UpDelay * 1e6:F1} us, overshoot {ramp.UpOverShoot * 1e3:F2} mV; down delay {ramp.DownDelay * 1e6:F1} us");
            }
            var nlr = lc.NlrConfigAsync(module, sys, new NlrInnerThresholds { Load = 3, UnLoad = 3 }).Result;
            Console.WriteLine($"NlrConfig: mode {nlr.Mode}, load inner {nlr.CorrectionTime.LoadInner}, blanking {nlr.PulseBlanking.Load}");
            // The returned limits are joined with ", " into one line.
            var limits = lc.NlrConfigOptAsync(module, mp, sys, loopReq, loadReq, rss, new[] { 0 }, ltp, csp).Result;
            Console.WriteLine("NlrConfigOpt: bin limits " + string.Join(", ", limits));
            // The first three arrays repeat the Costs, Relations and DoOptimize values given to
            // the optimisers above; this is a static call, made without the compensator instance.
            var permutation = LoadPermutations.GetLoadPermutation(new[] { 1.0, 0.5, 1.0, 0.5 }, new[] { 1.0, 1.0, 1.0, 1.0 },
                new[] { true, true, false, false }, new[] { 0, 0, 4, 4 }, 30);
            Console.WriteLine("LoadPermutations: " + permutation);
        }
        // Reached only after the using block has disposed the factory.
        Console.WriteLine("disposed: the server has been asked to shut down");
    }

    /// <summary>Four capacitor banks (two on the load, two on the module), 0.5 uH per phase.</summary>
    private static SystemParameters System() => new SystemParameters
    {
        Vin = 12, Vout = 1.0, VinLowLim = 10, Iload = 20, WireResistance = 0.5e-3, Acr = 1e-3, VoltageDividerGain = 1,
        LoadCapacitor = new[] { Cap(100e-6, 10), Cap(22e-6, 10), Cap(47e-6, 4), Cap(10e-6, 4) },
        LoadESR = new[] { Esr(5e-3), Esr(3e-3), Esr(4e-3), Esr(4e-3) },
        Inductance = new Inductance { Min = 0.4e-6, Typ = 0.5e-6, Max = 0.6e-6, Tolerance = 20 }
    };

    /// <summary>
    /// Min and Max are 20 % below and above the typical value, matching Tolerance 20: Cap(100e-6,
    /// 10) gives 80 uF, 100 uF and 120 uF for ten capacitors.
    /// </summary>
    private static LoadCap Cap(double c, int n) => new LoadCap { Min = 0.8 * c, Typ = c, Max = 1.2 * c, Tolerance = 20, NoOfCaps = n };

    /// <summary>
    /// Uses the same ±20 % spread, so Esr(5e-3) gives 4, 5 and 6 mOhm.
    /// </summary>
    private static ESR Esr(double r) => new ESR { Min = 0.8 * r, Typ = r, Max = 1.2 * r, Tolerance = 20 };

    /// <summary>
    /// Serves both the RegOpt and CapOpt jobs: progress reports are dropped, and Canceled is always
    /// false, so neither optimisation is asked to stop.
    /// </summary>
    private class Reporter : IRegOptProgressReporter, ICapOptProgressReporter
    {
        public void ReportProgressSolution(IFunctionResult<RegOptProgressData> functionResult) { }
        public void ReportProgress(IEnumerable<Tuple<double, double>> functionResult, int percent) { }
        public void ReportProgress(CapOptResult capOptResult) { }
        public bool Canceled => false;
    }

    /// <summary>The host program's data; the server runs in a temporary folder.</summary>
    private class AppInfo : IApplicationVersionInformation
    {
        public string ApplicationName => "LoopCompensatorExample";
        public Uri ApplicationIcon => null;
        public string ProductCode => "";
        public string FileExtension => "";
        public string ApplicationUpdateUrl => "";
        public string FileDialogFilter => "";
        public string ProductName => "Calvalin E3";
        public string ProductNumber => "";
        public EVersion Version => EVersion.Parse("4.9.0");
        public string Copyright => "";
        /// <summary>
        /// UserDataDir returns this same temp folder, so both kinds of data land in one place.
        /// </summary>
        public string AppDataDir => Path.Combine(Path.GetTempPath(), "LoopCompensatorExample");
        public string UserDataDir => AppDataDir;
        public int EarliestProjectFileVersion => 0;
    }
}
