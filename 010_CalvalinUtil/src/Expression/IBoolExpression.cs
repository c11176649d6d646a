/*
 * A boolean condition evaluated against a map from variable names to values.
 */
using System.Collections.Generic;

namespace Calvalin.Util.Expression
{
	internal interface IBoolExpression
	{
		bool Eval(Dictionary<string, double> ctx);
	}
}
