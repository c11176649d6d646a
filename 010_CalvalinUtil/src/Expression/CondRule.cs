/*
 * Pairs a boolean condition with the numeric value a Cond node returns when that condition holds.
 */
namespace Calvalin.Util.Expression
{
    class CondRule
    {
        public readonly IBoolExpression Condition;
        public readonly INumExpression Value;

        public CondRule(IBoolExpression condition, INumExpression value)
        {
            Condition = condition;
            Value = value;
        }
    }
}
