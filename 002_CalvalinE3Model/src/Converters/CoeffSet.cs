using System;

namespace Calvalin.E3.Model.Converters
{
  public struct CoeffSet
  {
    public readonly int P, I, D;

    /// <summary>
    /// Doubles are rounded with Math.Round, which rounds halves to even, so 2.5 becomes 2 and 3.5
    /// becomes 4.
    /// </summary>
    public CoeffSet(double p, double i, double d) : this((int)Math.Round(p), (int)Math.Round(i), (int)Math.Round(d))
    {
    }

    public CoeffSet(int p, int i, int d)
    {
      P = p;
      I = i;
      D = d;
    }

    public override string ToString()
    {
      return $@"P={P}, I={I}, D={D}";
    }
  }
}
