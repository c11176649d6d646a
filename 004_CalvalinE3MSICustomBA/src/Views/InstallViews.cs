/*
 * Enumerates eight view identifiers, from install and license to error and blank.
 */
namespace Calvalin.E3.MSI.CustomBA.Views {
    public enum InstallViews {
        InstallView,
        LicenseView,
        UninstallView,
        ProgressView,
        PathView,
        FinishedView,
        ErrorView,
        BlankView
    }
}
