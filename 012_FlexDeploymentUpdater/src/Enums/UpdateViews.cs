/*
 * Names the update views, from waiting for update information to completion or error.
 */
using System.Security.Cryptography;

namespace Flex.Deployment.Updater.Enums
{
    public enum UpdateViews
    {
        WaitForUpdateInfo,
        UpdateAvailableView,
        DownloadProgressView,
        OperationCompletedView,
        ErrorView
    }
}
