/*
 * Evaluates one set of rail offsets over a switching period split into 48 slots. Each rail
 * contributes one pulse per phase, of width Dp and height IOUT divided by the phase count,
 * starting at the rail offset plus that phase's current-sharing offset and wrapping past slot 48.
 * All pulse edges become sorted breakpoints. On each interval, the current is the sum of the
 * covering pulses minus the period average, and that value feeds the squared sum, a running
 * voltage and the plot arrays. A second evaluation with every offset at zero serves as the
 * reference for normalized values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.PS.Interfaces
{
    public class PhaseSpreadingEvaluationData : ISolution
    {
        /// <summary>
        /// Period from SWITCHING_FREQUENCY times 1000, e.g. 500 gives 2e-6. An empty offset list
        /// makes First throw here.
        /// </summary>
        private readonly double _ts;
        private readonly double _currentInSum;
        private class Pulse
        {
            private readonly double _offset;
            private readonly double _dp;
            public readonly double Iout;

            /// <summary>
            /// A pulse that runs past slot 48 wraps: offset 40 with dp 12 covers [40, 48) and [0,
            /// 4).
            /// </summary>
            public bool Covers(double x)
            {
                if (_offset + _dp > PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots)
                {
                    return _offset <= x || (_offset + _dp - PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots) > x;
                }
                return _offset <= x && (_offset + _dp) > x;
            }

            public Pulse(double offset, double dp, double iout)
            {
                _offset = offset;
                _dp = dp;
                Iout = iout;
            }
        }

        public readonly double[] CurrentCins;
        public readonly double[] CurrentCinSquares;

        public readonly double[] VoltageCins;
        public readonly double[] Degrees;

        private readonly PhaseSpreadingEvaluationData _worstCase;

        private readonly List<int> _offsets;
        private readonly List<Pulse> _pulses = new List<Pulse>();

        private readonly List<double> _xValues = new List<double>();

        public PhaseSpreadingEvaluationData(List<RailOffset> railOffsets)
        {
            _ts = 1.0d / (railOffsets.First().RailFunction.GetFirstOrDefaultValue<double>("SWITCHING_FREQUENCY") * 1000);
            // Set up points along x-axis, between 
            // where the waveform voltage transitions from high to low 

            _xValues.Add(0); // lower bound of x values
            _xValues.Add(PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots); // upper bound of x values

            // Breakpoints are kept unique by exact double equality, so two pulses sharing an edge
            // add it once.
            Action<double> absorb = x =>
            {
                if (!_xValues.Contains(x))
                {
                    _xValues.Add(x);
                }
            };

            foreach (var railOffset in railOffsets)
            {
                var railFunction = railOffset.RailFunction;
                var res = railFunction.GetResolutionFromOffset(railOffset.Offset);

                foreach (var interleavingOffset in railFunction.GetCurrentSharingOffsets(res))
                {
                    // Each phase carries an equal share, e.g. IOUT 30 over 3 phases gives 10 per
                    // pulse.
                    var iout = railFunction.GetFirstOrDefaultValue<double>("IOUT") / railFunction.GetNumberOfPhases();
                    var dp = railFunction.GetDp();
                    // This pulse's share of the period-average input current: dp 8 at 10 A adds
                    // 8/48*10 ≈ 1.67 to _currentInSum.
                    var curin = dp / PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots * iout;
                    double pulseStart = railOffset.Offset + interleavingOffset;

                    if (railFunction.IsCentered())
                    {
                        // Moves the start back by half a pulse, adding 48 first to keep the value
                        // positive: offset 0 with dp 10 starts at 43 after the modulo.
                        pulseStart += PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots - dp / 2;
                    }

                    pulseStart = pulseStart % PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots;

                    absorb(pulseStart);
                    // The end edge wraps too: start 43 with dp 10 ends at 5.
                    absorb((pulseStart + dp) % PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots);

                    _pulses.Add(new Pulse(pulseStart, dp, iout));
                    _currentInSum += curin;
                }
                
            }

            // After sorting, no pulse edge lies inside an interval, so coverage is constant
            // between consecutive breakpoints and the check at x1 below holds for the whole
            // interval.
            _xValues.Sort();

            var sz = _xValues.Count;

            var currentCin = new double[sz];
            var currentCinSquare = new double[sz];
            var voltageCin = new double[sz];
            var degree = new double[sz];

            currentCin[0] = 0;
            currentCinSquare[0] = 0;
            voltageCin[0] = 0;
            degree[0] = 0;

            // TID TO CURRENT CIN
            for (var i = 1; i < sz; i++)
            {
                var x1 = _xValues[i - 1];
                var x2 = _xValues[i];
                // Starting from the negative average makes each interval value a deviation, so a
                // fully balanced period sums to zero.
                var value = -_currentInSum;
                foreach (var pulse in _pulses)
                {
                    if (pulse.Covers(x1))
                    {
                        value += pulse.Iout;
                    }
                }

                // The deviation times the interval width gives the charge over that interval, in
                // slot-amp units.
                value *= x2 - x1;

                currentCin[i] = value;
            }

            var chargeSum = 0d;
            var voltageSum = 0d;
            var min = double.MaxValue;
            var max = double.MinValue;
            const int microSecondsInASecond = (int)1e6;
            // Converts one slot into microseconds: with _ts = 2e-6 this is 1e6 * 2e-6 / 48 ≈
            // 0.0417.
            var voltageConstant = microSecondsInASecond * _ts / PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots;

            // TID TO CURRENT CIN SQUARE
            for (var i = 1; i < sz; i++)
            {
                var x1 = _xValues[i - 1];
                var x2 = _xValues[i];
                var dx = x2 - x1;
                // (deviation * dx)^2 / dx equals deviation^2 * dx, so the sum over all intervals
                // is the integral of the squared deviation across the period.
                currentCinSquare[i] = Math.Pow(currentCin[i], 2) / dx;

                chargeSum = currentCin[i] + chargeSum;
                voltageSum = voltageConstant * currentCin[i] + voltageSum;
                voltageCin[i] = voltageSum;

                min = Math.Min(chargeSum, min);
                max = Math.Max(chargeSum, max);
                // Breakpoint position in degrees, e.g. slot 12 is 90.
                degree[i] = x2 * 360 / PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots;
            }

            // Taken from the unscaled charge sum, not the voltageConstant-scaled voltageCin, and
            // ApproxOpt's result passes it to the solver.
            VoltageCinPeakToPeakOpt = max - min;

            var degreeList = new List<double>() { 0 };
            var curcinlist = new List<double>();
            var voltageCinList = new List<double> { 0 };

            // required for nice plotting of voltage cin plot
            for (var i = 1; i < degree.Length; i++)
            {
                // Each interior breakpoint is emitted twice so that paired points draw a step.
                // Degrees, currents and voltages each end with 2*(count-1) entries: 3 breakpoints
                // give 4 points apiece.
                if (i < degree.Length - 1)
                {
                    degreeList.Add(degree[i] - 5.562684646268003e-309);
                    degreeList.Add(degree[i] + 5.562684646268003e-309);
                    voltageCinList.Add(voltageCin[i]);
                }
                else
                {
                    degreeList.Add(degree[i]);
                }

                var dx = _xValues[i] - _xValues[i - 1];
                var curcin = currentCin[i] / dx;
                curcinlist.Add(curcin);
                curcinlist.Add(curcin);
                voltageCinList.Add(voltageCin[i]);
            }

            Degrees = degreeList.ToArray();
            CurrentCins = curcinlist.ToArray();
            CurrentCinSquares = curcinlist.Select(c => c * c).ToArray();
            VoltageCins = voltageCinList.Select(x => -x).ToArray();

            ICinSquareSum = currentCinSquare.Sum();

            var systemFunctionRailFunctions = railOffsets.First().RailFunction.SystemFunction.RailFunctions;
            _offsets = new List<int>();
            // Offsets are filled only when every rail of the system is present, in the system's
            // rail order, and rails are matched by reference. The partial lists that ApproxOpt
            // evaluates therefore report no offsets.
            if (systemFunctionRailFunctions.Count == railOffsets.Count)
            {
                foreach (var ro in systemFunctionRailFunctions.Select(rf => railOffsets.First(ro => ro.RailFunction == rf)))
                {
                    _offsets.Add(ro.Offset);
                }
            }

            // if we are already evaluating the worst case skip the evaluation
            if (railOffsets.All(ro => ro.Offset == 0))
            {
                _worstCase = this;
            }
            else
            {
                // Every non-zero evaluation builds a second, all-zero one. That evaluation points
                // to itself, so the nesting stops at one level.
                var worstCaseRailOffsets = new List<RailOffset>(railOffsets.Count);
                worstCaseRailOffsets.AddRange(railOffsets.Select(ro => new RailOffset{RailFunction = ro.RailFunction, Offset = 0}));

                _worstCase = new PhaseSpreadingEvaluationData(worstCaseRailOffsets);
            }
        }

        /// <summary>
        /// RMS of the deviation over the 48 slots.
        /// </summary>
        public double CurrentCinRms => Math.Sqrt(ICinSquareSum / PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots);

        public double ICinSquareSum { get; private set; }

        public double CurrentCinMin => CurrentCins.Min();

        public double CurrentCinMax => CurrentCins.Max();

        public double CurrentCinPeakToPeak => CurrentCinMax - CurrentCinMin;

        public double VoltageCinMax => VoltageCins.Max();

        public double VoltageCinMin => VoltageCins.Min();

        public double VoltageCinPeakToPeak => VoltageCinMax - VoltageCinMin;
        public double VoltageCinPeakToPeakOpt { get; private set; }

        /// <summary>
        /// Ratio against the all-zero layout; when this is the all-zero layout the result is 1
        /// unless its peak-to-peak is zero.
        /// </summary>
        public double NormalizedVoltageCinPeakToPeak => VoltageCinPeakToPeak / _worstCase.VoltageCinPeakToPeak;

        public double VoltageCinRms => CurrentCinRms * _ts;

        #region ISolution

        public double[] ToMicroSeconds(ISystemFunction systemFunction)
        {
            var frequency = systemFunction.RailFunctions.First().GetFirstOrDefaultValue<double>("SWITCHING_FREQUENCY");
            // Degrees become microseconds: 90 degrees at frequency 500 gives 1e6*90/(360*500*1000)
            // = 0.5.
            return Degrees.Select(degree => Math.Round(1e6 * degree / (360 * frequency * 1000), 2)).ToArray();
        }

        public IEnumerable<int> GetOffsets() => _offsets;

        #endregion
    }
}
