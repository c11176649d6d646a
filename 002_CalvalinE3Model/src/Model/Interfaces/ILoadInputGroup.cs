/*
 * A group of load inputs holds composites of the inputs and their filter settings and refers back
 * to its load. It has an input voltage wrapped in Maybe and a call that lists decoupling
 * capacitors.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ILoadInputGroup : IModelClassifier<ILoadInputGroupClass>
    {
        IComposite<ILoadInput> LoadInputs { get; }

        IComposite<IInputFilterSetting> InputFilterSettings { get; }

        ILoad Load { get; }

        Maybe<double> Vin { get; }

        string DefaultName { get; }

        IEnumerable<ICapacitor> GetDecouplingCapacitors();
    }
}
