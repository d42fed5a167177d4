/*
 * Holds value and name pairs that feed combo boxes: each item carries an enum or save-format value
 * together with the text shown for it.
 */
using Autodesk.Civil.AeccExportToDwgDgn.Properties;
using Autodesk.Civil.AeccExportToDwgDgn.Source;
using Autodesk.Civil.AeccExportToDwgDgn.View;
using Autodesk.Civil.AeccUiMgd;
using System.Collections.ObjectModel;
using System.Windows;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    public class ComboBoxItemExportType
    {
        public ViewModelEnum.ExportFileType Value { get; set; }
        public string Name { get; set; }
    }
    public class ComboBoxItemXrefOption
    {
        public ViewModelEnum.XREFOption Value { get; set; }
        public string Name { get; set; }
    }

    public class ComboBoxItemDwgVersion
    {
        public ExportSaveFormat Value { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// ObservableCollection raises change notifications on Add, so a combo box bound to this
    /// collection shows each appended item.
    /// </summary>
    public class ItemsSourceDwgVersion : ObservableCollection<ComboBoxItemDwgVersion>
    {
        public ItemsSourceDwgVersion() : base() { }

        /// <summary>
        /// Returns the index the new item gets, read from Count before Add; on an empty collection
        /// the first call returns 0 and the second returns 1.
        /// </summary>
        public int Append(string name, ExportSaveFormat dwgVersion)
        {
            int index = this.Count;
            ComboBoxItemDwgVersion comboxBoxItem = new ComboBoxItemDwgVersion { Name = name, Value = dwgVersion };
            Add(comboxBoxItem);
            return index;
        }
    }

    public class ComboBoxItemExportFeatureLineType
    {
        public ViewModelEnum.ExportFeatureLineType Value { get; set; }
        public string Name { get; set; }
    }
}
