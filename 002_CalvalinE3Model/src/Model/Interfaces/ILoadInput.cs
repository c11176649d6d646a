/*
 * One load input is a system node that holds its own parameter composite and links back to its
 * input group. It keeps power-up and power-down sequence preconditions as string lists.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ILoadInput : IModelClassifier<ILoadInputClass>, ISystemNode
    {
        Composite<ILoadInput, ILoadParameter> Parameters { get; }

        string Description { get; set; }

        string DefaultName { get; }

        ILoadInputGroup LoadInputGroup { get; }

        IList<string> PowerUpSequencePreConditions { get; set; }
        IList<string> PowerDownSequencePreConditions { get; set; }
    }
}
