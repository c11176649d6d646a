/*
 * Sets the parameter's user-configured value to the voltage at the load, computed by
 * PowerTransferFunctions.LoadVout from the VOUT, IOUT and PCB_RESISTANCE fields.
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
    public class LoadVoutConverter : IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData p)
        {
            // A missing SENSE_AT_LOAD counts as false, while a missing VOUT, IOUT or
            // PCB_RESISTANCE leaves the value empty.
            var senseAtLoad = p.GetFieldValue<bool>("SENSE_AT_LOAD").FromMaybe(false);
            p.Cast<double>().UserConfiguredValue =
                from vout in p.GetFieldValue<double>("VOUT")
                from iout in p.GetFieldValue<double>("IOUT")
                from pcbRes in p.GetFieldValue<double>("PCB_RESISTANCE")
                select PowerTransferFunctions.LoadVout(vout, iout, pcbRes, senseAtLoad);
        }
    }
}
