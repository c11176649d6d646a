/*
 * Obsolete store options; explicit values 0 to 3 stay fixed if members move.
 */
using System;

namespace Calvalin.E3.Model.Utils
{
    [Obsolete("This will be replaced by the types in the StoreNvmFunction")]
    public enum WriteStoreNvmMethod
    {
        None = 0,
        Custom = 1,
        StoreDefaultAll = 2,
        StoreUserAll = 3
    }
}
