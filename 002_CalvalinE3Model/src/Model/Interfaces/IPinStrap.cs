/*
 * A pin strap has a settable setting, configuration and value flags, strap and low-strap readings
 * with their units, and a call that applies pin-strap default values.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IPinStrap : IModelClassifier<IPinStrapClass>
    {
        IPinStrapSetting Setting { get; set; }

        bool IsConfigured { get; }

        double Strap { get; }

        string StrapUnit { get; }

        double LowStrap { get; }

        string LowStrapUnit { get; }

        string ValueName { get; }

        bool HasValue { get; }

        bool ValueIsDynamic { get; }

        double Value { get; }

        string Unit { get; }

        void SetPinStrapDefaultValues();
    }
}
