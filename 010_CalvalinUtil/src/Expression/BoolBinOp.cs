/*
 * Compares two numeric subexpressions with a supplied predicate, giving a boolean expression node;
 * both sides are evaluated against the same variable context.
 */
using System;
using System.Collections.Generic;

namespace Calvalin.Util.Expression
{
    class BoolBinOp : IBoolExpression
    {
        public readonly string OpName;
        public readonly Func<double, double, bool> Operation;
        public readonly INumExpression Left;
        public readonly INumExpression Right;

        public BoolBinOp(string opName, Func<double, double, bool> operation, INumExpression left, INumExpression right)
        {
            OpName = opName;
            Operation = operation;
            Left = left;
            Right = right;
        }

        public bool Eval(Dictionary<string, double> ctx)
        {
            // Left is evaluated before Right, and the predicate only sees their two results.
            return Operation(Left.Eval(ctx), Right.Eval(ctx));
        }
    }
}
