using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converts vout_scale_loop and validates vout_scale_loop against other registers for notification.
    /// If the value is unsupported, the unsupported enum will be added.
    /// </summary>
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterBidirectionalConverter" />
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterToFieldsConverter" />
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterFromFieldsConverter" />
    public class VoutScaleLoopTps546Converter : IParameterBidirectionalConverter, IParameterFieldDirection, IParameterValidator
    {
        /// <summary>
        /// Determines whether a field is an output or an input.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>Input/output</returns>
        public Direction GetFieldDirection(string name)
        {
            // Only VOUT_SCALE_LOOP is written; the other fields, such as VOUT and the limits, only
            // feed validation.
            return name == "VOUT_SCALE_LOOP" ? Direction.Both : Direction.Input;
        }

        /// <summary>
        /// Converts the value to the fields.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void ToFields(IConverterParameterData parameter)
        {
            var p = parameter.Cast<double>();
            foreach (var bf in parameter.GetBitFields())
            {
                bf.UserConfiguredValue = p.UserConfiguredValue.Map(v => bf.ModelClass.FromDoubleValue(v));
            }
        }

        /// <summary>
        /// Converts the fields to the value.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void FromFields(IConverterParameterData parameter)
        {
            var scaleLoopBitField = parameter.GetBitFields("VOUT_SCALE_LOOP").MaybeFirst();
            var value = scaleLoopBitField.Bind(bf => bf.UserConfiguredValue.Map(v => bf.ModelClass.ToDoubleValue(v)));

            foreach (var v in value)
            {
                // Matching uses EMath.IsClose, so a value close to an enum value still selects
                // that enum.
                var paramEnum = GetParameterEnum(parameter.Cast<double>(), v);
                if (!paramEnum.HasValue)
                {
                    // A value with no matching enum gets a non-selectable UNSUPPORTED enum so it
                    // can still be shown.
                    SetUnsupportedParameterEnum(parameter, v);
                    return;
                }
                parameter.SetEnumValue(paramEnum.Value.Name);
                return;
            }

            // Reached only when the VOUT_SCALE_LOOP field is missing or has no user-configured
            // value.
            parameter.Unset();
        }

        /// <summary>
        /// Gets the parameter enum corresponding to the value.
        /// </summary>
        /// <param name="p">The parameter.</param>
        /// <param name="value">The value.</param>
        /// <returns>The matching parameter enum, if any.</returns>
        private static Maybe<IParameterEnum> GetParameterEnum(IConverterParameterData<double> p, double value)
        {
            return p.ModelClass.ParameterEnums.MaybeFirst(e => EMath.IsClose(value, (double)e.Value));
        }

        /// <summary>
        /// Validates the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Validate(IParameter parameter)
        {
            var p = parameter as IParameter<double>;
            if (p == null || !p.HasValue)
            {
                return;
            }

            var value = p.Value;

            foreach (var voutValue in parameter.GetFieldValue<double>("VOUT"))
            {
                var enumValues = GetVoutScaleLoopSupportedValues(parameter, voutValue).ToList();

                // An empty list means no limit range covers this output voltage, so no value is
                // rejected.
                if (enumValues.IsEmpty())
                {
                    continue;
                }

                if (!enumValues.Any(v => EMath.IsClose(v, value)))
                {
                    var validationMsg =
                        $"Unsupported value ({value}) for VOUT_SCALE_LOOP.\n" +
                        $" Supported values at configured output voltage ({voutValue} V)" +
                        " are: " + ", ".Join(enumValues.Select(v => v.ToString("F3")));

                    ValidationError.Set(parameter, validationMsg);

                    foreach (var bitField in parameter.GetBitFields())
                    {
                        // The message is also set on each bit field so that the register view
                        // shows the error as well.
                        ValidationError.Set(bitField, validationMsg);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the supported values.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <param name="vout">The vout.</param>
        /// <returns>Collection of partly supported values. Empty if all vout values are supported</returns>
        private static IEnumerable<double> GetVoutScaleLoopSupportedValues(IParameter p, double vout)
        {
            var limitParams = p.GetParameterField<ParameterObject>("VOUT_SCALE_LOOP_LIMITS");
            foreach (var limits in limitParams.Bind(po => po.Value))
            {
                // The limit entries are numbered from 1 with no known count, and the loop ends at
                // the first missing entry.
                for (var i = 1; ; ++i)
                {
                    double scale;
                    double voutMin;
                    double voutMax;
                    try
                    {
                        voutMin = limits.GetDoubleValue($"VOUT_MIN_{i}");
                        voutMax = limits.GetDoubleValue($"VOUT_MAX_{i}");
                        // A range that does not contain vout is skipped, but its scale entry is
                        // not read at all.
                        if (vout < voutMin || vout > voutMax)
                        {
                            continue;
                        }

                        scale = limits.GetDoubleValue($"VOUT_SCALE_LOOP_{i}");
                    }
                    catch
                    {
                        // Any failure to read an entry is taken as the end of the list, so a gap
                        // in the numbering hides all later ranges.
                        yield break;
                    }

                    yield return scale;
                }
            }
        }

        /// <summary>
        /// Adds the unsupported enum.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="value">The value.</param>
        private static void SetUnsupportedParameterEnum(IConverterParameterData parameter, double value)
        {
            var pe = new ParameterEnum<double>(parameter.ModelClass.Root)
            {
                Name = "UNSUPPORTED",
                FriendlyName = $"{value} {parameter.ModelClass.Unit}",
                Value = value,
                IsSelectable = false
            };

            // At most one UNSUPPORTED enum is kept, so the old one is replaced and its value
            // updated.
            var index = parameter.ModelClass.ParameterEnums.IndexOf(e => "UNSUPPORTED".Equals(e.Name));
            if (index > -1)
            {
                parameter.ModelClass.ParameterEnums.Remove(index);
            }

            parameter.ModelClass.ParameterEnums.Add(pe);
            parameter.SetEnumValue("UNSUPPORTED");
        }
    }
}
