/*
 * Base for view-model classes: OnPropertyChanged raises PropertyChanged with the given property
 * name, and does nothing when no handler is subscribed.
 */
using System.ComponentModel;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    public class UIContextBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

    }
}
