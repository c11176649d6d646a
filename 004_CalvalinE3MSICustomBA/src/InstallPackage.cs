/*
 * Holds one package's id, default install location and its detected, requested and planned states.
 * The constructor keeps the install path only when it passes the validity check.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Calvalin.E3.MSI.CustomBA.Util;


namespace Calvalin.E3.MSI.CustomBA
{
    class InstallPackage


    {
        public InstallPackage(string id, string productName, string defaultInstallPath = "",
            PackageState currentState = PackageState.Unknown,
            RequestState userRequestedState = RequestState.None, ActionState execute = ActionState.None)

        {
            Id = id;
            CurrentState = currentState;
            UserRequestedState = userRequestedState;
            Execute = execute;
            // For example, an invalid path gives an empty DefaultInstallPath instead of throwing.
            // A valid path is adjusted with the product name and an empty third argument.
            if (InstallPath.CheckPathIsValid(defaultInstallPath))
            {
                DefaultInstallPath = InstallPath.FixInstallPath(defaultInstallPath, productName, "");
            }
            else
            {
                DefaultInstallPath = "";
            }

        }
        public string Id { get; private set; }
        public string DefaultInstallPath { get; set; }
        public PackageState CurrentState { get; set; }
        public RequestState UserRequestedState { get; set; }
        /// <summary>
        /// The constructor does not set this property, so it keeps the enum's default value until
        /// it is assigned.
        /// </summary>
        public RequestState RequestedState { get; set; }
        public ActionState Execute { get; set; }


    }
}
