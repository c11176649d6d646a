/*
 * Whenever the scale parameter is converted in either direction, recomputes the slave ramp times
 * of the tracking system function it belongs to. No fields are written directly here.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
namespace Calvalin.E3.Model.Converters
{
    internal class RiseFallTimeScaleConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            RiseFallTrackingConverter.SetParallelRiseFallTime(parameter);
        }

        public void FromFields(IConverterParameterData parameter)
        {
            RiseFallTrackingConverter.SetParallelRiseFallTime(parameter);
        }
    }
}
