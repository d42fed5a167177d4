/*
 * Edit states for a row; batch-imported parts are marked Insert.
 */
namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public enum EditStatus
    {
        NoneEdit,
        Update,
        Delete,
        Insert,
        MaxCount,
    }
}
