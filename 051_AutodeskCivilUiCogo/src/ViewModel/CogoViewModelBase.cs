/*
 * Base class for these view models: NotifyPropertyChanged raises PropertyChanged with the given
 * name when any handler is attached and does nothing otherwise, so each name passed must match its
 * property name for bindings to refresh.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.UiCogo.ViewModel
{
    public class CogoViewModelBase : System.ComponentModel.INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
    }
}
