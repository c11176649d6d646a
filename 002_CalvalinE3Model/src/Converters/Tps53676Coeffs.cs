/*
 * Immutable holder of seven double coefficients, set once through the constructor in parameter
 * order and listed by name in ToString.
 */
namespace Calvalin.E3.Model.Converters
{
  public struct Tps53676Coeffs
  {
    public readonly double GInt;
    public readonly double AcGain;
    public readonly double IntGain;
    public readonly double IntTc;
    public readonly double DynIntTc;
    public readonly double Acll;
    public readonly double KDiv;

    public Tps53676Coeffs(double gInt, double acGain, double intGain, double intTc, double dynIntTc, double acll, double kDiv)
    {
      GInt = gInt;
      AcGain = acGain;
      IntGain = intGain;
      IntTc = intTc;
      DynIntTc = dynIntTc;
      Acll = acll;
      KDiv = kDiv;
    }

    public override string ToString()
    {
      // The two interpolated strings are joined into one comma-separated line holding all seven
      // values.
      return $@"GInt={GInt}, AcGain={AcGain}, IntGain={IntGain}, IntTc={IntTc}, " + $@"DynIntTc={DynIntTc}, Acll={Acll}, KDiv={KDiv}";
    }
  }
}
