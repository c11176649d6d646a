namespace Flex.Deployment.Updater
{
    /// <summary>
    /// Holds arguments to be used during the installation.
    /// </summary>
    public class InstallerArguments
    {
        /// <summary>
        /// Indicates whether the installer should show license agreement during the installation.
        /// </summary>
        public bool ShowLicenseAgreement { get; set; }
    }
}
