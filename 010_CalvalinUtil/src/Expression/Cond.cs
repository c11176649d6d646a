/*
 * Numeric node that walks Rules in list order; the first rule whose condition holds supplies the
 * value.
 */
using System.Collections.Generic;

namespace Calvalin.Util.Expression
{
    class Cond : INumExpression
    {
        public INumExpression Otherwise;
        public readonly List<CondRule> Rules = new List<CondRule>();

        public double Eval(Dictionary<string, double> ctx)
        {
            foreach (var rule in Rules)
            {
                if (rule.Condition.Eval(ctx))
                {
                    return rule.Value.Eval(ctx);
                }
            }

            // Otherwise must be assigned before Eval whenever no rule can match, including an
            // empty Rules list.
            return Otherwise.Eval(ctx);
        }
    }
}
