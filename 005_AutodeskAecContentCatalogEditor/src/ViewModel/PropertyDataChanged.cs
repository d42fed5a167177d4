/*
 * Handler signature for property data changes, taking PropertyDataChangedArgs.
 */
namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public delegate void PropertyDataChanged(object sender, PropertyDataChangedArgs e);
}
