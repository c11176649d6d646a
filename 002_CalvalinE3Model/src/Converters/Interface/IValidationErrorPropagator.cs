/*
 * Decides, per model class name, whether a validation error propagates.
 */
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IValidationErrorPropagator
    {
        bool ShouldPropagateValidationError(string modelClassName);
    }
}
