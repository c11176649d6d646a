/*
 * Turns the threshold bit fields of a converter parameter into a double value: the multiplier
 * chosen in OUTER_THRESHOLD_MULTIPLIER is scaled by a base threshold read from the inner load or
 * unload field.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
  internal class NlrConfigThresholdOuterConverter : IParameterFromFieldsConverter
  {
    private static readonly Dictionary<string, double> MultiplierTable = new Dictionary<string, double>
    {
      { "DISABLE", 0 },
      { "X2", 2 },
      { "X3", 3 },
      { "X4", 4 },
    };

    public void FromFields(IConverterParameterData parameter)
    {
      var enumValue = parameter.GetBitFields("OUTER_THRESHOLD_MULTIPLIER").First().GetEnumValue();

      // A multiplier field without an enum value counts as DISABLE, which gives a factor of 0.
      var mult = MultiplierTable[enumValue.FromMaybe("DISABLE")];

      if (parameter.GetBitFields("NLR_THRESHOLD_LOAD_INNER").Any())
      {
        // The factor is negated whenever an NLR_THRESHOLD_LOAD_INNER field is present.
        mult = -mult;
      }

      // now set the threshold values, because they depend on multiplier
      SetThresholdParameter(parameter, mult, "NLR_THRESHOLD_LOAD_INNER", "NLR_THRESHOLD_UNLOAD_INNER");
    }

    public static void SetThresholdParameter(
      IConverterParameterData p,
      double mult,
      params string[] names)
    {
      foreach (var bf in names.SelectMany(n => p.GetBitFields(n).MaybeFirst()))
      {
        // Every name writes to the same value, so when both fields are present the value from the
        // last name is the one kept.
        p.Cast<double>().UserConfiguredValue = GetThreshold(bf).Map(t => mult * t);
      }
    }

    private static Maybe<double> GetThreshold(IConverterFieldData<byte[]> bf)
    {
      var e = Conversion.Enum(bf.Value);
      // The enum index e maps to 0.5 + 0.5·e, so e = 3 gives 2.0, and with X2 under the load field
      // the result is -4.0.
      return new Maybe<double>(0.5 + e * 0.5);
    }
  }
}
