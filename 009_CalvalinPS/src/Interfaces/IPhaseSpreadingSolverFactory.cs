/*
 * Builds a solver from an input voltage and a device list.
 */
using System.Collections.Generic;

namespace Calvalin.PS.Interfaces
{
    public interface IPhaseSpreadingSolverFactory
    {
        IPhaseSpreadingSolver MakeSolver(double vin, IEnumerable<IDevice> devices);
    }
}
