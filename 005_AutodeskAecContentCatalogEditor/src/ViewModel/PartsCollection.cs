namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public enum EditStatus
    {
        Insert,
        Update,
        Delete,

        /// <summary>
        /// Common appears to mean an unchanged row. Status starts at Insert, the default enum
        /// value, until it is set.
        /// </summary>
        Common,
    }

    public class PartsCollection : System.Collections.ObjectModel.ObservableCollection<PartViewModel>
    {
        public PartsCollection()
            : base()
        {

        }
    }
}
