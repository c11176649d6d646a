using Calvalin.E3.MSI.CustomBA;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

// Burn's managed host finds the application through this attribute in the assembly that
// BootstrapperCore.config names.
[assembly: BootstrapperApplication(typeof(CustomBootstrapperApp))]
