/*
 * Power dissipation is computed from one vars object carrying electrical, thermal, airflow and PCB
 * conditions plus phase counts; IProduct also uses this contract for its module temperature model.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IPowerDissipationModel
    {
        double CalcPowerDissipation(IPowerDissipationVars vars);
    }

    public interface IPowerDissipationVars
    {
        double Vin { get; }
        double Vout { get; }
        double Iout { get; }
        double Temp { get; }
        double AirSpeed { get; }
        double AirTemp { get; }
        double PcbTemp { get; }
        double PcbDepth { get; }
        double PcbCuRatio { get; }
        double CurrentShareError { get; }
        double FixedEfficiency { get; }
        int NumPhases {  get; }
        /// <summary>
        /// Unlike NumPhases, this count is looked up for a given output current.
        /// </summary>
        int GetNumPhases(double iout);
    }
}
