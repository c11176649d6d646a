/*
 * Expression node that ANDs two byte arrays element by element. It evaluates the left operand
 * before the right, and the two results must have the same length.
 */
using System.Linq;

namespace Calvalin.E3.SMBus
{
    public class BitwiseAnd : IExpression
    {
        private readonly Point _point;

        public readonly IExpression Left;
        public readonly IExpression Right;

        internal BitwiseAnd(Point point, IExpression left, IExpression right)
        {
            _point = point;
            Left = left;
            Right = right;
        }

        public byte[] Evaluate(VariableTable variables)
        {
            var lhs = Left.Evaluate(variables);
            var rhs = Right.Evaluate(variables);

            if (lhs.Length != rhs.Length)
            {
                throw new ExpressionEvaluationException(_point,
                                                        "Differing lengths in left and right hand side of '&' operator");
            }

            // Example: [0F F0] & [FF 3C] gives [0F 30]. Two empty arrays give an empty array.
            // Arrays of different lengths never reach this line.
            return lhs.Zip(rhs, (x, y) => (byte)(x & y)).ToArray();
        }
    }
}
