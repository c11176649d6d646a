using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Calvalin.Util.Interfaces;

namespace Calvalin.E3Gui
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow 
    {
        public string ProductName { get; set; }
        public string ProductNumber { get; set; }
        public string Version { get; set; }
        public string Copyright { get; set; }
        public string BuildDate
        {
            get
            {
                var v = Assembly.GetEntryAssembly().GetName().Version;
                // Build counts days from the start of 2000, so for example a Build of 31 lands on
                // the first day of the following month; the Revision number is appended unchanged
                // after a space.
                var d = new DateTime(2000 /*year*/, 1 /*month*/, 1 /*day */).AddDays(v.Build);
                return d.ToString("yyyy-MM-dd") + " " + v.Revision;
            }
        }

        public AboutWindow(IServiceLocator serviceLocator)
        {
            var appInfo = serviceLocator.Get<IApplicationVersionInformation>();

            ProductName = appInfo.ProductName;
            ProductNumber = appInfo.ProductNumber;
            Version = appInfo.Version.ToString();
            Copyright = appInfo.Copyright;

            // The properties are assigned before DataContext, so the bindings pick up their final
            // values; these auto-properties raise no change notification if they are set later.
            InitializeComponent();
            DataContext = this;

            KeyDown += AboutWindowKeyDown;

            bClose.Click += (sender, ev) => Close();
            bCopyToClipboard.Click += (sender, e) => CopyToClipboard();
        }

        void AboutWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _logoImage.Source = new BitmapImage(new Uri("Resources/CalvalinHorizontal.png", UriKind.Relative));
            _logoImage.Height = 41;
            _licenseText.Visibility = Visibility.Collapsed;
            bClose.Focus();
        }

        private void CopyToClipboard()
        {
            try
            {
                Clipboard.SetText(string.Format("{0}, {1}" + Environment.NewLine + "{2}, {3}", ProductName, ProductNumber, Version, BuildDate));
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // Clipboard.SetText throws COMException when the system clipboard can't be opened,
                // such as while another program holds it, so the user gets a message instead of an
                // unhandled error.
                MessageBox.Show("Unable to open system clipboard.", "Copy to Clipboard", MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
            }            
        }

    }
}
