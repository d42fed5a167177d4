/*
 * Holds export file type choices as name and enum pairs for binding. Append reports each new
 * entry's index.
 */
using System.Collections.ObjectModel;
using static Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel;

public class ItemsSourceExportFileType: ObservableCollection<ComboBoxItemExportType>
{
    public ItemsSourceExportFileType() { }

    /// <summary>
    /// Inside the initializer, the left Name is the item property and the right Name is this
    /// parameter.
    /// </summary>
    public int Append(string Name, ExportFileType exType)
    {
        int i = Count;
        ComboBoxItemExportType item = new()
        { 
            Name = Name,
            Value = exType
        };
        Add(item);
        return i;
    }
}
