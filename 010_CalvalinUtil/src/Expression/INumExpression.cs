/*
 * A numeric expression node evaluated against a map from variable names to values.
 */
using System.Collections.Generic;

namespace Calvalin.Util.Expression
{
	public interface INumExpression
	{
		double Eval(Dictionary<string, double> ctx);
	}
}
