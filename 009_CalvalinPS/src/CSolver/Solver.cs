/*
 * Finds per-device phase offsets by driving a native optimiser through platform invoke, with each
 * solve queued on a helper thread fiber. The constructor sums the devices' input current.
 * InternalSolve resets the cancel event, initialises the optimiser, passes the system and each
 * device, and starts it. It then waits for change signals, reads the offsets and cost after each
 * one, and stops once the optimiser reports that it has finished. The native calls take no handle,
 * so the optimiser state is shared by every Solver instance.
 */
using Calvalin.PS.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

using Calvalin.Util.Fibers;
using Calvalin.PS.CSSolver;

namespace Calvalin.PS.CSolver
{
    public class Solver : IPhaseSpreadingSolver
    {
        private const string DllPath = "Calvalin.PS.Optimiser.dll";

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void init_optimisation_library();

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void init_optimisation();

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void set_system(double V_in, double I_in_sum);

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void add_device(double V_out,
            double I_out,
            double dp,
            int num_current_sharing_devices,
            int current_sharing_mode,
            int[] resolutions,
            bool isCentered,
            bool isFixed);

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void start_optimisation(double IC_in_square_sum_start, double v_cin_peak_to_peak);

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void free_optimisation_data();

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int is_optimisation_finished();

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void retrieve_solution(
            int[] offsets,
            double[] ic_in_square_sum);

        [DllImport(DllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void dump_stats(IntPtr outFunc);

        private delegate void OutputDelegate(IntPtr x);

        /// <summary>
        /// Keeps the offsets array it is given, without copying it.
        /// </summary>
        private class Solution : ISolution
        {
            private readonly int[] _offsets;
            private readonly double _icinSquareSum;

            public Solution(int[] offsets, double icinSquareSum)
            {
                _offsets = offsets;
                _icinSquareSum = icinSquareSum;
            }
            public IEnumerable<int> GetOffsets()
            {
                return _offsets;
            }

            public double ICinSquareSum => _icinSquareSum;
        }

        /// <summary>
        /// Because these events are named, other code in the session can open them by the same
        /// name. The cancel event is manual-reset and stays set until the next run resets it. The
        /// change event is auto-reset, so each signal releases one wait.
        /// </summary>
        private static readonly EventWaitHandle CancelEvent = new EventWaitHandle(false, EventResetMode.ManualReset, @"Local\PS_CANCEL");
        private static readonly EventWaitHandle ChangeEvent = new EventWaitHandle(false, EventResetMode.AutoReset, @"Local\PS_CHANGE");

        private readonly double _vin;
        private readonly double _iinSum;
        private readonly List<IDevice> _devices;
        /// <summary>
        /// This field is static, so every Solver instance queues its solves onto this one fiber.
        /// </summary>
        private static readonly ThreadFiber Fiber = new ThreadFiber("Phase Spreading Solver Helper Thread");

        static Solver()
        {
            init_optimisation_library();
        }

        public Solver(double vin, IEnumerable<IDevice> devices)
        {
            _vin = vin;
            _devices = devices.ToList();
            // Each device adds Dp divided by the slot count, times Iout, times its sharing count.
            // With Dp equal to the slot count, Iout 2 and 3 sharing devices, a device adds 6. An
            // empty device list gives 0.
            _iinSum = _devices.Sum(d => (d.Dp / PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots) * d.Iout * d.NumCurrentSharingDevices);
        }

        public Task<ISolution> Solve(CancellationToken ct, double startValue, double vCinPeakToPeak, IProgress<ISolution> progress = null)
        {
            return Fiber.EnqueueAsync(() => InternalSolve(ct, startValue, vCinPeakToPeak, progress));
        }



        private ISolution InternalSolve(CancellationToken cancellationToken, double startValue, double vCinPeakToPeak, IProgress<ISolution> progress)
        {
            // Clears a cancellation left set by an earlier run.
            CancelEvent.Reset();
            init_optimisation();
            set_system(_vin, _iinSum);
            foreach (var d in _devices)
            {
                add_device(d.Vout, d.Iout, d.Dp, d.NumCurrentSharingDevices, (int)d.CurrentSharingMode, d.Resolutions, d.IsCentered, d.IsFixed);
            }
            // For example, a start value of 100 is passed as 100.11.
            start_optimisation(startValue * 1.0001 + 0.1, vCinPeakToPeak); //Add a tiny delta to make sure there is no rounding error problems (all devices are set to their least IC_in_square_sum-positions) and the optimisation doesn't terminate.
            cancellationToken.Register(() => CancelEvent.Set());
            if (cancellationToken.IsCancellationRequested)
                CancelEvent.Set();
            int finished;
            int[] offsets;
            double[] ics;
            // Each pass allocates new arrays because a reported Solution keeps the array it was
            // given, so reusing one array would change earlier progress reports. The finished flag
            // is read before retrieving, so the last retrieve comes after finishing is seen. A
            // negative cost is not reported.
            do
            {
                ChangeEvent.WaitOne();
                finished = is_optimisation_finished();
                offsets = new int[_devices.Count];
                ics = new double[1];
                retrieve_solution(offsets, ics);
                if (progress != null && ics[0] >= 0)
                    progress.Report(new Solution(offsets, ics[0]));
            } while (finished == 0);
            // Statistics are dumped after the data is freed, and each string the callback receives
            // is printed as ANSI text.
            free_optimisation_data();
            dump_stats(Marshal.GetFunctionPointerForDelegate(new OutputDelegate(x => Console.WriteLine(Marshal.PtrToStringAnsi(x)))));
            // A negative final cost means no solution, so the task result is null. Otherwise the
            // offsets are copied into a list.
            if (ics[0] < 0)
                return null;
            return new FinalSolution(offsets.ToList(), ics[0]);
        }
    }
}
