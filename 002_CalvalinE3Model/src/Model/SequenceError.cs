/*
 * Read-only record of a sequence error between two load inputs and their rail functions, with a
 * flag marking source errors.
 */
namespace Calvalin.E3.Model.Model {
  using Interfaces;

  public class SequenceError : ISequenceError {
    public ILoadInput FirstLoadInput { get; }
    public ILoadInput SecondLoadInput { get; }
    public IRailFunction FirstRailFunction { get; }
    public IRailFunction SecondRailFunction { get; }
    public bool SourceError { get; }

    /// <summary>
    /// All values are fixed here; sourceError is false when the caller omits it.
    /// </summary>
    public SequenceError(ILoadInput firstLoadInput,
                         ILoadInput secondLoadInput,
                         IRailFunction firstRf,
                         IRailFunction secondRf,
                         bool sourceError = false) {
      FirstLoadInput = firstLoadInput;
      SecondLoadInput = secondLoadInput;
      FirstRailFunction = firstRf;
      SecondRailFunction = secondRf;
      SourceError = sourceError;
    }
  }
}
