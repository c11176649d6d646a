/*
 * Defines the contract for running a cancellable phase spreading optimisation through a solver
 * factory, and for evaluating its result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.PS.Interfaces
{
    public interface IPhaseSpreading
    {
        Task<PhaseSpreadingResult> OptimizeAsync(ISystemFunction phaseSpreadingFunction, IPhaseSpreadingSolverFactory solverFactory, CancellationToken cancellationToken, IProgress<PhaseSpreadingResult> progress = null);
        PhaseSpreadingEvaluationData EvaluateResult(PhaseSpreadingResult result);
    }
}
