namespace Calvalin.E3.Model.Converters
{
  /// <summary>
  /// Regulator coefficients, in continuous s domain. Should represent the 'nominal' regulator expression
  /// (no N>0 branches, or other gain modulations). The expression is:
  /// 
  /// H(s) = (G/D)/(1 + s/P1) + Nf1*(1 + s/P2)/(1 + s/Z1)/(1 + s/Z2)/(1 + s/P2)
  /// 
  /// or, in human terms (euro style):
  /// 
  /// H(s) = (E2/E1) * (E3/(E3 + E1)) * (1 + s*(E1 + E3)/E3/E2)/(1 + s*(E1 + E3)/E1/E2/w0)
  /// + Nf1 * (1 + s/(PA + PB)/2/pi)/(1 + s/Z1/2/pi)/(1 + s/Z2/2/pi) * (1 + s/P2)
  ///
  /// The actual N value is a digital interpolation multiplier along the hyperbola spanned by the two non-zero
  /// branches. When N = 0, the first branch reverts to default gain G/D. An increment N byte's worth (256)
  /// renders the second branch zero.
  /// </summary>
  public struct RegulatorCoefficients
  {
    /// <summary>
    /// Frequency doubling second-order zero Z1, 2.pi.Z1: (E1 + E3)/E1/E2/w0
    /// </summary>
    public readonly double Z1;
    /// <summary>
    /// Frequency doubling second-order zero Z2, 2.pi.Z2: (E1 + E3)/E3/E2
    /// </summary>
    public readonly double Z2;
    /// <summary>
    /// Output pole, DCR0 phase lead frequency canceller: 2.pi.P2: 1/E1/C2
    /// </summary>
    public readonly double P1;
    /// <summary>
    /// External phase led frequency cancellers pair, 2.pi(PA + PB)/2=0.5/(RA + RB)/(CA + CB)
    /// </summary>
    public readonly double P2;
    /// <summary>
    /// An additional real pole frequency 2.pi.P1: 1/(E1 + E3)/C2
    /// </summary>
    public readonly double D;
    /// <summary>
    /// Regulator DC gain
    /// </summary>
    public readonly double G;

    /// <summary>
    /// The short form leaves P1 and P2 at zero.
    /// </summary>
    public RegulatorCoefficients(double z1, double z2, double d, double g) : this(z1, z2, 0, 0, d, g)
    {
    }

    public RegulatorCoefficients(double z1, double z2, double p1, double p2, double d, double g)
    {
      Z1 = z1;
      Z2 = z2;
      P1 = p1;
      P2 = p2;
      D = d;
      G = g;
    }

    /// <summary>
    /// Z1 and Z2 are labelled NF1 and NF2 in the text, not by their field names.
    /// </summary>
    public override string ToString()
    {
      return string.Format("NF1={0}, NF2={1}, P1={2}, P2={3}, D={4}, G={5}", Z1, Z2, P1, P2, D, G);
    }
  }
}
