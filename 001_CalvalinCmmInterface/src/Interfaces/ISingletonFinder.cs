/*
 * Looks up an instance by type T and wraps the outcome in Maybe<T>.
 */
using Calvalin.Util;

namespace Calvalin.Cmm.Interface.Interfaces
{
	public interface ISingletonFinder
    {
        Maybe<T> FindSingleton<T>();
	}
}
