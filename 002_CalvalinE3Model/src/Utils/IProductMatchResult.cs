/*
 * Match outcome: complete or not, matched or not, and missing registers, whose array and entries
 * may be null.
 */
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
    public interface IProductMatchResult
    {
        bool IsComplete { get; }
        bool IsMatch { get; }

        [CanBeNull, ItemCanBeNull]
        RegisterDescription[] MissingData { get; }
    }
}
