// Stand-in for the visual-programming host: how a workspace runs.
using System.ComponentModel;

namespace Dynamo.Models
{
    public class RunSettings : INotifyPropertyChanged
    {
        private RunType runType = RunType.Automatic;
        private bool runEnabled = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public RunType RunType
        {
            get => runType;
            set
            {
                runType = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RunType)));
            }
        }

        public bool RunEnabled
        {
            get => runEnabled;
            set
            {
                runEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RunEnabled)));
            }
        }
    }
}
