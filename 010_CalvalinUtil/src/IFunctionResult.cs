namespace Calvalin.Util
{
	/// <summary>
	/// A function result at a given X/Y point.
	/// </summary>
	/// <typeparam name="T">the result type</typeparam>
	public interface IFunctionResult<out T>
	{
		double X { get; }

		double Y { get; }

		/// <summary>
		/// The result computed at the point (X, Y).
		/// </summary>
		T R { get; }
	}
}
