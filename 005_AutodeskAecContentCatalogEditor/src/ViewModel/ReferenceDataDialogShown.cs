/*
 * Handler signature for showing the reference data dialog.
 */
using Autodesk.Aec.Content.CatalogEditor.CatalogData;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public delegate void ReferenceDataDialogShown(object sender, ReferenceDataDialogShowArgs e);
}
