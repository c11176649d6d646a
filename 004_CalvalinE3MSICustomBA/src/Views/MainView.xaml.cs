using System.Windows;

namespace Calvalin.E3.MSI.CustomBA.Views
{
    /// <summary>
    /// The installer window; its DataContext is the MainViewModel, whose InstallView picks the page.
    /// </summary>
    public partial class MainView : Window
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
