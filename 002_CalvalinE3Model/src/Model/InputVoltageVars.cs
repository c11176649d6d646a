/*
 * Immutable bundle of five doubles read through IHrrInputVoltageVars; the constructor takes
 * dutyCycle third, before turnRatio and rLoss, which differs from the property order.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class InputVoltageVars : IHrrInputVoltageVars
    {
        public double Vout { get; }
        public double Iout { get; }
        public double TurnRatio { get; }
        public double RLoss { get; }
        public double DutyCycle { get; }

        public InputVoltageVars(double vout, double iout, double dutyCycle, double turnRatio, double rLoss)
        {
            Vout = vout;
            Iout = iout;
            TurnRatio = turnRatio;
            RLoss = rLoss;
            DutyCycle = dutyCycle;
        }
    }
}
