using System;

#region CROSS-PROJECT-IMPORTS

using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

#endregion CROSS-PROJECT-IMPORTS

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converter class for DYNAMIC_BUS_VOLTAGE RF parameters to UI fields:
    /// - HYSTERESIS_1: {CURRENT_LEVEL_1, CURRENT_LEVEL_2}
    /// - HYSTERESIS_2: {CURRENT_LEVEL_1, CURRENT_LEVEL_2}
    /// </summary>
    class DbvHysteresisConverter : OutputCurrentConverterBase, IParameterBidirectionalConverter
    {
        /// <summary>
        /// Converts a RF parameter to predefined fields:
        /// - HYSTERESIS_1: {CURRENT_LEVEL_1, CURRENT_LEVEL_2}
        /// - HYSTERESIS_2: {CURRENT_LEVEL_1, CURRENT_LEVEL_2}
        /// </summary>
        /// <param name="parameter">A HYSTERESIS parameter</param>

        public void ToFields(IConverterParameterData parameter)
        {
            // Fields are only written while the function is enabled.
            if (!IsEnabled(parameter)) return;
            var p = parameter.Cast<double>();
            var cl1 = GetCurrentLevel1(p);
            var cl2 = GetCurrentLevel2(p);
            // The midpoint of the two current levels is written together with the hysteresis.
            // Example: levels 10 and 20 give 15.
            SetBitFieldValues(p, cl1 + (cl2 - cl1)/2.0, p.Value);
        }

        /// <summary>
        /// Calculates value of HYSTERESIS_1/2 from CURRENT_LEVEL_1/2.
        /// </summary>
        /// <param name="parameter">A HYSTERESIS parameter</param>

        public void FromFields(IConverterParameterData parameter)
        {
            var p = parameter.Cast<double>();
            var cl1 = GetCurrentLevel1(p);
            var cl2 = GetCurrentLevel2(p);
            // Half the distance between the current levels. Example: levels 10 and 20 give a
            // hysteresis of 5. This runs even when the function is disabled.
            p.Value = (cl2 - cl1) / 2.0;
        }

    }
}
