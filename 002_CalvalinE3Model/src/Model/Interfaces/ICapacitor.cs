/*
 * Capacitor instance classified by a capacitor class, with a settable quantity.
 */
using Calvalin.E3.Model.Meta.Interfaces;
namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ICapacitor : IModelClassifier<ICapacitorClass>
    {
        int Quantity { get; set; }
    }
}
