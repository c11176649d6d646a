/*
 * Callback passed to CapOptAsync to receive each CapOptResult and to be polled through Canceled.
 */
namespace Calvalin.LC.Interfaces
{
    public interface ICapOptProgressReporter
    {
        void ReportProgress(CapOptResult capOptResult);
        bool Canceled { get; }
    }
}
