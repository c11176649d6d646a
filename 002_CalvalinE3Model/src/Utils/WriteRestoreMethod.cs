/*
 * Obsolete restore options with explicit values 0 to 4, so inserting members cannot shift existing
 * numbers.
 */
using System;

namespace Calvalin.E3.Model.Utils
{
    [Obsolete("This will be replaced by the types in the WriteRestoreFunction")]
    public enum WriteRestoreMethod
    {
        None = 0,
        Custom = 1,
        WriteDefaults = 2,
        RestoreDefaultAll = 3,
        RestoreUserAll = 4
    }
}
