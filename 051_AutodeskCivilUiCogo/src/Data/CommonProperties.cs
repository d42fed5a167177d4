/*
 * Holds UI state shared across the program, currently whether the COGO tape palette is shown. It
 * reports changes to WPF bindings through INotifyPropertyChanged.
 */
using System.ComponentModel;

namespace Autodesk.Civil.UiCogo.Data
{
    public class CommonProperties : INotifyPropertyChanged
    {
        #region Properties

        private bool _bIsCogoTapeActive = false;
        public bool IsCogoTapeActive
        {
            get { return _bIsCogoTapeActive; }
            // Setting the property raises PropertyChanged on every assignment, even when the new
            // value equals the old one.
            set
            {
                _bIsCogoTapeActive = value;
                NotifyPropertyChanged("IsCogoTapeActive");
            }
        }

        #endregion

        #region Property change notification

        // Declare the PropertyChanged event.
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        // Used only internally
        internal CommonProperties() { }

        ~CommonProperties() { }

        #region Update logic

        private void cogoTape_StateChanged(object sender, Autodesk.Civil.AeccUiMgd.PaletteSetEventArgs e)
        {
            // This writes the backing field directly, so bound UI gets no PropertyChanged event
            // for this update.
            _bIsCogoTapeActive = e.Show;
        }

        // Raise the PropertyChanged event.
        private void NotifyPropertyChanged(string propertyName)
        {
            // Raising is skipped when no listener has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
