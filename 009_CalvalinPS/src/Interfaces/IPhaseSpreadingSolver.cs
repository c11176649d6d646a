/*
 * Defines the contract for a cancellable asynchronous solve that can report intermediate
 * solutions.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Calvalin.PS.Interfaces
{
    public interface IPhaseSpreadingSolver
    {
        Task<ISolution> Solve(CancellationToken cancellationToken, double startValue, double vCinPeakToPeak, IProgress<ISolution> progress = null);
    }
}
