/*
 * Validation error that exposes only a message string.
 */
namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface IValidationErrorMessage
  {
    string Message { get; }
  }
}
