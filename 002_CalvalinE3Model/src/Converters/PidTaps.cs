/*
 * Holds three double values A, B and C, each passed twice through Conversion.Pid, so the result is
 * stored rather than the argument.
 */
namespace Calvalin.E3.Model.Converters
{
  public struct PidTaps
  {
    public readonly double A, B, C;

    public PidTaps(double a, double b, double c)
    {
      A = Conversion.Pid(Conversion.Pid(a));
      B = Conversion.Pid(Conversion.Pid(b));
      C = Conversion.Pid(Conversion.Pid(c));
    }

    public override string ToString()
    {
      return $@"A={A}, B={B}, C={C}";
    }
  }
}
