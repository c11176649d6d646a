/*
 * Derives the module-side output voltage from VOUT, IOUT, PCB_RESISTANCE and SENSE_AT_LOAD through
 * PowerTransferFunctions.ModuleVout. When asked whether a validation error should propagate, it
 * answers true only for the model class named VOUT.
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
    public class ModuleVoutConverter : IParameterFromFieldsConverter, IValidationErrorPropagator
    {
        /// <summary>
        /// Converts from fields to RF parameter.
        /// Requires the following fields: VOUT, IOUT, PCB_RESISTANCE and SENSE_AT_LOAD.
        /// </summary>
        public void FromFields(IConverterParameterData p)
        {
            // Unlike LoadVoutConverter, SENSE_AT_LOAD is required here, so if it or any other
            // field is absent, UserConfiguredValue is left empty.
            p.Cast<double>().UserConfiguredValue =
                from vout in p.GetFieldValue<double>("VOUT")
                from iout in p.GetFieldValue<double>("IOUT")
                from r in p.GetFieldValue<double>("PCB_RESISTANCE")
                from senseAtLoad in p.GetFieldValue<bool>("SENSE_AT_LOAD")
                select PowerTransferFunctions.ModuleVout(vout, iout, r, senseAtLoad);
        }

        public bool ShouldPropagateValidationError(string modelClassName)
        {
            // The match is case-sensitive, and null or any other name gives false.
            return "VOUT".Equals(modelClassName);
        }
    }
}
