/*
 * Loads the license text from a License.rtf file beside the running assembly into a FlowDocument
 * and shows it in the view's rich text box. The document is read once into a static field and
 * shared by every later instance of the view.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.IO;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Reflection;

namespace Calvalin.E3.MSI.CustomBA.Views
{
    /// <summary>
    /// Interaction logic for LicenseView.xaml
    /// </summary>
    public partial class LicenseView : UserControl
    {
        #region Fields
        private static FlowDocument _licenseDoc;
        #endregion

        #region Property
        /// <summary>
        /// Gets the Flow Document for the License
        /// </summary>
        private static FlowDocument LicenseDoc
        {
            get
            {
                if (_licenseDoc == null)
                {
                    var filepath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "License.rtf");
                    _licenseDoc = new FlowDocument();
                    // FileMode.Open throws if License.rtf is not present.
                    FileStream fs = new FileStream(filepath, FileMode.Open);
                    TextRange tr = new TextRange(_licenseDoc.ContentStart, _licenseDoc.ContentEnd);
                    tr.Load(fs, DataFormats.Rtf);
                    fs.Close();
                }

                return _licenseDoc;
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// Initializes a new instance of the LicenseView class
        /// </summary>
        public LicenseView()
        {
            this.InitializeComponent();
            this._licenseTxtBox.Document = LicenseDoc;

            // A FlowDocument can belong to only one RichTextBox at a time, so the shared document
            // is released on unload and a later LicenseView can take it.
            this.Unloaded += (s, e) => this._licenseTxtBox.Document = new FlowDocument();
        }
        #endregion
    }
}
