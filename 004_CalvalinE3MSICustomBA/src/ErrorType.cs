/*
 * Defines three named outcome values: success, user exit and product version install.
 */
namespace Calvalin.E3.MSI.CustomBA {
    public enum ErrorType {
        Success,
        InstallUserExit,
        ProductVersionInstall
    }
}
