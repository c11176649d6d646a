using Calvalin.Util.Interfaces;
using Flex.Deployment.Updater.ViewModels;
using System.Windows;

namespace Flex.Deployment.Updater.Views
{
    /// <summary>
    /// Update View (UI to provide the update information and manage the update).
    /// </summary>
    public partial class UpdateWindow : Window
    {
        /// <summary>
        /// The view model associated with this view.
        /// </summary>
        AppUpdateViewModel ViewModel => DataContext as AppUpdateViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateWindow"/> class.
        /// </summary>
        public UpdateWindow(IServiceLocator serviceLocator)
        {
            InitializeComponent();
            DataContext = new AppUpdateViewModel(serviceLocator, Window);
            // The check is started after DataContext is set so that bindings already point at this
            // view model when its results arrive.
            ViewModel.CheckForUpdate();
            // The handler is attached after CheckForUpdate, so a close request raised during that
            // call is not handled.
            ViewModel.CloseRequested += Close;
        }

        /// <summary>
        /// Dispose the clean up related stuffs associated with this view.
        /// </summary>
        /// <param name="args">The arguments.</param>
        protected override void OnClosed(System.EventArgs args)
        {
            // OnClosed runs only once per window, so Dispose is called at most once per window.
            ViewModel.Dispose();
            base.OnClosed(args);
        }
    }
}
