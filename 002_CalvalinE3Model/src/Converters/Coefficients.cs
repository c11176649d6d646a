namespace Calvalin.E3.Model.Converters
{
  /// <summary>
  /// Represents a set of numbers to be used in converting from and to a specific format, 
  /// </summary>
  public class Coefficients
  {
    /// <summary>
    /// Null when built with the linear11 constructor, so M, B and R then fail.
    /// </summary>
    public readonly DirectCoefficients Direct;
    private sbyte? _voutLinearExponent;
    public double VmonGain;
    public double VmonOffset;

    /// <summary>
    /// Gets the output linear exponent, sometimes referred to as VOUT_MODE exponent.
    /// The value is in the range -16..15. 
    /// The exponent is subject to change, if <code>VoutLinearExponent</code> is set during parameter band selection.
    /// </summary>
    public sbyte VoutLinearExponent
    {
      // Unset reads as 0; use IsVoutLinearExponentSet to tell "unset" from a real 0.
      get { return _voutLinearExponent.GetValueOrDefault(); }
      set { _voutLinearExponent = value; }
    }

    /// <summary>
    /// Gets the linear 11 exponent.
    /// The value is in the range -16..15. The value is either <code>null</code>, or in the range -16..15.
    /// The exponent cannot be changed, if a <code>Linear11Exponent</code> is set.
    /// </summary>
    public sbyte? Linear11Exponent { get; private set; }

    /// <summary>
    /// Replaced, never mutated, by the Set methods, so copies sharing this object are not affected.
    /// </summary>
    private Calvalin.E3.Model.Converters.FixedPointCoefficients _fixedPoint;

    /// <summary>
    /// A gets the fixed-point coefficients.
    /// </summary>
    public FixedPointCoefficients FixedPoint { get { return _fixedPoint; } }

    /// <summary>
    /// Gets the M coefficient for the direct format.
    /// </summary>
    public short M { get { return Direct.M; } }

    /// <summary>
    /// Gets the B coefficient for the direct format.
    /// </summary>
    public short B { get { return Direct.B; } }

    /// <summary>
    /// Gets the R coefficient for the direct format.
    /// </summary>
    public sbyte R { get { return Direct.R; } }

    /// <summary>
    /// Defaults: M=1, B=0, R=0, which makes the direct formula the identity, y = x.
    /// </summary>
    public Coefficients()
    {
      Direct = new DirectCoefficients();
      // Fixed point starts with offset 0, gain 1, base 2, exponent 0.
      _fixedPoint = new FixedPointCoefficients(0, 1, 2, 0);
    }

    /// <summary>
    /// Only the Linear11 exponent is set; Direct and FixedPoint stay null.
    /// </summary>
    public Coefficients(sbyte linear11Exponent)
    {
      Linear11Exponent = linear11Exponent;
    }

    public Coefficients(DirectCoefficients direct)
    {
      Direct = new DirectCoefficients(direct);
      _fixedPoint = new FixedPointCoefficients(0, 1, 2, 0);
    }

    /// <summary>
    /// Linear11Exponent is not copied, and an unset VOUT exponent becomes a set 0 in the copy.
    /// </summary>
    public Coefficients(Coefficients copy)
    {
      VoutLinearExponent = copy.VoutLinearExponent;
      Direct = new DirectCoefficients(copy.Direct);
      VmonGain = copy.VmonGain;
      VmonOffset = copy.VmonOffset;
      // The fixed-point object is shared with the source; this works only because the Set methods
      // replace it.
      _fixedPoint = copy.FixedPoint;
    }

    public void SetOffset(double offset)
    {
      // A whole new object is built so the other three values are carried over unchanged.
      _fixedPoint = new FixedPointCoefficients(offset, _fixedPoint.Gain, _fixedPoint.Base, _fixedPoint.Exponent);
    }

    public void SetGain(double gain)
    {
      _fixedPoint = new FixedPointCoefficients(_fixedPoint.Offset, gain, _fixedPoint.Base, _fixedPoint.Exponent);
    }

    public void SetBase(double bas)
    {
      _fixedPoint = new FixedPointCoefficients(_fixedPoint.Offset, _fixedPoint.Gain, bas, _fixedPoint.Exponent);
    }

    public void SetFixedPointExponent(double exponent)
    {
      _fixedPoint = new FixedPointCoefficients(_fixedPoint.Offset, _fixedPoint.Gain, _fixedPoint.Base, exponent);
    }

    public bool IsVoutLinearExponentSet()
    {
      return _voutLinearExponent != null;
    }
  }
}
