using System;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converter validating user selected value against calculated max value.
    /// </summary>
    class LoadStepValidator : IParameterValidator
    {
        public void Validate(IParameter p)
        {
            var rf = p.GetAncestor<IRailFunction>();
            // Parameters outside a rail function are not validated.
            if (!rf.HasValue) return;

            // First fetch the load step base current as it is used as the upper limit
            var loadStepBaseCurrentForVin = rf.Value.GetLoadStepBaseCurrent();

            var ioutStep = p as IParameter<double>;
            if (ioutStep == null || !ioutStep.HasValue)
            {
                return;   // Nothing more we can do here
            }

            // A negative value is flagged, but the upper-limit check still runs.
            if (ioutStep.Value < 0)
            {
                // Absolute minimum for current, no load, we cannot allow negative current (load)
                ValidationError.Set(p, string.Format("Value {0} is out of range. Min value is 0", ioutStep.Value));
            }

            // The tolerance keeps floating-point noise at the exact limit from raising an error.
            var epsilon = 0.000001;
            if (ioutStep.Value > loadStepBaseCurrentForVin + epsilon)
            {
                ValidationError.Set(p, string.Format("Value {0} is out of range. Max value is {1}", ioutStep.Value,
                    loadStepBaseCurrentForVin));
            }
        }
    }
}
