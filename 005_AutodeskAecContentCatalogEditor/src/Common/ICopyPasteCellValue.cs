/*
 * Pairs a can-execute check with an execute action for copying, and another pair for pasting, a
 * cell value.
 */
namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    public interface ICopyPasteCellValue
    {
        bool CopyCell_CanExecute();
        void CopyCell_Executed();
        bool PasteCell_CanExecute();
        void PasteCell_Executed();
    }
}
