/*
 * Holds a fixed caption and a progress value for a progress dialog, and raises a notification when
 * the value changes.
 */
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public class ProgressDialogViewModel : UIContextBase
    {

        private double progressValue;
        private string caption;
        public ProgressDialogViewModel(string caption)
        {
            this.caption = caption;
        }

        public string Caption
        {
            get
            {
                return this.caption;
            }
        }
        public double Value
        {
            get
            {
                return this.progressValue;
            }
            set
            {
                // The incoming value is compared before truncation. For example, setting 42.7
                // stores 42. Setting 42.7 again compares it with 42, finds a difference, stores 42
                // again and raises the notification again.
                if (this.progressValue != value)
                {
                    this.progressValue = (int)value;
                    this.OnPropertyChanged("Value");
                }
            }
        }
    }
}
