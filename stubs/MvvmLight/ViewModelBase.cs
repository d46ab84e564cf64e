// Stand-in for MvvmLight's GalaSoft.MvvmLight.ViewModelBase, handed on to CommunityToolkit.Mvvm's ObservableObject and messenger.
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;

namespace GalaSoft.MvvmLight
{
    public class ViewModelBase : ObservableObject
    {
        public void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Unregisters this view-model from the messenger.
        /// </summary>
        public virtual void Cleanup()
        {
            StrongReferenceMessenger.Default.UnregisterAll(this);
        }
    }
}
