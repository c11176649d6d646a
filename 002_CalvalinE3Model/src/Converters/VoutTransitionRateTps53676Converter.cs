/*
 * Maps a transition-rate parameter to and from its bit fields and checks it against the model
 * class range. ToFields writes the raw value into every bit field. FromFields reads only the first
 * field, snaps its value to the nearest of sixteen fixed rates and selects the enum named after
 * that rate. When the read value lies outside the min/max range, FromFields instead selects an
 * UNSUPPORTED enum, which it first adds to the model class's enum list with the read value.
 * Validate reports range errors and changes no value.
 */
using System.Globalization;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Class VoutTransitionRateTps53676Converter.
    /// </summary>
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterBidirectionalConverter" />
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterToFieldsConverter" />
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterFromFieldsConverter" />
    public class VoutTransitionRateTps53676Converter : IParameterBidirectionalConverter, IParameterValidator
    {

        /// <summary>
        /// Converts the value to the fields.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void ToFields(IConverterParameterData parameter)
        {
            var p = parameter.Cast<double>();
            foreach (var bf in parameter.GetBitFields())
            {
                // This path does no snapping to a supported rate: the value goes through
                // DefaultConverter unchanged, once for each field.
                bf.Value = DefaultConverter.ToBitFieldValue(bf.ModelClass, p.Value);
            }
        }

        /// <summary>
        /// Converts the fields to the value.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void FromFields(IConverterParameterData parameter)
        {
            var firstBitField = parameter.GetBitFields().MaybeFirst();
            // If there is no bit field, or the first one has no value, value is empty and the loop
            // below leaves the parameter unchanged.
            var value = firstBitField.Bind(bf => bf.MValue.Map(v => (double)DefaultConverter.FromBitFieldValue(bf.ModelClass, v)));
            foreach (var v in value)
            {
                // The range comes from the model class, so the same bounds decide UNSUPPORTED here
                // and raise errors in Validate.
                var enumValue = GetVoutTransitionRateEnumValue(v, parameter.ModelClass.GetMinValue<double>(), parameter.ModelClass.GetMaxValue<double>());
                if (enumValue == "UNSUPPORTED")
                {
                    // The UNSUPPORTED entry is added before SetEnumValue below, so when that name
                    // is selected the list already holds an entry carrying the read value.
                    AddParameterEnum(parameter, v);
                }

                parameter.SetEnumValue(enumValue);
            }
        }

        /// <summary>
        /// Validates the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Validate(IParameter parameter)
        {
            var p = parameter as IParameter<double>;
            // A parameter that is not a double parameter, or that has no value, passes validation
            // with no error set.
            if (p == null || !p.HasValue)
            {
                return;
            }

            var value = p.Value;
            // Min and max are both optional. A missing bound is skipped, and the two checks run
            // independently, so each can set its own error.
            foreach (double min in parameter.ModelClass.GetMinValue<double>())
            {
                if (value.CompareTo(min) < 0)
                {
                    ValidationError.Set(parameter, $"Value {value} is out of range. Min value is {min}");
                }
            }

            foreach (double max in parameter.ModelClass.GetMaxValue<double>())
            {
                if (value.CompareTo(max) > 0)
                {
                    ValidationError.Set(parameter, $"Value {value} is out of range. Max value is {max}");
                }
            }
        }

        private static string GetVoutTransitionRateEnumValue(double value, Maybe<double> min, Maybe<double> max)
        {
            // A missing bound is replaced by double.MinValue or double.MaxValue, so that side
            // never rejects a value.
            if (value < min.FromMaybe(double.MinValue) || value > max.FromMaybe(double.MaxValue))
            {
                return "UNSUPPORTED";
            }

            var enumValue = GetVoutTransitionRateValue(value);
            // The enum name is the snapped rate with an underscore in place of the decimal point:
            // 0.625 becomes 0_625, 1.5625 becomes 1_5625, and 10 becomes 10.
            var nfi = new NumberFormatInfo { NumberDecimalSeparator = "_" };
            return enumValue.ToString(nfi);
        }

        /// <summary>
        /// Gets the vout transition rate value.
        /// </summary>
        /// <param name="value">The parameter value.</param>
        /// <returns>
        /// Vout transition rate value from parameter value.
        /// </returns>
        public static double GetVoutTransitionRateValue(double value)
        {
            // Each threshold is the midpoint of two adjacent rates, for example (0.3125+0.625)/2 =
            // 0.46875 and (2.5+5)/2 = 3.75. A value therefore rounds to the nearest rate, with
            // ties going up: 1.0 gives 0.9375 and 3.75 gives 5. Values below 0.46875, negative
            // ones included, give 0.3125.
            if (value < 0.46875)
            {
                return 0.3125;
            }

            if (0.46875 <= value && value < 0.78125)
            {
                return 0.625;
            }

            if (0.78125 <= value && value < 1.09375)
            {
                return 0.9375;
            }

            if (1.09375 <= value && value < 1.40625)
            {
                return 1.25;
            }

            if (1.40625 <= value && value < 1.71875)
            {
                return 1.5625;
            }

            if (1.71875 <= value && value < 2.03125)
            {
                return 1.875;
            }

            if (2.03125 <= value && value < 2.34375)
            {
                return 2.1875;
            }

            if (2.34375 <= value && value < 3.75)
            {
                return 2.5;
            }

            if (3.75 <= value && value < 7.5)
            {
                return 5;
            }

            if (7.5 <= value && value < 12.5)
            {
                return 10;
            }

            if (12.5 <= value && value < 17.5)
            {
                return 15;
            }

            if (17.5 <= value && value < 22.5)
            {
                return 20;
            }

            if (22.5 <= value && value < 27.5)
            {
                return 25;
            }

            if (27.5 <= value && value < 32.5)
            {
                return 30;
            }

            if (32.5 <= value && value < 37.5)
            {
                return 35;
            }

            // Any value at or above 37.5 gives 40, since there is no upper cap.
            return 40;
        }

        /// <summary>
        /// Adds the parameter enum.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="value">The value.</param>
        private static void AddParameterEnum(IConverterParameterData parameter, double value)
        {
            // The entry is marked not selectable. Its friendly name is the raw value followed by
            // the model class unit.
            var pe = new ParameterEnum<double>(parameter.ModelClass.Root)
            {
                Name = "UNSUPPORTED",
                FriendlyName = $"{value} {parameter.ModelClass.Unit}",
                Value = value,
                IsSelectable = false
            };

            // An earlier UNSUPPORTED entry is removed first, so a repeated read replaces it
            // instead of adding a second entry with the same name.
            var index = parameter.ModelClass.ParameterEnums.IndexOf(e => "UNSUPPORTED".Equals(e.Name));
            if (index > -1)
            {
                parameter.ModelClass.ParameterEnums.Remove(index);
            }

            parameter.ModelClass.ParameterEnums.Add(pe);
        }
    }
}
