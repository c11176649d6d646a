/*
 * Converts rail-function parameters to and from device register bit fields, covering phase
 * spreading and sync, power-good delay, rise and fall time, and switching frequency, and validates
 * several of them. Each converter's ToFields writes bit fields from the parameter value, and its
 * FromFields reads the fields back into the parameter, usually choosing the case by the
 * parameter's model class name. The phase-spreading converter also responds to rail and phase
 * events: it recomputes INTERLEAVE_ENABLED from the phase count and forces PHASE_OFFSET back into
 * fields, so the field layout follows the current number of phases. The power-good delay
 * conversion needs a readable FREQUENCY_SWITCH field, because it converts between a delay value
 * and a cycle count through that frequency. Switching-frequency readback snaps raw register values
 * onto a fixed band table. When the result falls outside the model's range, it registers a
 * non-selectable UNSUPPORTED enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Handles SYNC_MODE, PHASE_OFFSET and GROUP_NUMBER conversions and keeps them consistent when
    /// phases change. The static frequency table is used only by Validate, which checks
    /// SWITCHING_FREQUENCY against it.
    /// </summary>
    public class PhaseSpreadingParameterTps546Converter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter, IRailFunctionInitializer, IRailFunctionValidator
    {
        /// <summary>
        /// List of supported switching frequencies.
        /// </summary>
        private static readonly IList<double> Frequencies = new List<double>
        {
            225, 275, 325, 375, 450, 550, 650, 750, 900, 1100, 1300, 1500
        };

        public void ToFields(IConverterParameterData parameter)
        {
            // Distance from val to the nearest multiple of div. For example, val 240 gives 0 for
            // div 120 (2 × 120) and 30 for div 90 (the nearest multiple is 3 × 90 = 270).
            double Diff(double div, double val) => Math.Abs(val - Math.Abs(Math.Round(val / div) * div));
            // Multi-phase rails get their phase fields cleared rather than written, and this flag
            // selects that branch in PHASE_OFFSET and GROUP_NUMBER.
            bool isMultiPhase = parameter.RailFunction.Rail.GetNumberOfPhases() > 1;
            switch (parameter.ModelClass.Name)
            {
                // SYNC_CONFIG is always set to NVM. SYNC_DIR is SYNC_IN for SYNC_INPUT,
                // AUTO_DETECT for SYNC_AUTO_DETECT, and SYNC_OUT for any other value.
                case "SYNC_MODE":
                    foreach (var bitField in parameter.GetBitFields("SYNC_CONFIG"))
                    {
                        bitField.SetEnumValue("NVM");
                    }
                    foreach (var bitField in parameter.GetBitFields("SYNC_DIR"))
                    {
                        if (parameter.Is("SYNC_INPUT"))
                        {
                            bitField.SetEnumValue("SYNC_IN");
                        }
                        else if (parameter.Is("SYNC_AUTO_DETECT"))
                        {
                            bitField.SetEnumValue("AUTO_DETECT");
                        }
                        else
                        {
                            bitField.SetEnumValue("SYNC_OUT");
                        }
                    }
                    break;
                case "PHASE_OFFSET":
                    // On a multi-phase rail the offset is not encoded, and the order, position and
                    // interleave fields are all unset.
                    if (isMultiPhase)
                    {
                        foreach (var fieldname in new[] { "NUMBER", "POSITION", "INTERLEAVE" })
                        {
                            foreach (var bitField in parameter.GetBitFields(fieldname))
                            {
                                bitField.Unset();
                            }
                        }
                    }
                    else
                    {
                        foreach (var bitField in parameter.GetBitFields("INTERLEAVE"))
                        {
                            bitField.SetEnumValue("NVM");
                        }

                        // The phase order is 3 or 4, whichever divides the offset more closely;
                        // the position is the offset scaled to that order and rounded.
                        var offset = parameter.Cast<double>();
                        // A missing offset (NaN) is treated as 0 degrees.
                        var phaseOffsetValue = double.IsNaN(offset.Value) ? 0 : offset.Value;
                        // The comparison is strict, so a tie picks order 4. Offset 0 ties at 0 and
                        // gives 4. Offset 240 gives 0 against 120 and 30 against 90, so it picks
                        // 3.
                        var orderValue = (byte)(Diff(120, phaseOffsetValue) < Diff(90, phaseOffsetValue) ? 3 : 4);
                        foreach (var bitField in parameter.GetBitFields("NUMBER"))
                        {
                            bitField.Value = new[] { orderValue };
                        }

                        foreach (var bitField2 in parameter.GetBitFields("POSITION"))
                        {
                            // Position is the offset as a fraction of a full turn, in steps of
                            // 360/order. Offset 240 with order 3 gives round(2.0) = 2.
                            int value = double.IsNaN(offset.Value) ? 0 : (int)Math.Round(orderValue * offset.Value / 360);
                            // A position that rounds up to a full turn wraps to 0. Offset 330 ties
                            // at 30 against both divisors, so order 4 is chosen, and round(3.67) =
                            // 4 then becomes 0.
                            value = value == orderValue ? 0 : value;
                            // Convert.ToByte throws OverflowException if the rounded position is
                            // negative or above 255.
                            bitField2.Value = new[] { Convert.ToByte(value) };
                        }
                    }
                    break;
                // Single-phase rails delegate the whole parameter to the default conversion, once
                // per POSITION field found. If the parameter has no POSITION field, nothing is
                // written.
                case "GROUP_NUMBER":
                    foreach (var bitField in parameter.GetBitFields("POSITION"))
                    {
                        if (isMultiPhase)
                        {
                            bitField.Unset();
                        }
                        else
                        {
                            DefaultConverter.Instance.ToFields(parameter);
                        }
                    }
                    break;
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "SYNC_MODE":
                    // This reverses the ToFields mapping. SYNC_OUT, and any other field value,
                    // reads back as SYNC_OUTPUT_PUSH_PULL.
                    foreach (var bitField in parameter.GetBitFields("SYNC_DIR"))
                    {
                        if (bitField.Is("SYNC_IN"))
                        {
                            parameter.SetEnumValue("SYNC_INPUT");
                        }
                        else if (bitField.Is("AUTO_DETECT"))
                        {
                            parameter.SetEnumValue("SYNC_AUTO_DETECT");
                        }
                        else
                        {
                            parameter.SetEnumValue("SYNC_OUTPUT_PUSH_PULL");
                        }
                    }
                    break;
                case "PHASE_OFFSET":
                    // The nested loops mean the offset is only recomputed when both NUMBER and
                    // POSITION fields exist.
                    foreach (var orderBitField in parameter.GetBitFields("NUMBER"))
                    {
                        foreach (var positionBitField in parameter.GetBitFields("POSITION"))
                        {
                            var offset = parameter.Cast<double>();
                            // An empty position field is read as position 0.
                            int position = positionBitField.Value != null ? positionBitField.Value[0] : 0;
                            // A missing or zero order is read as 1, which keeps the division below
                            // from dividing by zero.
                            int order = orderBitField.Value != null && orderBitField.Value[0] >= 1 ? orderBitField.Value[0] : 1;
                            // Integer arithmetic truncates the result. Order 3 with position 2
                            // gives 240, and order 7 with position 1 gives 51 rather than 51.43.
                            int value = 360 * position / order;
                            offset.Value = value;
                        }
                    }
                    break;
                case "GROUP_NUMBER":
                    // Unlike ToFields, readback always uses the default conversion, whatever the
                    // phase count.
                    DefaultConverter.Instance.FromFields(parameter);
                    break;
            }
        }

        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            // Interleave is enabled only when the rail has at most one phase.
            rf.SetParameterValue("INTERLEAVE_ENABLED", rail.Phases.Count <= 1);
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            rf.SetParameterValue("INTERLEAVE_ENABLED", rail.Phases.Count <= 1);
            // Re-running PHASE_OFFSET conversion after the phase count changes makes the fields
            // take the multi-phase (unset) or single-phase (order/position) form to match.
            rf.ForceToFields<double>("PHASE_OFFSET");
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            rf.SetParameterValue("INTERLEAVE_ENABLED", rail.Phases.Count <= 1);
            rf.ForceToFields<double>("PHASE_OFFSET");
        }

        public void Validate(IRailFunction rf)
        {
            // Each switching-frequency parameter and each value it holds is checked. The first
            // range error returns from the whole method, so no further values are checked.
            foreach (var switchingFrequency in rf.GetParameter<double>("SWITCHING_FREQUENCY"))
            {
                foreach (var freq in switchingFrequency.MValue)
                {
                    // A fresh copy is taken per value, because the min/max loops below narrow the
                    // candidate list in place.
                    var supportedFreq = Frequencies.ToList();
                    foreach (var min in switchingFrequency.ModelClass.GetMinValue<double>())
                    {
                        if (freq < min)
                        {
                            ValidationError.Set(switchingFrequency, $"Value is out of range. Min value is {min} {switchingFrequency.ModelClass.Unit}");
                            return;
                        }

                        // Supported frequencies below the model minimum are dropped so they are
                        // never offered as suggestions.
                        supportedFreq = supportedFreq.Where(f => f >= min).ToList();
                    }

                    foreach (var max in switchingFrequency.ModelClass.GetMaxValue<double>())
                    {
                        if (freq > max)
                        {
                            ValidationError.Set(switchingFrequency, $"Value is out of range. Max value is {max} {switchingFrequency.ModelClass.Unit}");
                            return;
                        }

                        supportedFreq = supportedFreq.Where(f => f <= max).ToList();
                    }

                    // This collects the largest supported frequency at or below the value and the
                    // smallest one above it, giving zero, one or two suggestions. For 400 it
                    // yields 375 and 450.
                    var closestFreq = supportedFreq.Where(f => f <= freq).MaybeMax()
                                                   .Concat(supportedFreq.Where(f => f > freq).MaybeMin())
                                                   .ToList();
                    // No error is raised if the range left no candidates, or if the value is close
                    // to a supported frequency.
                    if (closestFreq.IsEmpty() || closestFreq.Any(f => EMath.IsClose(freq, f)))
                    {
                        return;
                    }

                    // The rail name is appended when the rail function has a rail ancestor, and
                    // otherwise left empty.
                    var suffix = rf.GetAncestor<IRail>().Map(r => " for " + r.Name).FromMaybe("");
                    var message = $"Unsupported Switching Frequency {suffix}.\n" +
                                  $"Closest supported frequency: {StringExtensions.Join(", ", closestFreq.Select(f => string.Format("{0:f0} {1}", f, switchingFrequency.ModelClass.Unit)))}";
                    ValidationError.Set(switchingFrequency, message);
                }
            }
        }
    }

    /// <summary>
    /// Converts the power-good on-delay between a value and an enum of cycle counts, using the
    /// switching frequency from the parameter's FREQUENCY_SWITCH field.
    /// </summary>
    internal class PowerGoodDelayTps546Converter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter, IParameterFieldDirection, IParameterValidator
    {
        /// <inheritdoc />
        public Direction GetFieldDirection(string name)
        {
            // Only PGOOD_ON_DELAY is both written and read, and every other field is treated as
            // input only.
            switch (name)
            {
                case "PGOOD_ON_DELAY":
                    return Direction.Both;
                default:
                    return Direction.Input;
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            foreach (var delayBitField in parameter.GetBitFields("PGOOD_ON_DELAY"))
            {
                foreach (var delayEnumValue in delayBitField.GetEnumValue())
                {
                    foreach (var switchingFrequency in GetSwitchingFrequency(parameter))
                    {
                        // Enum names are integer cycle counts parsed with int.Parse, and the delay
                        // is count divided by frequency. For example, "1024" at frequency 512
                        // gives 2. The first successful conversion returns immediately.
                        parameter.Cast<double>().Value = int.Parse(delayEnumValue) / switchingFrequency;
                        return;
                    }
                }

                // This is reached when the field has no enum value or no frequency is available,
                // and it leaves the parameter unset.
                parameter.Unset();
            }
        }

        public void ToFields(IConverterParameterData parameter)
        {
            foreach (var delayBitField in parameter.GetBitFields("PGOOD_ON_DELAY"))
            {
                foreach (var switchingFrequency in GetSwitchingFrequency(parameter))
                {
                    foreach (var value in parameter.Cast<double>().UserConfiguredValue)
                    {
                        // The cycle count is round(value × frequency), and the enum whose count is
                        // nearest is chosen. For example, 2 at frequency 550 targets 1100.
                        foreach (var delayEnum in GetDelayCountEnum(delayBitField, (int)Math.Round(value * switchingFrequency)))
                        {
                            delayBitField.SetEnumValue(delayEnum.Name);
                            return;
                        }
                    }
                }

                // This is reached when there is no user-configured value, no frequency, or no enum
                // entry, and it clears the field.
                delayBitField.Unset();
            }
        }

        private static Maybe<double> GetSwitchingFrequency(IConverterParameterData parameter)
        {
            // Uses the first FREQUENCY_SWITCH field only, converted through its model class. The
            // result is Nothing if the field is absent or empty.
            return parameter.GetBitFields("FREQUENCY_SWITCH").MaybeFirst()
                .Bind(bf => bf.MValue.Map(v => bf.ModelClass.ToDoubleValue(v)));
        }

        private static Maybe<IBitFieldEnum> GetDelayCountEnum(IConverterBitFieldData bf, int count)
        {
            // int.Parse throws FormatException if any enum name is not an integer.
            return bf.ModelClass.BitFieldEnums.MinBy(e => Math.Abs(int.Parse(e.Name) - count)).ToMaybe();
        }

        public void Validate(IParameter p)
        {
            if (!(p is IParameter<double> param))
            {
                return;
            }

            foreach (var configuredValue in param.UserConfiguredValue)
            {
                foreach (var bitField in p.GetBitFields("PGOOD_ON_DELAY"))
                {
                    // The parameter is wrapped in converter data so the same frequency lookup used
                    // by the conversions can be reused.
                    var switchingFrequencies = GetSwitchingFrequency(new ConverterParameterData<double>(param, new ConverterBehaviorConstructor()));
                    foreach (var freqSw in switchingFrequencies)
                    {
                        // Each enum's count divided by the frequency gives an achievable delay,
                        // and the smallest and largest of these bound the allowed value. Both
                        // checks run without returning.
                        var delays = bitField.BaseModelClass.BitFieldEnums.Select(e => int.Parse(e.Name) / freqSw).ToList();
                        foreach (var min in delays.MaybeMin())
                        {
                            if (configuredValue < min)
                            {
                                ValidationError.Set(p, $"Value is out of range. Min supported value is {min} {p.ModelClass.Unit}");
                            }
                        }

                        foreach (var max in delays.MaybeMax())
                        {
                            if (configuredValue > max)
                            {
                                ValidationError.Set(p, $"Value is out of range. Max supported value is {max} {p.ModelClass.Unit}");
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads rise and fall time from their register fields, and writes only the rise time back.
    /// </summary>
    internal class RiseTimeTps546Converter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "TON_RISE":
                    foreach (var tonRise in parameter.GetBitFields("TON_RISE"))
                    {
                        // The rise time is decoded from the field. Its pin-strap override is then
                        // configured from whether the TON_RISE_FROM_PINSTRAP parameter's TON_RISE
                        // field reads PIN_DETECT. A missing parameter, field or enum value counts
                        // as false.
                        parameter.Cast<double>().Value = tonRise.ModelClass.ToDoubleValue(tonRise.Value);
                        var tonRiseFromMsel = parameter.RailFunction.GetParameter<bool>("TON_RISE_FROM_PINSTRAP").Bind(p => p.GetBitFields("TON_RISE").MaybeFirst())
                                                       .Bind(trBf => trBf.GetEnumValue().Map("PIN_DETECT".Equals)).FromMaybe(false);
                        parameter.ConfigureOverridablePinStrapParameter(tonRiseFromMsel, "MSEL2");
                    }

                    break;
                case "FALL_TIME":
                    const double minValue = 0.5;
                    foreach (var tonRise in parameter.GetBitFields("TOFF_FALL"))
                    {
                        var actualValue = tonRise.ModelClass.ToDoubleValue(tonRise.Value);
                        // Decoded fall times below 0.5 are raised to 0.5, so a field decoding to
                        // 0.25 reads back as 0.5.
                        parameter.Cast<double>().Value = actualValue >= minValue ? actualValue : minValue;
                    }

                    break;
            }
        }

        public void ToFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "TON_RISE":
                    foreach (var tonRise in parameter.GetBitFields("TON_RISE"))
                    {
                        // There is no FALL_TIME case here, so fall time is never written back to
                        // the fields.
                        tonRise.Value = tonRise.ModelClass.FromDoubleValue(parameter.Cast<double>().Value);
                    }

                    break;
            }
        }
    }

    public class SwitchingFrequencyTps546Converter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter, IParameterValidator
    {
        public void ToFields(IConverterParameterData parameter)
        {
            var value = parameter.Cast<double>();
            foreach (var bf in parameter.GetBitFields())
            {
                // The same encoded value is written to every bit field of the parameter.
                bf.Value = DefaultConverter.ToBitFieldValue(bf.ModelClass, value.Value);
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            // Only the first bit field is decoded. With no field or no field value, nothing is
            // set.
            var valueMb = parameter.GetBitFields().MaybeFirst().Bind(bf => bf.MValue.Map(v => (double)DefaultConverter.FromBitFieldValue(bf.ModelClass, v)));
            foreach (var value in valueMb)
            {
                // Example: a decoded 480 snaps to 450 and becomes the enum name "450", provided it
                // lies within the model's min/max.
                var correctedValue = GetSwitchingFrequencyValue(value);
                var enumValue = GetSwitchingFrequencyEnumValue(correctedValue,
                    parameter.ModelClass.GetMinValue<double>(),
                    parameter.ModelClass.GetMaxValue<double>());
                if (enumValue == "UNSUPPORTED")
                {
                    // An out-of-range frequency gets a temporary UNSUPPORTED enum holding the
                    // snapped value, so the parameter can still show it.
                    AddParameterEnum(parameter, correctedValue);
                }

                parameter.SetEnumValue(enumValue);
            }
        }

        public void Validate(IParameter p)
        {
            // Parameters that are not doubles, or that have no value, are skipped.
            if (!(p is IParameter<double> doubleParam) || !doubleParam.HasValue)
            {
                return;
            }

            var value = doubleParam.Value;
            foreach (var min in p.ModelClass.GetMinValue<double>())
            {
                // Double.CompareTo orders NaN below every number, so a NaN value fails the minimum
                // check.
                if (value.CompareTo(min) < 0)
                {
                    ValidationError.Set(doubleParam, $"Value {value} {p.ModelClass.Unit} is out of range. Min value is {min} {p.ModelClass.Unit}");
                }
            }

            foreach (var max in p.ModelClass.GetMaxValue<double>())
            {
                if (value.CompareTo(max) > 0)
                {
                    ValidationError.Set(doubleParam, $"Value {value} {p.ModelClass.Unit} is out of range. Max value is {max} {p.ModelClass.Unit}");
                }
            }
        }

        private static string GetSwitchingFrequencyEnumValue(double value, Maybe<double> min, Maybe<double> max)
        {
            // A missing minimum or maximum leaves that side unbounded.
            return value < min.FromMaybe(double.MinValue) || value > max.FromMaybe(double.MaxValue) ? "UNSUPPORTED" : $"{value:F0}";
        }

        /// <summary>
        /// Maps register value to suitable frequency.
        /// Returns 1500 for values not matched by any range.
        /// </summary>
        /// <param name="value">frequency</param>
        /// <returns>corrected frequency</returns>
        private static double GetSwitchingFrequencyValue(double value)
        {
            // Register values are snapped to the nearest supported frequency band. Each band
            // includes its lower edge (250, 300, 350, 410, 500, 600, 700, 820, 1000, 1200), and
            // all values of 1400 and above return 1500.
            if (value < 250)
            {
                return 225;
            }

            if (250 <= value && value < 300)
            {
                return 275;
            }

            if (300 <= value && value < 350)
            {
                return 325;
            }

            if (350 <= value && value < 410)
            {
                return 375;
            }

            if (410 <= value && value < 500)
            {
                return 450;
            }

            if (500 <= value && value < 600)
            {
                return 550;
            }

            if (600 <= value && value < 700)
            {
                return 650;
            }

            if (700 <= value && value < 820)
            {
                return 750;
            }

            if (820 <= value && value < 1000)
            {
                return 900;
            }

            if (1000 <= value && value < 1200)
            {
                return 1100;
            }

            if (1200 <= value && value < 1400)
            {
                return 1300;
            }

            // NaN fails every comparison above and also ends up here, returning 1500.
            return 1500;
        }
        /// <summary>
        /// Any existing UNSUPPORTED entry is removed before the new one is added. IsSelectable is
        /// false so the entry only reports a read-back value and cannot be chosen.
        /// </summary>
        private static void AddParameterEnum(IConverterParameterData parameter, double value)
        {
            var pe = new ParameterEnum<double>(parameter.ModelClass.Root)
            {
                Name = "UNSUPPORTED",
                FriendlyName = $"{value:F0} {parameter.ModelClass.Unit}",
                Value = value,
                IsSelectable = false,
            };
            // IndexOf returns -1 when there is no UNSUPPORTED entry, and in that case nothing is
            // removed.
            var index = parameter.ModelClass.ParameterEnums.IndexOf(e => "UNSUPPORTED".Equals(e.Name));
            if (index > -1)
            {
                ((IClassAssociation<IParameterEnum>)parameter.ModelClass.ParameterEnums).Remove(index);
            }

            parameter.ModelClass.ParameterEnums.Add(pe);
        }
    }
}
