/*
 * Model element for an input filter setting; it records the names of the load inputs it applies to
 * and owns a composite of capacitors.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model.Event;

namespace Calvalin.E3.Model.Model {
  public class InputFilterSetting : ModelClassifier<IInputFilterSettingClass>, IInputFilterSetting {
    public IEnumerable<string> LoadInputs { get; set; }

    public IComposite<ICapacitor> Capacitors { get; }

    public InputFilterSetting(IModel root, IInputFilterSettingClass modelClass) : base(root, modelClass) {
      // The composite is built with this setting passed in as its owner.
      Capacitors = new Composite<IInputFilterSetting, ICapacitor>(this);
    }
  }
}
