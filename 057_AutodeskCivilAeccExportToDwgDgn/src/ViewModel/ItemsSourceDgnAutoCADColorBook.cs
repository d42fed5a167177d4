/*
 * Collects name and value pairs for a combo box that picks an AutoCAD color book remap option. Add
 * raises ObservableCollection change notifications, so a bound list updates as entries are
 * appended.
 */
using System.Collections.ObjectModel;
using static Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    public class ComboBoxItemDgnAutoCADColorBook
    {
        public AcadColorBookRemapOption Value { get; set; }
        public string? Name { get; set; }
    }
    public class ItemsSourceDgnAutoCADColorBook: ObservableCollection<ComboBoxItemDgnAutoCADColorBook>
    {
        public ItemsSourceDgnAutoCADColorBook()
        { }
        public int Append(string name, AcadColorBookRemapOption dgnAutoCADColorBook)
        {
            // Count is read before Add, so the result is the new item's zero-based index. On an
            // empty collection the first Append returns 0, and the next returns 1.
            int i = Count;
            ComboBoxItemDgnAutoCADColorBook item = new()
            {
                Name = name,
                Value = dgnAutoCADColorBook
            };
            Add(item);
            return i;
        }
    }
}
