/*
 * Groups six CoefficientRange objects matching six of the Tps53676Coeffs fields with a single
 * fixed double for the seventh.
 */
namespace Calvalin.E3.Model.Converters
{
  public class Tps53676CoeffsRanges
  {
    public readonly CoefficientRange GIntRange;
    public readonly CoefficientRange AcGainRange;
    public readonly CoefficientRange IntGainRange;
    public readonly CoefficientRange IntTcRange;
    public readonly CoefficientRange DynIntTcRange;
    public readonly CoefficientRange AcllRange;
    /// <summary>
    /// This is a single value rather than a CoefficientRange, so it has no step grid or Min and Max
    /// bounds.
    /// </summary>
    public readonly double Kdiv;

    public Tps53676CoeffsRanges(CoefficientRange gIntRange, CoefficientRange acGainRange, CoefficientRange intGainRange,
      CoefficientRange intTcRange, CoefficientRange dynIntTcRange, CoefficientRange acllRange, double kDiv)
    {
      GIntRange = gIntRange;
      AcGainRange = acGainRange;
      IntGainRange = intGainRange;
      IntTcRange = intTcRange;
      DynIntTcRange = dynIntTcRange;
      AcllRange = acllRange;
      Kdiv = kDiv;
    }
  }
}
