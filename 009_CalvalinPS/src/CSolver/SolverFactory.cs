/*
 * Holds a shared instance that builds a new Solver from the input voltage and devices on each
 * call.
 */
using System.Collections.Generic;
using Calvalin.PS.Interfaces;

namespace Calvalin.PS.CSolver
{
    public class SolverFactory : IPhaseSpreadingSolverFactory
    {
        public static SolverFactory Instance = new SolverFactory();
        public IPhaseSpreadingSolver MakeSolver(double vin, IEnumerable<IDevice> devices)
        {
            return new Solver(vin, devices);
        }
    }
}
