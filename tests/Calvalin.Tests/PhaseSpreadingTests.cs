/*
 * Tests phase spreading on a real model built from the shipped product data. Each test builds a
 * small model and sets parameters inside transactions, then checks OptimizeAsync, EvaluateResult,
 * the rail-function helpers and ApproxOpt against slot figures worked out by hand. A period is 48
 * slots, so at 12 V in a rail's pulse is Vout/Vin of 48 slots: 1.5 V gives 6 and 3.0 V gives 12. A
 * stub solver factory takes the place of the caller's solver: it records the inputs that
 * OptimizeAsync passes and returns an answer chosen by the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.E3.Model.Library;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.PS;
using Calvalin.PS.CSSolver;
using Calvalin.PS.Interfaces;
using Xunit;

namespace Calvalin.Tests
{
    public class PhaseSpreadingTests
    {
        /// <summary>
        /// CallerFilePath is filled in when this file is compiled, so this is the folder of this
        /// source file. Data paths are therefore found relative to the source tree, not to the
        /// folder the tests run from.
        /// </summary>
        private static string Here([CallerFilePath] string file = "") => Path.GetDirectoryName(file);

        private static string NewDir()
        {
            // A fresh GUID folder on each call keeps each library's storage apart from earlier
            // runs and from other tests.
            var dir = Path.Combine(Path.GetTempPath(), "calvalin-ps-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary> The shipped product, with its phase-spreading function. </summary>
        private static readonly Lazy<ModelLibrary> Lib = new Lazy<ModelLibrary>(() =>
        {
            // Lazy builds this library once, on first use, and every test then shares it.
            var library = new ModelLibrary(NewDir());
            library.ImportDirectory(Path.Combine(Here(), "..", "..", "003_CalvalinE3Model", "data"));
            return library;
        });

        /// <summary> A project with one rail per output voltage, all in one phase-spreading function (12 V in, 10 A, 100 %, 500 kHz). </summary>
        private static ISystemFunction System(params double[] vouts)
        {
            // Single throws unless the imported data holds exactly one latest product.
            var product = Lib.Value.GetProduct(Lib.Value.GetLatestProductInfos().Single());
            var model = Lib.Value.MetaModel.CreateInstance();
            // All of the model building happens in one transaction, and the system function is
            // returned from inside it.
            using (model.Transaction())
            {
                ModelApi.InitModel(model);
                var sf = ModelApi.CreateSystemFunction(FunctionTypes.PhaseSpreadingFunction, model);
                for (var i = 0; i < vouts.Length; i++)
                {
                    // Each rail gets its own address, counting up from 0x20; indexing
                    // RailFunctions[i] relies on AddRail appending rails in order.
                    ModelApi.AddRail(ModelApi.CreateRail(model, product, (byte)(0x20 + i)), sf);
                    sf.RailFunctions[i].SetParameterValue("VOUT", vouts[i]);
                }
                return sf;
            }
        }

        private static void Set<T>(IRailFunction rf, string name, T value)
        {
            // Parameter writes made after System has returned open their own transaction on the
            // rail's root, just as System wraps its own writes.
            using (rf.Root.Transaction())
                rf.SetParameterValue(name, value);
        }

        /// <summary> The caller's solver factory: records what it is given and answers with Answer (null: nothing found). </summary>
        private class CallerSolver : IPhaseSpreadingSolverFactory, IPhaseSpreadingSolver
        {
            public ISolution Answer;
            public double Vin, StartValue;
            public List<Calvalin.PS.Interfaces.IDevice> Devices;

            /// <summary>
            /// Returns itself, so one object records both the MakeSolver inputs and the Solve start
            /// value.
            /// </summary>
            public IPhaseSpreadingSolver MakeSolver(double vin, IEnumerable<Calvalin.PS.Interfaces.IDevice> devices)
            {
                Vin = vin;
                Devices = devices.ToList();
                return this;
            }

            public Task<ISolution> Solve(CancellationToken ct, double startValue, double vCinPeakToPeak, IProgress<ISolution> progress = null)
            {
                StartValue = startValue;
                // A null Answer is the "nothing found" case, which makes OptimizeAsync fall back
                // to the greedy offsets.
                return Task.FromResult(Answer);
            }
        }

        private class Reports : IProgress<PhaseSpreadingResult>
        {
            public readonly List<PhaseSpreadingResult> All = new List<PhaseSpreadingResult>();
            public void Report(PhaseSpreadingResult value) => All.Add(value);
        }

        /// <summary>
        /// Offsets come out in rail order, so { 12, 0 } means the 1.5 V rail sits at 12 and the 3.0
        /// V rail at 0.
        /// </summary>
        private static int[] Offsets(PhaseSpreadingResult r) => r.RailOffsets.Select(ro => ro.Offset).ToArray();

        [Fact]
        public async Task OptimizeAsyncReportsTheGreedyOffsetsAndReturnsThemWhenTheSolverFindsNothing()
        {
            // Pulses of 6 and 12 slots: the wider rail stays at 0, the narrower moves clear of it.
            var sf = System(1.5, 3.0);
            var solver = new CallerSolver();
            var reports = new Reports();

            var result = await new PhaseSpreading().OptimizeAsync(sf, solver, CancellationToken.None, reports);

            // The 6-slot pulse moves to 12, just past the end of the 12-slot pulse at 0, and
            // exactly one progress report carries those same offsets.
            Assert.Equal(new[] { 12, 0 }, Offsets(result));
            Assert.Equal(new[] { 12, 0 }, Offsets(reports.All.Single()));
            Assert.Equal(12, solver.Vin);
            // Each device carries its rail's pulse width in slots and, at 100 %, an efficiency of
            // 1.0.
            Assert.Equal(new[] { 6.0, 12.0 }, solver.Devices.Select(d => d.Dp));
            Assert.Equal(new[] { 1.0, 1.0 }, solver.Devices.Select(d => d.Efficiency));
            // The start value is the square sum of the greedy result, 1125, as worked out in the
            // evaluation test below.
            Assert.Equal(1125, solver.StartValue, 6);
        }

        [Fact]
        public async Task OptimizeAsyncReturnsTheSolversOffsetsWhenItFindsSome()
        {
            // Whenever the solver returns a solution, its offsets are used instead of the greedy
            // ones.
            var solver = new CallerSolver { Answer = new FinalSolution(new List<int> { 24, 0 }, 1125) };
            var result = await new PhaseSpreading().OptimizeAsync(System(1.5, 3.0), solver, CancellationToken.None);
            Assert.Equal(new[] { 24, 0 }, Offsets(result));
        }

        [Fact]
        public void EvaluateResultGivesTheInputCapacitorWaveformsAndFigures()
        {
            var data = new PhaseSpreading().EvaluateResult(new PhaseSpreadingResult(new[] { 12, 0 }, System(1.5, 3.0)));

            // Input draw 3.75 A; 10 A pulses over 0..18 slots of 48.
            Assert.Equal(new[] { 6.25, 6.25, 6.25, 6.25, -3.75, -3.75 }, data.CurrentCins);
            Assert.Equal(360, data.Degrees.Last());
            // The average draw is 10 A · 18/48 = 3.75 A. That gives 18 slots at 6.25 A and 30
            // slots at −3.75 A: 18·39.0625 + 30·14.0625 = 703.125 + 421.875 = 1125. The RMS
            // divides this sum by 48, and the peak to peak is 6.25 − (−3.75) = 10.
            Assert.Equal(1125, data.ICinSquareSum, 6);
            Assert.Equal(Math.Sqrt(1125 / 48.0), data.CurrentCinRms, 6);
            Assert.Equal(10, data.CurrentCinPeakToPeak, 6);
            // 2 us period: 112.5 slot-amperes is 4.6875 uAs; both pulses at 0 give 5.625.
            Assert.Equal(4.6875, data.VoltageCinPeakToPeak, 6);
            // With both pulses at 0 they overlap at 20 A for 6 slots: (16.25·6 + 6.25·6)·2/48 =
            // 135·2/48 = 5.625, the figure the spread result is divided by.
            Assert.Equal(4.6875 / 5.625, data.NormalizedVoltageCinPeakToPeak, 6);
            Assert.Equal(new[] { 0, 0.5 }, data.ToMicroSeconds(System(1.5)).Take(2));
        }

        [Fact]
        public void HelpersReadTheRailFunction()
        {
            var rf = System(3.0).RailFunctions[0];
            // 90 degrees of the 48-slot period is 12 slots, the value GetOffset returns below.
            Set(rf, "PHASE_OFFSET", 90.0);
            Set(rf, "PHASE_PER_DEVICE", 3);

            // The pulse width is 3/12 of 48, which is 12 slots.
            Assert.Equal(12, rf.GetDp(), 6);
            Assert.Equal(12, rf.GetOffset());
            Assert.Equal(3, rf.GetNumberOfPhases());
            Assert.Equal(new[] { 16, 12 }, rf.GetResolutions(1));
            // 16 slots cannot be split in three.
            Assert.Equal(new[] { 0, 12 }, rf.GetResolutions(3));
            Assert.Equal(12, rf.GetResolutionFromOffset(8));
            // 7 is not a valid offset; 8 is the nearest valid one.
            Assert.Equal(8, rf.GetClosestValidOffset(7));
            Assert.Equal(CurrentSharingMode.Rounding, rf.GetCurrentSharingMode());
            // In rounding mode the third phase lands at 33; truncating mode, in the next test,
            // puts it at 30.
            Assert.Equal(new[] { 0, 15, 33 }, rf.GetCurrentSharingOffsets(16));
        }

        [Fact]
        public void HelpersTruncateAndKeepFixedRailsAtZero()
        {
            var rf = System(3.0).RailFunctions[0];
            Set(rf, "PHASE_PER_DEVICE", 3);
            Set(rf, "CS_TRUNCATING_MODE", true);
            Assert.Equal(new[] { 0, 15, 30 }, rf.GetCurrentSharingOffsets(16));
            Set(rf, "INTERLEAVE_ENABLED", false);
            // With interleaving off the rail stays fixed, so any requested offset collapses to 0.
            Assert.Equal(0, rf.GetClosestValidOffset(7));
        }

        [Fact]
        public void GreedyPassStepsByTheFirstUsableResolution()
        {
            // Three phases: the first resolution (16) is dropped to 0, so the step comes from 12.
            var sf = System(3.0, 1.5);
            Set(sf.RailFunctions[1], "PHASE_PER_DEVICE", 3);

            // The 3.0 V rail stays at 0, and the three-phase 1.5 V rail steps to 12.
            Assert.Equal(new[] { 0, 12 }, new ApproxOpt(sf).Optimize().GetOffsets());
        }
    }
}
