/*
 * Capacitor model element bound to a capacitor class, adding a freely settable Quantity count.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model.Event;

namespace Calvalin.E3.Model.Model {
  public class Capacitor : ModelClassifier<ICapacitorClass>, ICapacitor {
    public int Quantity { get; set; }

    public Capacitor(IModel root, ICapacitorClass modelClass) : base(root, modelClass) {
    }
  }
}
