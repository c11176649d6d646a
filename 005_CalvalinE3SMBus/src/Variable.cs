/*
 * Expression that reads a named variable's bytes from the given table, and fails with its source
 * position when the name is not defined.
 */
namespace Calvalin.E3.SMBus
{
    public class Variable : IExpression
    {
        private readonly Point _point;

        public readonly string Name;

        internal Variable(Point point, string name)
        {
            _point = point;
            Name = name;
        }

        public byte[] Evaluate(VariableTable variables)
        {
            // Has is checked first, so an undefined name gives a positioned evaluation error
            // instead of whatever Get does for a missing key.
            if (!variables.Has(Name))
            {
                throw new ExpressionEvaluationException(_point, "Variable '" + Name + "' is not defined");
            }

            return variables.Get(Name);
        }
    }
}
