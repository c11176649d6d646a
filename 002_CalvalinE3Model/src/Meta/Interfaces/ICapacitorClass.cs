/*
 * Describes a capacitor type by value, unit, tolerance and ESR, with settable quantities, and
 * creates capacitor instances. ICapacitorQuantity pairs an integer value with a device group id.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface ICapacitorClass : IModelClassElement<ICapacitor>
    {
        double Value { get; }

        string Unit { get; }

        double Tolerance { get; }

        double Esr { get; }

        IEnumerable<ICapacitorQuantity> Quantities { get; set; }

        ICapacitor CreateInstance(IModel context);
    }

    public interface ICapacitorQuantity
    {
        int Value { get; }
        int DeviceGroupId { get; }
    }
}
