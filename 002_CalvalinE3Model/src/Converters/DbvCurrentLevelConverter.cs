/*
 * Converts a double parameter to and from fields: ToFields passes SetBitFieldValues the value plus
 * half the gap between two current levels, and FromFields rebuilds the value as the midpoint of
 * those levels.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    class DbvCurrentLevelConverter : OutputCurrentConverterBase, IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            if (!IsEnabled(parameter)) return;

            var p = parameter.Cast<double>();

            // With level 1 at 10 and level 2 at 20, the third argument is (20 - 10) / 2 = 5.
            SetBitFieldValues(p, p.Value, (GetCurrentLevel2(p) - GetCurrentLevel1(p)) / 2);
        }

        public void FromFields(IConverterParameterData parameter)
        {
            var p = parameter.Cast<double>();
            var lo = GetCurrentLevel1(p);
            var hi = GetCurrentLevel2(p);

            // Midpoint: levels 10 and 20 give 15. Unlike ToFields, this runs without the IsEnabled
            // check.
            p.Value = lo + (hi - lo) / 2;
        }
    }
}
