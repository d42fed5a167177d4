/*
 * Holds xref handling choices as name and enum pairs for a combo box. Append returns the new
 * entry's index.
 */
using System.Collections.ObjectModel;
using static Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
public class ItemsSourceXrefOption: ObservableCollection<ComboBoxItemXrefOption> 
{
    public ItemsSourceXrefOption() { }

    public int Append(string Name, XREFOption xrefOption)
    {
        // The index equals Count before insertion, which is zero for the first entry.
        int i = Count;
        ComboBoxItemXrefOption item = new()
        {
            Name = Name,
            Value = xrefOption
        };
        Add(item);
        return i;
    }
}
