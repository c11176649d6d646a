namespace Calvalin.E3.Model.Converters {
  /// <summary>
  ///   Represents the three numbers that are used to convert numbers to, and from, the
  ///   direct format.
  /// </summary>
  public class DirectCoefficients {
    /// <summary>
    /// Gets the <code>M</code> coefficient for the direct format.
    /// This value is used in the PMBus direct format and represents the first factor in the direct format/formula.
    /// The value is in the range -32 768..32 767.
    /// </summary>
    public short M = 1;

    /// <summary>
    /// Gets the <code>B</code> coefficient for the direct format.
    /// This value is used in the PMBus direct format.
    /// The value is in the range -32 768..32 767.
    /// </summary>
    public short B = 0;

    /// <summary>
    /// Gets the <code>R</code> coefficient for the direct format.
    /// This value is used in the PMBus direct format and represents the inverted second
    /// factor of the direct format/formula.
    /// The value is in the range -128..127. 
    /// </summary>
    public sbyte R = 0;

    /// <summary>
    /// Keeps the field defaults M=1, B=0, R=0, which make the direct formula the identity, y = x.
    /// </summary>
    public DirectCoefficients() {}

    /// <summary>
    /// Copies the three values, so later changes to either object do not affect the other.
    /// </summary>
    public DirectCoefficients(DirectCoefficients copy) {
      M = copy.M;
      B = copy.B;
      R = copy.R;
    }
  }
}
