/*
 * Checks that the turn-on input voltage VIN_ON lies above the turn-off voltage by at least the
 * minimum hysteresis. The turn-off side is VIN_OFF of the same rail function, or, when that is
 * absent, the VIN_UV_FAULT_LIMIT of the rail's basic protection function. Each value first passes
 * default validation, and the ordering and hysteresis checks run only when neither value has a
 * current error.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    public class InputVoltageValidator : IRailFunctionValidator
    {

        public void Validate(IRailFunction rf)
        {
            var vinOffOpt = rf.GetParameter<double>("VIN_OFF");
            var vinOffInitOpt = vinOffOpt
                .Coalesce(rf.GetAncestor<IRail>()
                    .Bind(r => r.FindParameter<double>(FunctionTypes.BasicProtectionFunction, "VIN_UV_FAULT_LIMIT")));

            var vinOnOpt = rf.GetParameter<double>("VIN_ON");

            foreach (var vinOn in vinOnOpt)
            {
                foreach (var vinOff in vinOffInitOpt)
                {
                    // The break skips the ordering and hysteresis checks for this pair once either
                    // value carries a current error, so range errors are not followed by ordering
                    // errors.
                    if (DefaultValidation(vinOn))
                    {
                        break;
                    }

                    if (DefaultValidation(vinOff))
                    {
                        break;
                    }

                    if (vinOn.Value < vinOff.Value)
                    {
                        // The error goes on the turn-off value when it is user-configured;
                        // otherwise the turn-on value is flagged instead.
                        if (vinOff.UserConfigured)
                        {
                            ValidationError.Set(vinOff, string.Format("{0} should be less than turn-on {1} V.",
                                vinOff.ModelClass.FriendlyName, vinOn.Value));
                        }
                        else
                        {
                            ValidationError.Set(vinOn,
                                string.Format("Turn-on input voltage should be greater than {0} {1} V.",
                                    vinOff.ModelClass.FriendlyName, vinOff.Value));
                        }

                        break;
                    }

                    foreach (var minDifference in rf.GetParameterValue<double>("VIN_ON_OFF_MIN_HYSTERESIS"))
                    {
                        // Example: on 4.5, off 4.2 and minimum 0.5 give 0.3 < 0.5, so each
                        // user-configured side gets the message; if neither side is
                        // user-configured, no error is set.
                        if (vinOn.Value - vinOff.Value < minDifference)
                        {
                            var message = string.Format("The minimum hysteresis between turn-on and {0} is {1} V.",
                                vinOff.ModelClass.FriendlyName, minDifference);
                            if (vinOn.UserConfigured)
                            {
                                ValidationError.Set(vinOn,message);
                            }

                            if (vinOff.UserConfigured)
                            {
                                ValidationError.Set(vinOff,message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the default validation on p and returns whether the model now holds a non-old
        /// validation error for p. With no model ancestor it returns false.
        /// </summary>
        private static bool DefaultValidation(IParameter p)
        {
            DefaultConverter.Instance.Validate(p);

            return p.GetAncestor<IModel>()
                .Select(m => m.ValidationErrors
                    .Where(ve => !ve.IsOld)
                    .Select(ve => ve.ModelElement)
                    .Contains(p))
                .FirstOrDefault();
        }
    }
}
