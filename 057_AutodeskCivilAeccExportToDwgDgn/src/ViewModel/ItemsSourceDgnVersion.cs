/*
 * Provides DGN version choices for a combo box as name and enum pairs. Append adds one pair to the
 * observable collection and returns its index.
 */
using System.Collections.ObjectModel;
using static Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    public class ComboBoxItemDgnVersion
    {
        public DgnVersion Value { get; set; }
        public string? Name { get; set; }
    }
    public class ItemsSourceDgnVersion: ObservableCollection<ComboBoxItemDgnVersion>
    {
        public ItemsSourceDgnVersion()
        { }
        public int Append(string name, DgnVersion dgnVersion)
        {
            // Capturing Count first makes the return value the new item's index. Three appends in
            // a row return 0, 1 and 2.
            int i = Count;
            ComboBoxItemDgnVersion item = new()
            {
                Name = name,
                Value = dgnVersion
            };
            Add(item);
            return i;
        }
    }
}
