/*
 * Turns each rail function into a Device described by VOUT, per-phase IOUT, fractional efficiency,
 * Dp, resolutions, sharing mode, centering, and fixed when interleaving is disabled. ApproxOpt
 * then produces a greedy evaluation, which is reported at once. VIN, the devices and that
 * evaluation's ICinSquareSum and VoltageCinPeakToPeakOpt go to a solver built by the factory. The
 * solver's offsets win unless it returns null, in which case the greedy offsets are kept.
 * ResultProgress converts solver reports into PhaseSpreadingResult for the caller, and the factory
 * hands out one instance created on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.PS.CSSolver;
using Calvalin.PS.Interfaces;
using Calvalin.Util;

namespace Calvalin.PS
{
    public class PhaseSpreading : IPhaseSpreading
    {
        public async Task<PhaseSpreadingResult> OptimizeAsync(ISystemFunction phaseSpreadingFunction, IPhaseSpreadingSolverFactory solverFactory, CancellationToken cancellationToken, IProgress<PhaseSpreadingResult> progress = null)
        {
            var devices = new List<Device>();

            // VIN is read from the first rail only and is shared by all devices.
            double vin = phaseSpreadingFunction.RailFunctions.First().GetFirstOrDefaultValue<double>("VIN");

            foreach (var railFunction in phaseSpreadingFunction.RailFunctions)
            {
                var numPhases = railFunction.GetNumberOfPhases();
                // A rail is fixed only when INTERLEAVE_ENABLED is present and false.
                var isFixed = !railFunction.GetParameterValue<bool>("INTERLEAVE_ENABLED").FromMaybe(true);

                var vout = railFunction.GetFirstOrDefaultValue<double>("VOUT");

                var iout = railFunction.GetFirstOrDefaultValue<double>("IOUT") / numPhases;

                // EFFICIENCY is a percentage, e.g. 92 becomes 0.92.
                var efficiency = railFunction.GetFirstOrDefaultValue<double>("EFFICIENCY") / 100;

                var dp = railFunction.GetDp();

                // Within this class, Device resolves to the nested private type rather than the
                // imported CSSolver one. Its argument order puts numPhases into
                // NumCurrentSharingDevices and the resolutions after it.
                devices.Add(new Device(vout, iout, dp, efficiency, numPhases, railFunction.GetResolutions(numPhases),railFunction.GetCurrentSharingMode(), railFunction.IsCentered(), isFixed));
            }

            var localProgress = new ResultProgress(phaseSpreadingFunction, progress);

            var csSolver = new ApproxOpt(phaseSpreadingFunction);

            var result = csSolver.Optimize();

            // The greedy result reaches the caller before the solver starts.
            localProgress.Report(result);
            var solve = await solverFactory.MakeSolver(vin, devices).Solve(cancellationToken, result.ICinSquareSum, result.VoltageCinPeakToPeakOpt, localProgress);

            // The greedy evaluation covers every rail, so its offsets form a full list in the
            // system's rail order.
            return new PhaseSpreadingResult(solve == null ? result.GetOffsets() : solve.GetOffsets(), phaseSpreadingFunction);
        }

        public PhaseSpreadingEvaluationData EvaluateResult(PhaseSpreadingResult result)
        {
            // Re-evaluates offsets without optimizing, e.g. ones built from the rails'
            // PHASE_OFFSET values.
            return new PhaseSpreadingEvaluationData(result.RailOffsets);
        }


        private class Device : Interfaces.IDevice
        {
            #region Public Properties

            public double Vout { get; private set; }

            public double Iout { get; private set; }

            public double Dp { get; private set; }

            public double Efficiency { get; private set; }

            public int NumCurrentSharingDevices { get; private set; }
            public int[] Resolutions { get; }
            public CurrentSharingMode CurrentSharingMode { get; private set; }

            public bool IsCentered { get; private set; }

            public bool IsFixed { get; }

            #endregion

            #region Constructor

            /// <param name="vout">V</param>
            /// <param name="iout">A</param>
            /// <param name="dp">48th of a switching period</param>
            /// <param name="efficiency">0..1</param>
            /// <param name="isFixed">If set to true the algorithm doesn't optimize the offsets of this Device (it treats this device as one phase device)</param>
            public Device(double vout, double iout, double dp, double efficiency, int numOfCurrentSharingDevices, int[] resolutions,CurrentSharingMode currentSharingMode, bool isCentered, bool isFixed)
            {
                IsCentered = isCentered;
                Vout = vout;
                Iout = iout;
                Dp = dp;
                Efficiency = efficiency;
                NumCurrentSharingDevices = numOfCurrentSharingDevices;
                IsFixed = isFixed;
                Resolutions = resolutions;
                CurrentSharingMode = currentSharingMode;
            }

            #endregion
        }

        private class ResultProgress : IProgress<ISolution>
        {
            private readonly IProgress<PhaseSpreadingResult> _progress;
            private readonly ISystemFunction _phaseSpreadingFunction;

            public ResultProgress(ISystemFunction phaseSpreadingFunction, IProgress<PhaseSpreadingResult> progress)
            {
                _phaseSpreadingFunction = phaseSpreadingFunction;
                _progress = progress;
            }


            /// <summary>
            /// Reports are dropped when the caller passed no progress, and offsets are paired with
            /// rails by position.
            /// </summary>
            public void Report(ISolution sol)
            {
                if (_progress != null)
                {
                    _progress.Report(new PhaseSpreadingResult(sol.GetOffsets(), _phaseSpreadingFunction));
                }
            }
        }
    }

    public class PhaseSpreadingFactory
    {
        private static IPhaseSpreading _phaseSpreading;
        public static IPhaseSpreading GetPhaseSpreading()
        {
            // Created on the first call and returned on every later one.
            return _phaseSpreading ?? (_phaseSpreading = new PhaseSpreading());
        }
    }
}
