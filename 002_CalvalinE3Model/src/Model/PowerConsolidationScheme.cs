/*
 * Model element for a power consolidation scheme; it takes its name from the class at construction
 * and exposes the class's groups.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Interfaces;
using System.Linq;
using Calvalin.E3.Model.Model.Event;

namespace Calvalin.E3.Model.Model {
  public class PowerConsolidationScheme : ModelClassifier<IPowerConsolidationSchemeClass>, IPowerConsolidationScheme {
    public PowerConsolidationScheme(IModel root, IPowerConsolidationSchemeClass modelClass) : base(root, modelClass) {
      Name = modelClass.Name;
    }

    /// <summary>
    /// Each access builds a new list, so adding to or removing from the result leaves the class's
    /// groups unchanged.
    /// </summary>
    public IList<IPowerConsolidationGroup> Groups => ModelClass.Groups.ToList();
  }
}
