/*
 * Declares an observable list of part rows and adds nothing to ObservableCollection beyond giving
 * it its own type name.
 */
namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public class PartsCollection : System.Collections.ObjectModel.ObservableCollection<PartViewModel>
    {
        public PartsCollection()
            : base()
        {

        }
    }
}
