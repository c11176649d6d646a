using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Names by which validation errors are listed and ordered (ValidationErrorComparer): the
    /// container the element sits in and the name of the element itself. Neither is ever null.
    /// </summary>
    public static class ValidationErrorHelpers
    {
        /// <summary>
        /// The name of the nearest ancestor that has one (for a parameter, its rail or load; for a
        /// register, its device); empty when there is none.
        /// </summary>
        public static string GetContainerName(IValidationElement element)
        {
            for (var parent = element?.Parent; parent != null; parent = parent.Parent)
            {
                if (!string.IsNullOrEmpty(parent.Name))
                    return parent.Name;
            }
            return "";
        }

        /// <summary>
        /// The friendly name of the class of the element in error (its name when it has no
        /// friendly name), or the element's own name when it has no class.
        /// </summary>
        public static string GetParameterName(ValidationError error)
        {
            var element = error.ModelElement;
            if (element is IModelHasClass<IModelClassElement> classified && classified.ModelClass != null)
                return classified.ModelClass.FriendlyName ?? classified.ModelClass.Name ?? "";
            return element?.Name ?? "";
        }
    }
}
