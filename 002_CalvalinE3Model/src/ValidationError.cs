using Calvalin.E3.Model.Utils;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model
{
  /// <summary>
  /// Holds message and severity; both are set only through the constructor.
  /// </summary>
  public class ValidationErrorBase
  {
    public string Message { get; private set; }
    public ValidationErrorType SeverityLevel { get; private set; }

    public ValidationErrorBase(string message, ValidationErrorType severityLevel)
    {
      Message = message;
      SeverityLevel = severityLevel;
    }
  }

  /// <summary>
  /// Ties an error to a model element and registers it both on the element and in the root list.
  /// </summary>
  public class ValidationError : ValidationErrorBase
  {
    /// <summary>
    /// Gets the <seealso cref="IValidationElement"/> instance for which the error occurred.</summary>
    /// <value>The <seealso cref="IValidationElement"/> associated with the error.</value>
    public IValidationElement ModelElement { get; private set; }
    /// <summary>
    /// Set by SetOld and never cleared in this class.
    /// </summary>
    public bool IsOld { get; private set; }

    /// <summary>
    /// Private, so errors are created only through Set, which keeps the root list and element in
    /// step.
    /// </summary>
    private ValidationError(
      IValidationElement element,
      string message,
      ValidationErrorType severityLevel
    ) : base(message, severityLevel)
    {
      ModelElement = element;
    }

    public void SetOld()
    {
      IsOld = true;
    }

    public Maybe<T> GetModelElement<T>()
    {
      // Empty when ModelElement is not a T.
      return ModelElement.ToMaybe().OfType<T>();
    }

    /// <summary>
    /// Set a ValidationError on the target element. Any previous errors will be overwritten in Root.ValidationErrors
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="message">Message to show for the error.</param>
    public static void Set(IValidationElement element, string message)
    {
      Set(element, message, ValidationErrorType.Warning);
    }

    /// <summary>
    /// Set a ValidationError on the target element. Any previous errors will be overwritten in Root.ValidationErrors
    /// </summary>
    /// <param name="element">Target element.</param>
    /// <param name="message">Message to show for the error.</param>
    /// <param name="severityLevel">Severity level of the error</param>
    public static void Set(IValidationElement element, string message, ValidationErrorType severityLevel)
    {
      // A new error is created each time, and the element's previous error object is not removed
      // from Root.ValidationErrors here.
      var validationError = new ValidationError(element, message, severityLevel);
      element.Root.ValidationErrors.Add(validationError);
      // The element keeps only the latest error, replacing any earlier reference.
      element.ValidationError = validationError;
    }

    /// <summary>
    /// Unset ValidationError on the target element.
    /// </summary>
    public void Unset()
    {
      // Removed from the root list first, whether or not the element still points to it.
      ModelElement.Root.ValidationErrors.Remove(this);
      // The element is cleared only if this error is still its current one, so a newer error set
      // meanwhile survives.
      if (ModelElement.ValidationError == this)
      {
        ModelElement.ValidationError = null;
      }
    }
  }
}
