namespace Calvalin.E3.Model.Converters
{
  /// <summary>
  /// PID coefficients
  /// </summary>
  public struct PidCoeffSet
  {
    public readonly double P;
    public readonly double I;
    public readonly double D;

    /// <summary>
    /// Values are kept as given; unlike CoeffSet, nothing is rounded to integers.
    /// </summary>
    public PidCoeffSet(double p, double i, double d)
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
