/*
 * A connectable load input class with parameter classes and power-up and power-down precondition
 * lists. It creates instances and tests class membership by name.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface ILoadInputClass : IConnectableClass, IModelClassElement<ILoadInput>
    {
        IClassComposite<ILoadParameterClass> ParameterClasses { get; }

        IList<string> PowerUpSequencePreConditions { get; }

        IList<string> PowerDownSequencePreConditions { get; }

        ILoadInput CreateInstance(IModel context);

        bool IsOfClass(string name);
    }
}
