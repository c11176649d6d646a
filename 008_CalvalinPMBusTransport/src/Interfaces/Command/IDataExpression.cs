/*
 * Payload expression with a fixity, a literal flag and a generic fold.
 */
namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface IDataExpression
  {
    int Fixity { get; }

    bool IsLiteral { get; }

    T Fold<T>(IDataExpressionFolder<T> folder);
  }
}
