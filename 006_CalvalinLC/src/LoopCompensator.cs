/*
 * Runs loop-compensation analyses for a power-stage module. Module, load and requirement data are
 * packed into positional argument lists for named functions on a server object, and the positional
 * outputs are unpacked into result objects. Each public operation queues an Internal method on the
 * injected fiber, and the Internal methods call one another directly, so validation, system and
 * load-step simulations serve as building blocks for several searches: capacitor cost, PID zero
 * frequencies, PMU Rlo, regulator gain and bin limits. Several search paths write into the passed
 * SystemParameters or ModuleParameters, so the caller sees the last probed values afterwards. The
 * first output of every server call is a return code, and any code other than 0 becomes an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Calvalin.LC.Interfaces;
using Calvalin.Util;
using Calvalin.Util.Fibers;

namespace Calvalin.LC
{
    /// <summary>
    /// Holds no per-call state besides the two injected collaborators; everything a computation
    /// needs is passed in as arguments and rebuilt per call, for example a fresh Load snapshot of
    /// the system parameters.
    /// </summary>
    internal class LoopCompensator : ILoopCompensator
    {
        /// <summary>
        /// Every public operation is handed to this fiber, and the returned task completes with the
        /// computed result.
        /// </summary>
        private readonly IFiber _fiber;
        /// <summary>
        /// Target of every Apply call; the first argument names the remote function, the second
        /// matches the number of output slots read from the returned list, and the rest are
        /// positional inputs whose order must match the function.
        /// </summary>
        private readonly LoopCompensatorServer _server;

        public LoopCompensator(IFiber fiber, LoopCompensatorServer server)
        {
            _fiber = fiber;
            _server = server;
        }

        /// <summary>
        /// Queues f on the fiber and returns its task. Internal methods call each other directly
        /// rather than through this helper, so a nested computation does not queue a second time.
        /// </summary>
        private Task<T> OnFiber<T>(Func<T> f)
        {
            return _fiber.EnqueueAsync(f);
        }

        public Task<CapOptResult> CapOptAsync(Module module, ModuleParameters moduleParameters,
            SystemParameters sysParams, LoopRequirements loopReq,
            LoadTransientRequirements loadReq, IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig, IReadOnlyList<int> binLimits, LoadTransientParameters ltp,
            ControllerSpecificParameters csp, OptimisationParameters optParams,
            ICapOptProgressReporter reporter)
        {
            // All twelve arguments are captured in the closure and read only when the fiber runs
            // it, so changes the caller makes in between are visible to the search.
            return OnFiber(() =>
                CapOptInternal(module, moduleParameters, sysParams, loopReq, loadReq, rss, binConfig, binLimits,
                    ltp, csp, optParams, reporter));
        }

        /// <summary>
        /// Searches for a cheap capacitor permutation that meets the load-transient goal. Each pass
        /// tests one permutation at target cost mids and moves the [loCost, hiCost] window, then
        /// runs a final fine-tuned optimisation on the best permutation found. Returns null when
        /// requirements or optimisation parameters are missing, or when the reporter signals
        /// cancellation.
        /// </summary>
        private CapOptResult CapOptInternal(Module module, ModuleParameters moduleParams, SystemParameters sysParams,
            LoopRequirements loopReq, LoadTransientRequirements loadReq, IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig, IReadOnlyList<int> binLimits, LoadTransientParameters ltp,
            ControllerSpecificParameters csp, OptimisationParameters optParams, ICapOptProgressReporter reporter)
        {
            // CapOptimisationParameters is checked after the null test on optParams, so the
            // short-circuit keeps the property access from running on a null object.
            if (AnyEqualsNull(loopReq, loadReq, optParams) || optParams.CapOptimisationParameters == null)
            {
                return null;
            }

            // Regulator settings found so far, keyed by the permutation's total cost, are reused
            // as starting points for later permutations.
            var cachedSettings = new Dictionary<double, RegulatorSettings>();
            // Picks the cached settings with the largest cost not above the given cost. For
            // example, with keys 10 and 20 and cost 15 it returns the settings of 10; with cost 5
            // the Maybe stays empty.
            Func<double, RegulatorSettings> getCachedSettings = cost =>
                Maybe.MaybeMax(cachedSettings.Keys.Where(c => c <= cost)).Map(c => cachedSettings[c]).ToObject();

            // During the search each pass is judged on TotalGoal2 with goal 0, matching the
            // pass/fail test below.
            var options = new Options<RegOptProgressData>(x => x.TotalGoal2)
            {
                Size = 0.2,
                Goal = 0
            };
            var capOptParams = optParams.CapOptimisationParameters;

            // The lower bound adds the cheaper of the first two costs to the cheaper of the last
            // two. Costs {2,3,1,4} give loCost 2 + 1 = 3.
            var loCost = Math.Min(capOptParams.Costs[0], capOptParams.Costs[1]) +
                         Math.Min(capOptParams.Costs[2], capOptParams.Costs[3]);
            var hiCost = capOptParams.MaxTotalCost;

            // Number of halvings of the initial window, used to scale progress. With loCost 3 and
            // MaxTotalCost 65, steps is ceil(log2 62) = 6.
            var steps = Math.Ceiling(Math.Log(hiCost - loCost, 2));

            // Starts the target cost at the cost of the capacitor counts currently in sysParams.
            // Counts {2,0,1,0} with costs {2,3,1,4} give 2*2 + 1*1 = 5.
            var mids = new[]
            {
                sysParams.LoadCapacitor[0].NoOfCaps, sysParams.LoadCapacitor[1].NoOfCaps,
                sysParams.LoadCapacitor[2].NoOfCaps, sysParams.LoadCapacitor[3].NoOfCaps
            }.Select((n, j) => n * capOptParams.Costs[j]).Sum();
            // Last permutation that met the goal; it stays null if none did, which makes the final
            // result report GoalAchieved false.
            ILoadPermutation bestSoFar = null;

            // The search stops once the window is no wider than the cheapest single capacitor
            // cost, so no further step can change the total.
            while (hiCost - loCost > capOptParams.Costs.Min())
            {
                if (reporter.Canceled)
                {
                    return null;
                }

                // The permutation is built from the counts now in sysParams, which the previous
                // pass overwrote in CapOptTestPermutation, plus the target cost mids.
                var permutation =
                    LoadPermutations.GetLoadPermutation(capOptParams.Costs, capOptParams.Relations,
                        capOptParams.DoOptimize, sysParams.LoadCapacitor.Select(lc => lc.NoOfCaps).ToArray(), mids);
                // Maps the remaining window width to 0..100 on a log scale. With steps 6, a width
                // of 62 gives log2 64 = 6 and progress 0, while a width of 14 gives log2 16 = 4
                // and round(100 * (1 - 4/6)) = 33.
                var capOptProgress = (int) Math.Round(100 * (1 - Math.Log(hiCost - loCost + 2, 2) / steps));

                var regOptReporter = new RegOptProgressReporter(reporter, capOptProgress, permutation);

                // Warm-starts the regulator optimisation from the settings cached at the nearest
                // cost at or below this permutation's cost.
                var initRs = getCachedSettings(permutation.TotalCost);

                var res = CapOptTestPermutation(module, moduleParams, sysParams, loopReq, loadReq, rss, binConfig,
                    binLimits, ltp, csp, optParams, regOptReporter, options, permutation, initRs, false);

                // One progress report per tested permutation. RegOptProgress is 100 because this
                // permutation's regulator run has finished.
                reporter.ReportProgress(new CapOptResult
                {
                    Permutation = permutation,
                    GoalAchieved = res.TotalGoal2 <= 0,
                    RegOptProgress = 100,
                    CapOptProgress = capOptProgress,
                    RegOptResult = res
                });

                // Settings are cached only when the test produced them; load-step-only tests
                // return RegulatorSettings null and leave the cache untouched.
                if (res.RegulatorSettings != null)
                {
                    cachedSettings[permutation.TotalCost] = res.RegulatorSettings;
                }

                // A pass succeeds when TotalGoal2 is at most 0. Success lowers hiCost below mids
                // and failure raises loCost above it. Both bounds move from the target cost mids,
                // not from permutation.TotalCost.
                if (res.TotalGoal2 <= 0)
                {
                    bestSoFar = permutation;

                    hiCost = mids - 1;
                }
                else
                {
                    loCost = mids + 1;
                }

                // The search only grows until some permutation has met the goal: each failure
                // doubles the target cost (at least up to the lower bound). After the first success it becomes a bisection of
                // [loCost, hiCost].
                mids = bestSoFar != null ? (loCost + hiCost) / 2 : Math.Max(2 * mids, loCost);
            }

            // The final pass switches the judged goal to TotalGoal1 and sets no explicit Goal.
            options = new Options<RegOptProgressData>(x => x.TotalGoal1)
            {
                Size = 0.2,
            };

            // Retests the best permutation with fine-tuning enabled. This also rewrites the
            // capacitor counts in sysParams to that permutation; when none succeeded, sysParams
            // keeps the last tested counts.
            var finalResult = bestSoFar == null
                ? null
                : CapOptTestPermutation(module, moduleParams, sysParams, loopReq, loadReq, rss, binConfig, binLimits,
                    ltp,
                    csp, optParams, new RegOptProgressReporter(reporter, 99, bestSoFar), options, bestSoFar,
                    getCachedSettings(bestSoFar.TotalCost), true);

            // RegOptResult is included only when the final optimisation returned regulator
            // settings; Permutation and GoalAchieved do not depend on that.
            var result = new CapOptResult
            {
                Permutation = bestSoFar,
                GoalAchieved = bestSoFar != null,
                RegOptProgress = 100,
                CapOptProgress = 100,
                RegOptResult = finalResult?.RegulatorSettings != null ? finalResult : null
            };

            reporter.ReportProgress(result);
            return result;
        }

        /// <summary>
        /// Applies the permutation's four capacitor counts to sysParams, then evaluates it. With
        /// UseRegOpt it runs the module-specific optimiser (ASCR, PMU, otherwise PID); without it,
        /// it runs a single load-step simulation with the given settings.
        /// </summary>
        private RegulatorSettingsResult CapOptTestPermutation(Module module, ModuleParameters moduleParams,
            SystemParameters sysParams,
            LoopRequirements loopReq, LoadTransientRequirements loadReq, IReadOnlyList<RegulatorSettings> rss,
            IEnumerable<int> binConfig, IEnumerable<int> binLimits, LoadTransientParameters ltp,
            ControllerSpecificParameters csp, OptimisationParameters optParams, IRegOptProgressReporter reporter,
            Options<RegOptProgressData> options, ILoadPermutation permutation, RegulatorSettings initRs,
            bool doFineTune)
        {
            // The order maps load caps 1 and 2 to banks 0 and 1 and module caps 1 and 2 to banks 2
            // and 3, the same bank order Load reads later.
            sysParams.LoadCapacitor[0].NoOfCaps = permutation.LoadCap1Count;
            sysParams.LoadCapacitor[1].NoOfCaps = permutation.LoadCap2Count;
            sysParams.LoadCapacitor[2].NoOfCaps = permutation.ModuleCap1Count;
            sysParams.LoadCapacitor[3].NoOfCaps = permutation.ModuleCap2Count;
            if (optParams.CapOptimisationParameters.UseRegOpt)
            {
                if (module.IsAscr)
                {
                    return AscrOptimization.AscrOptimizeInternal(this, module, sysParams, loopReq, loadReq, ltp,
                        optParams, reporter, initRs, doFineTune);
                }

                if (module.IsPmu)
                {
                    // The PMU optimiser ignores rss, binConfig, binLimits, csp, initRs and
                    // doFineTune; it searches Rlo from its own starting point.
                    return PmuOptimizeInternal(module, moduleParams, sysParams, loopReq, loadReq, ltp, reporter);
                }

                return PidOptimizeInternal(module, moduleParams, sysParams, loopReq, loadReq, rss, binConfig,
                    binLimits, ltp, csp, optParams, reporter, options);
            }

            // Without regulator optimisation the settings are kept as given, so the result carries
            // goals but RegulatorSettings null.
            var res = LoadStepSimInternal(module, moduleParams, sysParams, loopReq, loadReq, rss, binConfig, binLimits,
                ltp, csp);

            return new RegulatorSettingsResult
            {
                LoadTransientPlotData = res.LoadTransientPlotData,
                TimeDomainResult = res.TimeDomainResult,
                RegulatorSettings = null,
                TotalGoal1 = res.TotalGoal1,
                TotalGoal2 = res.TotalGoal2
            };
        }

        public Task<LoadStepResult> LoadStepSimAsync(Module module, ModuleParameters moduleParams,
            SystemParameters sysParams, LoopRequirements loopReq, LoadTransientRequirements loadReq,
            IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig, IReadOnlyList<int> binLimits, LoadTransientParameters ltp,
            ControllerSpecificParameters csp)
        {
            // Queues a single load-step simulation on the fiber.
            return OnFiber(() =>
                LoadStepSimInternal(module, moduleParams, sysParams, loopReq, loadReq, rss, binConfig, binLimits, ltp,
                    csp));
        }

        /// <summary>
        /// Runs the load-step time-domain simulation through FunctionLoadStepSim and unpacks 16
        /// outputs: return code, five time-domain values, voltage plot, two goals, duty deviation,
        /// current plot, current data and a current goal. Returns null when loop, load or transient
        /// parameters are missing. Used directly and as the objective inside the PID, PMU and
        /// bin-limit searches.
        /// </summary>
        internal LoadStepResult LoadStepSimInternal(Module module, IDictionaryHolder modelParams,
            SystemParameters sysParams,
            LoopRequirements loopReq, LoadTransientRequirements loadReq, IReadOnlyList<RegulatorSettings> rss,
            IEnumerable<int> binConfig, IEnumerable<int> binLimits, LoadTransientParameters ltp,
            ControllerSpecificParameters csp)
        {
            // Only these three arguments are checked; null sysParams, module, modelParams or csp
            // for non-PMU modules fail later with an exception.
            if (AnyEqualsNull(loopReq, loadReq, ltp))
            {
                return null;
            }

            var load = new Load(sysParams);
            var reqs = new[]
                {loopReq.PhaseMargin, loopReq.GainMargin, loopReq.PeakGain, loopReq.MaxFrequency, loopReq.NyquistGain};
            // Under constant power both current steps are sent with their sign flipped, e.g. steps
            // {10, -10} become {-10, 10}.
            var iSteps = new[]
                {sysParams.ConstantPower ? -ltp.Istep[0] : ltp.Istep[0], sysParams.ConstantPower ? -ltp.Istep[1] : ltp.Istep[1]};
            // Multi-phase modules send both the minimum and full phase count; others send only the
            // full count.
            var portNumbers = module.IsDiCon
                ? new double[] {module.MinNumOfPhases, module.NumberOfPhases}
                : new double[] {module.NumberOfPhases};
            var goals = new[]
            {
                5000, loadReq.PeakVoutPos, loadReq.PeakVoutNeg, loadReq.RecoveryTime, loadReq.RecoveryVoltageLevelPos,
                loadReq.RecoveryVoltageLevelNeg
            };

            // A null bin-limit list is treated like an empty one.
            var binLimitList = binLimits?.ToList() ?? new List<int>();

            // An empty list still sends one zero so the argument is never empty; otherwise each
            // limit is divided by the divider gain, e.g. limit 12 with gain 0.5 gives 24.
            var scaledBinLimits = binLimitList.IsEmpty()
                ? new double[1]
                : binLimitList.Select(b => b / sysParams.VoltageDividerGain).ToArray();

            var gains = new List<double>();
            var nfs = new List<double[]>();
            var dampings = new List<double>();
            var pidTypes = new List<double>();

            // Non-PMU modules start from two zero resistors so the list has the same shape as the
            // PMU case.
            var pmuResistors = (module.IsPmu ? module.PmuResistors.ToArray() : new double[2]).ToList();

            // binConfig must be non-null whenever rss is given; each entry is an index into rss,
            // so binConfig {0,0,1} sends rss[0], rss[0], rss[1] in that order.
            if (rss != null)
            {
                var actRs = binConfig.Select(i => rss[i]).ToList();
                foreach (var rs in actRs)
                {
                    nfs.Add(rs.NaturalFrequency);
                }

                gains = actRs.Select(rs => rs.Gain).ToList();
                dampings = actRs.Select(rs => rs.Damping).ToList();
                // Real PID type is sent as 1, any other type as 2.
                pidTypes = actRs.Select(rs => rs.Type == RegulatorSettings.PIDType.Real ? 1 : 2d).ToList();

                // Appends the first settings' Rlo, or 0 when rss is empty, after the module
                // resistors.
                pmuResistors.Add(rss.MaybeFirst().Map(rs => rs.Rlo).FromMaybe(0));
            }

            // With no selected settings a single all-zero natural-frequency triple is sent so the
            // list is never empty.
            if (!nfs.Any())
            {
                nfs.Add(new double[3]);
            }

            // PMU modules send the resistor list in place of the controller-specific parameters,
            // and csp is not touched in that case.
            var csps = module.IsPmu ? (IEnumerable<double>) pmuResistors : csp.ToArray();

            var result = _server.Apply("FunctionLoadStepSim", 16, module.ModulePath, module.CapDataPath,
                modelParams.ToDictionary(), module.Frequency, sysParams.Vin, sysParams.Vout, sysParams.VinLowLim,
                sysParams.Iload, sysParams.WireResistance, load.Cap[0], load.Cap[1], load.Cap[2], load.Cap[3],
                load.Esr[0],
                load.Esr[1], load.Esr[2], load.Esr[3], load.CapTol, load.EsrTol, load.IndTol, load.Fix, load.Cnum,
                load.PiFilter,
                load.Acr, load.Ind, reqs, gains, nfs, dampings, pidTypes, iSteps,
                ltp.SlewRate, ltp.StepPeriod, goals, ltp.Droop, ltp.DutyMax, scaledBinLimits, portNumbers, csps);

            // Throws per CheckReturnCode before any output is read, so a failed run never yields a
            // partially filled result.
            CheckReturnCode(GetScalarInteger(result[0]), module);

            // The offsets follow the output layout: 1–5 time domain, 6–7 voltage plot, 8–9 goals,
            // 10 duty deviation, 11–13 current plot, 14 current data, 15 current goal.
            return new LoadStepResult
            {
                TimeDomainResult = ExtractTimeDomainResult(result, 1),
                LoadTransientPlotData = ExtractVoltagePlotData(result, 6),
                TotalGoal1 = GetScalarDouble(result[8]),
                TotalGoal2 = GetScalarDouble(result[9]),
                DutyStd = GetScalarDouble(result[10]),
                CurrentPlotData = ExtractCurrentPlotData(result, 11),
                CurrentData = ExtractCurrentData(result, 14),
                TotalGoalI = GetScalarDouble(result[15])
            };
        }

        public Task<SystemResult> SystemSimAsync(Module module, ModuleParameters moduleParams,
            SystemParameters sysParams)
        {
            return OnFiber(() => SystemSimInternal(module, moduleParams, sysParams));
        }

        /// <summary>
        /// Runs FunctionSystemSim to get natural frequency and damping of the power stage as system
        /// values; PID bounds and NLR configuration are derived from them.
        /// </summary>
        private SystemResult SystemSimInternal(Module module, IDictionaryHolder moduleParams, SystemParameters sysParams)
        {
            var load = new Load(sysParams);
            // Multi-phase modules are simulated at their minimum phase count.
            var numPhases = module.IsDiCon ? module.MinNumOfPhases : module.NumberOfPhases;
            // Shasta modules use their sampling frequency; all others use the module frequency.
            var fs = module.IsShasta ? module.SamplingFrequency : module.Frequency;

            var result = _server.Apply("FunctionSystemSim", 3, module.ModulePath, module.CapDataPath,
                moduleParams.ToDictionary(), fs, sysParams.Vin, sysParams.Vout, sysParams.Iload,
                sysParams.WireResistance, load.Cap[0], load.Cap[1], load.Cap[2], load.Cap[3], load.Esr[0], load.Esr[1],
                load.Esr[2], load.Esr[3], load.CapTol, load.EsrTol, load.Fix, load.Cnum, load.PiFilter, load.Acr,
                load.Ind, load.IndTol, numPhases);

            CheckReturnCode(GetScalarInteger(result[0]), module);
            // Outputs 1 and 2 are cast straight to double arrays, so the server must return arrays
            // for these slots.
            return new SystemResult
            {
                NaturalFrequency = new SystemValue((double[]) result[1]), Damping = new SystemValue((double[]) result[2])
            };
        }

        public Task<RegulatorSettingsResult> ValidateAsync(Module module, ModuleParameters moduleParams,
            SystemParameters sysParams, LoopRequirements loopReq, RegulatorSettings rs,
            CutoffFrequencyFilterBase cff)
        {
            // Public validation always requests the full analysis; internal gain searches pass
            // false.
            return OnFiber(() => ValidateInternal(module, moduleParams, sysParams, loopReq, rs, cff, true));
        }

        public Task<double> PidAutoGainAsync(Module module, ModuleParameters moduleParams,
            SystemParameters sysParams, LoopRequirements loopReq, RegulatorSettings rs)
        {
            return OnFiber(() => AutoGainInternal(module, moduleParams, sysParams, loopReq, rs));
        }

        /// <summary>
        /// Finds the regulator gain. When non-empty module parameters exist it bisects with
        /// repeated validations; otherwise it asks FunctionAutoGain using the given PID settings.
        /// factor sets the bisection resolution to 1/factor.
        /// </summary>
        private double AutoGainInternal(Module module, ModuleParameters moduleParams, SystemParameters sysParams,
            LoopRequirements loopReq, RegulatorSettings rs, int factor = 10)
        {
            // Returns 0 when there is nothing to compute from: the module, requirements or system
            // are missing, or neither non-empty parameters nor settings are given.
            if (AnyEqualsNull(module, loopReq, sysParams, loopReq) || ((moduleParams == null || moduleParams.IsEmpty) && rs == null))
            {
                return 0;
            }

            // Module parameters take precedence over rs whenever they are non-empty; rs is used
            // only when they are absent or empty, and must then be non-null.
            if (moduleParams != null && !moduleParams.IsEmpty)
            {
                return AutoGainWithoutLctInternal(module, moduleParams, sysParams, loopReq, factor);
            }

            var load = new Load(sysParams);
            var reqs = new[]
                {loopReq.PhaseMargin, loopReq.GainMargin, loopReq.PeakGain, loopReq.MaxFrequency, loopReq.NyquistGain};
            // Under constant power the maximum output current is sent negated instead of the load
            // current.
            var il = sysParams.ConstantPower ? -module.IoutMax : sysParams.Iload;
            var numPhases = module.IsDiCon ? module.MinNumOfPhases : module.NumberOfPhases;
            var fs = module.IsShasta ? module.SamplingFrequency : module.Frequency;
            var nf = rs.NaturalFrequency;

            // The PID kind is sent as the code from GetType, which reads the natural frequencies
            // and damping rather than rs.Type.
            var result = _server.Apply("FunctionAutoGain", 2, module.ModulePath, module.CapDataPath, fs, sysParams.Vin,
                sysParams.Vout, il, sysParams.WireResistance, load.Cap[0], load.Cap[1], load.Esr[0], load.Esr[1],
                load.CapTol, load.EsrTol, load.Fix, load.Cnum, load.PiFilter, load.Acr, load.Ind, load.IndTol,
                load.Cap[2], load.Cap[3], load.Esr[2], load.Esr[3], reqs, GetType(rs), nf, rs.Damping,
                numPhases);

            CheckReturnCode(GetScalarInteger(result[0]), module);
            return GetScalarDouble(result[1]);
        }

        /// <summary>
        /// Bisects integer steps mid in [-100*factor, 100*factor] for the largest gain mid/factor
        /// whose validation meets the loop requirements. The search assumes gains below the limit
        /// pass and gains above it fail. It writes each probe into moduleParams.Regulator.Gain and
        /// leaves the last probe there, not the returned value.
        /// </summary>
        private double AutoGainWithoutLctInternal(Module module, ModuleParameters moduleParams,
            SystemParameters sysParams, LoopRequirements loopReq, int factor)
        {
            // With factor 10 the range is -1000..1000, i.e. gains -100.0 to 100.0 in steps of 0.1;
            // with factor 1 the step is 1.0.
            var lo = -100 * factor;
            var hi = 100 * factor;

            // Passing moves lo above mid and failing moves hi below it, so on exit lo - 1 is the
            // last passing step. If no gain passes, lo stays at -100*factor and the result is -100
            // - 1/factor, e.g. -100.1.
            while (hi >= lo)
            {
                var mid = (int) (lo + (hi - lo) / 2.0);
                moduleParams.Regulator.Gain = (double) mid / factor;
                // Validation runs without full analysis and with a default cutoff filter, since
                // only the requirement check is needed here.
                if (ValidateInternal(module, moduleParams, sysParams, loopReq, null, new CutoffFrequencyFilter(), false)
                    .MeetsRequirements(loopReq))
                {
                    lo = mid + 1;
                }
                else
                {
                    hi = mid - 1;
                }
            }

            return (double) (lo - 1) / (double) factor;
        }

        /// <summary>
        /// Maps PID settings to a numeric code sent to FunctionAutoGain. A natural frequency equal
        /// to -1 (within 1e-9) is treated as unused.
        /// </summary>
        private static int GetType(RegulatorSettings rs)
        {
            Func<double, bool> IsUnused = (x) => Math.Abs(x + 1) < 1e-9;
            // Both frequencies unused gives 3; only the second gives 4; only the first gives 5.
            // Index 1 must exist in NaturalFrequency.
            if (IsUnused(rs.NaturalFrequency[0]) && IsUnused(rs.NaturalFrequency[1]))
            {
                return 3;
            }

            if (IsUnused(rs.NaturalFrequency[1]))
            {
                return 4;
            }

            if (IsUnused(rs.NaturalFrequency[0]))
            {
                return 5;
            }

            // With both frequencies in use, damping below 0.999 gives 2 and damping of 0.999 or
            // more gives 1. For example, damping 0.7 gives 2 and damping 1.0 gives 1.
            return (1.0 - rs.Damping) > 1e-3 ? 2 : 1;
        }

        /// <summary>
        /// Runs FunctionValidate and unpacks 41 outputs into frequency-domain metrics and four plot
        /// sets. Null loop requirements or settings are replaced by zeros, so it can evaluate
        /// module parameters alone. doFullAnalysis is sent as 1 or 0.
        /// </summary>
        internal RegulatorSettingsResult ValidateInternal(Module module, IDictionaryHolder moduleParams,
            SystemParameters sysParams, LoopRequirements loopReq, RegulatorSettings rs, CutoffFrequencyFilterBase cff,
            bool doFullAnalysis)
        {
            var load = new Load(sysParams);
            // Missing requirements are sent as five zeros, in the same order as the populated
            // array.
            var reqs = loopReq == null
                ? new double[5]
                : new[]
                {
                    loopReq.PhaseMargin, loopReq.GainMargin, loopReq.PeakGain, loopReq.MaxFrequency, loopReq.NyquistGain
                };
            // Without settings the natural frequencies are three zeros, the type code is 1, and
            // damping and gain are 0.
            var nf = rs == null ? new double[3] : rs.NaturalFrequency;
            var pidType = rs == null ? 1 : rs.Type == RegulatorSettings.PIDType.Real ? 1 : 2;
            var damp = rs == null ? 0 : rs.Damping;
            var gain = rs == null ? 0 : rs.Gain;
            var il = sysParams.ConstantPower ? -module.IoutMax : sysParams.Iload;
            var doFA = doFullAnalysis ? 1 : 0;
            var numPhases = module.IsDiCon ? module.MinNumOfPhases : module.NumberOfPhases;
            var fs = module.IsShasta ? module.SamplingFrequency : module.Frequency;

            // PMU modules send their resistors followed by the settings' Rlo (0 when rs is null);
            // other modules send the cutoff filter values, so cff must be non-null for them.
            var rsparam = module.IsPmu
                ? module.PmuResistors.ToArray().Concat(new[] {rs?.Rlo ?? 0}).ToArray()
                : cff.ToArray();

            var result = _server.Apply("FunctionValidate", 41, module.ModulePath, module.CapDataPath,
                moduleParams.ToDictionary(), fs, sysParams.Vin, sysParams.Vout, il, sysParams.WireResistance,
                load.Cap[0],
                load.Cap[1], load.Cap[2], load.Cap[3], load.Esr[0], load.Esr[1], load.Esr[2], load.Esr[3], load.CapTol,
                load.EsrTol, load.Fix, load.Cnum, load.PiFilter, load.Acr, load.Ind, load.IndTol, reqs,
                pidType, nf, damp, gain, rsparam, numPhases, doFA);

            CheckReturnCode(GetScalarInteger(result[0]), module);

            // Output layout: 1–11 frequency-domain values, 12–22 open-loop Bode, 23–26 audio
            // susceptibility, 27–32 output impedance, 33–40 closed-loop Bode.
            return new RegulatorSettingsResult
            {
                FrequencyDomainResult = ExtractFrequencyDomainResult(result, 1),
                OpenLoopBodePlotData = ExtractOpenLoopBodePlotData(result, 12),
                AudioSusceptibilityPlotData = ExtractAudioSusceptibilityPlotData(result, 23),
                OutputImpedancePlotData = ExtractOutputImpedancePlotData(result, 27),
                ClosedLoopBodePlotData = ExtractClosedLoopBodePlotData(result, 33),
            };
        }

        /// <summary>
        /// Dispatches to the ASCR, PMU or PID optimiser by module kind; module is read here on the
        /// calling thread, before queuing.
        /// </summary>
        public Task<RegulatorSettingsResult> RegulatorOptimizeAsync(Module module, ModuleParameters moduleParams,
            SystemParameters sysParams,
            LoopRequirements loopReq, LoadTransientRequirements loadReq, IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig, IReadOnlyList<int> binLimits, LoadTransientParameters ltp,
            ControllerSpecificParameters csp, OptimisationParameters optParams, IRegOptProgressReporter reporter)
        {
            // Only the PID path uses these options; they judge the search on TotalGoal1.
            var options = new Options<RegOptProgressData>(x => x.TotalGoal1) {Size = 0.2};
            if (module.IsAscr)
            {
                // The ASCR path starts with no initial settings and fine-tuning enabled.
                return OnFiber(() =>
                    AscrOptimization.AscrOptimizeInternal(this, module, sysParams, loopReq, loadReq, ltp, optParams,
                        reporter, null, true));
            }

            if (module.IsPmu)
            {
                return OnFiber(() =>
                    PmuOptimizeInternal(module, moduleParams, sysParams, loopReq, loadReq, ltp, reporter, true));
            }

            return OnFiber(() =>
                PidOptimizeInternal(module, moduleParams, sysParams, loopReq, loadReq, rss, binConfig, binLimits, ltp,
                    csp, optParams, reporter, options));
        }

        /// <summary>
        /// Optimises the two PID zero frequencies (x, y) with a Nelder-Mead search inside bounds
        /// derived from the simulated natural frequency. Each probe is scored by a load-step
        /// simulation in PidOptimizeFunction. Returns null on missing inputs, a zero frequency
        /// limit, or no solution.
        /// </summary>
        private RegulatorSettingsResult PidOptimizeInternal(Module module, ModuleParameters moduleParams,
            SystemParameters sysParams, LoopRequirements loopReq, LoadTransientRequirements loadReq,
            IEnumerable<RegulatorSettings> rss, IEnumerable<int> binConfig, IEnumerable<int> binLimits,
            LoadTransientParameters ltp, ControllerSpecificParameters csp, OptimisationParameters optParams,
            IRegOptProgressReporter reporter, Options<RegOptProgressData> options)
        {
            // A zero limit factor would collapse a bound to 0, so it is rejected before any
            // simulation runs.
            if (AnyEqualsNull(loopReq, loadReq, ltp, optParams) ||
                optParams.NaturalFrequencyLimit.Any(l => l.Equals(0)))
            {
                return null;
            }

            // Bounds are the system's natural-frequency values scaled by the two limit factors,
            // e.g. Typ1 2000 with factor 0.5 gives boundLo 1000.
            var bounds = SystemSimInternal(module, moduleParams, sysParams);
            var boundLo = bounds.NaturalFrequency.Typ1 * optParams.NaturalFrequencyLimit[0];
            var boundHi = bounds.NaturalFrequency.Typ2 * optParams.NaturalFrequencyLimit[1];

            // The three start points (lo,lo), (lo,hi) and (hi,hi) are the corners of the region x
            // ≤ y inside the bounds, the same region PidOptimizeFunction accepts. Progress,
            // solution reports and cancellation go through the reporter.
            var solution = NelderMeadMethod<RegOptProgressData>
                .FindMin((x, y) => PidOptimizeFunction(x, y, boundLo, boundHi, module, moduleParams, sysParams,
                    loopReq, loadReq, optParams, rss, binConfig, binLimits, ltp, csp), options,
                    reporter.ReportProgressSolution, reporter.ReportProgress,
                    () => reporter.Canceled, new Tuple<double, double>(boundLo, boundLo),
                    new Tuple<double, double>(boundLo, boundHi), new Tuple<double, double>(boundHi, boundHi)
                );

            // A solution without R yields null; otherwise plots and time-domain values are taken
            // from its load-step result when one exists.
            return solution.R != null
                ? new RegulatorSettingsResult
                {
                    LoadTransientPlotData = solution.R.LoadStepResult?.LoadTransientPlotData,
                    TimeDomainResult = solution.R.LoadStepResult?.TimeDomainResult,
                    RegulatorSettings = solution.R.RegulatorSettings,
                    Regulator = solution.R.Regulator,
                    TotalGoal1 = solution.R.TotalGoal1,
                    TotalGoal2 = solution.R.TotalGoal2
                }
                : null;
        }

        /// <summary>
        /// Objective for the PID search. It maps a zero pair (x, y) to regulator settings and
        /// module parameters, fits the gain, runs a load step and returns the goals. Points outside
        /// x ≤ y within the bounds, and simulations that throw, get MaxValue goals so the search
        /// moves away from them.
        /// </summary>
        private RegOptProgressData PidOptimizeFunction(double x, double y, double boundLo, double boundHi,
            Module module,
            ModuleParameters moduleParams, SystemParameters sysParams, LoopRequirements loopReq,
            LoadTransientRequirements loadReq, OptimisationParameters optParams, IEnumerable<RegulatorSettings> rss,
            IEnumerable<int> binConfig, IEnumerable<int> binLimits, LoadTransientParameters ltp,
            ControllerSpecificParameters csp)
        {
            // For example, with bounds [1000, 5000], (3000, 2000) is rejected because x > y, and
            // (500, 2000) because x < boundLo.
            if (x > y || x < boundLo || x > boundHi || y < boundLo || y > boundHi)
            {
                return new RegOptProgressData
                {
                    IsStable = false,
                    FrequencyDomainGoal = Double.MaxValue,
                    TotalGoal1 = Double.MaxValue,
                    TotalGoal2 = Double.MaxValue
                };
            }

            // Index of the settings entry being optimised; it stays 0 and actRss stays null when
            // no settings are given.
            List<RegulatorSettings> actRss = null;
            var index = 0;

            if (rss != null)
            {
                // Copies two natural frequencies, damping and gain of each entry into new objects,
                // so the caller's settings are never modified by the search.
                actRss = rss.Select(rs => new RegulatorSettings
                    {
                        NaturalFrequency = new[] {rs.NaturalFrequency[0], rs.NaturalFrequency[1]},
                        Damping = rs.Damping,
                        Gain = rs.Gain
                    })
                    .ToList();

                // With more than three entries the fourth one is optimised, otherwise the first.
                index = actRss.Count > 3 ? 3 : 0;
                actRss[index].NaturalFrequency = new[] {x, y};
                // The optimised entry gets both zeros from the probe, damping 1, and a gain fitted
                // by AutoGainInternal for that pair.
                actRss[index].Damping = 1;
                actRss[index].Gain = AutoGainInternal(module, moduleParams, sysParams, loopReq, actRss[index]);
            }

            // With module parameters the probe is also written into the shared regulator, which
            // therefore ends up holding the last probed values.
            if (!moduleParams.IsEmpty)
            {
                moduleParams.Regulator.Zeros[0] = x;
                moduleParams.Regulator.Zeros[1] = y;
                moduleParams.Regulator.Poles[0] = 0;
                // Poles scale from y by the rule factors, e.g. y 1000 with Rule[2] 4 and Rule[3] 2
                // gives poles 0, 4000 and 8000.
                moduleParams.Regulator.Poles[1] = y * optParams.Rule[2];
                moduleParams.Regulator.Poles[2] = y * optParams.Rule[2] * optParams.Rule[3];
                // Gain is fitted by bisection at resolution 1 (factor 1), since moduleParams is
                // non-empty here.
                moduleParams.Regulator.Gain = AutoGainInternal(module, moduleParams, sysParams, loopReq, null, 1);
            }

            // Only the load-step simulation is inside the try; exceptions from the gain fitting
            // above propagate.
            try
            {
                var result = LoadStepSimInternal(module, moduleParams, sysParams, loopReq, loadReq, actRss, binConfig,
                    binLimits, ltp, csp);

                // Zeros and poles are copied to new arrays, so later probes overwriting the shared
                // regulator do not change this result.
                return new RegOptProgressData
                {
                    RegulatorSettings = actRss?[index],
                    Regulator = moduleParams.IsEmpty
                        ? null
                        : new Regulator
                        {
                            Zeros = moduleParams.Regulator.Zeros.ToArray(),
                            Poles = moduleParams.Regulator.Poles.ToArray(),
                            Gain = moduleParams.Regulator.Gain
                        },
                    LoadStepResult = result,
                    TotalGoal1 = result.TotalGoal1,
                    TotalGoal2 = result.TotalGoal2,
                };
            }
            catch
            {
                // Any failed simulation, including a non-zero return code, scores the same as an
                // out-of-bounds point.
                return new RegOptProgressData
                {
                    IsStable = false,
                    FrequencyDomainGoal = Double.MaxValue,
                    TotalGoal1 = Double.MaxValue,
                    TotalGoal2 = Double.MaxValue
                };
            }
        }

        public Task<RippleSimResult> RippleSim(Module module, SystemParameters sysParams, LoopRequirements loopReq,
            RegulatorSettings rs, Ripple ripple)
        {
            return OnFiber(() => RippleSimInternal(module, sysParams, loopReq, rs, ripple));
        }

        /// <summary>
        /// Runs FunctionRippleSim at the ripple's load current and returns the ripple value with
        /// its voltage plot. Returns null when requirements, settings or ripple are missing.
        /// </summary>
        private RippleSimResult RippleSimInternal(Module module, SystemParameters sysParams, LoopRequirements loopReq,
            RegulatorSettings rs, Ripple ripple)
        {
            if (AnyEqualsNull(loopReq, rs, ripple))
            {
                return null;
            }

            var reqs = new[]
                {loopReq.PhaseMargin, loopReq.GainMargin, loopReq.PeakGain, loopReq.MaxFrequency, loopReq.NyquistGain};
            var load = new Load(sysParams);
            var nf = rs.NaturalFrequency;
            var pidType = rs.Type == RegulatorSettings.PIDType.Real ? 1 : 2;
            var numPhases = module.IsDiCon ? module.MinNumOfPhases : module.NumberOfPhases;

            // Unlike validation, this uses module.Frequency even for Shasta modules and sends no
            // module parameters.
            var result = _server.Apply("FunctionRippleSim", 4, module.ModulePath, module.CapDataPath,
                module.Frequency, sysParams.Vin, sysParams.Vout, sysParams.VinLowLim, ripple.LoadCurrent,
                sysParams.WireResistance, load.Cap[0], load.Cap[1], load.Cap[2], load.Cap[3], load.Esr[0],
                load.Esr[1], load.Esr[2], load.Esr[3], load.CapTol, load.EsrTol, load.IndTol, load.Fix, load.Cnum,
                load.PiFilter, load.Acr, load.Ind, reqs, rs.Gain, nf, rs.Damping, pidType, numPhases);

            CheckReturnCode(GetScalarInteger(result[0]), module);
            return new RippleSimResult
            {
                Ripple = GetScalarDouble(result[1]),
                RippleSimPlotData = ExtractVoltagePlotData(result, 2)
            };
        }

        public Task<RampSimResult> RampSimAsync(Module module, SystemParameters sysParams, LoopRequirements loopReq,
            RegulatorSettings rs, Ramp ramp)
        {
            return OnFiber(() => RampSimInternal(module, sysParams, loopReq, rs, ramp));
        }

        /// <summary>
        /// Simulates a start-up ramp and a shut-down ramp and builds expected piecewise-linear
        /// reference curves for both. Returns null when requirements, settings or ramp are missing.
        /// </summary>
        private RampSimResult RampSimInternal(Module module, SystemParameters sysParams, LoopRequirements loopReq,
            RegulatorSettings rs, Ramp ramp)
        {
            if (AnyEqualsNull(loopReq, rs, ramp))
            {
                return null;
            }

            var reqs = new[]
                {loopReq.PhaseMargin, loopReq.GainMargin, loopReq.PeakGain, loopReq.MaxFrequency, loopReq.NyquistGain};
            var load = new Load(sysParams);
            var nf = rs.NaturalFrequency;
            var pidType = rs.Type == RegulatorSettings.PIDType.Real ? 1 : 2;
            // Scales ramp.MinDuty + 1 by 100/256, e.g. MinDuty 63 gives 25.0.
            var minDuty = 100.0 * (ramp.MinDuty + 1.0) / 256;

            // Parallel ramps call a separate function that receives no regulator arguments on
            // ramp-up, while its ramp-down call appends them after the tolerance.
            var resultRampUp = ramp.IsParallel
                ? _server.Apply("FunctionParallelRampUpSim", 6, module.ModulePath, module.CapDataPath,
                    module.Frequency, sysParams.Vin, sysParams.Vout, sysParams.Iload, sysParams.WireResistance,
                    load.Cap[0], load.Cap[1], load.Cap[2], load.Cap[3], load.Esr[0], load.Esr[1], load.Esr[2],
                    load.Esr[3], load.CapTol, load.EsrTol, load.IndTol, load.Fix, load.Cnum, load.PiFilter, load.Acr,
                    load.Ind, ramp.RiseTime, minDuty, ramp.Tolerance)
                : _server.Apply("FunctionRampUpSim", 6, module.ModulePath, module.CapDataPath, module.Frequency,
                    sysParams.Vin, sysParams.Vout, sysParams.Iload, sysParams.WireResistance, load.Cap[0], load.Cap[1],
                    load.Cap[2], load.Cap[3], load.Esr[0], load.Esr[1], load.Esr[2], load.Esr[3], load.CapTol,
                    load.EsrTol, load.IndTol, load.Fix, load.Cnum, load.PiFilter, load.Acr, load.Ind, reqs, rs.Gain,
                    nf, rs.Damping, pidType, ramp.RiseTime, minDuty, ramp.Tolerance);

            // Ramp-down is simulated only after ramp-up returned code 0.
            CheckReturnCode(GetScalarInteger(resultRampUp[0]), module);

            var resultRampDown = ramp.IsParallel
                ? _server.Apply("FunctionParallelRampDownSim", 6, module.ModulePath, module.CapDataPath,
                    module.Frequency, sysParams.Vin, sysParams.Vout, sysParams.Iload, sysParams.WireResistance,
                    load.Cap[0], load.Cap[1], load.Cap[2], load.Cap[3], load.Esr[0], load.Esr[1], load.Esr[2],
                    load.Esr[3], load.CapTol, load.EsrTol, load.IndTol, load.Fix, load.Cnum, load.PiFilter, load.Acr,
                    load.Ind, ramp.FallTime, minDuty, ramp.Tolerance, reqs, rs.Gain, nf, rs.Damping, pidType)
                : _server.Apply("FunctionRampDownSim", 6, module.ModulePath, module.CapDataPath, module.Frequency,
                    sysParams.Vin, sysParams.Vout, sysParams.Iload, sysParams.WireResistance, load.Cap[0],
                    load.Cap[1],
                    load.Cap[2], load.Cap[3], load.Esr[0], load.Esr[1], load.Esr[2], load.Esr[3], load.CapTol,
                    load.EsrTol, load.IndTol, load.Fix, load.Cnum, load.PiFilter, load.Acr, load.Ind, reqs, rs.Gain,
                    nf, rs.Damping, pidType, ramp.FallTime, minDuty, ramp.Tolerance);

            CheckReturnCode(GetScalarInteger(resultRampDown[0]), module);

            var rampUpPlotData = ExtractVoltagePlotData(resultRampUp, 1);
            var rampDownPlotData = ExtractVoltagePlotData(resultRampDown, 1);

            // The reference stays at 0 until time 0, rises linearly to Vout at RiseTime and then
            // holds to the last simulated time; the falling curve mirrors it with FallTime. Both
            // plots must have at least one time point.
            var timePointsUp = new[]
                {rampUpPlotData.Time[0], 0.0, ramp.RiseTime, rampUpPlotData.Time.Last()};
            var timePointsDown = new[]
                {rampDownPlotData.Time[0], 0.0, ramp.FallTime, rampDownPlotData.Time.Last()};
            var voltagePointsUp = new[]
                {0.0, 0.0, sysParams.Vout, sysParams.Vout};
            var voltagePointsDown = new[]
                {sysParams.Vout, sysParams.Vout, 0.0, 0.0};

            return new RampSimResult
            {
                RampUpSimPlotData = rampUpPlotData,
                ExpectedRampUpSimPlotData = new VoltagePlotData
                {
                    Time = timePointsUp,
                    Voltage = voltagePointsUp
                },
                UpOverShoot = GetScalarDouble(resultRampUp[3]),
                UpMaxVoltageError = GetScalarDouble(resultRampUp[4]),
                UpDelay = GetScalarDouble(resultRampUp[5]),
                RampDownSimPlotData = rampDownPlotData,
                ExpectedRampDownSimPlotData = new VoltagePlotData
                {
                    Time = timePointsDown,
                    Voltage = voltagePointsDown
                },
                DownOverShoot = GetScalarDouble(resultRampDown[3]),
                DownMaxVoltageError = GetScalarDouble(resultRampDown[4]),
                DownDelay = GetScalarDouble(resultRampDown[5]),
            };
        }

        public Task<NlrResult> NlrConfigAsync(Module module, SystemParameters sysParams, NlrInnerThresholds thresholds)
        {
            return OnFiber(() => NlrConfigInternal(module, sysParams, thresholds));
        }

        /// <summary>
        /// Derives nonlinear-response settings from the simulated natural frequency and damping. It
        /// chooses a mode from the quality factor, computes inner and outer correction times and
        /// pulse blanking, and clamps each field to at most 15.
        /// </summary>
        private NlrResult NlrConfigInternal(Module module, SystemParameters sysParams, NlrInnerThresholds thresholds)
        {
            // Thresholds map to (n + 1) * 0.5 % of Vout, e.g. Vout 1.0 and Load 3 give 0.02 V.
            var loadThrVoltage = sysParams.Vout * (thresholds.Load + 1) * 0.005;
            var unLoadThrVoltage = sysParams.Vout * (thresholds.UnLoad + 1) * 0.005;

            // An empty dictionary makes the system simulation use no module parameters.
            var sysResult = SystemSimInternal(module, new EmptyDictionary(), sysParams);

            // Quality factor from damping, e.g. damping 0.5 gives q 1.0, which selects TwoLevel.
            var q = 1.0 / (2.0 * sysResult.Damping.Typ1);
            var nlrMode = GetNlrMode(q);
            var multi = 3;

            var wn = 2 * Math.PI * sysResult.NaturalFrequency.Typ1;
            // Correction counts scale with threshold voltage and switching frequency and inversely
            // with the driving voltage and angular frequency, floored to whole counts. Unloading
            // uses Vout where loading uses Vin - Vout.
            var ni = (int) Math.Floor(64.0 * loadThrVoltage * module.Frequency /
                                      ((sysParams.Vin - sysParams.Vout) * wn));
            var nio = 0;
            var noi = (int) Math.Floor(64.0 * unLoadThrVoltage * module.Frequency / (sysParams.Vout * wn));
            var noo = 0;

            // Two-level mode sets outer times two counts above the inner ones; hysteretic mode
            // moves the inner times to the outer fields and zeroes the inner ones. Both clear the
            // multiplier, which stays 3 only in single-level mode.
            if (nlrMode == NlrMode.TwoLevel)
            {
                multi = 0;
                nio = ni + 2;
                noo = noi + 2;
            }
            else if (nlrMode == NlrMode.Hysteretic)
            {
                multi = 0;
                nio = ni;
                ni = 0;
                noo = noi;
                noi = 0;
            }

            // Blanking uses the inner counts after the mode adjustment, so hysteretic mode gives 0
            // for both. For example, ni 4 with Vin 12 and Vout 1 gives ceil(44) = 44, clamped to
            // 15 below.
            var pbl = (int) Math.Ceiling((ni * (sysParams.Vin - sysParams.Vout) / sysParams.Vout));
            var pbu = (int) Math.Ceiling((noi * sysParams.Vout / (sysParams.Vin - sysParams.Vout)));

            return new NlrResult
            {
                Mode = nlrMode,
                Threshold = new Threshold
                {
                    Load = Math.Min(thresholds.Load, 15),
                    UnLoad = Math.Min(thresholds.UnLoad, 15),
                    Multiplier = multi
                },
                CorrectionTime = new CorrectionTime
                {
                    LoadInner = Math.Min(ni, 15),
                    LoadOuter = Math.Min(nio, 15),
                    UnLoadInner = Math.Min(noi, 15),
                    UnLoadOuter = Math.Min(noo, 15)
                },
                PulseBlanking = new PulseBlanking
                {
                    Load = Math.Min(pbl, 15),
                    UnLoad = Math.Min(pbu, 15)
                }
            };
        }

        public Task<IEnumerable<int>> NlrConfigOptAsync(Module module, ModuleParameters moduleParameters,
            SystemParameters sysParams, LoopRequirements loopReq, LoadTransientRequirements loadReq,
            IReadOnlyList<RegulatorSettings> rss, IReadOnlyList<int> binConfig, LoadTransientParameters ltp,
            ControllerSpecificParameters csp)
        {
            return OnFiber(() =>
                NlrConfigOptInternal(module, moduleParameters, sysParams, loopReq, loadReq, rss, binConfig,
                    ltp, csp));
        }

        /// <summary>
        /// Grid-searches the two last bin limits for the load step with the best goals. limit1 runs
        /// from binLimitLow to binLimitHigh and limit0 from binLimitLow - 1 up to limit1 - 1. The
        /// first four limits stay 1, and the winning six-entry list is returned.
        /// </summary>
        private IEnumerable<int> NlrConfigOptInternal(Module module, IDictionaryHolder moduleParams,
            SystemParameters sysParams,
            LoopRequirements loopReq, LoadTransientRequirements loadReq, IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig, LoadTransientParameters ltp, ControllerSpecificParameters csp)
        {
            // PeakVoutPos is divided by 0.004 and capped at 31, e.g. 0.05 gives 12; the lower
            // limit is a quarter of that but at least 3, here 3.
            var binLimitHigh = Math.Min((int) (loadReq.PeakVoutPos / 0.004), 31);
            var binLimitLow = (int) Math.Max(Math.Floor(binLimitHigh / 4.0), 3);

            RegOptProgressData res = null;
            // Returned unchanged when the grid is empty, e.g. PeakVoutPos 0.008 gives binLimitHigh
            // 2 below binLimitLow 3.
            var actLimits = Enumerable.Repeat(1, 6).ToList();

            for (var limit1 = binLimitLow; limit1 <= binLimitHigh; limit1++)
            {
                for (var limit0 = binLimitLow - 1; limit0 < limit1; limit0++)
                {
                    var limits = Enumerable.Repeat(1, 4).ToList();
                    limits.Add(limit1);
                    limits.Add(limit0);

                    var result = LoadStepSimInternal(module, moduleParams, sysParams, loopReq, loadReq, rss, binConfig,
                        limits, ltp, csp);

                    // rss must hold at least four entries, as index 3 is read on every probe.
                    var rd = new RegOptProgressData
                    {
                        RegulatorSettings = rss[3],
                        LoadStepResult = result,
                        TotalGoal1 = result.TotalGoal1,
                        TotalGoal2 = result.TotalGoal2,
                    };

                    // Ties keep the earlier limits, since only strictly smaller results replace
                    // the current best.
                    if (res == null || rd.CompareTo(res) < 0)
                    {
                        res = rd;
                        actLimits = limits;
                    }
                }
            }

            return actLimits;
        }

        /// <summary>
        /// Builds minimal PMU settings: two zero natural frequencies and the given Rlo.
        /// </summary>
        internal static RegulatorSettings ValidateRegulatorSettings(double rlo)
        {
            return new RegulatorSettings
            {
                NaturalFrequency = new double[2],
                Rlo = rlo
            };
        }

        /// <summary>
        /// Optimises the PMU Rlo value by validating the loop at each candidate and, when
        /// optimizeLoadTransient is set, running a load step for stable candidates. The best
        /// settings are reported and returned with their plots when a load step exists.
        /// </summary>
        private RegulatorSettingsResult PmuOptimizeInternal(Module module, ModuleParameters moduleParameters,
            SystemParameters sysParams, LoopRequirements loopReq, LoadTransientRequirements loadReq,
            LoadTransientParameters ltp,
            IRegOptProgressReporter reporter, bool optimizeLoadTransient = true
        )
        {
            if (AnyEqualsNull(module, loopReq, sysParams, loopReq))
            {
                return null;
            }

            // Progress is sent with three zero points because this search has no two-dimensional
            // simplex to show.
            var reportPercent = new Action<double>(percent => reporter?.ReportProgress(
                new List<Tuple<double, double>>(Enumerable.Repeat(new Tuple<double, double>(0, 0), 3)),
                (int) Math.Round(percent)));

            var reportSolution = new Action<RegOptProgressData>(result =>
                reporter.ReportProgressSolution(new PmuSolution(result)));

            // Runs a load step with the settings as the only entry, bin config {0} and bin limit
            // {0}; it returns null when load-transient optimisation is off.
            var getLoadStepResult = new Func<RegulatorSettings, LoadStepResult>(settings => !optimizeLoadTransient
                ? null
                : LoadStepSimInternal(module, moduleParameters, sysParams, loopReq, loadReq,
                    new[]
                    {
                        settings
                    },
                    new int[1],
                    new int[1],
                    ltp, new ControllerSpecificParameters(null)));

            // Reports a progress value that rounds to 0 before the search begins.
            reportPercent(1e-6);

            // Each candidate Rlo is checked by a validation without full analysis. cff is null
            // here; ValidateInternal does not read it for PMU modules, the only ones routed to
            // this method.
            var solution = GetOptimizedPmuSetting(
                rlo => GetPmuResult(ValidateRegulatorSettings(rlo), r =>
                        ValidateInternal(module, moduleParameters, sysParams, loopReq,
                            ValidateRegulatorSettings(r), null, false), loopReq,
                    getLoadStepResult),
                percent => reportPercent(percent),
                reportSolution,
                () => reporter?.Canceled ?? false);
            // The chosen solution may lack a load step when it was unstable; a load step is then
            // run once for the reported result.
            if (solution.LoadStepResult == null)
            {
                solution.LoadStepResult = getLoadStepResult(solution.RegulatorSettings);
            }

            reportSolution(solution);

            return solution.LoadStepResult != null
                ? new RegulatorSettingsResult
                {
                    LoadTransientPlotData = solution.LoadStepResult.LoadTransientPlotData,
                    TimeDomainResult = solution.LoadStepResult.TimeDomainResult,
                    RegulatorSettings = solution.RegulatorSettings,
                    TotalGoal1 = solution.TotalGoal1,
                    TotalGoal2 = solution.TotalGoal2
                }
                : new RegulatorSettingsResult
                {
                    RegulatorSettings = solution.RegulatorSettings
                };
        }

        /// <summary>
        /// Adapts a PMU result to the two-coordinate solution interface by reporting Rlo as both X
        /// and Y.
        /// </summary>
        private class PmuSolution : IFunctionResult<RegOptProgressData>
        {
            public double X { get; }

            public double Y { get; }

            public RegOptProgressData R { get; }

            public PmuSolution(RegOptProgressData r)
            {
                X = r.RegulatorSettings.Rlo;
                Y = r.RegulatorSettings.Rlo;
                R = r;
            }
        }

        /// <summary>
        /// Searches Rlo in two phases: doubling from 0.5 while results improve and Rlo stays below
        /// 10000, then narrowing the bracket around the turning point. The narrowing step compares
        /// each midpoint with a slightly larger probe. Lower CompareTo means better.
        /// </summary>
        private static RegOptProgressData GetOptimizedPmuSetting(Func<double, RegOptProgressData> getResult,
            Action<double> reportProgress, Action<RegOptProgressData> reportSolution, Func<bool> shouldCancel)
        {
            double rlo = 0.5;
            var bestSoFar = new RegOptProgressData {FrequencyDomainGoal = Double.MaxValue, IsStable = false, TotalGoal1 = Double.MaxValue, TotalGoal2 = Double.MaxValue};
            var result = getResult(rlo);
            // For example, if 0.5, 1, 2 and 4 each improve and 8 does not, the doubling stops with
            // rlo 8.
            while (!shouldCancel() && result.CompareTo(bestSoFar) < 0 && rlo < 10000)
            {
                bestSoFar = result;
                rlo *= 2;
                result = getResult(rlo);
            }

            // The bracket spans a quarter of rlo up to rlo, e.g. [2, 8], covering the last two
            // doublings around the best point.
            var rloLo = rlo * 0.25;
            var rloHi = rlo;
            var bestOverAll = bestSoFar;
            reportSolution(bestSoFar);

            // Narrowing stops when the bracket is at most max(0.04, 1 % of rloHi); progress is the
            // ratio of the ends.
            while (!shouldCancel() && rloHi - rloLo > Math.Max(0.04, rloHi * 0.01))
            {
                reportProgress(100 * rloLo / rloHi);
                rlo = (rloHi + rloLo) * 0.5;
                // The probe offset is 2 % of the bracket but at least 0.04, e.g. 0.12 for the
                // bracket [2, 8].
                var probeStep = Math.Max(0.04, (rloHi - rloLo) * 0.02);
                var midResult = getResult(rlo);
                var probeResult = getResult(rlo + probeStep);

                // If the midpoint beats the probe just above it, results are taken to worsen
                // upwards and the upper end moves down; otherwise the lower end moves up.
                if (midResult.CompareTo(probeResult) < 0)
                {
                    rloHi = rlo;
                }
                else
                {
                    rloLo = rlo;
                }

                // Reports a midpoint whenever it is at least as good as the best seen, ties
                // included.
                if (midResult.CompareTo(bestOverAll) <= 0)
                {
                    bestOverAll = midResult;
                    reportSolution(midResult);
                }
            }

            // The two final bracket ends are evaluated afresh, and the lower one wins only if
            // strictly better.
            var resultLo = getResult(rloLo);
            var resultHi = getResult(rloHi);

            return resultLo.CompareTo(resultHi) < 0 ? resultLo : resultHi;
        }

        /// <summary>
        /// Scores one PMU candidate. Shortfalls in phase margin (scaled by 1/10), gain margin and
        /// closed-loop peak gain decide stability and the frequency-domain goal. Stable candidates
        /// may also get a load-step result whose goals replace the MaxValue defaults.
        /// </summary>
        private static RegOptProgressData GetPmuResult(RegulatorSettings settings,
            Func<double, RegulatorSettingsResult> validate,
            LoopRequirements loopReq, Func<RegulatorSettings, LoadStepResult> getLoadStepResult)
        {
            var solution =
                new RegOptProgressData
                {
                    RegulatorSettings = settings,
                    TotalGoal1 = Double.MaxValue,
                    TotalGoal2 = Double.MaxValue
                };

            var valRes = validate(settings.Rlo);
            // Positive values are shortfalls, e.g. required 45° against 60° measured gives pmg
            // -1.5.
            var pmg = (loopReq.PhaseMargin - valRes.FrequencyDomainResult.PhaseMargin.Typ) / 10.0;
            var gmg = loopReq.GainMargin - valRes.FrequencyDomainResult.GainMargin.Typ;
            var cpDif = valRes.FrequencyDomainResult.ClosedLoopPeakGain.Typ - loopReq.PeakGain;

            // Stable only if all three are at most 0. The goal then sums the signed margins, so
            // larger margins score lower; unstable candidates sum only the positive shortfalls.
            solution.IsStable = pmg <= 0 && gmg <= 0 && cpDif <= 0;
            solution.FrequencyDomainGoal = solution.IsStable
                ? pmg + gmg + cpDif
                : Math.Max(0, pmg) + Math.Max(0, gmg) + Math.Max(0, cpDif);

            if (!solution.IsStable)
            {
                return solution;
            }

            // Unstable candidates skip the load step and keep MaxValue load goals.
            var ldRes = getLoadStepResult(settings);

            if (ldRes == null)
            {
                return solution;
            }

            solution.LoadStepResult = ldRes;
            solution.TotalGoal1 = ldRes.TotalGoal1;
            solution.TotalGoal2 = ldRes.TotalGoal2;
            return solution;
        }

        /// <summary>
        /// Chooses the NLR mode from the quality factor: above 1.2 single-level, above 0.7 up to
        /// 1.2 two-level, otherwise hysteretic.
        /// </summary>
        private NlrMode GetNlrMode(double q)
        {
            var res = NlrMode.Hysteretic;

            if (q > 1.2)
            {
                res = NlrMode.SingleLevel;
            }
            else if (q > 0.7)
            {
                res = NlrMode.TwoLevel;
            }

            return res;
        }

        /// <summary>
        /// Reads five consecutive scalars from offset; the last read does not advance the offset.
        /// </summary>
        private TimeDomainResult ExtractTimeDomainResult(IReadOnlyList<dynamic> result, int offset)
        {
            return new TimeDomainResult
            {
                OutputVoltageRipple = GetScalarDouble(result[offset++]),
                VoltageDeviationPositive = GetScalarDouble(result[offset++]),
                VoltageDeviationNegative = GetScalarDouble(result[offset++]),
                RecoveryTimePositive = GetScalarDouble(result[offset++]),
                RecoveryTimeNegative = GetScalarDouble(result[offset])
            };
        }

        /// <summary>
        /// The current values are one array of six: input min and max, input RMS, output min and
        /// max, output RMS.
        /// </summary>
        private CurrentData ExtractCurrentData(IReadOnlyList<dynamic> result, int offset)
        {
            var values = (double[]) result[offset];
            return new CurrentData
            {
                In = new Range(new[] {values[0], values[1]}),
                InRms = values[2],
                Out = new Range(new[] {values[3], values[4]}),
                OutRms = values[5]
            };
        }

        private FrequencyDomainResult ExtractFrequencyDomainResult(IReadOnlyList<dynamic> result, int offset)
        {
            // Reads eleven consecutive slots from offset. Output impedance is converted to
            // milliohms, resistance and inductance are multiplied by 1e6, and the Nyquist gain
            // values have their signs flipped.
            return new FrequencyDomainResult
            {
                PhaseMargin = new RangeValue(result[offset++]),
                PhaseMarginFrequency = result[offset++],
                GainMargin = new RangeValue(result[offset++]),
                GainMarginFrequency = result[offset++],
                AudioSusceptibility = new RangeValue(result[offset++]),
                OutputImpedance = new RangeValue(ConvertdBOhmTomOhm(result[offset++])),
                Resistance = GetScalarDouble(result[offset++]) * 1e6,
                Inductance = GetScalarDouble(result[offset++]) * 1e6,
                ClosedLoopPeakGain = new RangeValue(result[offset++]),
                ClosedLoopBandwidth = new RangeValue(result[offset++]),
                GainAtNyquist = new RangeValue(((double[]) result[offset]).Select(d => -d).ToArray())
            };
        }

        private static double[] ConvertdBOhmTomOhm(IEnumerable<double> v)
        {
            return v.Select(ConvertdBOhmTomOhm).ToArray();
        }

        /// <summary>
        /// Converts a dBΩ value to milliohms: 0 dB gives 1000 and -20 dB gives 100.
        /// </summary>
        private static double ConvertdBOhmTomOhm(double v)
        {
            return Math.Pow(10.0, v / 20.0 + 3.0);
        }

        /// <summary>
        /// Reads eleven consecutive arrays: frequency, then magnitude and phase for the typical,
        /// min-phase, min-gain, max-phase and max-gain cases.
        /// </summary>
        private OpenLoopBodePlotData ExtractOpenLoopBodePlotData(IReadOnlyList<dynamic> result, int offset)
        {
            return new OpenLoopBodePlotData
            {
                Frequency = result[offset++],
                MagnitudeTyp = result[offset++],
                PhaseTyp = result[offset++],
                MagnitudeMinPhase = result[offset++],
                PhaseMinPhase = result[offset++],
                MagnitudeMinGain = result[offset++],
                PhaseMinGain = result[offset++],
                MagnitudeMaxPhase = result[offset++],
                PhaseMaxPhase = result[offset++],
                MagnitudeMaxGain = result[offset++],
                PhaseMaxGain = result[offset]
            };
        }

        /// <summary>
        /// Reads time and voltage arrays from two consecutive slots.
        /// </summary>
        private VoltagePlotData ExtractVoltagePlotData(IReadOnlyList<dynamic> result, int offset)
        {
            return new VoltagePlotData
            {
                Time = result[offset++],
                Voltage = result[offset]
            };
        }

        private CurrentPlotData ExtractCurrentPlotData(IReadOnlyList<dynamic> result, int offset)
        {
            return new CurrentPlotData
            {
                Time = result[offset++],
                InputCurrent = result[offset++],
                OutputCurrent = result[offset]
            };
        }

        private AudioSusceptibilityPlotData ExtractAudioSusceptibilityPlotData(IReadOnlyList<dynamic> result, int offset)
        {
            return new AudioSusceptibilityPlotData
            {
                Frequency = result[offset++],
                MagnitudeTyp = result[offset++],
                MagnitudeMinPeak = result[offset++],
                MagnitudeMaxPeak = result[offset]
            };
        }

        /// <summary>
        /// Reads six slots, converting all magnitude arrays to milliohms and leaving both frequency
        /// arrays as they are.
        /// </summary>
        private OutputImpedancePlotData ExtractOutputImpedancePlotData(IReadOnlyList<dynamic> result,
            int offset)
        {
            return new OutputImpedancePlotData
            {
                Frequency = result[offset++],
                MagnitudeTyp = ConvertdBOhmTomOhm(result[offset++]),
                MagnitudeMinPeak = ConvertdBOhmTomOhm(result[offset++]),
                MagnitudeMaxPeak = ConvertdBOhmTomOhm(result[offset++]),
                FrequencyDataPoints = result[offset++],
                MagnitudeDataPoints = ConvertdBOhmTomOhm(result[offset])
            };
        }

        /// <summary>
        /// Reads eight consecutive arrays: frequency, typical magnitude, then the three minimum
        /// cases and the three maximum cases.
        /// </summary>
        private ClosedLoopBodePlotData ExtractClosedLoopBodePlotData(IReadOnlyList<dynamic> result, int offset)
        {
            return new ClosedLoopBodePlotData
            {
                Frequency = result[offset++],
                MagnitudeTyp = result[offset++],
                MagnitudeGainNyquistMin = result[offset++],
                MagnitudePeakGainMin = result[offset++],
                MagnitudeBandwidthMin = result[offset++],
                MagnitudeGainNyquistMax = result[offset++],
                MagnitudePeakGainMax = result[offset++],
                MagnitudeBandwidthMax = result[offset]
            };
        }

        /// <summary>
        /// Maps server return codes to exceptions: 0 returns normally, 1 missing data file, 2
        /// cancellation, 3 failed optimisation, 4 coefficient overflow, any other value a generic
        /// application exception.
        /// </summary>
        private static void CheckReturnCode(int returnCode, Module module)
        {
            switch (returnCode)
            {
                case 0:
                    return;
                case 1:
                    throw new FileNotFoundException(
                        $"Data file not found for module: {module.ModulePath},  Path:{module.CapDataPath}");
                case 2:
                    throw new OperationCanceledException("Operation was cancelled by user");
                case 3:
                    throw new OptimisationFailedException();
                case 4:
                    throw new CoefficientOverflowException();
                default:
                    throw new ApplicationException("Unknown Return Code");
            }
        }

        /// <summary>
        /// Arguments are dynamic, so values of any type can be checked together.
        /// </summary>
        private static bool AnyEqualsNull(params dynamic[] values)
        {
            return values.Any(v => v == null);
        }

        /// <summary>
        /// Accepts an int, a double truncated toward zero, or an array whose first element is read
        /// recursively; an empty array gives 0 and any other type throws.
        /// </summary>
        private static int GetScalarInteger(dynamic obj)
        {
            switch (obj)
            {
                case int value:
                    return value;
                case double d:
                    return (int) d;
            }

            if (!(obj is Array list))
            {
                throw new Exception(string.Format("Unsupported type: {0}", obj.GetType()));
            }

            return list.Length <= 0 ? 0 : GetScalarInteger(list.GetValue(0));
        }

        /// <summary>
        /// Same unwrapping as GetScalarInteger, but an empty array gives NaN instead of 0.
        /// </summary>
        private static double GetScalarDouble(dynamic obj)
        {
            switch (obj)
            {
                case int i:
                    return i;
                case double d:
                    return d;
            }

            if (!(obj is Array list))
            {
                throw new Exception(string.Format("Unsupported type: {0}", obj.GetType()));
            }

            return list.Length <= 0 ? double.NaN : GetScalarDouble(list.GetValue(0));
        }

        /// <summary>
        /// Snapshot of the load network taken from SystemParameters when it is built, arranged as
        /// the server arguments expect. Each analysis builds a new one, so capacitor counts written
        /// into sysParams before a call are picked up.
        /// </summary>
        private class Load
        {
            internal readonly double[][] Cap;
            internal readonly double[] CapTol;
            internal readonly double[][] Esr;
            internal readonly double[] EsrTol;
            internal readonly double[] Cnum;
            internal readonly int PiFilter;
            internal readonly double[] Ind;
            internal readonly double IndTol;
            internal readonly double Acr;
            internal readonly int Fix;

            /// <summary>
            /// Reads four capacitor banks and four ESR entries, so both lists in sysParams must
            /// have at least four elements.
            /// </summary>
            internal Load(SystemParameters sysParams)
            {
                // Each bank is sent as a {min, typ, max} triple, in bank order 0 to 3.
                Cap = new[]
                {
                    new[]
                    {
                        sysParams.LoadCapacitor[0].Min, sysParams.LoadCapacitor[0].Typ,
                        sysParams.LoadCapacitor[0].Max
                    },
                    new[]
                    {
                        sysParams.LoadCapacitor[1].Min, sysParams.LoadCapacitor[1].Typ,
                        sysParams.LoadCapacitor[1].Max
                    },
                    new[]
                    {
                        sysParams.LoadCapacitor[2].Min, sysParams.LoadCapacitor[2].Typ,
                        sysParams.LoadCapacitor[2].Max
                    },
                    new[]
                    {
                        sysParams.LoadCapacitor[3].Min, sysParams.LoadCapacitor[3].Typ,
                        sysParams.LoadCapacitor[3].Max
                    }
                };
                CapTol = new[]
                {
                    sysParams.LoadCapacitor[0].Tolerance,
                    sysParams.LoadCapacitor[1].Tolerance,
                    sysParams.LoadCapacitor[2].Tolerance,
                    sysParams.LoadCapacitor[3].Tolerance
                };
                Esr = new[]
                {
                    new[] {sysParams.LoadESR[0].Min, sysParams.LoadESR[0].Typ, sysParams.LoadESR[0].Max},
                    new[] {sysParams.LoadESR[1].Min, sysParams.LoadESR[1].Typ, sysParams.LoadESR[1].Max},
                    new[] {sysParams.LoadESR[2].Min, sysParams.LoadESR[2].Typ, sysParams.LoadESR[2].Max},
                    new[] {sysParams.LoadESR[3].Min, sysParams.LoadESR[3].Typ, sysParams.LoadESR[3].Max}
                };
                EsrTol = new[]
                {
                    sysParams.LoadESR[0].Tolerance,
                    sysParams.LoadESR[1].Tolerance,
                    sysParams.LoadESR[2].Tolerance,
                    sysParams.LoadESR[3].Tolerance
                };
                Cnum = new double[]
                {
                    sysParams.LoadCapacitor[0].NoOfCaps,
                    sysParams.LoadCapacitor[1].NoOfCaps,
                    sysParams.LoadCapacitor[2].NoOfCaps,
                    sysParams.LoadCapacitor[3].NoOfCaps
                };
                // Flags are sent as integers: the π-filter as 1 when used.
                PiFilter = sysParams.UsePiFilter ? 1 : 0;
                Ind = new[] {sysParams.Inductance.Min, sysParams.Inductance.Typ, sysParams.Inductance.Max};
                Acr = sysParams.Acr;
                IndTol = sysParams.Inductance.Tolerance;
                // The fix flag is inverted: 0 when FixTolerance is set and 1 otherwise.
                Fix = sysParams.FixTolerance ? 0 : 1;
            }
        }
    }
}
