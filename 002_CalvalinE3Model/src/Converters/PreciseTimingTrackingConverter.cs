/*
 * Wraps the default converter for a tracking timing parameter. After each default conversion, in
 * either direction, it recomputes the slave delays from the master rail function of the same
 * system function. Validation is passed to the default converter unchanged.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
namespace Calvalin.E3.Model.Converters
{
    internal class PreciseTimingTrackingConverter : IParameterBidirectionalConverter
    {
        public void ToFields(Model.Interfaces.IConverterParameterData parameter)
        {
            DefaultConverter.Instance.ToFields(parameter);
            // Slave delays are recomputed after the default write, so they use the updated value.
            IsSlaveConverter.SetSlaveDelays(GetMasterRailFunction(parameter));
        }

        public void FromFields(Model.Interfaces.IConverterParameterData parameter)
        {
            DefaultConverter.Instance.FromFields(parameter);
            IsSlaveConverter.SetSlaveDelays(GetMasterRailFunction(parameter));
        }

        public void Validate(Model.Interfaces.IParameter p)
        {
            DefaultConverter.Instance.Validate(p);
        }

        private static IConverterRailFunctionData GetMasterRailFunction(Model.Interfaces.IConverterParameterData p)
        {
            // Returns null when there is no parameter or no rail function. Otherwise it returns
            // the first rail function marked master in the system function, or null if none is
            // marked.
            return p == null || p.RailFunction == null
                       ? null
                       : p.RailFunction.SystemFunction.RailFunctions.FirstOrDefault(rf => rf.IsMaster());
        }
    }
}
