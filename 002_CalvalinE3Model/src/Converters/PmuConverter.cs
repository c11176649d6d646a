/*
 * Converts resistor values to and from the rail quantities they set, and checks a rail's switching
 * frequency against its output and input voltages. ToFields and FromFields cast the parameter to
 * double and dispatch on its model class name. R_RT maps to the SWITCHING_FREQUENCY field through
 * a power law, R_FBB maps to the VOUT field through 0.6 + 6 / R, and any other name is left
 * untouched. Going from VOUT back to a resistor can add a non-selectable CUSTOM enum entry to the
 * model class when the result matches no existing entry. Validate reads VOUT and VIN from a rail
 * and looks up the allowed frequency span in a static table.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
    internal class PmuConverter : IParameterBidirectionalConverter, IRailFunctionValidator
    {
        /// <summary>
        /// Keyed by switching frequency in kHz, the unit Validate's messages use for these keys.
        /// Each list holds three (min VOUT, max VOUT) pairs, one per VIN band picked by
        /// GetFrequencyVinIndex: elements 0–1, 2–3 and 4–5. A frequency is allowed for a VOUT when
        /// VOUT lies inside that frequency's pair for the current band. Keys are written in
        /// ascending order, and the min and max lookups take the first and last matching key as the
        /// keys are enumerated.
        /// </summary>
        private static readonly IDictionary<double, List<double>> PmuFrequencyVoutRange =
            new Dictionary<double, List<double>>
            {
                {
                    250, new List<double>
                    {
                        0.6, 0.9,
                        0.6, 0.8,
                        0.6, 0.8
                    }
                },
                {
                    300, new List<double>
                    {
                        0.6, 0.9,
                        0.6, 0.9,
                        0.7, 0.9
                    }
                },
                {
                    350, new List<double>
                    {
                        0.6, 1.0,
                        0.7, 1.0,
                        0.8, 1.0
                    }
                },
                {
                    400, new List<double>
                    {
                        0.6, 1.2,
                        0.7, 1.2,
                        0.9, 1.2
                    }
                },
                {
                    450, new List<double>
                    {
                        0.6, 1.8,
                        0.8, 1.5,
                        1.0, 1.5
                    }
                },
                {
                    500, new List<double>
                    {
                        0.6, 2.0,
                        0.9, 1.8,
                        1.1, 1.8
                    }
                },
                {
                    550, new List<double>
                    {
                        0.6, 2.2,
                        1.0, 2.0,
                        1.2, 2.0
                    }
                },
                {
                    600, new List<double>
                    {
                        0.6, 2.5,
                        1.1, 2.5,
                        1.4, 2.3
                    }
                },
                {
                    650, new List<double>
                    {
                        0.6, 3.0,
                        1.2, 2.7,
                        1.5, 2.5
                    }
                },
                {
                    700, new List<double>
                    {
                        0.6, 3.5,
                        1.3, 3.0,
                        1.6, 2.8
                    }
                },
                {
                    750, new List<double>
                    {
                        0.6, 3.5,
                        1.4, 3.3,
                        1.7, 3.0
                    }
                },
                {
                    800, new List<double>
                    {
                        0.7, 3.5,
                        1.5, 3.6,
                        1.8, 3.3
                    }
                },
                {
                    900, new List<double>
                    {
                        0.7, 3.5,
                        1.6, 4.0,
                        2.0, 4.0
                    }
                },
                {
                    1000, new List<double>
                    {
                        0.9, 3.5,
                        1.8, 5.0,
                        2.2, 4.8
                    }
                },
                {
                    1100, new List<double>
                    {
                        1.0, 3.5,
                        2.0, 5.5,
                        2.5, 5.5
                    }
                },
                {
                    1200, new List<double>
                    {
                        1.1, 3.5,
                        2.2, 5.5,
                        2.7, 5.5
                    }
                },
                {
                    1300, new List<double>
                    {
                        1.1, 3.5,
                        2.3, 5.5,
                        2.9, 5.5
                    }
                },
                {
                    1400, new List<double>
                    {
                        1.2, 3.5,
                        2.4, 5.5,
                        3.1, 5.5
                    }
                },
                {
                    1500, new List<double>
                    {
                        1.3, 3.5,
                        2.6, 5.5,
                        3.3, 5.5
                    }
                },
                {
                    1600, new List<double>
                    {
                        1.4, 3.5,
                        2.8, 5.5,
                        3.5, 5.5
                    }
                }
            };

        public void ToFields(IConverterParameterData parameter)
        {
            var parameterData = parameter.Cast<double>();

            switch (parameterData.ModelClass.Name)
            {
                case ("R_RT"):
                    ToSwitchingFrequency(parameterData);
                    break;
                case ("R_FBB"):
                    ToVout(parameterData);
                    break;
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            var parameterData = parameter.Cast<double>();

            switch (parameterData.ModelClass.Name)
            {
                case ("R_RT"):
                    FromSwitchingFrequency(parameterData);
                    break;
                case ("R_FBB"):
                    FromVout(parameterData);
                    break;
            }
        }

        /// <summary>
        /// The output is 0.6 + 6 / R, rounded to 3 decimals, so R = 5 gives 0.6 + 1.2 = 1.8 V.
        /// Nothing is written when the parameter has no value, and every VOUT field found receives
        /// the same result.
        /// </summary>
        private static void ToVout(IConverterParameterData<double> pRfbb)
        {
            foreach (var rValue in pRfbb.MValue)
                foreach (var vOut in pRfbb.GetField<double>("VOUT"))
                    vOut.Value = Math.Round(0.6 + 6 / rValue, 3);
        }

        /// <summary>
        /// Inverts ToVout with R = 6 / (VOUT − 0.6), so 1.8 V gives 6 / 1.2 = 5. When VOUT is not
        /// more than 0.001 above 0.6, the quotient would be huge or negative. In that case the
        /// value of the OPEN enum entry is used instead, or 12000 if the class has no such entry.
        /// </summary>
        private static void FromVout(IConverterParameterData<double> pRfbb)
        {
            foreach (var vOut in pRfbb.GetFieldValue<double>("VOUT"))
            {
                var rFbbValue = vOut - 0.6 > 0.001
                ? Math.Round(6 / (vOut - 0.6), 5)
                    : pRfbb.ModelClass.ParameterEnums.MaybeFirst(pe => "OPEN".Equals(pe.Name))
                        .Map(pe => (double)pe.Value)
                        .FromMaybe(12000);

                // Rounding R to 5 decimals lets a value that equals a predefined enum value
                // compare equal. Only a value matching no enum gets a CUSTOM entry describing R
                // and the VOUT it came from.
                if (!pRfbb.ModelClass.ParameterEnums.Any(pe => rFbbValue.Equals((double)pe.Value)))
                    AddParameterEnum(pRfbb, rFbbValue, vOut);

                pRfbb.Value = rFbbValue;
            }
        }

        /// <summary>
        /// f = (R / 58650)^(−1/1.028), the inverse of FromSwitchingFrequency. R = 58650 gives f =
        /// 1, and larger resistors give lower frequencies.
        /// </summary>
        private static void ToSwitchingFrequency(IConverterParameterData<double> pRt)
        {
            foreach (var vRt in pRt.MValue)
                foreach (var swFreq in pRt.GetField<double>("SWITCHING_FREQUENCY"))
                    swFreq.Value = Math.Pow(vRt / 58650, -1 / 1.028);
        }

        /// <summary>
        /// R = 58650 · f^−1.028 with no rounding, so a round trip through ToSwitchingFrequency
        /// returns f up to floating-point error.
        /// </summary>
        private static void FromSwitchingFrequency(IConverterParameterData<double> pRt)
        {
            foreach (var swFreq in pRt.GetFieldValue<double>("SWITCHING_FREQUENCY"))
            {
                pRt.Value = 58650 * Math.Pow(swFreq, -1.028);
            }
        }

        /// <summary>
        /// Checks every value of each SWITCHING_FREQUENCY parameter against the span allowed for
        /// the rail's VOUT and VIN. If either voltage is missing nothing is checked, and a bound
        /// that no table row yields is skipped. Example: VIN = 12 and VOUT = 1.2 select offset 2.
        /// The lowest row containing 1.2 is 400 (0.7–1.2) and the highest is 650 (1.2–2.7), so
        /// values outside 400–650 get an error.
        /// </summary>
        public void Validate(IRailFunction rf)
        {
            foreach (var vOut in rf.GetParameterValue<double>("VOUT"))
                foreach (var vIn in rf.GetParameterValue<double>("VIN"))
                    foreach (IParameter<double> param in rf.GetParameter<double>("SWITCHING_FREQUENCY"))
                        foreach (var value in param.MValue)
                        {
                            foreach (var minSwFreq in GetMinSwFreq(vOut, vIn))
                                if (value < minSwFreq)
                                    ValidationError.Set(param, $"Switching Frequency should be greater than, or equal to {minSwFreq} kHz");
                            foreach (var maxSwFreq in GetMaxSwFreq(vOut, vIn))
                                if (value > maxSwFreq)
                                    ValidationError.Set(param, $"Switching Frequency should be less than, or equal to {maxSwFreq} kHz");
                        }
        }

        /// <summary>
        /// Scanning the keys from the end yields the highest frequency whose range for this VIN
        /// contains vout. The Maybe is empty when no row matches, such as a VOUT above every row's
        /// maximum.
        /// </summary>
        private static Maybe<double> GetMaxSwFreq(double vout, double vin)
        {
            var ix = GetFrequencyVinIndex(vin);

            return
                PmuFrequencyVoutRange.Keys
                    .Reverse()
                    .MaybeFirst(k => vout >= PmuFrequencyVoutRange[k][ix] && vout <= PmuFrequencyVoutRange[k][ix + 1]);
        }

        /// <summary>
        /// Same test scanning from the start, giving the lowest matching frequency.
        /// </summary>
        private static Maybe<double> GetMinSwFreq(double vout, double vin)
        {
            var ix = GetFrequencyVinIndex(vin);

            return
                PmuFrequencyVoutRange.Keys
                    .MaybeFirst(k => vout >= PmuFrequencyVoutRange[k][ix] && vout <= PmuFrequencyVoutRange[k][ix + 1]);
        }

        /// <summary>
        /// Offset of the (min, max) pair in a table row: 0 for VIN below 8.5, 4 above 13.5, and 2
        /// for 8.5 through 13.5 inclusive.
        /// </summary>
        private static int GetFrequencyVinIndex(double vin)
        {
            return 2 * (vin < 8.5 ? 0 : vin > 13.5 ? 2 : 1);
        }

        /// <summary>
        /// The entry's friendly name shows r rounded to 2 decimals, the class unit and the source
        /// VOUT; r = 5 and VOUT = 1.8 give "5", the unit, then "(1.8 V)". The first existing CUSTOM
        /// entry is removed beforehand, so repeated conversions replace it rather than add another.
        /// </summary>
        public static void AddParameterEnum(IConverterParameterData parameter, double r, double vout)
        {
            var customEnum = new ParameterEnum<double>(parameter.ModelClass.Root)
            {
                Name = "CUSTOM",
                FriendlyName = $"{Math.Round(r, 2)} {parameter.ModelClass.Unit} ({vout} V)",
                Value = r,
                IsSelectable = false
            };
            var existingIndex = parameter.ModelClass.ParameterEnums.IndexOf(e => "CUSTOM".Equals(e.Name));
            if (existingIndex > -1)
                parameter.ModelClass.ParameterEnums.Remove(existingIndex);

            parameter.ModelClass.ParameterEnums.Add(customEnum);
        }
    }
}
