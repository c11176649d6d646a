/*
 * Status bar view model that holds text, colours, two progress bar visibilities and a progress
 * value as bindable properties, each raising PropertyChanged when set. The IStatusBar members do
 * not set these properties directly. Instead they enqueue each change on the DispatcherFiber given
 * to the constructor, so updates requested from any thread are applied in order on that fiber. One
 * visibility is for an indeterminate bar and one for a percentage bar; the IStatusBar methods show
 * at most one of them at a time.
 */
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Calvalin.E3;
using Calvalin.Util.Fibers;

namespace Calvalin.E3Gui
{
    public class StatusBarViewModel : INotifyPropertyChanged, IStatusBar
    {
        private readonly DispatcherFiber _uiFiber;
        private          string          _text;
        private Brush _foregroundBrush;
        private Brush _backgroundBrush;
        /// <summary>
        /// Both bars start collapsed and the value starts at 100, so no progress shows until
        /// SetIndeterminate, ShowProgress or SetProgress is called.
        /// </summary>
        private Visibility _indeterminateProgressBarVisibility = Visibility.Collapsed;
        private Visibility _nonIndeterminateProgressBarVisibility = Visibility.Collapsed;
        private double _progressPercentValue = 100;
        #region Construction
        public StatusBarViewModel(DispatcherFiber uiFiber)
        {
            _uiFiber = uiFiber;
        }

        #endregion

        #region Properties
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        public Brush ForegroundBrush
        {
            get
            {
                return _foregroundBrush;
            }
            set
            {
                _foregroundBrush = value;
                OnPropertyChanged("ForegroundBrush");
            }
        }

        public Brush BackgroundBrush
        {
            get
            {
                return _backgroundBrush;
            }
            set
            {
                _backgroundBrush = value;
                OnPropertyChanged("BackgroundBrush");
            }
        }

        public Visibility IndeterminateProgressBarVisibility
        {
            get
            {
                return _indeterminateProgressBarVisibility;
            }
            set
            {
                _indeterminateProgressBarVisibility = value;
                OnPropertyChanged("IndeterminateProgressBarVisibility");
            }
        }

        public Visibility NonIndeterminateProgressBarVisibility
        {
            get
            {
                return _nonIndeterminateProgressBarVisibility;
            }
            set
            {
                _nonIndeterminateProgressBarVisibility = value;
                OnPropertyChanged("NonIndeterminateProgressBarVisibility");
            }
        }

        public double ProgressPercentValue
        {
            get
            {
                return _progressPercentValue;
            }
            set
            {
                _progressPercentValue = value;
                OnPropertyChanged("ProgressPercentValue");
            }
        }
        #endregion

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(
            string propertyName)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region IStatusBar
        /// <summary>
        /// Queues three separate updates in this order: clear the text, drop the error colours,
        /// then collapse both bars. They run on the fiber after anything queued earlier.
        /// </summary>
        public void Reset()
        {
            _uiFiber.Enqueue(() => { Text = ""; });
            IsError = false;
            HideProgress();
        }

        /// <summary>
        /// Explicit interface setter: writes through IStatusBar are queued on the fiber, whereas
        /// setting the public Text property raises PropertyChanged on the calling thread at once.
        /// </summary>
        string IStatusBar.Text
        {
            set
            {
                _uiFiber.Enqueue(() => { Text = value; });
            }
        }

        /// <summary>
        /// Write-only; true gives white text on a pure red background, false restores black text
        /// and sets the background brush to null.
        /// </summary>
        public bool IsError
        {
            set
            {
                // The lambda captures value, so each queued change applies the flag from its own
                // call even if later sets follow before it runs.
                _uiFiber.Enqueue(() =>
                {
                                            ForegroundBrush = value ? Brushes.White : Brushes.Black;
                                            BackgroundBrush = value ? new SolidColorBrush(Color.FromRgb(0xff, 0x00, 00)) : null ;
                });
            }
        }
        public void SetIndeterminate()
        {
            _uiFiber.Enqueue(() =>
            {
                IndeterminateProgressBarVisibility    = Visibility.Visible;
                NonIndeterminateProgressBarVisibility = Visibility.Collapsed;
            });
        }

        /// <summary>
        /// Switches to the percentage bar and sets its value in one queued step, so the two bars
        /// never both show; percent is stored unchanged, with no clamping.
        /// </summary>
        public void SetProgress(
            double percent)
        {
            _uiFiber.Enqueue(() =>
            {
                IndeterminateProgressBarVisibility    = Visibility.Collapsed;
                NonIndeterminateProgressBarVisibility = Visibility.Visible;
                ProgressPercentValue                  = percent;
            });
        }

        /// <summary>
        /// Showing progress without a value always starts the indeterminate bar.
        /// </summary>
        public void ShowProgress()
        {
            SetIndeterminate();
        }

        /// <summary>
        /// Collapses both bars but leaves ProgressPercentValue as it was until a later SetProgress
        /// replaces it.
        /// </summary>
        public void HideProgress()
        {
            _uiFiber.Enqueue(() =>
            {
                IndeterminateProgressBarVisibility    = Visibility.Collapsed;
                NonIndeterminateProgressBarVisibility = Visibility.Collapsed;
            });
        }
        #endregion
    }
}
