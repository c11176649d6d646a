/*
 * Comparison node of the expression tree. It evaluates both numeric operands against the same
 * variable map, left before right, and applies the stored predicate. OpName only keeps the
 * operator's display name.
 */
using System.Collections.Generic;
using Calvalin.Util.Collection;

namespace Calvalin.Util.Expression
{
	internal class BoolBinOp : IBoolExpression
	{
		public readonly string OpName;
		public readonly System.Func<double, double, bool> Operation;

		public readonly INumExpression Left;
		public readonly INumExpression Right;

		public BoolBinOp(string opName, System.Func<double, double, bool> operation, INumExpression left,
		                 INumExpression right)
		{
			OpName = opName;
			Operation = operation;
			Left = left;
			Right = right;
		}

		public bool Eval(Dictionary<string, double> ctx)
		{
			return Operation(Left.Eval(ctx), Right.Eval(ctx));
		}
	}
}
