/*
 * Collects name and value pairs for a combo box that picks DGN conversion units. Append adds one
 * entry and returns its position so callers can match it to the index of a selection.
 */
using System.Collections.ObjectModel;
using static Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    public class ComboBoxItemDgnConversionUnits
    {
        public DgnConversionUnits Value { get; set; }
        public string? Name { get; set; }
    }
    public class ItemsSourceDgnConversionUnits: ObservableCollection<ComboBoxItemDgnConversionUnits>
    {
        public ItemsSourceDgnConversionUnits()
        { }
        public int Append(string name, DgnConversionUnits dgnConversionUnits)
        {
            // The index is taken before the item is added, so it equals the new entry's zero-based
            // position. Duplicates are not checked and get separate indexes.
            int i = Count;
            ComboBoxItemDgnConversionUnits item = new()
            {
                Name = name,
                Value = dgnConversionUnits
            };
            Add(item);
            return i;
        }
    }
}
