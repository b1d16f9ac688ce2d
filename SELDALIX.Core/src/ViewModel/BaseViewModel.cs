using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Property change notification for every view model.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public BaseViewModel()
        {
        }

        /// <summary>
        /// A plain auto-property, so setting Title raises no PropertyChanged.
        /// </summary>
        public string Title { get; set; }

        bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        /// <summary>
        /// Stores the value and notifies only when it differs from the current one.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Uses the type's default equality, so a new list instance always counts as a change.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => RaisePropertyChanged(propertyName);

        public void RaisePropertyChanged(string propertyName)
        {
            // The ?. operator reads the event once, so a handler removed between the check and the
            // call cannot cause a null reference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
