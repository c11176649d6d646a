/*
 * Edits two application settings. The window reads and writes the startup checkbox in Settings
 * directly, while the scan range goes through a private view model set as DataContext, whose
 * setter validates and stores the value. OK, Apply and Enter refuse to save while the view model
 * is flagged invalid; OK and Enter then close the window, and Cancel and Escape close it without
 * calling Save.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Calvalin.E3;
using Calvalin.E3Gui.Properties;

namespace Calvalin.E3Gui
{
    public partial class OptionsWindow
    {
        private readonly OptionsWindowViewModel _viewModel;

        public OptionsWindow()
        {   
            InitializeComponent();
            _viewModel = new OptionsWindowViewModel();
            DataContext = _viewModel;

            Loaded += OptionsWindowLoaded;
            KeyDown += OptionsWindowKeyDown;

            _ok.Click += (sender, ev) => OK();

            _apply.Click += (sender, ev) =>
            {                
                if (_viewModel.IsInvalid)
                    return;

                Save();
            };

            _cancel.Click += (sender, e) => Close();
            
        }

        void OptionsWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;               
                OK();
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
           
        }

        void OK()
        {
            if (_viewModel.IsInvalid)
                return;

            Save();
            Close();
        }

        void OptionsWindowLoaded(object sender, RoutedEventArgs e)
        {
            _openMostRecentProject.IsChecked = Settings.Default.OpenMostRecentProjectAtStartup;
        }

        void Save()
        {
            // IsChecked is a nullable bool, and its indeterminate null state counts as false.
            Settings.Default.OpenMostRecentProjectAtStartup = _openMostRecentProject.IsChecked != null && _openMostRecentProject.IsChecked.Value;
            Settings.Default.Save();
        }

        private class OptionsWindowViewModel
        {           
            /// <summary>
            /// Set when the last attempted ScanRange fails to parse, and cleared by the next valid
            /// one.
            /// </summary>
            public bool IsInvalid { get; private set; }

            public string ScanRange
            {
                get { return Settings.Default.ScanRange; }
                set
                {
                    try
                    {
                        // Called only for validation: the parsed result is discarded, and any
                        // exception means the text is rejected.
                        PMBusScanner.ParseScanRange(value);
                    }
                    catch
                    {
                        IsInvalid = true;
                        // On failure nothing is stored. A valid value goes into the in-memory
                        // Settings at once and reaches disk only when Save runs.
                        throw new FormatException("The scan range must be a string on the format: 0x01-0x0B,0x0D-0x7f");
                    }

                    Settings.Default.ScanRange = value;
                    IsInvalid = false;
                }
            }
        }
    }
}
