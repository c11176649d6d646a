/*
 * Hosts the converter window. It closes on Escape, opens the About dialog modally as an owned
 * window, and binds to a view model that holds the three linear format editors.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;

namespace Flex.PopupConverter
{
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            KeyDown += MainWindowKeyDown;

            _aboutButton.ItemClick += (sender, ev) =>
            {
                new AboutWindow { Owner = this }.ShowDialog();
            };

            DataContext = new PopupCalculatorViewModel();
        }

        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void MainWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key is not Key.Escape) return;
            e.Handled = true;
            Close();
        }

        private void ExponentTextEditInitialized(object sender, System.EventArgs e)
        {
            if (sender is not TextEdit te) return;
            // Linear11 editors are skipped, so only the 16-bit formats get the exponent check.
            if (te.DataContext is not LinearDataFormatViewModel vm || vm.Type is FormatType.Linear11) return;
            // Re-checks on every property change. The "Exponent not set" error is added only when
            // no error is present, so an existing error is kept, while setting the exponent clears
            // whatever error the editor has.
            vm.PropertyChanged += (s, a) =>
            {
                if (!vm.IsExponentSet)
                {
                    if (BaseEditHelper.GetValidationError(te) is null)
                        BaseEditHelper.SetValidationError(te, new DevExpress.Xpf.Editors.Validation.BaseValidationError("Exponent not set"));
                }
                else
                {
                    BaseEditHelper.SetValidationError(te, null);
                }
            };
        }
    }
}
