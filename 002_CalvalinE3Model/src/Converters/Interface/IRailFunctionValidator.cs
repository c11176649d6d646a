/*
 * Declares a single validation call on one rail function.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Converters.Interface
{
	public interface IRailFunctionValidator
	{
		void Validate(IRailFunction rf);
	}
}
