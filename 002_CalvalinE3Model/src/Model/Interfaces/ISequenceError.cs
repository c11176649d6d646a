/*
 * A sequencing error names a first and second load input and a first and second rail function,
 * with a flag for a source error.
 */
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Model.Interfaces
{
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public interface ISequenceError
    {
        ILoadInput FirstLoadInput { get; }
        ILoadInput SecondLoadInput { get; }
        IRailFunction FirstRailFunction { get; }
        IRailFunction SecondRailFunction { get; }
        bool SourceError { get; }
    }
}
