/*
 * Maps a rail's total current limit onto per-phase bitfields and back, and validates it. ToFields
 * divides the value by the phase count times NUM_PHASES_PER_DEVICE and writes the result to every
 * bitfield. FromFields multiplies back by the same count, taking the maximum field for classes
 * whose name contains _OC_ and the minimum otherwise. FromFields also sets the pin-strap override
 * from IOUT_OC_FROM_PINSTRAP. Validate scales the class bounds by the count and flags _OC_
 * bitfields that differ.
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
    internal class IoutAvgLimitConverter : IParameterBidirectionalConverter,
        IParameterValidator
    {
        /// <summary>
        /// Example: 2 phases with NUM_PHASES_PER_DEVICE 3 (1 when absent) turn a user value of 60
        /// into 10 in each bitfield. An empty user value leaves each bitfield's user value empty.
        /// </summary>
        public void ToFields(IConverterParameterData parameter)
        {
            var p = parameter.Cast<double>();

            int np = p.RailFunction.Rail.GetNumberOfPhases() * p.GetFieldValue<int>("NUM_PHASES_PER_DEVICE").FromMaybe(1);

            foreach (var bf in p.GetBitFields())
            {
                bf.UserConfiguredValue = p.UserConfiguredValue.Map(v => bf.ModelClass.FromDoubleValue(v / np));
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            var p = parameter.Cast<double>();

            // Bitfields without a value are dropped, so if none are set the user value becomes
            // empty.
            var fieldValues = p.GetBitFields().Select(bf => bf.MValue.Map(bfValue => bf.ModelClass.ToDoubleValue(bfValue)))
                                           .Where(mv => mv.HasValue)
                                           .Select(mv => mv.Value);

            int np = p.RailFunction.Rail.GetNumberOfPhases() * p.GetFieldValue<int>("NUM_PHASES_PER_DEVICE").FromMaybe(1);

            // Example: fields 10 and 12 with a count of 6 give 72 for an _OC_ class and 60
            // otherwise.
            p.UserConfiguredValue = (p.ModelClass.Name.Contains("_OC_") ? fieldValues.MaybeMax() : fieldValues.MaybeMin()).Map(v => v * np);

            // The override is enabled only when the IOUT_OC field's enum value is PIN_DETECT, and
            // a missing field or value counts as disabled.
            foreach (var pinstrapForOC in parameter.RailFunction.GetParameter<bool>("IOUT_OC_FROM_PINSTRAP"))
            {
                bool isPinstrapEnabled = pinstrapForOC.GetBitFields("IOUT_OC").MaybeFirst()
                    .Bind(ocBf => ocBf.GetEnumValue().Map("PIN_DETECT".Equals))
                    .FromMaybe(false);

                parameter.ConfigureOverridablePinStrapParameter(isPinstrapEnabled, "MSEL2");
            }
        }

        public void Validate(IParameter parameter)
        {
            var p = parameter as IParameter<double>;

            if (!parameter.HasValue || p == null) return;

            // The count uses the nearest rail ancestor, or 1 when there is none, so the bounds
            // match the scaled total the converters produce.
            int np = p.GetAncestor<IRail>().Map(r => r.GetNumberOfPhases()).FromMaybe(1) * p.GetFieldValue<int>("NUM_PHASES_PER_DEVICE").FromMaybe(1);
            IParameterClass parentClass = p.ModelClass;
            double value = p.Value;

            // The bounds are per-field limits scaled up by the count, and a missing min or max
            // skips that check.
            foreach (double minValue in parentClass.GetMinValue<double>().Map(v => v * np))
            {
                if (value.CompareTo(minValue) < 0)
                {
                    ValidationError.Set(p, string.Format("Value {0} is out of range. Min value is {1}", value, minValue));
                }
            }

            foreach (double maxValue in parentClass.GetMaxValue<double>().Map(v => v * np))
            {
                if (value.CompareTo(maxValue) > 0)
                {
                    ValidationError.Set(p, string.Format("Value {0} is out of range. Max value is {1}", value, maxValue));
                }
            }

            // Each bit field should have the same value.
            List<IBitFieldBase> bfs = parameter.GetBitFields().Where(bf => bf.ModelClassName.Contains("_OC_")).ToList();
            // Each _OC_ bitfield after the first is compared by raw value with the first. With
            // zero or one such field the list is empty and validation ends. Only the first
            // mismatch is reported, as information.
            List<IBitFieldBase> bfsWithValidationError = bfs.Take(1).SelectMany(firstBf => bfs.Skip(1).Where(bf => !bf.Value.SequenceEqual(firstBf.Value))).ToList();
            if (bfsWithValidationError.IsEmpty())
            {
                return;
            }

            ValidationError.Set(bfsWithValidationError.First(), "Value is not equally set for each bit field " + bfsWithValidationError.First().BaseModelClass.FriendlyName, ValidationErrorType.Information);
        }
    }
}
