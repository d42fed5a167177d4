// Stand-in for the visual-programming host: the base of its objects that tell the view when a property changes.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Dynamo.Core
{
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
