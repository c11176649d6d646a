/*
 * Pairs a predicate with the value parsed after its '|' in a cond block.
 */
namespace Calvalin.Util.Expression
{
	internal class CondRule
	{
		public readonly IBoolExpression Bool;
		public readonly INumExpression Num;

		public CondRule(IBoolExpression @bool, INumExpression num)
		{
			Bool = @bool;
			Num = num;
		}
	}
}
