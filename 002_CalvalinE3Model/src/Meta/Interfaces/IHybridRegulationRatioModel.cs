/*
 * Declares a hybrid regulation ratio model that computes output voltage and duty cycle from
 * bundled variable objects, and an input-voltage-off value from separate arguments. The variable
 * interfaces group the turn ratio with voltages, currents, loss and offset and scale integers.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IHrrDutyCycleVars
    {
        double Vin { get; }
        double Vout { get; }
        double Iout { get; }
        double TurnRatio { get; }
        double RLoss { get; }
    }

    public interface IHrrInputVoltageVars
    {
        double Vout { get; }
        double Iout { get; }
        double TurnRatio { get; }
        double RLoss { get; }
        double DutyCycle { get; }
    }

    public interface IHrrOutputVoltageVars
    {
        double Vin { get; }
        double VinWarn { get; }
        int VinOffsetOn { get; }
        int VinScaleOn { get; }
        double VoutNom { get; }
        double VoutMode { get; }
        int VoutCalcOffset { get; }
        int VoutScaleLoop { get; }
        double TurnRatio { get; }
    }

    public interface IHybridRegulationRatioModel
    {
        double CalcOutputVoltage(IHrrOutputVoltageVars vars, bool isAnalog);

        double CalcDutyCycle(IHrrDutyCycleVars vars);

        /// <summary>
        /// Takes the same inputs as IHrrOutputVoltageVars as separate arguments, with vout in place
        /// of Vin.
        /// </summary>
        double CalcVinOff(double vout, double vinWarn, int vinOffsetOn, int vinScaleOn, double voutNom, double voutMode, int voutCalcOffset, int voutScaleLoop, double turnRatio);
    }
}
