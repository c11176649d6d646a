/*
 * Post-store step: none, restore all defaults, or restore all user values.
 */
namespace Calvalin.E3.Model.Utils
{
    public enum WritePostStoreNvmMethod
    {
        None = 0,
        RestoreDefaultAll = 1,
        RestoreUserAll = 2
    }
}
