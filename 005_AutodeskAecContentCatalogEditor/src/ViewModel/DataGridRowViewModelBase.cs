/*
 * Serves as the base for grid rows such as parts and connection points. It holds a
 * PropertiesViewModel that each derived constructor must assign, and IsDisablePropertyChanged
 * passes straight through to it.
 */
using Autodesk.Aec.Content.CatalogEditor.Common;


namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public class DataGridRowViewModelBase : UIContextBase
    {
        protected PropertiesViewModel properties;
        public PropertiesViewModel Properties
        {
            get { return properties; }
            // Stores nothing. It only raises a notification so bindings re-read properties.
            set
            {
                this.OnPropertyChanged("Properties");
            }
        }

        public virtual bool IsDisablePropertyChanged
        {
            get
            {
                return this.properties.IsDisablePropertyChanged;
            }
            set
            {
                this.properties.IsDisablePropertyChanged = value;
            }
        }

        protected bool isRowSelected = false;
    }
}
