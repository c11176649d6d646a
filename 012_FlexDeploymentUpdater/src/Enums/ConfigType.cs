/*
 * Lists two configuration kinds; Fpd is zero, the default value.
 */
using System.Security.Cryptography;

namespace Flex.Deployment.Updater.Enums
{
    public enum ConfigType
    {
        Fpd,
        Pdf
    }
}
