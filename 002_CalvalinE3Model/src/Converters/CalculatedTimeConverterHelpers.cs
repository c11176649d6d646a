/*
 * Converts between rise time and ramp gain or time bitfields for a converter parameter, with one
 * path for a current-sharing rail and another for a single rail. On a single rail the time comes
 * from the parameter's own RISE_TIME field or from a linear decode of a named bitfield. On a
 * sharing rail it is computed from VIN on the parameter plus VOUT_COMMAND, FREQUENCY_SWITCH and
 * related values read from the rail's first phase. A missing input yields NaN for the time results
 * and an empty Maybe for the gain.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal static class CalculatedTimeConverterHelpers
    {
        /// <summary>
        /// The other helpers use this result to choose between the parameter's own fields and
        /// values from the first phase.
        /// </summary>
        public static bool IsParallel(this IConverterParameterData p)
        {
            return p.RailFunction.Rail.IsCurrentSharing();
        }

        /// <summary>
        /// On a sharing rail, rise time = VOUT_COMMAND / (5.6E-05 / 4 * VIN * FREQUENCY_SWITCH *
        /// gain). A missing VIN, frequency or gain is taken as 0, and a missing VOUT gives NaN.
        /// </summary>
        public static double MultiPhaseRampGainToRiseTime(this IConverterParameterData p)
        {
            if (!IsParallel(p))
            {
                return p.GetFieldValue<double>("RISE_TIME").FromMaybe(0);
            }

            IConverterPhaseData phase = p.RailFunction.Rail.Phases.First();
            double vin = p.GetFieldValue<double>("VIN").FromMaybe(0);
            Maybe<double> vout = phase.GetValue<double>("VOUT_COMMAND");
            double fs = phase.GetValue<double>("FREQUENCY_SWITCH").FromMaybe(0);
            int gain = phase.GetValue<int>("MULTI_PHASE_RAMP_GAIN").FromMaybe(0);

            if (!vout.HasValue)
            {
                return double.NaN;
            }

            return vout.Value / (5.6E-05 / 4 * vin * fs * gain);
        }

        /// <summary>
        /// Solves the same formula for gain, then rounds it and clamps it to 1..10. A rise time of
        /// 0 or less maps to 10, and any missing input gives an empty Maybe. This method reads the
        /// first phase whether or not the rail shares current.
        /// </summary>
        public static Maybe<int> RiseTimeToMultiPhaseRampGain(this IConverterParameterData p)
        {
            IConverterPhaseData phase = p.RailFunction.Rail.Phases.First();

            return p.GetFieldValue<double>("VIN").Bind(vin => phase.GetValue<double>("VOUT_COMMAND").Bind(vout =>
                phase.GetValue<double>("FREQUENCY_SWITCH").Bind(fs => p.GetFieldValue<double>("RISE_TIME").Map(rt =>
                    rt <= 0 ? 10 : (int)Math.Max(1, Math.Min(10, Math.Round(vout / (5.6E-05 / 4 * vin * fs * rt))))))));
        }

        /// <summary>
        /// On a single rail, the named bitfield is decoded with Conversion.Linear, and an absent
        /// bitfield gives NaN. On a sharing rail, the named value from the first phase goes through
        /// the tap calculation below, and any missing input gives NaN.
        /// </summary>
        public static double GetCalculatedTime(this IConverterParameterData p, string timeBitfieldName)
        {
            IConverterPhaseData phase = p.RailFunction.Rail.Phases.First();

            if (!IsParallel(p))
            {
                return GetCalculatedTime(p.GetBitFields(timeBitfieldName).MaybeFirst().FromMaybe(null));
            }

            return p.GetFieldValue<double>("VIN").Bind(vin => phase.GetValue<double>("VOUT_COMMAND").Bind(vout =>
                   phase.GetValue<double>("FREQUENCY_SWITCH").Bind(fs => phase.GetValue<double>(timeBitfieldName).Map(rt =>
                   GetCalculatedTime(rt, vout, vin, fs))))).FromMaybe(double.NaN);
        }

        private static double GetCalculatedTime(IConverterBitFieldData bf)
        {
            if (bf == null) { return double.NaN; }

            return Conversion.Linear(bf.Value);
        }

        /// <summary>
        /// Snaps the requested time t to a value reachable with a whole tap count of at least 1.
        /// Example with fs 1000, vout 1.0, vin 12 and t 1: period is 8 and voltRes is 9*26/76*5 ≈
        /// 15.395. The scale is 3584*2^-9 = 7, and tap is round(7/12*15.395) = 9. The result is
        /// 15.395/(9/(7/12)) ≈ 0.998.
        /// </summary>
        private static double GetCalculatedTime(double t, double vout, double vin, double fs)
        {
            double period = 8000 / fs;
            double voltRes = vout < 0.988 ? (period + 1) * 21 / 76 * 5 : (period + 1) * 26 / 76 * 5;

            double partialTapScale = GetPartialTapScale(vout) * Math.Pow(2, -9);
            double tap = Math.Max(Math.Round(partialTapScale / vin * voltRes / t), 1);

            return voltRes / (tap / (partialTapScale / vin));
        }

        /// <summary>
        /// Each bound is exclusive, so vout 0.99 picks 3584 and any vout of 4.94 or more picks
        /// 17920.
        /// </summary>
        private static double GetPartialTapScale(double vout)
        {
            if (vout < 0.99) return 2560;
            if (vout < 1.38) return 3584;
            if (vout < 1.98) return 5120;
            if (vout < 2.4) return 6217;
            if (vout < 2.96) return 7680;
            if (vout < 3.75) return 9728;
            if (vout < 4.94) return 12800;

            return 17920;
        }
    }
}
