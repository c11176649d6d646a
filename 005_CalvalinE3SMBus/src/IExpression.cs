/*
 * Computes a byte array from the variable table, used as command write data.
 */
namespace Calvalin.E3.SMBus
{
    public interface IExpression
    {
        byte[] Evaluate(VariableTable variables);
    }
}
