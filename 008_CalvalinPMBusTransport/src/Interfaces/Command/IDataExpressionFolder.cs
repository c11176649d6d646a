/*
 * Folder used by IDataExpression.Fold, handling literals, variables, bitwise OR and AND of folded
 * operands, and infix wrapping.
 */
namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface IDataExpressionFolder<T>
  {
    T HandleLiteral(byte[] data);
    
    T HandleVariable(string sym);

    T HandleBitwiseOr(T left, T right);

    T HandleBitwiseAnd(T left, T right);

    T WrapInfix(T expr);
  }
}
