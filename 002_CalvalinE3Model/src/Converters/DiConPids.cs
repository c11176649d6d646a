/*
 * Immutable trio of integer values C1Pd, C1F and C3, printed by ToString as PD, F and C3.
 */
using System;

namespace Calvalin.E3.Model.Converters
{
  public struct DiConPids
  {
    public readonly int C1Pd;
    public readonly int C1F;
    public readonly int C3;

    /// <summary>
    /// Doubles are rounded with Math.Round's default to-even rule, so 2.5 gives 2 and 3.5 gives 4.
    /// </summary>
    public DiConPids(double c1Pd, double c1F, double c3) : this((int)Math.Round(c1Pd), (int)Math.Round(c1F), (int)Math.Round(c3))
    {
    }

    public DiConPids(int c1Pd, int c1F, int c3)
    {
      C1Pd = c1Pd;
      C1F = c1F;
      C3 = c3;
    }

    public override string ToString()
    {
      return $@"PD={C1Pd}, F={C1F}, C3={C3}";
    }
  }
}
