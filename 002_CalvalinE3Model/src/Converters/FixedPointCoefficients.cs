using System;

namespace Calvalin.E3.Model.Converters
{
  /// <summary>Coefficients used to convert between floating point and fixed point number formats used by registers.</summary>
  /// <remarks>
  /// Params should describe conversion between floating point number that is displayed to user via parameter and
  /// integer that is converted to fixed point format and written to register.
  /// The conversion:
  /// </remarks>
  /// <example>
  /// <code>
  ///  fixedPointValue = (ushort) (((parameterValue + Offset) * ResultantGain) + 0.5);
  ///  parameterValue = (fixedPointValue / ResultantGain) - Offset;
  ///  ResultantGain = Gain * Base^Exponent
  ///  </code>
  /// </example>
  public struct FixedPointCoefficients
  {
    public readonly double Offset;
    public readonly double Gain;
    public readonly double Base;
    public readonly double Exponent;

    public readonly double ResultantGain;

    public FixedPointCoefficients(double offset, double gain, double bas, double exponent)
    {
      Offset = offset;
      Gain = gain;
      Base = bas;
      Exponent = exponent;
      // ResultantGain is computed once here, so a default-constructed struct has ResultantGain
      // zero even if fields were meant otherwise. Example: gain 2, base 2, exponent 3 gives 16.
      ResultantGain = gain*Math.Pow(bas, exponent);
    }

    /// <summary>
    /// Text shows the inputs only; ResultantGain is not printed.
    /// </summary>
    public override string ToString()
    {
      return string.Format("FixedPointCoeff: {0}+x*{1}*{2}^{3}", Offset, Gain, Base, Exponent);
    }
  }
}
