/*
 * Lists release kinds; App is zero, the default value.
 */
using System.Security.Cryptography;

namespace Flex.Deployment.Updater.Enums
{
    public enum ReleaseType
    {
        App,
        Doc,
        DocCompatible
    }
}
