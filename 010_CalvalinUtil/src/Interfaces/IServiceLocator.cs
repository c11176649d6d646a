/*
 * Type-keyed service lookup: Has tests for a service, Get returns it.
 */
using JetBrains.Annotations;

namespace Calvalin.Util.Interfaces
{
  public interface IServiceLocator
  {
    bool Has<T>();

    [NotNull]
    T Get<T>();
  }
}
