/*
 * Holds the export window's choices and its layouts tree. The constructor loads the choices from
 * Settings.Default, and SaveSettings writes them back. Changing the source mode, sub-folder or
 * sheets option rebuilds the tree through Utils once a tree exists, from either the current
 * drawing or the source folder. Output paths come from the destination folder, prefix, suffix and
 * whether the tree marks a layout as model space. The cancel flag and progress live in a static
 * ProgressViewModel shared by every instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Input;
using Autodesk.Civil.AeccExportToDwgDgn.Properties;
using Autodesk.Civil.AeccExportToDwgDgn.Source;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    /// <summary>
    /// [MVVM] The export window's state: where the drawings come from (the current drawing or a
    /// folder), the layouts tree, where the files go and how they are named, and the commands.
    /// Choices are read from and saved to the settings.
    /// </summary>
    public class ExportViewModel : INotifyPropertyChanged
    {
        /// <summary>The progress of the running export, shown by the progress window.</summary>
        public static ProgressViewModel PregressInfo { get; } = new ProgressViewModel();

        /// <summary>Documents the export opened and closes when a layout or the run is done.</summary>
        public static List<string> DocsShouldBeClosed { get; } = new List<string>();

        private ExportLayoutsViewModel _exportLayoutsForBind;
        private string _sourceFolder;
        private string _destinationFolder;

        /// <summary>
        /// Folders go straight into the fields, but the bools go through their setters;
        /// ExportLayoutsForBind is still null here, so those setters raise change events without
        /// building a tree.
        /// </summary>
        public ExportViewModel()
        {
            var settings = Properties.Settings.Default;
            _sourceFolder = settings.SourceFolder;
            _destinationFolder = settings.DestinationFolder;
            UseDrawingsInFolder = settings.UseDrawingsInFolder;
            IncludeSubFolders = settings.IncludeSubFolders;
            IncludeSheets = settings.IncludeSheets;
            FileNamePrefix = settings.FileNamePrefix;
            FileNameSuffix = settings.FileNameSuffix;
            // The stored ints are cast back to the enums; an int with no matching member still
            // casts.
            SelectedExportFileType = (ViewModelEnum.ExportFileType)settings.ExportFileType;
            SelectedXrefOption = (ViewModelEnum.XREFOption)settings.XrefOption;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICommand ExportCommand { get; set; }
        public ICommand HelpCommand { get; set; }
        public ICommand CloseCommand { get; set; }

        private bool _useDrawingsInFolder;
        private bool _includeSubFolders;
        private bool _includeSheets;

        /// <summary>Drawings of the source folder instead of the current drawing; a change rebuilds a built tree.</summary>
        public bool UseDrawingsInFolder
        {
            get { return _useDrawingsInFolder; }
            // UseCurrentDrawing is derived from this value, so a change to it is announced as
            // well.
            set { SetAndRebuild(ref _useDrawingsInFolder, value, nameof(UseDrawingsInFolder)); OnPropertyChanged(nameof(UseCurrentDrawing)); }
        }

        public bool UseCurrentDrawing
        {
            get { return !UseDrawingsInFolder; }
            set { UseDrawingsInFolder = !value; }
        }

        public bool IncludeSubFolders
        {
            get { return _includeSubFolders; }
            set { SetAndRebuild(ref _includeSubFolders, value, nameof(IncludeSubFolders)); }
        }

        public bool IncludeSheets
        {
            get { return _includeSheets; }
            set { SetAndRebuild(ref _includeSheets, value, nameof(IncludeSheets)); }
        }

        public string FileNamePrefix { get; set; }
        public string FileNameSuffix { get; set; }
        public ViewModelEnum.ExportFileType SelectedExportFileType { get; set; }
        public ViewModelEnum.XREFOption SelectedXrefOption { get; set; }

        public bool CanceledByUser
        {
            // Reads and writes the static PregressInfo, so a cancel set through any instance, such
            // as by CloseCommand, lands in the one shared progress state.
            get { return PregressInfo.CanceledByUser; }
            set { PregressInfo.CanceledByUser = value; }
        }

        /// <summary>Setting a new folder rebuilds the layouts tree from its drawings.</summary>
        public string SourceFolder
        {
            get { return _sourceFolder; }
            set
            {
                // An unchanged folder returns early with no rebuild; a new folder rebuilds only in
                // folder mode, even before any tree exists.
                if (_sourceFolder == value) return;
                _sourceFolder = value;
                OnPropertyChanged(nameof(SourceFolder));
                if (UseDrawingsInFolder)
                    BuildLayouts();
            }
        }

        public string DestinationFolder
        {
            get { return _destinationFolder; }
            set
            {
                // Unlike SourceFolder, this always raises a change and never rebuilds the tree.
                _destinationFolder = value;
                OnPropertyChanged(nameof(DestinationFolder));
            }
        }

        public ExportLayoutsViewModel ExportLayoutsForBind
        {
            get { return _exportLayoutsForBind; }
            set
            {
                _exportLayoutsForBind = value;
                OnPropertyChanged(nameof(ExportLayoutsForBind));
            }
        }

        /// <summary>Fills the layouts tree from the current drawing or from the source folder's drawings.</summary>
        public void BuildLayouts()
        {
            // Each call replaces ExportLayoutsForBind with a newly built tree, so checks made on
            // the old tree are not carried over.
            if (!UseDrawingsInFolder)
            {
                ExportLayoutsForBind = Utils.GetCurDocLayouts(this, IncludeSheets);
                return;
            }
            bool selectAnotherSourceFolder = false;
            ExportLayoutsForBind = Utils.viewModel_EventBuildLayoutsTree(this, SourceFolder, IncludeSubFolders, IncludeSheets, ref selectAnotherSourceFolder);
        }

        /// <summary>The name a layout shows in the tree.</summary>
        public string GetLayoutName(string layoutName)
        {
            return layoutName;
        }

        /// <summary>One output file for each checked layout of each checked drawing.</summary>
        public int GetTotalOutputFileNum()
        {
            // A drawing whose IsChecked is null (some layouts checked) is still walked. Example:
            // drawing A checked with 2 of 3 layouts checked, drawing B mixed with 1 of 2 checked,
            // and drawing C unchecked give 2 + 1 = 3.
            int count = 0;
            if (ExportLayoutsForBind?.ExportLayouts == null) return count;
            foreach (var drawing in ExportLayoutsForBind.ExportLayouts)
            {
                if (drawing.IsChecked == false || drawing.Children == null) continue;
                foreach (var layout in drawing.Children)
                {
                    if (layout.IsChecked == true)
                        count++;
                }
            }
            return count;
        }

        public void SelectOrClearAll(bool isSelected)
        {
            // Setting each top node cascades to its layouts through ExportTreeViewItem, so the
            // layouts end in the same state.
            if (ExportLayoutsForBind?.ExportLayouts == null) return;
            foreach (var drawing in ExportLayoutsForBind.ExportLayouts)
                drawing.IsChecked = isSelected;
        }

        public string GetDetinationDwgFileName(string originalFileName, string layoutName)
        {
            return GetDestinationFileName(originalFileName, layoutName, ".dwg");
        }

        public string GetDetinationDgnFileName(string originalFileName, string layoutName)
        {
            return GetDestinationFileName(originalFileName, layoutName, ".dgn");
        }

        /// <summary>
        /// destination\prefix + drawing name + suffix, with "-layout" after the drawing name for a
        /// paper layout. Without a destination folder the file goes beside its drawing.
        /// </summary>
        private string GetDestinationFileName(string originalFileName, string layoutName, string extension)
        {
            // Example: "C:\p\site.dwg" with layout "Sheet1", prefix "A_", suffix "_v", no
            // destination and ".dgn" gives "C:\p\A_site-Sheet1_v.dgn"; for the model layout it
            // gives "C:\p\A_site_v.dgn".
            string folder = string.IsNullOrEmpty(DestinationFolder) ? Path.GetDirectoryName(originalFileName) : DestinationFolder;
            string name = Path.GetFileNameWithoutExtension(originalFileName);
            if (!string.IsNullOrEmpty(layoutName) && !IsModelLayout(originalFileName, layoutName))
                name += "-" + layoutName;
            // A null prefix or suffix adds nothing, because string concatenation treats null as
            // empty.
            return Path.Combine(folder, FileNamePrefix + name + FileNameSuffix + extension);
        }

        private bool IsModelLayout(string originalFileName, string layoutName)
        {
            // Finds the drawing by an exact, case-sensitive match on OriginalName and the layout
            // by its name, and returns that node's IsModelSpace.
            if (ExportLayoutsForBind?.ExportLayouts != null)
            {
                foreach (var drawing in ExportLayoutsForBind.ExportLayouts)
                {
                    if (drawing.OriginalName != originalFileName || drawing.Children == null) continue;
                    foreach (var layout in drawing.Children)
                    {
                        if (layout.OriginalName == layoutName)
                            return layout.IsModelSpace;
                    }
                }
            }
            // When the tree lacks the pair, only the exact name "Model" counts as model space.
            return layoutName == "Model";
        }

        public void SaveSettings()
        {
            var settings = Properties.Settings.Default;
            // Null strings are stored as empty and the enums as their ints; Save writes the
            // user-scoped values so the next constructor reads them.
            settings.SourceFolder = SourceFolder ?? string.Empty;
            settings.DestinationFolder = DestinationFolder ?? string.Empty;
            settings.UseDrawingsInFolder = UseDrawingsInFolder;
            settings.IncludeSubFolders = IncludeSubFolders;
            settings.IncludeSheets = IncludeSheets;
            settings.FileNamePrefix = FileNamePrefix ?? string.Empty;
            settings.FileNameSuffix = FileNameSuffix ?? string.Empty;
            settings.ExportFileType = (int)SelectedExportFileType;
            settings.XrefOption = (int)SelectedXrefOption;
            settings.Save();
        }

        private void SetAndRebuild(ref bool field, bool value, string name)
        {
            // An unchanged value raises nothing. A changed one rebuilds only once a tree has been
            // built, so setting these before the first BuildLayouts just stores them.
            if (field == value) return;
            field = value;
            OnPropertyChanged(name);
            if (ExportLayoutsForBind != null)
                BuildLayouts();
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
