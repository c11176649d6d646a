/*
 * A named input whose power-up and power-down orders are each wrapped in Maybe.
 */
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IPowerSequenceInput
    {
        string Name { get; }

        Maybe<int> PowerUpOrder { get; }

        Maybe<int> PowerDownOrder { get; }
    }
}
