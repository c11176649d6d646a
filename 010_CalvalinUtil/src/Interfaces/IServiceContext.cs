/*
 * Exposes the service locator through which a context's services are found.
 */
namespace Calvalin.Util.Interfaces
{
  public interface IServiceContext
  {
    IServiceLocator ServiceLocator { get; }
  }
}
