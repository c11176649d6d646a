/*
 * Numeric ternary node: the predicate is evaluated once, then only the chosen branch is evaluated,
 * so the branch not taken never runs against the context.
 */
using System.Collections.Generic;

namespace Calvalin.Util.Expression
{
    class If : INumExpression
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
            return Predicate.Eval(ctx)
                ? Then.Eval(ctx)
                : Else.Eval(ctx);
        }
    }
}
