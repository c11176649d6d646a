/*
 * A sequencing control has an association of rail functions, power-up and power-down order
 * numbers, a digital power-good flag and its power-good source.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ISequencingControl : IModelClassifier<ISequencingControlClass>, IValueFieldContainer
    {
        IAssociation<IRailFunction> RailFunctions { get; }

        int PowerUpOrder { get; set; }

        int PowerDownOrder { get; set; }

        bool DigitalPowerGood { get; set; }

        IRailFunction PowerGoodSource { get; set; }
    }
}
