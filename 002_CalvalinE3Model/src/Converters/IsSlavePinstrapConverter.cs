/*
 * Keeps a rail function's voltage and timing settings in step with its master or slave role
 * whenever the parameter is converted in either direction. Both directions run the same sequence.
 * First the role-dependent parameters and the VSET pin strap are locked or unlocked. Then slave
 * delays and parallel rise/fall time are handed to the slave and tracking converters.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    internal class IsSlavePinstrapConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            SetAndLock(parameter);

            IsSlaveConverter.SetSlaveDelays(parameter);
            RiseFallTrackingConverter.LockParallelRiseFallTime(parameter);
            RiseFallTrackingConverter.SetParallelRiseFallTime(parameter);
        }

        public void FromFields(IConverterParameterData parameter)
        {
            SetAndLock(parameter);

            IsSlaveConverter.SetSlaveDelays(parameter);
            RiseFallTrackingConverter.LockParallelRiseFallTime(parameter);
            RiseFallTrackingConverter.SetParallelRiseFallTime(parameter);
        }

        /// <summary>
        /// A slave locks UPLIMIT_VOLTAGE, VOUT, TON_DELAY and TOFF_DELAY and has its VSET pin strap
        /// forced to the tracking setting. A master unlocks them and clears the VSET pin strap only
        /// if it still equals the tracking setting, so a different strap is kept. A null parameter
        /// or rail function does nothing.
        /// </summary>
        private static void SetAndLock(IConverterParameterData parameter)
        {
            if (parameter == null || parameter.RailFunction == null)
            {
                return;
            }

            bool isSlave = !parameter.RailFunction.IsMaster();

            parameter.RailFunction.SetLock(isSlave, "UPLIMIT_VOLTAGE", "VOUT", "TON_DELAY", "TOFF_DELAY");

            IPinStrapSetting trackingPinStrap = TrackingPinstrapInitializer.GetTrackingPinStrapSetting(parameter.RailFunction);
            if (isSlave)
            {
                parameter.RailFunction.SetVsetPinStrap(trackingPinStrap);
            }
            else if (trackingPinStrap != null && trackingPinStrap.Equals(parameter.RailFunction.GetVsetPinStrap()))
            {
                parameter.RailFunction.SetVsetPinStrap(null);
            }

            parameter.RailFunction.LockVsetPinStrap(isSlave);
        }
    }
}
