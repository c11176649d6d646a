using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converts the parameter for fields including the VOUT field by multiplying the value with the VOUT setting.
    /// </summary>
    internal class RelativeVoutParameterConverter : IParameterBidirectionalConverter, IParameterFieldDirection, IOverridingDefaultFromFieldsConverter
    {
        /// <summary>
        /// Determines whether a field is an output or an input.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>Input/output</returns>
        public Direction GetFieldDirection(string name)
        {
            // VOUT fields only feed the calculation and are never written back; every other field
            // is both read and written.
            return IsVout(name) ? Direction.Input : Direction.Both;
        }

        /// <summary>
        /// Converts the value to the fields.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void ToFields(IConverterParameterData parameter)
        {
            foreach (var vout in GetVout(parameter))
            {
                foreach (var bf in parameter.GetBitFields())
                {
                    // A zero or negative output voltage is skipped so the division cannot yield
                    // infinity or flip the sign; the relative field then keeps its old value.
                    if (!IsVout(bf.ModelClassName) && vout > 0)
                    {
                        // The field holds the value as a fraction of VOUT, e.g. 1.2 with VOUT 1.0
                        // gives 1.2, and 0.6 with VOUT 0.5 also gives 1.2.
                        var fieldValue = parameter.Cast<double>().Value / vout;
                        bf.Value = bf.ModelClass.FromDoubleValue(fieldValue);
                    }
                }
            }
        }

        /// <summary>
        /// Converts the fields to the value.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void FromFields(IConverterParameterData parameter)
        {
            ConvertFromFields(parameter);
        }

        public static void ConvertFromFields(IConverterParameterData parameter)
        {
            var vout = GetVout(parameter);
            var p = parameter.Cast<double>();

            // Without an output voltage the relative value cannot be turned into an absolute one,
            // so the parameter is locked and its default cleared.
            if (!vout.HasValue)
            {
                parameter.SetReadOnly("Output Voltage not set");
                p.UnsetDefaultValue();
                return;
            }

            parameter.SetReadWrite(); 
            var voutValue = vout.Value;
            // Single throws unless exactly one non-VOUT bit field is attached to the parameter.
            var relativeBitField = parameter.GetBitFields().Single(bf => !IsVout(bf.ModelClassName));

            // Inverse of ToFields: a field value of 1.2 at VOUT 0.5 gives 0.6.
            p.UserConfiguredValue = relativeBitField.UserConfiguredValue.Map(v => voutValue * relativeBitField.ModelClass.ToDoubleValue(v));
        }

        public void SetOverridingDefaultFromFields(IConverterParameterData parameter)
        {
            SetOverridingDefault(parameter);
        }

        public static void SetOverridingDefault(IConverterParameterData parameter)
        {
            foreach (var voutValue in GetVout(parameter))
            {
                var p = parameter.Cast<double>();
                var relativeBitField = parameter.GetBitFields().Single(bf => !IsVout(bf.ModelClassName));

                // The scaled default is only offered when VOUT was set by the user; otherwise any
                // default is removed.
                if (parameter.GetFields().Single(bf => IsVout(bf.ModelClassName)).UserConfigured && relativeBitField.HasValue)
                {
                    p.SetDefaultValue(voutValue * relativeBitField.ModelClass.ToDoubleValue(relativeBitField.Value));
                }
                else
                {
                    p.UnsetDefaultValue();
                }
            }
        }

        /// <summary>
        /// Determines whether [is vout] [the specified name].
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>True if vout</returns>
        private static bool IsVout(string name)
        {
            return "VOUT_COMMAND".Equals(name) || "VOUT".Equals(name);
        }

        /// <summary>
        /// Gets the vout from parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private static Maybe<double> GetVout(IConverterParameterData parameter)
        {
            var voutBitField = parameter.GetBitFields("VOUT_COMMAND").MaybeFirst();
            // VOUT_COMMAND takes precedence; the plain VOUT field is used only when VOUT_COMMAND
            // is absent or has no value.
            return voutBitField.Bind(voutBf => voutBf.MValue.Map(v => voutBf.ModelClass.ToDoubleValue(v))).Coalesce(parameter.GetFieldValue<double>("VOUT"));
        }
    }
}
