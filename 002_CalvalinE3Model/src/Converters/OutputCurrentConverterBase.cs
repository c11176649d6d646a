/*
 * Shared helpers for converters that map two output-current thresholds onto device bit fields.
 * Each threshold has two possible bit field names, chosen by which one the parameter data has. The
 * first threshold is signed through a companion SIGN_ field, and the second is not.
 * SetBitFieldValues writes the pair as cl − h and cl + h, and the getters read them back, with a
 * missing bit field read as 0.
 */
using System;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class OutputCurrentConverterBase
    {
        private static string GetCurrentLevel1Name(IConverterParameterData p)
        {
            // Devices that have IOUT_MID_TO_LOW use it; all others fall back to IOUT_HIGH_TO_MID.
            return p.HasBitField("IOUT_MID_TO_LOW") ? "IOUT_MID_TO_LOW" : "IOUT_HIGH_TO_MID";
        }

        protected static double GetCurrentLevel1(IConverterParameterData p)
        {
            return GetBitfieldSignedValue(p, GetCurrentLevel1Name(p));
        }

        private static string GetCurrentLevel2Name(IConverterParameterData p)
        {
            // Devices that have IOUT_LOW_TO_MID use it; all others fall back to IOUT_MID_TO_HIGH.
            return p.HasBitField("IOUT_LOW_TO_MID") ? "IOUT_LOW_TO_MID" : "IOUT_MID_TO_HIGH";
        }

        protected static double GetCurrentLevel2(IConverterParameterData p)
        {
            return GetBitfieldValue(p, GetCurrentLevel2Name(p));
        }

        private static double GetBitfieldValue(IConverterParameterData p, string name)
        {
            var bf = p.GetBitFields(name).MaybeFirst();
            return bf
                .Map(a => a.ModelClass.ToDoubleValue(a.Value))
                .FromMaybe(0);
        }

        private static double GetBitfieldSignedValue(IConverterParameterData p, string name)
        {
            var bf = p.GetBitFields(name).MaybeFirst();
            var u = bf.Map(a => a.ModelClass.ToDoubleValue(a.Value)).FromMaybe(0);
            // A missing SIGN_ field counts as positive; a stored magnitude of 3 with its SIGN_
            // field false reads back as -3.
            return p.GetFieldValue<bool>("SIGN_" + name).FromMaybe(true) ? u : -1 * u;
        }

        protected static bool IsEnabled(IConverterParameterData p)
        {
            // False when the rail function has no DYNAMIC_BUS_VOLTAGE_ENABLED parameter or that
            // parameter has no value.
            return p.RailFunction.GetParameter<bool>("DYNAMIC_BUS_VOLTAGE_ENABLED").Bind(ep => ep.MValue).FromMaybe(false);
        }

        protected static void SetBitFieldValues(IConverterParameterData p, double cl, double h)
        {
            var l = p.GetBitFields(GetCurrentLevel1Name(p)).MaybeFirst();
            foreach (var bf in l)
            {
                // For cl = 2 and h = 5, this stores 3 with the sign flag false, which
                // GetCurrentLevel1 reads as -3; the second field below gets 7.
                bf.Value = bf.ModelClass.FromDoubleValue(Math.Abs(cl - h));
                p.SetFieldValue("SIGN_" + bf.ModelClass.Name, cl - h >= 0);
            }

            var c = p.GetBitFields(GetCurrentLevel2Name(p)).MaybeFirst();
            foreach (var bf in c)
            {
                bf.Value = bf.ModelClass.FromDoubleValue(cl + h);
            }
        }
    }
}
