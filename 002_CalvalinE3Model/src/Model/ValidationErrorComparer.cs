/*
 * Orders and compares validation errors by severity, container name, parameter name and message,
 * serving as both sorting and equality comparer.
 */
using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model {
    public class ValidationErrorComparer : IComparer<ValidationError>, IEqualityComparer<ValidationError> {

        public int Compare(ValidationError x, ValidationError y) {
            // Severity compares y to x, so higher severity sorts first. Container names go through
            // NumericStringComparer, while parameter names and messages compare ordinally.
            return Ordering.Join(y.SeverityLevel.CompareTo(x.SeverityLevel),
                                 new NumericStringComparer().Compare(ValidationErrorHelpers.GetContainerName(x.ModelElement),
                                                                     ValidationErrorHelpers.GetContainerName(y.ModelElement)),
                                 String.Compare(ValidationErrorHelpers.GetParameterName(x),
                                                ValidationErrorHelpers.GetParameterName(y),
                                                StringComparison.Ordinal),
                                 String.Compare(x.Message,
                                                y.Message,
                                                StringComparison.Ordinal));
        }

        public bool Equals(ValidationError x, ValidationError y) {
            return Compare(x, y) == 0;
        }

        /// <summary>
        /// Uses the same four fields as Compare, so errors that match in all four get the same
        /// hash.
        /// </summary>
        public int GetHashCode(ValidationError obj) {
            return ValidationErrorHelpers.GetContainerName(obj.ModelElement).GetHashCode() ^
                   ValidationErrorHelpers.GetParameterName(obj).GetHashCode() ^
                   obj.Message.GetHashCode() ^
                   obj.SeverityLevel.GetHashCode();
        }
    }
}
