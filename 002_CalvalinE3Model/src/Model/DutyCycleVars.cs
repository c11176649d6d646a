/*
 * Immutable bundle of five doubles (Vin, Vout, Iout, TurnRatio, RLoss), set once through the
 * constructor and read through IHrrDutyCycleVars.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class DutyCycleVars : IHrrDutyCycleVars
    {
        public double Vin { get; }
        public double Vout { get; }
        public double Iout { get; }
        public double TurnRatio { get; }
        public double RLoss { get; }

        public DutyCycleVars(double vin, double vout, double iout, double turnRatio, double rLoss)
        {
            Vin = vin;
            Vout = vout;
            Iout = iout;
            TurnRatio = turnRatio;
            RLoss = rLoss;
        }
    }
}
