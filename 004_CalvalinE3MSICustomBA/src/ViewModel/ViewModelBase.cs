using System.ComponentModel;

namespace Calvalin.E3.MSI.CustomBA.ViewModel
{
    /// <summary>
    /// Base of the installer's view models: raises PropertyChanged for the views' bindings.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
