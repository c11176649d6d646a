/*
 * Declares a single RefreshCommandManager call that takes no arguments and returns nothing.
 */
namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ICommandManagerOwner
    {
        void RefreshCommandManager();
    }
}
