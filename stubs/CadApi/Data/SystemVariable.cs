// Stand-in for the host CAD program's API: one system variable as a bindable object (notifies its changes).
using System;
using System.ComponentModel;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.Windows.Data
{
    /// <summary>
    /// Reads and writes one named system variable through the host, raising PropertyChanged when
    /// the host reports its change.
    /// </summary>
    public sealed class SystemVariable : INotifyPropertyChanged
    {
        internal SystemVariable(string name)
        {
            Name = name;
            CoreApp.SystemVariableChanged += (sender, e) =>
            {
                if (string.Equals(e.Name, Name, StringComparison.OrdinalIgnoreCase))
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            };
        }

        public string Name { get; }

        public object Value
        {
            get => CoreApp.GetSystemVariable(Name);
            set => CoreApp.SetSystemVariable(Name, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
