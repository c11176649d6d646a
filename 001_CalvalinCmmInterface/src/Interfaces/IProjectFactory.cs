/*
 * Creates a project either new or from a path, each time given the service locator to use.
 */
using Calvalin.Util.Interfaces;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IProjectFactory
    {
        IProject NewProject(IServiceLocator serviceLocator);
        IProject OpenProject(IServiceLocator serviceLocator, string path);
    }
}
