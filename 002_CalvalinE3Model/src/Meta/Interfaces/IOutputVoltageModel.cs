/*
 * Output voltage is computed from input voltage, output current and temperature, all passed in one
 * vars object.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IOutputVoltageModel
    {
        double CalcOutputVoltage(IOutputVoltageVars vars);
    }

    public interface IOutputVoltageVars
    {
        double Vin { get; }
        double Iout { get; }
        double Temp { get; }
    }
}
