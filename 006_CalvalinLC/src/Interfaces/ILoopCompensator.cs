/*
 * Asynchronous contract for the analysis back end. Each method takes module, system and
 * requirement inputs and returns a task for one of the result types defined alongside it. Several
 * methods share the same trailing inputs: a regulator settings list, bin configuration and limits,
 * load transient parameters and controller-specific parameters. The two search methods also take a
 * progress reporter whose Canceled flag can be polled.
 */
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Calvalin.LC.Interfaces
{
    public interface ILoopCompensator
    {
        /// <summary>
        /// Takes the widest set of inputs in this contract; the reporter receives CapOptResult
        /// values and exposes Canceled.
        /// </summary>
        Task<CapOptResult> CapOptAsync(
            Module module,
            ModuleParameters moduleParams,
            SystemParameters sysParams,
            LoopRequirements loopReq,
            LoadTransientRequirements loadReq,
            IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig,
            IReadOnlyList<int> binLimits,
            LoadTransientParameters ltp,
            ControllerSpecificParameters csp,
            OptimisationParameters optParams,
            ICapOptProgressReporter reporter
            );

        /// <summary>
        /// Takes the same inputs as CapOptAsync except the optimisation parameters and the
        /// reporter; the result holds time-domain figures, voltage and current plots and current
        /// ranges.
        /// </summary>
        Task<LoadStepResult> LoadStepSimAsync(
            Module module,
            ModuleParameters modelParams,
            SystemParameters sysParams,
            LoopRequirements loopReq,
            LoadTransientRequirements loadReq,
            IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig,
            IReadOnlyList<int> binLimits,
            LoadTransientParameters ltp,
            ControllerSpecificParameters csp
        );

        /// <summary>
        /// Needs only the module and its parameters; the result gives natural frequency and
        /// damping.
        /// </summary>
        Task<SystemResult> SystemSimAsync(
        Module module,
        ModuleParameters moduleParams,
        SystemParameters sysParams
    );

        /// <summary>
        /// Evaluates a single RegulatorSettings with a cutoff filter; the returned result's
        /// MeetsRequirements can then be checked against the same req.
        /// </summary>
        Task<RegulatorSettingsResult> ValidateAsync(
            Module module,
            ModuleParameters moduleParams,
            SystemParameters sysParams,
            LoopRequirements req,
            RegulatorSettings rs,
            CutoffFrequencyFilterBase cff);

        /// <summary>
        /// Returns a single double for one RegulatorSettings rather than a result object.
        /// </summary>
        Task<double> PidAutoGainAsync(
            Module module,
            ModuleParameters moduleParams,
            SystemParameters sysParams,
            LoopRequirements loopReq,
            RegulatorSettings rs);

        /// <summary>
        /// Its reporter is IRegOptProgressReporter, which receives function results and pairs of
        /// doubles with a percentage, and is polled through Canceled.
        /// </summary>
        Task<RegulatorSettingsResult> RegulatorOptimizeAsync(
            Module module,
            ModuleParameters moduleParams,
            SystemParameters sysParams,
            LoopRequirements loopReq,
            LoadTransientRequirements loadReq,
            IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig,
            IReadOnlyList<int> binLimits,
            LoadTransientParameters ltp,
            ControllerSpecificParameters csp,
            OptimisationParameters optParams,
            IRegOptProgressReporter reporter);

        /// <summary>
        /// This is the only member without the Async suffix, although it still returns a task.
        /// </summary>
        Task<RippleSimResult> RippleSim(
            Module module,
            SystemParameters sysParams,
            LoopRequirements loopReq,
            RegulatorSettings rs,
            Ripple ripple);

        /// <summary>
        /// Ramp supplies rise and fall time, minimum duty, tolerance and the parallel flag; the
        /// result covers both ramp directions.
        /// </summary>
        Task<RampSimResult> RampSimAsync(
            Module module,
            SystemParameters sysParams,
            LoopRequirements loopReq,
            RegulatorSettings rs,
            Ramp ramp);

        /// <summary>
        /// Takes only the two integer thresholds, Load and UnLoad, besides the module and system
        /// inputs.
        /// </summary>
        Task<NlrResult> NlrConfigAsync(
            Module module,
            SystemParameters sysParams,
            NlrInnerThresholds thresholds);

        /// <summary>
        /// Returns integers rather than a result object, and unlike the other methods that take a
        /// list of settings, it takes no binLimits.
        /// </summary>
        Task<IEnumerable<int>> NlrConfigOptAsync(
            Module module,
            ModuleParameters moduleParams,
            SystemParameters sysParams,
            LoopRequirements loopReq,
            LoadTransientRequirements loadReq,
            IReadOnlyList<RegulatorSettings> rss,
            IReadOnlyList<int> binConfig,
            LoadTransientParameters ltp,
            ControllerSpecificParameters csp
        );
    }
}
