/*
 * Lists which parts of an update are available; None is zero, the default.
 */
using System.Security.Cryptography;

namespace Flex.Deployment.Updater.Enums
{
    public enum UpdateState
    {
        None,
        UpdateAllAvailable,
        UpdateAppAvailable,
        UpdateDocAvailable,
        UpdateAppAndDocAvailable,
        UpdateAppAndDocCompatibleAvailable,
        Unavailable
    }
}
