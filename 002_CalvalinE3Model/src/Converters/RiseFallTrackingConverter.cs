using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using IConverterParameterData = Calvalin.E3.Model.Model.Interfaces.IConverterParameterData;

namespace Calvalin.E3.Model.Converters
{
    public class RiseFallTrackingConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            SetParallelRiseFallTimeInternal(parameter);
            IsSlaveConverter.SetSlaveDelays(parameter);
            DefaultConverter.Instance.ToFields(parameter);
        }

        public void FromFields(IConverterParameterData parameter)
        {
            SetParallelRiseFallTimeInternal(parameter);
            IsSlaveConverter.SetSlaveDelays(parameter);
            DefaultConverter.Instance.FromFields(parameter);
        }

        public void Validate(IParameter p)
        {
            DefaultConverter.Instance.Validate(p);
        }

        /// <summary>
        /// Only a change on the master propagates; a change on a slave leaves the other rails
        /// untouched.
        /// </summary>
        private static void SetParallelRiseFallTimeInternal(IConverterParameterData parameter)
        {
            // If we are the master, update the slaves
            if (parameter.RailFunction != null && parameter.RailFunction.IsMaster())
                SetParallelRiseFallTime(parameter.RailFunction.SystemFunction);
        }

        public static void SetParallelRiseFallTime(IConverterParameterData parameter)
        {
            SetParallelRiseFallTime(GetSystemFunction(parameter));
        }

        /// <summary>
        /// Runs only for a system function named TRACKING that has a master; otherwise nothing is
        /// changed.
        /// </summary>
        public static void SetParallelRiseFallTime(IConverterSystemFunctionData trackingSystemFunction)
        {
            // Update power good delays

            // Requirements:
            // Ton_rise,slave = 1.1 * Ton_rise,master * Vout,slave / Vout,master / scale,slave [msec]
            // Toff_fall,slave = 1.1 * Toff_fall,master * Vout,slave / Vout,master / scale,slave [msec]
            // If the powerGood delay falling is less than 1.3 x "Ton_rise" ( that you can read in on the curve tracker screen of the slave device
            // powerGoodDelay_fall,i = ROUNDUP( 1.3 x Ton_rise,i x (Vout,i – powerGood_on,i ) / Vout,i )

            // The ramp times shall have the same PP and MSW values in the E3 deployment description as in the
            // master rail function, scaled by the ratio of Vout and the scale factor between master rail function
            // and the slave rail function.

            // The power good delays shall have the same values in the E3 deployment description as in the factory
            // state, unless that would result in too low power good delay wrt to the ramp times. In this case, the power good delay shall
            // be increased.

            if (trackingSystemFunction == null ||!"TRACKING".Equals(trackingSystemFunction.ModelClass.Name))
                return; // We cannot do anything here, most probably this because there is error somwhere

            var master = trackingSystemFunction.RailFunctions.FirstOrDefault(rf => rf.IsMaster());

            if (master == null) return;

            var tonMaster = master.GetFirstOrDefaultValue<double>("TON_RISE");
            var toffMaster = master.GetFirstOrDefaultValue<double>("TOFF_FALL");
            var voutMaster = master.GetFirstOrDefaultValue<double>("VOUT");

            // Note that this operates directly on the data coming from the custom editor. The normal converter changes do the parameter locking etc.
            foreach (var slave in from rf in trackingSystemFunction.RailFunctions where rf.IsCurrentSharing() && !rf.IsMaster() select rf)
            {
                double voutSlave = GetVoltage(slave, master);
                // SCALE is a percentage, so 50 becomes 0.5.
                double scaleSlave = slave.GetFirstOrDefaultValue<double>("SCALE")/100;

                // A zero voltage ends the whole loop, so the remaining slaves are not updated
                // either.
                if (Equals(voutSlave, 0.0) || Equals(voutMaster, 0.0)) return;

                // This ratio is shared by both ramps. Example: voutSlave 1.0, voutMaster 2.0,
                // scale 0.5 gives 1.1 × 0.5 / 0.5 = 1.1, so a 2 ms master rise gives a 2.2 ms
                // slave rise.
                double toffSlave = 1.1*voutSlave/voutMaster*1/scaleSlave;
                double tonSlave = toffSlave*tonMaster;

                // The delay check uses the new slave rise time, so it runs before that time is
                // stored.
                SetPowerGoodDelayIfNecessary(slave, voutSlave, tonSlave);

                // Calculate Ton_rise for the slave rail
                slave.SetParameterValue("TON_RISE", tonSlave);

                // Calculate Toff_fall for the slave rail
                slave.SetParameterValue("TOFF_FALL", toffSlave*toffMaster);
            }
        }

        /// <summary>
        /// The delay is only ever increased, never reduced.
        /// </summary>
        private static void SetPowerGoodDelayIfNecessary(IConverterRailFunctionData rf, double vout, double tonRise)
        {
            var currentPowerGoodDelay = rf.GetFirstOrDefaultValue<double>("POWER_GOOD_DELAY");
            var powerGoodOn = rf.GetFirstOrDefaultValue<double>("POWER_GOOD_ON");

            var delayMin = 1.3 * tonRise * (vout - powerGoodOn) / vout;

            if (currentPowerGoodDelay <= delayMin)
            {
                // The delay is rounded up to the next whole number that lies strictly above the
                // minimum. Example: 2.3 becomes 3, and an exact 3.0 becomes 4.
                rf.SetParameterValue("POWER_GOOD_DELAY", Math.Ceiling(delayMin) + (Math.Ceiling(delayMin) > delayMin ? 0 : 1));
            }
        }

        public static void LockParallelRiseFallTime(IConverterParameterData parameter)
        {
            LockParallelRiseFallTime(GetSystemFunction(parameter));
        }

        public static void LockParallelRiseFallTime(IConverterSystemFunctionData trackingSystemFunction)
        {
            if (trackingSystemFunction == null || !"TRACKING".Equals(trackingSystemFunction.ModelClass.Name))
                return; //do nothing

            // Every rail function is visited, so non-slave rails get unlocked while
            // current-sharing slaves get locked.
            foreach (var slave in trackingSystemFunction.RailFunctions)
                slave.SetLock(slave.IsCurrentSharing() && !slave.IsMaster(), "TON_RISE", "TOFF_FALL");
        }

        public static bool IsByTarget(IConverterRailFunctionData rf)
        {
            if (!rf.SupportsParameter("UPLIMIT_VOLTAGE"))
                return false;

            return "TARGET".Equals(rf.GetEnumValue("UPLIMIT_VOLTAGE"));
        }

        /// <summary>
        /// By target, the slave's own VOUT is used; otherwise the master VOUT is scaled by the
        /// slave's SCALE percentage, so 1.8 V at 50 becomes 0.9.
        /// </summary>
        public static double GetVoltage(IConverterRailFunctionData rf, IConverterRailFunctionData mrf)
        {
            if (IsByTarget(rf))
            {
                return rf.GetFirstOrDefaultValue<double>("VOUT");
            }
                
            var voutMaster = mrf.GetFirstOrDefaultValue<double>("VOUT");
            var scale = rf.GetFirstOrDefaultValue<double>("SCALE") / 100;
            return voutMaster * scale;
        }

        private static IConverterSystemFunctionData GetSystemFunction(IConverterParameterData p)
        {
            return p.RailFunction == null || p.RailFunction.SystemFunction == null ? null : p.RailFunction.SystemFunction;
        }
    }
}
