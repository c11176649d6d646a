using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Flex.PopupConverter
{
    public partial class AboutWindow
    {
        /// <summary>
        /// Returns an empty string when there is no entry assembly or it has no title attribute,
        /// because the pattern match fails in both cases.
        /// </summary>
        public static string ProductName => Assembly.GetEntryAssembly()?.GetCustomAttributes(typeof(AssemblyTitleAttribute), true).FirstOrDefault() is AssemblyTitleAttribute fileVersionInfo ? fileVersionInfo.Title : "";

        public static string Version => Assembly.GetEntryAssembly()?.GetName().Version.ToString();

        public static string Copyright => Assembly.GetEntryAssembly()?.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true).FirstOrDefault() is AssemblyCopyrightAttribute ca ? ca.Copyright : "";

        public static string BuildDate
        {
            get
            {
                Version version = Assembly.GetEntryAssembly()?.GetName().Version;

                if (version is null) return "";

                // The build number is read as a count of days added to the first day of 2000, and
                // the revision is appended unchanged. With no entry assembly the result is an
                // empty string.
                DateTime DateBuilt = new DateTime(2000, 1, 1).AddDays(version.Build);

                return DateBuilt.ToString("yyyy-MM-dd") + " " + version.Revision;
            }
        }

        public AboutWindow()
        {
            this.InitializeComponent();

            DataContext = this;
            KeyDown += AboutWindowKeyDown;

            bClose.Click += (sender, ev) => Close();
            bCopyToClipboard.Click += (sender, e) => CopyToClipboard();
        }

        private void AboutWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key is not Key.Escape) return;
            e.Handled = true;
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _logoImage.Source = new BitmapImage(new Uri("Resources/CalvalinHorizontal.png", UriKind.Relative));
            _logoImage.Height = 41;
            bClose.Focus();
        }

        private static void CopyToClipboard()
        {
            try
            {
                // A COMException, thrown when the clipboard cannot be opened, is shown as an error
                // message instead of propagating.
                Clipboard.SetText($"{ProductName}, {Version}{Environment.NewLine}{BuildDate}");
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                MessageBox.Show("Unable to open system clipboard.", "Copy to Clipboard", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
            }
        }
    }
}
