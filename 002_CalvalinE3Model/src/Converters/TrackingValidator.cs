using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// The check the tracking initializers run on each rail function.
    /// </summary>
    public static class TrackingValidator
    {
        /// <summary>
        /// A slave whose upper limit is its own target (UPLIMIT_VOLTAGE TARGET) follows the
        /// master's VOUT scaled by its SCALE percentage (100 when it has none), as
        /// RiseFallTrackingConverter.GetVoltage does; a target above that tracked voltage can
        /// never be reached, so its VOUT gets an error. Masters and rails outside a system
        /// function with a master are not checked.
        /// </summary>
        public static void Validate(IRailFunction rf)
        {
            if (rf.IsMaster() || !rf.SupportsParameter("UPLIMIT_VOLTAGE") ||
                !"TARGET".Equals(rf.GetParameterEnumValue("UPLIMIT_VOLTAGE")))
                return;

            var master = rf.SystemFunction?.RailFunctions.FirstOrDefault(r => r.IsMaster());
            if (master == null)
                return;

            var scale = rf.GetParameterValue<double>("SCALE").FromMaybe(100);
            var trackedVoltage = master.GetFirstOrDefaultValue<double>("VOUT") * scale / 100;
            foreach (var vout in rf.GetParameter<double>("VOUT"))
            {
                if (vout.Value > trackedVoltage)
                    ValidationError.Set(vout, string.Format(
                        "Target voltage {0} {1} is above the tracked voltage {2} {1} ({3} % of the master's output voltage).",
                        vout.Value, vout.ModelClass.Unit, trackedVoltage, scale));
            }
        }
    }
}
