using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Sylanex.Mobile.Standard.SDK.Mvvm
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Called when the view model's page disappears.</summary>
        public virtual void OnDisappearing()
        {
        }

        /// <summary>Called when the view model's page is popped from its NavigationPage.</summary>
        public virtual void OnPopped()
        {
        }
    }
}
