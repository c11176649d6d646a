/*
 * Immutable trio of integer coefficients Kp, Ki and Kd, set once by the constructor and printed by
 * ToString.
 */
namespace Calvalin.E3.Model.Converters
{
  public struct ShastaRegisterCoeffs
  {
    public readonly int Kp;
    public readonly int Ki;
    public readonly int Kd;

    public ShastaRegisterCoeffs(int kp, int ki, int kd)
    {
      Kp = kp;
      Ki = ki;
      Kd = kd;
    }

    public override string ToString()
    {
      return $@"Kp={Kp}, Ki={Ki}, Kd={Kd}";
    }
  }
}
