/*
 * Evaluates a product-supplied polynomial model for a rail function parameter. Subclasses choose
 * the model through GetModel. FromFields snapshots the converter's fields into a Vars value,
 * applying defaults and unit scaling, and passes it to CalcPowerDissipation. Vars also carries the
 * phase count and the ordered phase-shedding thresholds, which GetNumPhases combines to pick the
 * active phases for a given current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Abstract base converter class for temperature/power dissipation poly converter classes.
    /// </summary>
    public abstract class PolynomialModelConverterBase : IParameterFromFieldsConverter
    {
        /// <summary>
        /// Gets <code>model</code> from product that shall be converted.
        /// </summary>
        protected abstract Maybe<IPowerDissipationModel> GetModel(IConverterParameterData p);

        /// <summary>
        /// Converts from predefined fields to a RF parameter.
        /// </summary>
        public void FromFields(IConverterParameterData p)
        {
            // If GetModel yields no model, the value stays empty. Missing fields do not empty it,
            // because Vars substitutes a default for each of them.
            p.Cast<double>().UserConfiguredValue =
                from model in GetModel(p)
                select model.CalcPowerDissipation(new Vars(p));
        }

        /// <summary>
        /// Get the output current thresholds at which the number of
        /// active phases changes.
        /// </summary>
        private static IEnumerable<double> GetPhaseSheddingThresholds(IConverterParameterData p)
        {
            // Reads DPM1_THR, DPM2_THR and so on until the first index with no value, so a gap
            // stops the list early: with DPM1 and DPM3 set but not DPM2, only DPM1 is returned.
            for (var i = 1;; ++i)
            {
                var dpmThreshold = p.GetFieldValue<double>(
                    string.Format(
                        "DPM{0}_THR", i));
                if (dpmThreshold.HasValue)
                {
                    yield return dpmThreshold.Value;
                }
                else
                {
                    yield break;
                }
            }
            // ReSharper disable once IteratorNeverReturns
        }

        internal struct Vars : IPowerDissipationVars
        {
            public double Vin { get; set; }
            public double Vout { get; set; }
            public double Iout { get; set; }
            public double Temp => _temp;
            public double AirSpeed => _airSpeed;
            public double AirTemp => _airTemp;
            public double PcbTemp => _pcbTemp;
            public double PcbDepth => _pcbDepth;
            public double PcbCuRatio => _pcbCuRatio;
            public double FixedEfficiency => _fixedEfficiency;
            public int NumPhases => _numPhases;

            /// <summary>Error due to Current Share Error.</summary>
            public double CurrentShareError => _currentShareError;

            /// <summary>
            /// Ordered list of output current thresholds; the number of phases
            /// is reduced when IOUT is below a threshold.
            /// </summary>
            public List<double> PhaseSheddingThresholds { private get; set; }

            /// <summary>
            /// BOOT_VIN replaces VIN when useBootVin is true. MODULE_VOUT takes precedence over
            /// VOUT, and most fields fall back to 0.0 when absent.
            /// </summary>
            public Vars(IConverterParameterData p, bool useBootVin = false)
            {
                Vin = p.GetFieldValue<double>(useBootVin ? "BOOT_VIN" : "VIN").FromMaybe(0.0);
                Vout = (
                    from vout in p.GetFieldValue<double>("MODULE_VOUT")
                    select vout).Coalesce(p.GetFieldValue<double>("VOUT")).FromMaybe(0.0);
                Iout = p.GetFieldValue<double>("IOUT").FromMaybe(0.0);
                _temp = p.GetFieldValue<double>("TEMPERATURE").FromMaybe(0.0);
                _airSpeed = p.GetFieldValue<double>("AIR_SPEED").FromMaybe(0.0);
                _airTemp = p.GetFieldValue<double>("AIR_TEMPERATURE").FromMaybe(0.0);
                _pcbTemp = p.GetFieldValue<double>("PCB_TEMPERATURE").FromMaybe(0.0);
                // PCB_DEPTH is scaled by 0.001, and PCB_CU_RATIO and MODULE_EFFICIENCY by 0.01, so
                // an efficiency of 80 from ModuleEfficiencyConverter arrives as 0.8.
                _pcbDepth = p.GetFieldValue<double>("PCB_DEPTH").FromMaybe(0.0) * 0.001;
                _pcbCuRatio = p.GetFieldValue<double>("PCB_CU_RATIO").FromMaybe(0.0) * 0.01;
                _fixedEfficiency = p.GetFieldValue<double>("MODULE_EFFICIENCY").FromMaybe(0.0) * 0.01;
                var rail = p.RailFunction.Rail;
                // This is NUMBER_OF_CELL_DEVICES plus one, so 3 devices give 4 phases. Without
                // that field, the count of the rail's phases is used.
                _numPhases =
                    p.GetFieldValue<int>("NUMBER_OF_CELL_DEVICES")
                     .Map(n => n + 1)
                     .FromMaybe(rail.Phases.Count());
                // The field value is multiplied by the product's phase count, so 0.05 with 4
                // phases gives 0.2.
                _currentShareError =
                    p.GetFieldValue<double>("IOUT_SHARE_ERROR").FromMaybe(0.0) *
                    rail.RailGroup.Product.NumberOfPhases;

                _minPhases = p.GetFieldValue<int>("MIN_NUMBER_OF_PHASES").FromMaybe(1);
                // ToList runs the lazy iterator once here, so GetNumPhases reuses the list instead
                // of rereading fields.
                PhaseSheddingThresholds = GetPhaseSheddingThresholds(p).ToList();
            }

            /// <summary>
            /// Takes the index of the first threshold above iout, adds one, and clamps the result
            /// between _minPhases and NumPhases. With thresholds 5, 10 and 20, four phases and a
            /// minimum of 1, iout 7 gives 2 phases and iout 25 gives all 4; a minimum of 3 would
            /// raise the first case to 3.
            /// </summary>
            public int GetNumPhases(double iout)
            {
                if (PhaseSheddingThresholds.IsEmpty())
                {
                    return NumPhases;
                }
                var threshold = PhaseSheddingThresholds.IndexOf((i) => i > iout);
                if (threshold != -1)
                {
                    return Math.Min(Math.Max(threshold + 1, _minPhases), NumPhases);
                }
                return NumPhases;
            }

            private readonly double _temp;
            private readonly double _airSpeed;
            private readonly double _airTemp;
            private readonly double _pcbTemp;
            private readonly double _pcbDepth;
            private readonly double _pcbCuRatio;
            private readonly double _fixedEfficiency;
            private readonly int _numPhases;
            private readonly double _currentShareError;
            /// <summary>
            /// _minPhases has no public accessor. It only bounds GetNumPhases from below and
            /// defaults to 1.
            /// </summary>
            private readonly int _minPhases;
        }
    }
}
