/*
 * Validates a rail function's voltage and current parameters and keeps its IOUT default in step
 * with the parent rail's maximum current. Validate checks volt parameters against VOUT_MAX and
 * VOUT_MIN, checks a user-set IOUT against the rail's maximum current, and checks VOUT and
 * LOAD_VOUT against each load input's VIN_MAX and VIN_MIN, recording failures with
 * ValidationError.Set. RailFunctionAdded may add an R_FBB enum entry and, for products whose
 * maximum Iout depends on Vout, subscribes to VOUT property changes. RailFunctionRemoved
 * unsubscribes under the same product check. PhaseAdded, PhaseRemoved and the VOUT change handler
 * refresh the IOUT default.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;
using Math = System.Math;

namespace Calvalin.E3.Model.Converters
{
    internal class OutputVoltageInitializer : IRailFunctionValidator, IRailFunctionInitializer
    {
        public void Validate(IRailFunction rf)
        {
            // This is false when VOUT_MAX is absent or not user-set. When it is true, every
            // qualifying volt parameter is checked, not only the ones the user edited.
            Maybe<bool> maxUserConfigured = rf.GetParameter<double>("VOUT_MAX")
                .Map(vmax => vmax.UserConfigured);

            foreach (IParameter<double> parameter in rf.Parameters.OfType<IParameter<double>>().Where(
                         p => CheckMinMaxVoltage(p, maxUserConfigured.FromMaybe(false))))
            {
                // For VOUT_MAX itself, the bound is its own class maximum. For any other volt
                // parameter, the bound is the current value of VOUT_MAX.
                bool enumParameter = "VOUT_MAX".Equals(parameter.ModelClass.Name);
                double maxValue =
                    (enumParameter ? parameter.ModelClass.GetMaxValue<double>() : rf.GetParameterValue<double>("VOUT_MAX"))
                    .FromMaybe(0.0);
                // A missing or non-positive bound counts as no upper limit, so the parameter is
                // skipped.
                if (maxValue <= 0)
                {
                    continue;
                }

                // Both sides are rounded to 4 decimals before comparing. For example, 1.80000001
                // against 1.8 compares 1.8 with 1.8 and passes.
                double roundedValue = Math.Round(parameter.Value, 4);
                double roundedMaxValue = Math.Round(maxValue, 4);

                if (roundedValue > roundedMaxValue)
                {
                    ValidationError.Set(parameter,
                        enumParameter
                            ? $"Value {parameter.Value} is out of range. Max value is {roundedMaxValue}"
                            : $"Value {parameter.Value} is out of range. Should be less than or equal to Vout Max ({roundedMaxValue})");
                }
            }

            Maybe<bool> minUserConfigured = rf.GetParameter<double>("VOUT_MIN")
                .Map(vMin => vMin.UserConfigured);

            foreach (IParameter<double> parameter in rf.Parameters.OfType<IParameter<double>>().Where(
                         p => CheckMinMaxVoltage(p, minUserConfigured.FromMaybe(false))))
            {
                // This mirrors the maximum check. VOUT_MIN uses its own class minimum, and every
                // other volt parameter uses the value of VOUT_MIN.
                bool enumParameter = "VOUT_MIN".Equals(parameter.ModelClass.Name);
                double minValue =
                    (enumParameter ? parameter.ModelClass.GetMinValue<double>() : rf.GetParameterValue<double>("VOUT_MIN"))
                    .FromMaybe(0.0);

                // A missing or zero minimum means no lower limit is enforced.
                if (minValue <= 0)
                {
                    continue;
                }

                double roundedValue = Math.Round(parameter.Value, 4);
                double roundedMinValue = Math.Round(minValue, 4);

                if (roundedValue < roundedMinValue)
                {
                    ValidationError.Set(parameter,
                        enumParameter
                            ? $"Value {parameter.Value} is out of range. Min value is {roundedMinValue}"
                            : $"Value {parameter.Value} is out of range. Should be greater than or equal to Vout Min ({roundedMinValue})");
                }
            }

            // Each foreach over a Maybe runs at most once. This check only happens when a parent
            // rail and an IOUT parameter both exist.
            foreach (IRail rail in rf.GetAncestor<IRail>())
            {
                foreach (IParameter<double> imax in rf.GetParameter<double>("IOUT"))
                {
                    // Only a user-configured IOUT is checked, so a default value is never flagged
                    // here. A rail maximum of 0 or less disables the check.
                    Maybe<double> value = imax.UserConfiguredValue;
                    foreach (double currentValue in value)
                    {
                        double max = rail.GetMaxCurrent();

                        if (max > 0 && currentValue > max)
                        {
                            ValidationError.Set(imax, $"Value {imax.Value} is out of range. Max value is {max}");
                        }
                    }
                }
            }

            // LOAD_VOUT is the voltage seen at the load. The load checks below run only when it
            // has a value.
            Maybe<double> loadVout = rf.GetParameterValue<double>("LOAD_VOUT");

            foreach (double w in loadVout)
            {
                // Each load input powered by the parent rail is checked against the configured
                // VOUT.
                foreach (ILoadInput inputPin in rf.GetAncestor<IRail>()
                             .Bind(r => r.GetPowerSinks<ILoadInput>()).ToObject())
                {
                    foreach (IParameter<double> vout in rf.GetParameter<double>("VOUT"))
                    {
                        foreach (double v in vout.MValue)
                        {
                            double vInMax = inputPin.GetValue<double>("VIN_MAX")!.Value;
                            if (v > vInMax)
                            {
                                ValidationError.Set(vout,
                                    $"Configured output voltage ({v}) is above the configured maximum input voltage at load ({vInMax})");
                            }

                            // The PCB drop check runs only when VOUT itself is at or above
                            // VIN_MIN, so a low VOUT is reported once, on VOUT. Example: VOUT 1.0,
                            // VIN_MIN 0.95 and LOAD_VOUT 0.93 pass the VOUT checks but put an
                            // error on PCB_RESISTANCE.
                            double vInMin = inputPin.GetValue<double>("VIN_MIN")!.Value;
                            if (v < vInMin)
                            {
                                ValidationError.Set(vout,
                                    $"Configured output voltage ({v}) is below the configured minimum input voltage at load ({vInMin})");
                            }
                            else
                            {
                                foreach (IParameter<double> res in rf.GetParameter<double>("PCB_RESISTANCE"))
                                {
                                    if (w < vInMin)
                                    {
                                        ValidationError.Set(res,
                                            "Voltage drop over PCB too large.  " +
                                            $"Voltage at load is {w}, configured minimum input voltage at load is {vInMin}");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A parameter qualifies when it is a double, its unit is "V" and it has a non-empty
        /// friendly name. It must also be user-configured itself, or the bound parameter must be
        /// user-configured.
        /// </summary>
        private static bool CheckMinMaxVoltage(IParameter p, bool userConfigured)
        {
            IParameterClass pc = p.ModelClass;

            return p is IParameter<double>
                   && "V".Equals(pc.Unit)
                   && !string.IsNullOrEmpty(pc.FriendlyName)
                   && (userConfigured || p.UserConfigured);
        }

        /// <summary>
        /// IOUT's default becomes the rail's maximum current only when that maximum is positive.
        /// Otherwise the existing default is left as it is.
        /// </summary>
        private static void SetDefaultMaxCurrent(IRail rail, IRailFunction rf)
        {
            foreach (IParameter<double> imax in rf.GetParameter<double>("IOUT"))
            {
                double max = rail.GetMaxCurrent();
                if (max > 0)
                {
                    imax.SetDefaultValue(max);
                }
            }
        }

        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            // For each R_FBB and VOUT pair where VOUT is user-configured, the current R_FBB value
            // may be missing from its enum entries. In that case both values are passed to
            // PmuConverter.AddParameterEnum.
            foreach (IParameter<double> rp in rf.GetParameter<double>("R_FBB"))
            {
                foreach (IParameter<double> vOutParam in rf.GetParameter<double>("VOUT"))
                {
                    if (vOutParam.UserConfigured && !rp.ModelClass.ParameterEnums.Any(pe => rp.Value.Equals((double)pe.Value)))
                    {
                        PmuConverter.AddParameterEnum(
                            new ConverterParameterData<double>(rp, new ConverterBehaviorConstructor()), rp.Value,
                            vOutParam.Value);
                    }
                }
            }

            // The VOUT subscription is made only for products whose maximum Iout depends on Vout.
            // RailFunctionRemoved applies the same check, so the subscribe and unsubscribe calls
            // pair up.
            if (!rail.GetProduct().IsIoutMaxDependentOnVout())
            {
                return;
            }

            foreach (IParameter<double> vOutParam in rf.GetParameter<double>("VOUT"))
            {
                vOutParam.PropertyChanged += OnVoutParameterPropertyChanged;
            }
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            if (!rail.GetProduct().IsIoutMaxDependentOnVout())
            {
                return;
            }

            if (!rail.GetProduct().IsIoutMaxDependentOnVout())
            {
                return;
            }

            foreach (IParameter<double> r in rf.GetParameter<double>("VOUT"))
            {
                r.PropertyChanged -= OnVoutParameterPropertyChanged;
            }
        }

        /// <summary>
        /// Only MValue changes on a double parameter are handled. The handler walks up to the
        /// owning rail function and rail, then recomputes IOUT's default. Unlike
        /// SetDefaultMaxCurrent, a non-positive maximum clears the overriding default instead of
        /// keeping the old one.
        /// </summary>
        private void OnVoutParameterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is IParameter<double> p) || !"MValue".Equals(e.PropertyName))
            {
                return;
            }

            foreach (IRailFunction rf1 in p.GetAncestor<IRailFunction>())
            {
                foreach (IRail rail1 in rf1.GetAncestor<IRail>())
                {
                    foreach (IParameter<double> imax in rf1.GetParameter<double>("IOUT"))
                    {
                        double max = rail1.GetMaxCurrent();
                        if (max > 0)
                        {
                            imax.SetDefaultValue(max);
                        }
                        else
                        {
                            imax.UnsetOverridingDefaultValue();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adding or removing a phase reruns SetDefaultMaxCurrent, so IOUT's default follows the
        /// rail's maximum current.
        /// </summary>
        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            SetDefaultMaxCurrent(rail, rf);
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            SetDefaultMaxCurrent(rail, rf);
        }

        /// <summary>
        /// Nothing needs doing before removal; these bodies only satisfy IRailFunctionInitializer.
        /// </summary>
        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }
    }
}
