/*
 * A model element carrying a settable validation error.
 */
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IValidationElement: IModelElement
    {
        ValidationError ValidationError { get; set; }
    }
}
