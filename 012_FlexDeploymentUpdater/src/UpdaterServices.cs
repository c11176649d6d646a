namespace Flex.Deployment.Updater
{
    /// <summary>
    /// Handles the completion of the async check for update operation
    /// </summary>
    public  delegate void CheckForUpdateCompletedEventHandler(object sender, CheckForUpdateCompletedEventArgs e);
    /// <summary>
    /// Handles the progress of the async download file operation
    /// </summary>
    public delegate void DownloadFileProgressChangedEventHandler(object sender, DownloadFileProgressChangedEventArgs e);
}
