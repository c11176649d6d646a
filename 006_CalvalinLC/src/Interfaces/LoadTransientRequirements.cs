/*
 * The limits a load transient must meet, together with their external parameter names.
 */
using System.Collections.Generic;

namespace Calvalin.LC.Interfaces
{
    public class LoadTransientRequirements
    {
        /// <summary>
        /// Five names, listed in the same order as the five properties below; nothing in the type
        /// ties a name to a property.
        /// </summary>
        public static readonly IEnumerable<string> ParameterNames = new[]
        {
            "PEAK_VOUT_REQ_POS",
            "PEAK_VOUT_REQ_NEG",
            "RECOVERY_TIME_REQ",
            "RECOVERY_VOLTAGE_LEVEL_REQ_POS",
            "RECOVERY_VOLTAGE_LEVEL_REQ_NEG"
        };
        public double PeakVoutPos { get; set; }
        public double PeakVoutNeg { get; set; }
        public double RecoveryTime { get; set; }
        public double RecoveryVoltageLevelPos { get; set; }
        public double RecoveryVoltageLevelNeg { get; set; }
    }
}
