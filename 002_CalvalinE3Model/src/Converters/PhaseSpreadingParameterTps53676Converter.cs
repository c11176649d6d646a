/*
 * Translates two device parameters to and from their register bit fields, choosing the behaviour
 * by the parameter's model class name. For SYNC_MODE, ToFields sets four bit fields from a single
 * yes/no test on the parameter value. FromFields rebuilds that value from only two of those
 * fields. For PHASE_OFFSET, the value is stored as a count of steps of 30 and read back as that
 * count times 30.
 */
using Calvalin.E3.Model.Model.Interfaces;
using System;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Class PhaseSpreadingParameterTps53676Converter.
    /// </summary>
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterBidirectionalConverter" />
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterToFieldsConverter" />
    /// <seealso cref="Calvalin.E3.Model.Converters.Interface.IParameterFromFieldsConverter" />
    public class PhaseSpreadingParameterTps53676Converter : IParameterBidirectionalConverter
    {
        /// <summary>
        /// Converts the value to the fields.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void ToFields(IConverterParameterData parameter)
        {
            // Only SYNC_MODE and PHASE_OFFSET are handled; any other model class name falls
            // through the switch and no field is written.
            switch (parameter.ModelClass.Name)
            {
                case "SYNC_MODE":
                    // Any value other than SYNC_OUTPUT_PUSH_PULL counts as input mode, so all four
                    // fields below take their input-side setting.
                    var hasPushPull = parameter.Is("SYNC_OUTPUT_PUSH_PULL");

                    // Each GetBitFields loop writes every field of that name; if no such field
                    // exists, the loop does nothing.
                    foreach (var bf in parameter.GetBitFields("SYNC_OUT_EN"))
                    {
                        bf.SetEnumValue(hasPushPull ? "ENABLED" : "DISABLED");
                    }

                    foreach (var bf in parameter.GetBitFields("SYNC_CLK_INPUT_CHA"))
                    {
                        bf.SetEnumValue(hasPushPull ? "INTERNAL" : "EXTERNAL");
                    }

                    foreach (var bf in parameter.GetBitFields("SYNC_OUT_SEL"))
                    {
                        if (hasPushPull)
                        {
                            bf.SetEnumValue("CHA");
                        }
                        else
                        {
                            // In input mode the output-select field is cleared instead of being
                            // given an enum value.
                            bf.Unset();
                        }
                    }

                    foreach (var bf in parameter.GetBitFields("PIN19"))
                    {
                        bf.SetEnumValue(hasPushPull ? "SYNC_OUT" : "SYNC_IN");
                    }

                    break;
                case "PHASE_OFFSET":
                    var p = parameter.Cast<double>();
                    foreach (var bf in p.GetBitFields("PHASE_SHIFT_CHA"))
                    {
                        // The value is divided by 30 and passed to Math.Round, which rounds halves
                        // to even: 90 gives 3 and 45 gives 2. A value of 75 gives 2.5, which
                        // rounds to 2 and reads back as 60.
                        bf.Value = DefaultConverter.ToBitFieldValue(bf.ModelClass, (int) Math.Round(p.Value/30d));
                    }

                    break;
            }
        }

        /// <summary>
        /// Converts the fields to the value.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void FromFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "SYNC_MODE":
                    // MaybeFirst yields at most one field, so if SYNC_OUT_EN or PIN19 is missing,
                    // the parameter is left as it was.
                    foreach (var syncEn in parameter.GetBitFields("SYNC_OUT_EN").MaybeFirst())
                    {
                        foreach (var pin19 in parameter.GetBitFields("PIN19").MaybeFirst())
                        {
                            // Only the pair of ENABLED and SYNC_OUT maps back to push-pull.
                            // SYNC_CLK_INPUT_CHA and SYNC_OUT_SEL are not read here.
                            parameter.SetEnumValue(syncEn.Is("ENABLED") && pin19.Is("SYNC_OUT")
                                ? "SYNC_OUTPUT_PUSH_PULL"
                                : "SYNC_INPUT");
                        }
                    }

                    break;
                case "PHASE_OFFSET":
                    var p = parameter.Cast<double>();
                    foreach (var phaseShiftCha in p.GetBitFields("PHASE_SHIFT_CHA").MaybeFirst())
                    {
                        // The converted field value is truncated to int before it is scaled, so a
                        // field read of 3 yields 90.
                        p.Value =
                            (int) DefaultConverter.FromBitFieldValue(phaseShiftCha.ModelClass, phaseShiftCha.Value)*
                            30;
                    }

                    break;
            }
        }
    }
}
