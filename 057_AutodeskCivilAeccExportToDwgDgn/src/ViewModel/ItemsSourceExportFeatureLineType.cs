/*
 * Builds the feature line export type choices as an observable collection. Each Append call stores
 * a name and enum pair and returns the new item's position.
 */
using System.Collections.ObjectModel;
using static Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    public class ItemsSourceExportFeatureLineType : ObservableCollection<ComboBoxItemExportFeatureLineType>
    {
        public ItemsSourceExportFeatureLineType()
        { }
        public int Append(string name, ExportFeatureLineType exportFeatureLineType)
        {
            // Count before Add gives the appended item's zero-based index.
            int i = Count;
            ComboBoxItemExportFeatureLineType item = new()
            {
                Name = name,
                Value = exportFeatureLineType
            };
            Add(item);
            return i;
        }
    }
}
