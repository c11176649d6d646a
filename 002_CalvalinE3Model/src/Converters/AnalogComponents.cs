/*
 * Immutable set of three R and three C double values, assigned once by the constructor and never
 * changed.
 */
namespace Calvalin.E3.Model.Converters
{
  public struct AnalogComponents
  {
    public readonly double R1, R2, R3;
    public readonly double C1, C2, C3;

    public AnalogComponents(double r1, double r2, double r3, double c1, double c2, double c3)
    {
      R1 = r1;
      R2 = r2;
      R3 = r3;
      C1 = c1;
      C2 = c2;
      C3 = c3;
    }
  }
}
