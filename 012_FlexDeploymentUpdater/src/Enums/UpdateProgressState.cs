/*
 * Lists stages of update progress, from not started through downloads to canceled or failed;
 * values follow declaration order.
 */
using System.Security.Cryptography;

namespace Flex.Deployment.Updater.Enums
{
    public enum UpdateProgressState
    {
        NotStarted,
        Started,
        Checked,
        AppDownloading,
        AppDownloaded,
        DocDownloading,
        DocDownloaded,
        AppAndDocDownloading,
        AppAndDocDownloaded,
        Canceled,
        Failed
    }
}
