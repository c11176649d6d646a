using System.Collections.Generic;
using JetBrains.Annotations;

namespace Calvalin.Util
{
	public interface IFunctionValues
	{
		/// <summary>
		/// True when every input is static.
		/// </summary>
		bool AllStatic { get; }
		/// <summary>
		/// True when there are no inputs at all.
		/// </summary>
		bool IsEmpty { get; }

		/// <summary>
		/// Return the value of the single input argument <paramref name="name"/>
		/// as <typeparamref name="T"/>.
		/// <remarks>NOTE: will throw if there is more than one matching input</remarks>
		/// <remarks>if no API, all inputs are considered (static + dynamic).</remarks>
		/// </summary>
		T Single<T>(string name);

		/// <summary>
		/// Return all values of the input argument <paramref name="name"/> as
		/// <typeparamref name="T"/>.
		/// </summary>
		/// <param name="name">the name of the input argument</param>
		/// <typeparam name="T">result type</typeparam>
		/// <returns>all values as <typeparamref name="T"/></returns>
		IEnumerable<T> All<T>(string name);

		/// <summary>
		/// Return the first value as T regardless of its argument name.
		/// </summary>
		[PublicAPI, CanBeNull]
		T First<T>();
	}
}
