/*
 * Scalar time-domain outcomes: output ripple, plus voltage deviation and recovery time for each of
 * the positive and negative directions.
 */
namespace Calvalin.LC.Interfaces
{
    public class TimeDomainResult
    {
        public double OutputVoltageRipple { get; set; }
        public double VoltageDeviationPositive { get; set; }
        public double VoltageDeviationNegative { get; set; }
        public double RecoveryTimePositive { get; set; }
        public double RecoveryTimeNegative { get; set; }
    }
}
