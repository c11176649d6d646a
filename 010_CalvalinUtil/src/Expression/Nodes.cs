/*
 * Numeric tree nodes that the parser builds and callers evaluate recursively, with each Eval
 * passing the same variable map down to its children. Binary nodes evaluate left, then right, and
 * apply a stored delegate. Literals ignore the map and variables look their name up in it. If
 * evaluates its predicate first and then only the branch it picks.
 */
using System.Collections.Generic;

namespace Calvalin.Util.Expression
{
	internal class NumBinOp : INumExpression
	{
		public readonly string OpName;
		public readonly System.Func<double, double, double> Operation;

		public readonly INumExpression Left;
		public readonly INumExpression Right;

		public NumBinOp(string opName, System.Func<double, double, double> operation, INumExpression left,
		                 INumExpression right)
		{
			OpName = opName;
			Operation = operation;
			Left = left;
			Right = right;
		}

		public double Eval(Dictionary<string, double> ctx)
		{
			return Operation(Left.Eval(ctx), Right.Eval(ctx));
		}
	}

	internal class NumLiteral : INumExpression
	{
		public readonly double Value;

		public NumLiteral(double value)
		{
			Value = value;
		}

		public double Eval(Dictionary<string, double> ctx)
		{
			return Value;
		}
	}

	internal class Variable : INumExpression
	{
		public readonly string Name;

		public Variable(string name)
		{
			Name = name;
		}

		public double Eval(Dictionary<string, double> ctx)
		{
			// The dictionary indexer throws KeyNotFoundException for an absent name, and the
			// parser only checks names against its free-variable list, so the caller must supply
			// every one.
			return ctx[Name];
		}
	}

	internal class If : INumExpression
	{
		public readonly IBoolExpression Predicate;

		public readonly INumExpression Then;
		public readonly INumExpression Else;

		public If(IBoolExpression predicate, INumExpression then, INumExpression @else)
		{
			Predicate = predicate;
			Then = then;
			Else = @else;
		}

		public double Eval(Dictionary<string, double> ctx)
		{
			if (Predicate.Eval(ctx))
			{
				return Then.Eval(ctx);
			}

			return Else.Eval(ctx);
		}
	}
}
