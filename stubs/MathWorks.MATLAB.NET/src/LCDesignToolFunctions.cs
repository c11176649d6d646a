// Stand-in for the M-functions compiled into LCDesignTool.ctf (MATLAB models that can't be had here). Each function is
// evaluated plainly from textbook formulas for a buck converter in SI units: an LC output filter with ESR, wire and
// inductor resistance and a resistive load; a controller of gain (dB) times an integrator, the PID zeros and the
// regulator's zeros and poles (or an ASCR's proportional-derivative one, or a PMU's type III set by its feedback divider
// and Rlo: see ControllerOf); one switching period of delay. Outputs keep the real functions' order and shapes:
// output 0 is the return code (always 0), numeric outputs are row vectors, [min typ max] triples are ordered. Inputs are
// read by the M-functions' parameter names; like them, a Req of other than five requirements is an error.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static class LCDesignToolFunctions
    {
        private static readonly string[] Load = { "LoadC1", "LoadC2", "LoadC3", "LoadC4", "LoadESR1", "LoadESR2", "LoadESR3", "LoadESR4" };

        private static readonly string[] SystemNames = new[] { "ModulePath", "CapDataPath", "ModuleParameters", "Freq", "Vin", "Vout", "Iload", "WireR" }
            .Concat(Load).Concat(new[] { "TolC", "TolESR", "Fix_Tol", "Cnum", "PiFilt", "Rpi", "Lpi", "TolL", "Nphase" }).ToArray();

        private static readonly string[] ValidateNames = SystemNames.Take(24)
            .Concat(new[] { "Req", "PIDtype", "PID_NF", "PID_D", "PID_GaindB", "PrePostFilter", "Nphase", "FullAnalysis" }).ToArray();

        private static readonly string[] AutoGainNames =
        {
            "ModulePath", "CapDataPath", "Freq", "Vin", "Vout", "Iload", "WireR", "LoadC1", "LoadC2", "LoadESR1", "LoadESR2",
            "TolC", "TolESR", "Fix_Tol", "Cnum", "PiFilt", "Rpi", "Lpi", "TolL", "LoadC3", "LoadC4", "LoadESR3", "LoadESR4",
            "Req", "PIDtype", "PID_NF", "PID_D", "Nphase"
        };

        private static readonly string[] LoadStepNames = new[] { "ModulePath", "CapDataPath", "ModuleParameters", "Freq", "Vin", "Vout", "VinLowLim", "Iload", "WireR" }
            .Concat(Load).Concat(new[] { "TolC", "TolESR", "TolL", "Fix_Tol", "Cnum", "PiFilt", "Rpi", "Lpi", "Req", "PID_GaindB", "PID_NF",
                "PID_D", "PIDtype", "Istep", "dIdt", "step_period", "RecLoad", "Droop", "DutyLimits", "BinLimits", "Nphase", "ExtraData" }).ToArray();

        private static readonly string[] RippleNames = new[] { "ModulePath", "CapDataPath", "Freq", "Vin", "Vout", "VinLowLim", "Iload", "WireR" }
            .Concat(Load).Concat(new[] { "TolC", "TolESR", "TolL", "Fix_Tol", "Cnum", "PiFilt", "Rpi", "Lpi", "Req", "PID_GaindB", "PID_NF",
                "PID_D", "PIDtype", "Nphase" }).ToArray();

        private static readonly string[] ParallelRampUpNames0 = new[] { "ModulePath", "CapDataPath", "Freq", "Vin", "Vout", "Iload", "WireR" }
            .Concat(Load).Concat(new[] { "TolC", "TolESR", "TolL", "Fix_Tol", "Cnum", "PiFilt", "Rpi", "Lpi" }).ToArray();

        internal static readonly string[] ParallelRampUpNames = ParallelRampUpNames0.Concat(new[] { "Tramp", "duty_min", "VOtol" }).ToArray();

        internal static readonly string[] ParallelRampDownNames = ParallelRampUpNames
            .Concat(new[] { "Req", "PID_GaindB", "PID_NF", "PID_D", "PIDtype" }).ToArray();

        internal static readonly string[] RampNames = ParallelRampUpNames0
            .Concat(new[] { "Req", "PID_GaindB", "PID_NF", "PID_D", "PIDtype", "Tramp", "duty_min", "VOtol" }).ToArray();

        /// <summary>Inputs by the M-function's parameter names; missing or empty inputs read as defaults.</summary>
        private class Args
        {
            private readonly Dictionary<string, MWArray> _values = new Dictionary<string, MWArray>();

            public Args(string[] names, MWArray[] values)
            {
                for (var i = 0; i < Math.Min(names.Length, values.Length); i++) _values[names[i]] = values[i];
                if (_values.TryGetValue("Req", out var req) && req.NumberOfElements != 5)
                    throw new Exception("Req must hold 5 values: phase margin, gain margin, peak gain, maximum frequency, Nyquist gain.");
            }

            public double[] V(string name) =>
                _values.TryGetValue(name, out var a) && a is MWNumericArray n ? (double[])n.ToVector(MWArrayComponent.Real) : new double[0];

            public double D(string name, double otherwise = 0) => V(name).Length > 0 ? V(name)[0] : otherwise;

            public double[] Row(string name, int row)
            {
                if (!_values.TryGetValue(name, out var a) || !(a is MWNumericArray n) || n.IsEmpty || row >= n.Dimensions[0]) return new double[0];
                var m = (double[,])n.ToArray();
                return Enumerable.Range(0, m.GetLength(1)).Select(j => m[row, j]).ToArray();
            }

            public MWStructArray Struct(string name) => _values.TryGetValue(name, out var a) ? a as MWStructArray : null;
        }

        /// <summary>The output filter at one tolerance corner (0 min, 1 typ, 2 max).</summary>
        private class Plant
        {
            public double L, C, Esr, R, Rload, Vin, Vout, Fs;

            public Plant(Args a, int corner, double phases)
            {
                var counts = a.V("Cnum");
                for (var k = 0; k < 4; k++)
                {
                    var n = k < counts.Length ? counts[k] : 0;
                    var c = Corner(a.V("LoadC" + (k + 1)), corner);
                    var esr = Corner(a.V("LoadESR" + (k + 1)), corner);
                    C += n * c;
                    if (n > 0 && esr > 0) Esr += n / esr;
                }
                Esr = Esr > 0 ? 1 / Esr : 0;
                C = Math.Max(C, 1e-12);
                L = Math.Max(Corner(a.V("Lpi"), corner) / Math.Max(phases, 1), 1e-12);
                R = Math.Abs(a.D("Rpi")) + Math.Abs(a.D("WireR"));
                Vin = a.D("Vin");
                Vout = a.D("Vout");
                Fs = a.D("Freq");
                var iload = Math.Abs(a.D("Iload"));
                Rload = iload > 0 && Vout > 0 ? Vout / iload : 1e6;
                if (Fs <= 0) Fs = 100 * NaturalFrequency;
            }

            public double NaturalFrequency => 1 / (2 * Math.PI * Math.Sqrt(L * C));

            public double Damping(bool withLoad) => (Esr + R) / 2 * Math.Sqrt(C / L) + (withLoad ? Math.Sqrt(L / C) / (2 * Rload) : 0);

            public double EsrZero => Esr > 0 ? 1 / (2 * Math.PI * Esr * C) : double.MaxValue;

            private static Complex Par(Complex a, Complex b) => a * b / (a + b);

            private Complex Load(Complex s) => Par(Esr + 1 / (s * C), Rload);

            /// <summary>Output voltage per unit duty, with the PWM gain 1/Vin (input feed-forward).</summary>
            public Complex Transfer(Complex s) => Load(s) / (R + s * L + Load(s));

            public Complex OpenImpedance(Complex s) => Par(R + s * L, Load(s));

            private static double Corner(double[] v, int corner) => v.Length == 0 ? 0 : v.Length < 3 ? v[0] : v[corner];
        }

        /// <summary>Gain (dB) times integrator, zeros and poles (Hz), in the PID's or the regulator's terms; or the ASCR's
        /// proportional gain and derivative time (s), with no integrator.</summary>
        private class Controller
        {
            public double GainDb, Proportional, Derivative;
            public readonly List<double> Zeros = new List<double>(), Poles = new List<double>();
            public double PairFrequency, PairDamping;

            public Controller(double gainDb, double[] nf, double damping, double type, MWStructArray moduleParameters)
            {
                GainDb = Math.Max(-300, Math.Min(300, gainDb));
                if (type == 2 && damping > 0 && damping < 1 && nf.Length > 0 && nf[0] > 0)
                {
                    PairFrequency = nf[0];
                    PairDamping = damping;
                }
                else Zeros.AddRange(nf.Take(2).Where(f => f > 0));
                var regulator = moduleParameters != null && moduleParameters.FieldNames.Contains("Regulator")
                    ? moduleParameters.GetField("Regulator") as MWStructArray : null;
                if (regulator == null) return;
                GainDb += ((MWNumericArray)regulator.GetField("Gain")).ToScalarDouble();
                Zeros.AddRange(((double[])((MWNumericArray)regulator.GetField("Zeros")).ToVector(MWArrayComponent.Real)).Where(f => f > 0));
                Poles.AddRange(((double[])((MWNumericArray)regulator.GetField("Poles")).ToVector(MWArrayComponent.Real)).Where(f => f > 0));
            }

            public Controller(double proportional, double derivative)
            {
                Proportional = proportional;
                Derivative = derivative;
            }

            public Complex Transfer(double w, double fs)
            {
                var s = new Complex(0, w);
                var c = Proportional > 0 ? Proportional + s * Derivative : Math.Pow(10, GainDb / 20) * 2 * Math.PI * fs / 100 / s;
                foreach (var z in Zeros) c *= 1 + s / (2 * Math.PI * z);
                foreach (var p in Poles) c /= 1 + s / (2 * Math.PI * p);
                if (PairFrequency > 0)
                {
                    var wp = 2 * Math.PI * PairFrequency;
                    c *= 1 + 2 * PairDamping * s / wp + s * s / (wp * wp);
                }
                return c * Complex.Exp(-s / fs);
            }

            /// <summary>Phase in degrees without wrapping: each factor's own angle, summed.</summary>
            public double Phase(double w, double fs)
            {
                var deg = 180 / Math.PI;
                var phase = (Proportional > 0 ? Math.Atan2(w * Derivative, Proportional) * deg : -90) + Zeros.Sum(z => Math.Atan(w / (2 * Math.PI * z)) * deg) - Poles.Sum(p => Math.Atan(w / (2 * Math.PI * p)) * deg);
                if (PairFrequency > 0)
                {
                    var x = w / (2 * Math.PI * PairFrequency);
                    phase += Math.Atan2(2 * PairDamping * x, 1 - x * x) * deg;
                }
                return phase - w / fs * deg;
            }
        }

        /// <summary>Frequency responses and figures of merit of one corner's loop.</summary>
        private class Loop
        {
            public readonly Plant Plant;
            public double[] F, Mag, Phase, ClosedLoop, Susceptibility, Impedance;
            public double CrossOver, PhaseMargin, PhaseCrossOver, GainMargin, Peak, Bandwidth, Nyquist, PeakSusceptibility, PeakImpedance;

            public Loop(Plant p, Controller c)
            {
                Plant = p;
                const int n = 240;
                var fLo = Math.Min(p.NaturalFrequency, p.Fs / 2) / 1000;
                F = Enumerable.Range(0, n).Select(i => fLo * Math.Pow(p.Fs / 2 / fLo, i / (n - 1.0))).ToArray();
                Mag = new double[n]; Phase = new double[n]; ClosedLoop = new double[n]; Susceptibility = new double[n]; Impedance = new double[n];
                for (var i = 0; i < n; i++)
                {
                    var w = 2 * Math.PI * F[i];
                    var s = new Complex(0, w);
                    var plant = p.Transfer(s);
                    var l = c.Transfer(w, p.Fs) * plant;
                    Mag[i] = Db(l);
                    Phase[i] = c.Phase(w, p.Fs) + plant.Phase * 180 / Math.PI;
                    ClosedLoop[i] = Db(l / (1 + l));
                    Susceptibility[i] = Db(plant * (p.Vin > 0 ? p.Vout / p.Vin : 1) / (1 + l));
                    Impedance[i] = Db(p.OpenImpedance(s) / (1 + l));
                }
                // A crossing of a level between grid points i - 1 and i is placed between them (linearly in log frequency),
                // so that the figures change smoothly with the settings; t is how far along, 1 at point i.
                Func<int, double[], double, double> along = (i, y, level) =>
                    i > 0 && (y[i] - level) * (y[i - 1] - level) <= 0 && y[i] != y[i - 1] ? (y[i - 1] - level) / (y[i - 1] - y[i]) : 1;
                Func<int, double[], double, double> at = (i, y, t) => i > 0 ? y[i - 1] + t * (y[i] - y[i - 1]) : y[i];
                Func<int, double, double> frequency = (i, t) => i > 0 ? F[i - 1] * Math.Pow(F[i] / F[i - 1], t) : F[i];
                var ic = Enumerable.Range(1, n - 1).FirstOrDefault(i => Mag[i] < 0 && Mag[i - 1] >= 0);
                var tc = along(ic, Mag, 0);
                // Below the grid, a gain that falls like an integrator's is followed down at the slope of its first step.
                var slope = (Mag[1] - Mag[0]) / Math.Log10(F[1] / F[0]);
                var below = Mag[0] < 0 && slope < -10 ? Math.Pow(10, Mag[0] / slope) : 1;
                CrossOver = ic > 0 ? frequency(ic, tc) : Mag[0] < 0 ? F[0] / below : F[n - 1];
                PhaseMargin = 180 + (ic > 0 ? at(ic, Phase, tc) : Mag[0] < 0 ? Phase[0] : Phase[n - 1]);
                var ip = Enumerable.Range(0, n).Where(i => Phase[i] <= -180).DefaultIfEmpty(n - 1).First();
                var tp = along(ip, Phase, -180);
                PhaseCrossOver = frequency(ip, tp);
                GainMargin = -at(ip, Mag, tp);
                Peak = ClosedLoop.Max();
                var ib = Enumerable.Range(0, n).Where(i => ClosedLoop[i] < -3).DefaultIfEmpty(n - 1).First();
                Bandwidth = F[ib];
                Nyquist = ClosedLoop[n - 1];
                PeakSusceptibility = Susceptibility.Max();
                PeakImpedance = Impedance.Max();
            }

            public bool IsStable => PhaseMargin > 0 && GainMargin > 0;

            private static double Db(Complex v) => 20 * Math.Log10(Math.Max(v.Magnitude, 1e-300));
        }

        private static MWArray Row(params double[] values) => new MWNumericArray(values);

        /// <summary>[min typ max] of one figure over the corners (typ is corner 1).</summary>
        private static MWArray Triple(Loop[] loops, Func<Loop, double> figure) =>
            Row(loops.Min(figure), figure(loops[1]), loops.Max(figure));

        /// <summary>The controller of the settings given. A PMU module gives three values (pmu): its feedback divider's top and
        /// bottom resistors and Rlo, for a type-III error amplifier whose zero pair cancels the typical filter's resonance (f0
        /// and its damping) and whose integrator's gain at f0 is Rlo over the top resistor (the bottom one sets only the DC
        /// level), so the loop crosses over near f0 * Rlo / Rtop. The ASCR's settings come as a PID without zeros: its linear
        /// gain g, a proportional gain of g / 100 (duty times Vin per volt of error), that raises the loop's resonance to
        /// f0 * sqrt(1 + g / 100), and its residual r, in percent, the damping its derivative term gives that resonance.</summary>
        private static Controller ControllerOf(Args a, string gainName, string typeName, MWStructArray moduleParameters = null, double[] pmu = null)
        {
            var nf = a.Row("PID_NF", 0);
            var p = new Plant(a, 1, a.V("Nphase").DefaultIfEmpty(1).Last());
            var f0 = p.NaturalFrequency;
            if (pmu != null && pmu.Length == 3)
                return new Controller(20 * Math.Log10(100 * f0 * pmu[2] / (p.Fs * pmu[0])), new[] { f0, f0 }, p.Damping(true), 2, moduleParameters);
            if (nf.Length > 0 && nf.All(f => f == 0) && a.D(gainName) > 0)
                return new Controller(a.D(gainName) / 100, a.D("PID_D") / 100 * 2 * Math.Sqrt(1 + a.D(gainName) / 100) / (2 * Math.PI * f0));
            return new Controller(a.D(gainName), nf, a.D("PID_D"), a.D(typeName, 1), moduleParameters);
        }

        private static Loop[] Loops(Args a, Controller c, double phases) =>
            Enumerable.Range(0, 3).Select(k => new Loop(new Plant(a, k, phases), c)).ToArray();

        public static MWArray[] SystemSim(MWArray[] argsIn)
        {
            var a = new Args(SystemNames, argsIn);
            var plants = Enumerable.Range(0, 3).Select(k => new Plant(a, k, a.D("Nphase", 1))).ToArray();
            var nf = new[] { plants[1].NaturalFrequency, Math.Min(plants[1].EsrZero, plants.Max(p => p.NaturalFrequency) * 10) };
            var damping = new[] { plants[1].Damping(false), plants[1].Damping(true) };
            var nfs = plants.Select(p => p.NaturalFrequency).Concat(nf).ToArray();
            var dampings = plants.SelectMany(p => new[] { p.Damping(false), p.Damping(true) }).ToArray();
            return new[] { (MWArray)0, Row(nfs.Min(), nf[0], nf[1], nfs.Max()), Row(dampings.Min(), damping[0], damping[1], dampings.Max()) };
        }

        public static MWArray[] Validate(MWArray[] argsIn)
        {
            var a = new Args(ValidateNames, argsIn);
            var loops = Loops(a, ControllerOf(a, "PID_GaindB", "PIDtype", a.Struct("ModuleParameters"), a.V("PrePostFilter")), a.D("Nphase", 1));
            var full = a.D("FullAnalysis", 1) != 0;
            Func<Func<Loop, double[]>, MWArray> curve = f => Row(full ? f(loops[1]) : new double[0]);
            Func<Func<Loop, double>, bool, Func<Loop, double[]>, MWArray> cornerCurve = (by, max, f) =>
                Row(full ? f(max ? loops.OrderBy(by).Last() : loops.OrderBy(by).First()) : new double[0]);
            var points = Enumerable.Range(0, 240).Where(i => i % 20 == 0).ToArray();
            var typ = loops[1];
            return new MWArray[]
            {
                0, Triple(loops, l => l.PhaseMargin), Row(typ.CrossOver), Triple(loops, l => l.GainMargin), Row(typ.PhaseCrossOver),
                Triple(loops, l => l.PeakSusceptibility), Triple(loops, l => l.PeakImpedance), typ.Plant.Esr + typ.Plant.R, typ.Plant.L,
                Triple(loops, l => l.Peak), Triple(loops, l => l.Bandwidth), Row(-loops.Min(l => l.Nyquist), -typ.Nyquist, -loops.Max(l => l.Nyquist)),
                curve(l => l.F), curve(l => l.Mag), curve(l => l.Phase),
                cornerCurve(l => l.PhaseMargin, false, l => l.Mag), cornerCurve(l => l.PhaseMargin, false, l => l.Phase),
                cornerCurve(l => l.GainMargin, false, l => l.Mag), cornerCurve(l => l.GainMargin, false, l => l.Phase),
                cornerCurve(l => l.PhaseMargin, true, l => l.Mag), cornerCurve(l => l.PhaseMargin, true, l => l.Phase),
                cornerCurve(l => l.GainMargin, true, l => l.Mag), cornerCurve(l => l.GainMargin, true, l => l.Phase),
                curve(l => l.F), curve(l => l.Susceptibility),
                cornerCurve(l => l.PeakSusceptibility, false, l => l.Susceptibility), cornerCurve(l => l.PeakSusceptibility, true, l => l.Susceptibility),
                curve(l => l.F), curve(l => l.Impedance),
                cornerCurve(l => l.PeakImpedance, false, l => l.Impedance), cornerCurve(l => l.PeakImpedance, true, l => l.Impedance),
                curve(l => points.Select(i => l.F[i]).ToArray()), curve(l => points.Select(i => l.Impedance[i]).ToArray()),
                curve(l => l.F), curve(l => l.ClosedLoop),
                cornerCurve(l => l.Nyquist, false, l => l.ClosedLoop), cornerCurve(l => l.Peak, false, l => l.ClosedLoop),
                cornerCurve(l => l.Bandwidth, false, l => l.ClosedLoop), cornerCurve(l => l.Nyquist, true, l => l.ClosedLoop),
                cornerCurve(l => l.Peak, true, l => l.ClosedLoop), cornerCurve(l => l.Bandwidth, true, l => l.ClosedLoop)
            };
        }

        /// <summary>The highest gain (dB, to 0.01) whose typical loop meets the requirements: a 1 dB scan down from 100 dB
        /// (margins need not fall monotonically with gain), then bisection on hundredths, so the gain returned is one checked.</summary>
        public static MWArray[] AutoGain(MWArray[] argsIn)
        {
            var a = new Args(AutoGainNames, argsIn);
            var req = a.V("Req");
            var plant = new Plant(a, 1, a.D("Nphase", 1));
            Func<double, bool> meets = g =>
            {
                var l = new Loop(plant, new Controller(g, a.Row("PID_NF", 0), a.D("PID_D"), a.D("PIDtype", 1), null));
                return l.PhaseMargin >= req[0] && l.GainMargin >= req[1] && l.Peak <= req[2] && (req[3] <= 0 || l.Bandwidth <= req[3]);
            };
            double hi = 100;
            while (hi > -100 && !meets(hi - 1)) hi--;
            var lo = hi - 1;
            if (meets(hi)) lo = hi;
            while (hi - lo > 0.015)
            {
                var mid = Math.Round((lo + hi) / 2, 2);
                if (meets(mid)) lo = mid; else hi = mid;
            }
            return new MWArray[] { 0, lo };
        }

        private static double Ripple(Plant p, double phases)
        {
            var duty = p.Vin > 0 ? Math.Min(Math.Max(p.Vout / p.Vin, 0), 1) : 0;
            var ripple = Math.Max(p.Vin - p.Vout, 0) * duty / (p.L * Math.Max(phases, 1) * p.Fs) / Math.Max(phases, 1);
            return ripple * p.Esr + ripple / (8 * p.Fs * Math.Max(phases, 1) * p.C);
        }

        /// <summary>Load step and release: peak deviation from output impedance plus inductor slew, first-order recovery at the crossover.</summary>
        public static MWArray[] LoadStepSim(MWArray[] argsIn)
        {
            var a = new Args(LoadStepNames, argsIn);
            var phases = a.V("Nphase").DefaultIfEmpty(1).Last();
            var p = new Plant(a, 1, phases);
            var c = ControllerOf(a, "PID_GaindB", "PIDtype", a.Struct("ModuleParameters"), a.V("ExtraData"));
            var loop = new Loop(p, c);
            var steps = a.V("Istep").Concat(new[] { 0.0, 0.0 }).ToArray();
            var di = Math.Abs(steps[1] - steps[0]);
            var goals = a.V("RecLoad").Concat(new double[6]).ToArray();
            var linear = di * Math.Pow(10, loop.PeakImpedance / 20);
            // Bin limits in 4 mV steps: past the outer one the non-linear response halves the rest of the deviation; from its
            // release at the next one down, the current it added is taken out at the inductor's other slope, which swings the
            // output the other way by the charge balance of the two slopes.
            var limits = a.V("BinLimits").Where(b => b > 0).Select(b => 0.004 * b).OrderByDescending(b => b).ToArray();
            var engage = limits.DefaultIfEmpty(double.MaxValue).First();
            var release = limits.Skip(1).DefaultIfEmpty(0).First();
            Func<double, double> nlr = v => v > engage ? engage + (v - engage) / 2 : v;
            Func<double, double, double> swing = (v, slopes) => v > engage ? (nlr(v) - release) * slopes - release : 0;
            var rise = Math.Max(p.Vin - p.Vout, 1e-3) / Math.Max(p.Vout, 1e-3);
            var underLinear = linear + p.L * di * di / (2 * p.C * Math.Max(p.Vin - p.Vout, 1e-3));
            var overLinear = linear + p.L * di * di / (2 * p.C * Math.Max(p.Vout, 1e-3));
            var under = Math.Max(nlr(underLinear), swing(overLinear, 1 / rise));
            var over = Math.Max(nlr(overLinear), swing(underLinear, rise));
            var tau = 1 / (2 * Math.PI * loop.CrossOver);
            // The lowest controller zero leaves a slow tail: what the loop leaves of the step at that frequency decays at its rate.
            var wz = 2 * Math.PI * c.Zeros.Concat(new[] { c.PairFrequency }).Where(f => f > 0).DefaultIfEmpty(0).Min();
            var sz = new Complex(0, wz);
            var tail = wz > 0 ? di * (p.OpenImpedance(sz) / (1 + c.Transfer(wz, p.Fs) * p.Transfer(sz))).Magnitude : 0;
            Func<double, double, double> recovery = (v, level) =>
                level > 0 ? Math.Max(v > level ? tau * Math.Log(v / level) : 0, tail > level ? Math.Log(tail / level) / wz : 0) : 0;
            var recPos = recovery(over, goals[4]);
            var recNeg = recovery(under, goals[5]);
            Func<double, double, double> ratio = (v, req) => req > 0 ? v / req : 0;
            var ratios = new[] { ratio(over, goals[1]), ratio(under, goals[2]), ratio(Math.Max(recPos, recNeg), goals[3]) };
            var penalty = loop.IsStable ? 0 : 1000;

            var period = 20 * tau;
            var time = Enumerable.Range(0, 200).Select(i => -0.1 * period + 1.1 * period * i / 199).ToArray();
            var voltage = time.Select(t => t < 0 ? p.Vout : t < period / 2 ? p.Vout - under * Math.Exp(-t / tau) : p.Vout + over * Math.Exp(-(t - period / 2) / tau)).ToArray();
            var slew = a.D("dIdt");
            Func<double, double> ramp = t => t <= 0 ? 0 : slew > 0 ? Math.Min(1, t * slew / Math.Max(di, 1e-12)) : 1;
            var iOut = time.Select(t => steps[0] + (steps[1] - steps[0]) * (t < period / 2 ? ramp(t) : 1 - ramp(t - period / 2))).ToArray();
            var iIn = iOut.Select(i => p.Vin > 0 ? i * p.Vout / p.Vin : 0).ToArray();
            Func<double[], double> rms = v => Math.Sqrt(v.Average(x => x * x));
            return new MWArray[]
            {
                0, Ripple(p, phases), over, under, recPos, recNeg, Row(time), Row(voltage),
                ratios.Sum() + penalty, ratios.Max() - 1 + penalty, p.Vin > 0 ? under / p.Vin : 0,
                Row(time), Row(iIn), Row(iOut), Row(iIn.Min(), iIn.Max(), rms(iIn), iOut.Min(), iOut.Max(), rms(iOut)),
                iIn[0] > 0 ? iIn.Max() / iIn[0] - 1 : 0
            };
        }

        /// <summary>Peak-to-peak output ripple of the interleaved phases and two periods of its waveform.</summary>
        public static MWArray[] RippleSim(MWArray[] argsIn)
        {
            var a = new Args(RippleNames, argsIn);
            var phases = a.D("Nphase", 1);
            var p = new Plant(a, 1, phases);
            var ripple = Ripple(p, phases);
            var period = 1 / (p.Fs * Math.Max(phases, 1));
            var time = Enumerable.Range(0, 101).Select(i => 2 * period * i / 100).ToArray();
            var voltage = time.Select(t => p.Vout + ripple * (Math.Abs(2 * (t / period % 1) - 1) - 0.5)).ToArray();
            return new MWArray[] { 0, ripple, Row(time), Row(voltage) };
        }

        /// <summary>Soft-start ramp (up) or soft-stop (down) followed by the closed loop as a second-order system. Starting up,
        /// the output jumps once the ramp reaches the minimum duty; the delay is how long after the ideal ramp the output comes
        /// within VOtol of its end value.</summary>
        public static MWArray[] RampSim(MWArray[] argsIn, string[] names, bool up)
        {
            var a = new Args(names, argsIn);
            var p = new Plant(a, 1, 1);
            var hasController = names.Contains("PID_GaindB");
            var loop = hasController ? new Loop(p, ControllerOf(a, "PID_GaindB", "PIDtype")) : null;
            var wc = 2 * Math.PI * (loop != null && loop.IsStable ? loop.CrossOver : p.NaturalFrequency);
            var zeta = loop != null && loop.IsStable ? Math.Min(Math.Max(loop.PhaseMargin / 100, 0.05), 2) : Math.Max(p.Damping(true), 0.05);
            var tramp = a.D("Tramp") > 0 ? a.D("Tramp") : 10 / wc;
            var minDuty = (a.D("duty_min") > 1 ? a.D("duty_min") / 100 : a.D("duty_min")) * p.Vin;
            var tol = a.D("VOtol") > 1 ? a.D("VOtol") / 100 : a.D("VOtol") > 0 ? a.D("VOtol") : 0.02;
            Func<double, double> ideal = t => p.Vout * Math.Min(Math.Max(up ? t / tramp : 1 - t / tramp, 0), 1);
            Func<double, double> reference = t => up && ideal(t) < minDuty ? 0 : ideal(t);

            var start = -0.1 * tramp;
            var end = 1.5 * tramp + 10 / wc;
            var steps = (int)Math.Min(200000, Math.Max(2000, (end - start) * wc * 20));
            var dt = (end - start) / steps;
            double v = up ? 0 : p.Vout, dv = 0;
            var time = new List<double>();
            var voltage = new List<double>();
            double maxError = 0, delay = double.NaN;
            for (var i = 0; i <= steps; i++)
            {
                var t = start + i * dt;
                if (i % (steps / 200) == 0) { time.Add(t); voltage.Add(v); }
                maxError = Math.Max(maxError, Math.Abs(v - ideal(t)));
                if (double.IsNaN(delay) && (up ? v >= (1 - tol) * p.Vout : v <= tol * p.Vout)) delay = t - (1 - tol) * tramp;
                dv += (wc * wc * (reference(t) - v) - 2 * zeta * wc * dv) * dt;
                v += dv * dt;
            }
            var overshoot = up ? Math.Max(voltage.Max() - p.Vout, 0) : Math.Max(-voltage.Min(), 0);
            return new MWArray[] { 0, Row(time.ToArray()), Row(voltage.ToArray()), overshoot, maxError, double.IsNaN(delay) ? end - (1 - tol) * tramp : delay };
        }
    }
}
