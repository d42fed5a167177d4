/*
 * Lists DGN mapping setups for a combo box where each entry is a plain string. Append takes only a
 * name and reports the index it was stored at.
 */
using System.Collections.ObjectModel;
using static Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    public class ComboBoxItemDgnMappingSetup
    {
        public string? Value { get; set; }
        public string? Name { get; set; }
    }
    public class ItemsSourceDgnMappingSetup : ObservableCollection<ComboBoxItemDgnMappingSetup>
    {
        public ItemsSourceDgnMappingSetup()
        { }
        public int Append(string name)
        {
            int i = Count;
            // Name is stored as the value too, so a selected entry yields the same string as its
            // label.
            ComboBoxItemDgnMappingSetup item = new()
            {
                Name = name,
                Value = name
            };
            Add(item);
            return i;
        }
    }
}
