/*
 * Drives a bundle with no user interface by chaining engine events. When detect completes it
 * requests a plan for the command-line action. When the plan completes it starts apply. When apply
 * completes it shuts down the dispatcher that CustomBootstrapperApp.Run is blocked in. The other
 * handlers only write verbose log lines about their event arguments. The bootstrapper passed in is
 * shared by all handlers for logging and engine calls.
 */
using System;
using System.Reflection;
using System.Windows;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Calvalin.E3.MSI.CustomBA
{
    public class SilentInstaller
    {
        /// <summary>
        /// The same instance whose events are subscribed, used for both the Engine and Command
        /// lookups.
        /// </summary>
        private readonly BootstrapperApplication _bootstrapper;


        /// <summary>
        /// Subscribing here is all the setup needed, so the caller can discard the new object. The
        /// event delegates keep it alive while the bootstrapper exists. It must be constructed
        /// before Engine.Detect is called, or the detect events are missed.
        /// </summary>
        public SilentInstaller(BootstrapperApplication bootStrapper)
        {
            _bootstrapper = bootStrapper;


            bootStrapper.DetectBegin += OnDetectBegin;
            bootStrapper.DetectCompatiblePackage += OnDetectCompatiblePackage;
            bootStrapper.DetectComplete += OnDetectComplete;
            bootStrapper.DetectPackageBegin += OnDetectPackageBegin;
            bootStrapper.DetectPackageComplete += OnDetectPackageComplete;
            bootStrapper.DetectRelatedBundle += OnDetectRelatedBundle;
            bootStrapper.PlanBegin += OnPlanBegin;
            bootStrapper.PlanPackageBegin += OnPlanPackageBegin;
            bootStrapper.PlanRelatedBundle += OnPlanRelatedBundle;
            bootStrapper.PlanPackageComplete += OnPlanPackageComplete;
            bootStrapper.PlanComplete += OnPlanComplete;
            bootStrapper.ApplyBegin += OnApplyBegin;
            bootStrapper.ApplyComplete += OnApplyComplete;
        }

        void OnDetectBegin(object sender, DetectBeginEventArgs e)
        {
            // GetCurrentMethod supplies the handler's own name, so each log line shows which event
            // fired.
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: Is installed: " + e.Installed.ToString());
        }

        void OnDetectCompatiblePackage(object sender, DetectCompatiblePackageEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: CompatiblePackageId: " + e.CompatiblePackageId);
        }

        void OnDetectComplete(object sender, DetectCompleteEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
            
            // This starts the plan phase as soon as detection reports completion. It uses whatever
            // action (install, uninstall and so on) the command line carried, since there is no UI
            // to choose one.
            _bootstrapper.Engine.Plan(_bootstrapper.Command.Action);

        }

        void OnDetectPackageBegin(object sender, DetectPackageBeginEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
        }

        void OnDetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: PackageState: " + e.State.ToString());
        }

        /// <summary>
        /// The operation logged here is the relationship found for an existing related bundle.
        /// </summary>
        void OnDetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: RelatedBundleOperation: " + e.Operation.ToString());
        }

        void OnPlanBegin(object sender, PlanBeginEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
        }

        void OnPlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
        }

        void OnPlanRelatedBundle(object sender, PlanRelatedBundleEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
        }

        void OnPlanPackageComplete(object sender, PlanPackageCompleteEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
        }

        void OnPlanComplete(object sender, PlanCompleteEventArgs e)
        {

            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
            // IntPtr.Zero is passed as the parent window handle, because no window exists in
            // silent mode.
            _bootstrapper.Engine.Apply(IntPtr.Zero);
        }

        void OnApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
        }

        void OnApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            _bootstrapper.Engine.Log(LogLevel.Verbose,
                "CustomBA - SilentInstaller: In Eventhandler: " + MethodBase.GetCurrentMethod().Name);
            // This ends Dispatcher.Run in CustomBootstrapperApp.Run, whose finally block then
            // calls Engine.Quit. That handler is attached before this one, so its exit code is
            // recorded first.
            CustomBootstrapperApp.BootstrapperDispatcher.InvokeShutdown();
        }
    }
}
