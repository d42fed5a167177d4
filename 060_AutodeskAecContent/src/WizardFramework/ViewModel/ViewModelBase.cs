/*
 * Base for view models that raise INotifyPropertyChanged; subclasses call OnPropertyChanged with a
 * property name after changing it, so bound views refresh.
 */
using System.ComponentModel;

namespace Autodesk.Aec.Content.WizardFramework.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
