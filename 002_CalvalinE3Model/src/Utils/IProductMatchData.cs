/*
 * Register data looked up by register description; the indexer may yield null.
 */
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
    public interface IProductMatchData
    {
        [CanBeNull]
        byte[] this[RegisterDescription register] { get; }

        bool ContainsKey([NotNull] RegisterDescription register);
    }
}
