/*
 * Groups load inputs under a load and owns input filter settings. Its input voltage, decoupling
 * capacitors and default name are all derived from those child elements.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System.Linq;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model {
  internal class LoadInputGroup : ModelClassifier<ILoadInputGroupClass>, ILoadInputGroup {
    private readonly Composite<ILoadInputGroup, IInputFilterSetting> _inputFilterSettings;

    internal LoadInputGroup(IModel root, ILoadInputGroupClass modelClass) : base(root, modelClass) {
      LoadInputs = new Composite<ILoadInputGroup, ILoadInput>(this);
      _inputFilterSettings = new Composite<ILoadInputGroup, IInputFilterSetting>(this);
    }

    public IComposite<ILoadInput> LoadInputs { get; }

    public IComposite<IInputFilterSetting> InputFilterSettings => _inputFilterSettings;

    public ILoad Load => GetAncestor<ILoad>().ToObject();

    public Maybe<double> Vin {
      get {
        // Only the first load input is consulted, and Vin is that input's VIN parameter read as a
        // double.
        var li = LoadInputs.FirstOrDefault().ToMaybe();
        return li.Bind(l => l.GetParameterValue<double>("VIN"));
      }
    }

    public IEnumerable<ICapacitor> GetDecouplingCapacitors() {
      // Flattens the capacitors of every input filter setting into one sequence, keeping setting
      // order.
      return InputFilterSettings.SelectMany(s => s.Capacitors);
    }

    public string DefaultName {
      get {
        var li = LoadInputs.MaybeFirst();
        // Prefers the first input's Name, falling back to that input's DefaultName when Name is
        // null or whitespace.
        return li.Bind(l => string.IsNullOrWhiteSpace(l.Name) ? l.DefaultName : l.Name).ToObject();
      }
    }
  }
}
