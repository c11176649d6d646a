/*
 * Expression for a literal byte array; evaluation ignores the variable table and returns the
 * stored array instance every time.
 */
namespace Calvalin.E3.SMBus
{
    public class Constant : IExpression
    {
        public readonly byte[] Value;

        internal Constant(byte[] value)
        {
            Value = value;
        }

        public byte[] Evaluate(VariableTable variables)
        {
            return Value;
        }
    }
}
