/*
 * Translates a pair of pre and post cutoff frequencies, kept in a ParameterObject, into the
 * integer PID_LP_PRE and PID_LP_POST bit fields and back. The TC field is passed to Conversion as
 * the clock in both directions, and a missing TC reads as 0. Validate checks the cutoff
 * frequencies against those reachable with all-ones bit field values. It reports range errors on
 * the rail function's CUTOFF_FREQUENCY_FILTER_PRE and CUTOFF_FREQUENCY_FILTER_POST parameters.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converter CutoffFrequencyFilter to PID filter
    /// </summary>
    public class CutoffFrequencyFilterConverter : IParameterBidirectionalConverter, IParameterValidator
    {
        public void ToFields(IConverterParameterData p)
        {
            double testClock = p.GetFieldValue<double>("TC").FromMaybe(0.0);

            CutoffFrequencyFilter cff = GetCutoffFrequencyFilters(p);
            PidFilter pf = Conversion.CutoffFrequencyFilterToPidFilter(testClock, cff);

            SetPidFilter(p, pf);
        }

        public void FromFields(IConverterParameterData p) 
        {
            double testClock = p.GetFieldValue<double>("TC").FromMaybe(0.0);

            // An ArgumentException while reading or converting is swallowed, leaving the
            // parameter's previous value in place.
            try
            {
                PidFilter pf = GetPidFilter(p);

                CutoffFrequencyFilter cff = Conversion.PidFilterToCutoffFrequencyFilter(testClock, pf);

                ParameterObject o = new ParameterObject();
                o = o.SetValue("CUTOFF_FREQUENCY_FILTER_PRE", cff.Pre);
                o = o.SetValue("CUTOFF_FREQUENCY_FILTER_POST", cff.Post);

                p.Cast<ParameterObject>().Value = o;
            }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// The cast below needs the parameter to be a Parameter&lt;ParameterObject&gt;, so the same
        /// cutoff reader used by the converter can run on it.
        /// </summary>
        public void Validate(IParameter parameter)
        {
            double k = parameter.GetFieldValue<double>("TC").FromMaybe(0);

            CutoffFrequencyFilter cf = GetCutoffFrequencyFilters(new ConverterParameterData<ParameterObject>((Parameter<ParameterObject>)parameter, new ConverterBehaviorConstructor()));
            // Upper limits come from the largest unsigned value each bit field can hold, e.g. 15
            // for a 4-bit field.
            CutoffFrequencyFilter maxCf = Conversion.PidFilterToCutoffFrequencyFilter(k, GetMaxPidFilter(parameter));

            IRailFunction rf = parameter.GetAncestor<IRailFunction>().Value;
            // Break ends the checks at the first matching parameter that already has a current
            // error or has no value.
            foreach (var freq in rf.GetParameter<double>("CUTOFF_FREQUENCY_FILTER_PRE"))
            {
                if (freq.ValidationError != null && !freq.ValidationError.IsOld)
                {
                    // can't set the error. The current error will be used
                    break;
                }

                if (!freq.HasValue)
                {
                    break;
                }

                // Both range checks run, so a value can be tested against the minimum and the
                // maximum in turn.
                if (cf.Pre < 0)
                {
                    ValidationError.Set(freq, $"Value {cf.Pre} is out of range. Min value is 0");
                }
                if (cf.Pre > maxCf.Pre)
                {
                    // The message shows the maximum rounded to three decimals.
                    ValidationError.Set(freq, $"Value {cf.Pre} is out of range. Max value is {Math.Round(maxCf.Pre, 3)}");
                }
            }

            // Same rules as the pre loop, applied to the post cutoff.
            foreach (var freq in rf.GetParameter<double>("CUTOFF_FREQUENCY_FILTER_POST"))
            {
                if (freq.ValidationError != null && !freq.ValidationError.IsOld)
                {
                    // can't set the error. The current error will be used
                    break;
                }

                if (!freq.HasValue)
                {
                    break;
                }

                if (cf.Post < 0)
                {
                    ValidationError.Set(freq, $"Value {cf.Post} is out of range. Min value is 0");
                }

                if (cf.Post > maxCf.Post)
                {
                    ValidationError.Set(freq, $"Value {cf.Post} is out of range. Max value is {Math.Round(maxCf.Post, 3)}");
                }
            }
        }

        /// <summary>
        /// Reads the first bit field of each name; with none present, FirstOrDefault yields 0.
        /// </summary>
        private static PidFilter GetPidFilter(IConverterParameterData p)
        {
            int pre = GetValueFromBitField(p, "PID_LP_PRE");
            int post = GetValueFromBitField(p, "PID_LP_POST");

            return new PidFilter(pre, post);
        }

        private static PidFilter GetMaxPidFilter(IParameter p)
        {
            int pre = GetMaxValueFromBitField(p, "PID_LP_PRE");
            int post = GetMaxValueFromBitField(p, "PID_LP_POST");

            return new PidFilter(pre, post);
        }

        private static void SetPidFilter(IConverterParameterData p, PidFilter pf) 
        {
            SetValueToBitField(p, "PID_LP_PRE", pf.Pre);
            SetValueToBitField(p, "PID_LP_POST", pf.Post);
        }

        private static CutoffFrequencyFilter GetCutoffFrequencyFilters(IConverterParameterData p)
        {
            var parameter = p.Cast<ParameterObject>().Value;
            return new CutoffFrequencyFilter(
                parameter.GetDoubleValue("CUTOFF_FREQUENCY_FILTER_PRE"),
                parameter.GetDoubleValue("CUTOFF_FREQUENCY_FILTER_POST"));
        }

        /// <summary>
        /// Writes every bit field carrying that name, not only the first.
        /// </summary>
        private static void SetValueToBitField(IConverterParameterData p, string bfn, int value)
        {
            foreach (IConverterBitFieldData bf in p.GetBitFields(bfn))
                bf.Value = DefaultConverter.ToBitFieldValue(bf.ModelClass, value);
        }

        private static int GetValueFromBitField(IConverterParameterData p, string bfn)
        {
            return p.GetBitFields(bfn).Select(bf => (int)DefaultConverter.FromBitFieldValue(bf.ModelClass, bf.Value)).FirstOrDefault();
        }

        /// <summary>
        /// Returns 0 when no bit field has that name.
        /// </summary>
        private static int GetMaxValueFromBitField(IParameter p, string bfn)
        {
            return p.GetBitFields(bfn).Select(bf => Conversion.UnsignedIntegerMax(bf.BaseModelClass.Length)).FirstOrDefault();
        }
    
    }
}
