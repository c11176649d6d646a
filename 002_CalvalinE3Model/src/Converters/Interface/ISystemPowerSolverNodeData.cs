/*
 * Describes one node's inputs for the system power solver: its connectable type, whether it uses
 * an output-voltage model, and optional electrical values, phase count and models. Each getter
 * returns a Maybe, so a node can leave any of these values unset.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

// ReSharper disable InconsistentNaming
namespace Calvalin.E3.Model.Converters.Interface
{
    internal interface ISystemPowerSolverNodeData
    {
        ConnectableType Type { get; }

        bool UsesVoutModel { get; }

        Maybe<double> GetVin();

        Maybe<double> GetVout();

        Maybe<double> GetIout();

        Maybe<double> GetIin();

        Maybe<double> GetTemperature();

        Maybe<double> GetPcbResistance();

        Maybe<bool> GetSenseAtLoad();

        Maybe<int> GetNumberOfPhases();

        Maybe<IOutputVoltageModel> GetVoutModel();

        Maybe<IPowerDissipationModel> GetPdModel();

        Maybe<IPowerDissipationVars> GetPdVars();
    }
}
