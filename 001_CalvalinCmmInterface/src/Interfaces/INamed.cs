/*
 * Exposes a read-only name and a method reporting whether renaming is allowed.
 */
namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface INamed
    {
        string Name { get; }

        bool IsRenameable();
    }
}
