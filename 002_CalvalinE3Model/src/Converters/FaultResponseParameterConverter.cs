/*
 * Maps an integer enum parameter to a one-byte register value and back, with a CUSTOM entry
 * standing for register values that match no defined entry.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
  public class FaultResponseParameterConverter : IParameterBidirectionalConverter
  {
    public void ToFields(IConverterParameterData parameter)
    {
      foreach (var @enum in parameter.GetEnum())
      {
        // Selecting CUSTOM writes nothing, so the register keeps its current value.
        if ("CUSTOM".Equals(@enum.Name))
          return;
        var typed = parameter.Cast<int>();
        foreach (var bitFieldData in parameter.GetBitFields())
        {
          var registerData = bitFieldData.Register;
          // The type check sits inside the loop, so it only runs when there is at least one bit
          // field.
          if (typed == null) throw new ArgumentException("Unsupported enum type. Only Integer supported.");
          registerData.Value = Conversion.Enum(typed.Value, 1);
        }
      }
    }

    public void FromFields(IConverterParameterData parameter)
    {
      var typed = parameter.Cast<int>();
      var field = parameter.GetBitFields().First().Register;
      if (typed == null) throw new ArgumentException("Unsupported enum type. Only Integer supported.");
      var value = Conversion.Enum(field.Value);
      // A register value that matches no enum entry selects CUSTOM when it is defined, and
      // otherwise leaves the parameter unchanged.
      if (typed.ModelClass.ParameterEnums.Any(@enum => @enum.Value.Equals(value)))
        typed.Value = value;
      else if (typed.ModelClass.HasEnum("CUSTOM"))
        typed.SetEnumValue("CUSTOM");
    }
  }
}
