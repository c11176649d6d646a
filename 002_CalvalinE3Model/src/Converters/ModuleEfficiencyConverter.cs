/*
 * Computes module efficiency in percent as output power divided by the sum of output power and
 * dissipated power.
 */
#region CROSS-PROJECT-IMPORTS

using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

#endregion CROSS-PROJECT-IMPORTS

namespace Calvalin.E3.Model.Converters
{
    public class ModuleEfficiencyConverter : IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData p)
        {
            // Example: MODULE_VOUT 1.0 and IOUT 10 give 10 W out; with 2.5 W dissipated, input is
            // 12.5 W and the result is 80. Any missing field leaves the value empty.
            p.Cast<double>().UserConfiguredValue =
                from vout in p.GetFieldValue<double>("MODULE_VOUT")
                from iout in p.GetFieldValue<double>("IOUT")
                from pd in p.GetFieldValue<double>("MODULE_POWER_DISSIPATION")
                let pout = vout * iout
                let pin = pout + pd
                select pout / pin * 100.0;
        }
    }
}
