/*
 * Holds the export settings edited in the settings window. The constructor loads them from
 * Properties.Settings.Default and SaveSettings writes them back. Enum choices are stored in the
 * settings as ints and cast both ways, so the stored numbers must match the enum members. The file
 * paths, remap flags and mapping setup raise PropertyChanged, so values set from the window's
 * browse and mapping handlers show in bound controls. The plain enum and bool auto-properties
 * raise nothing. The mapping setup list is loaded lazily and can be replaced as a whole.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.Civil.AeccExportToDwgDgn.Properties;
using Autodesk.Civil.AeccExportToDwgDgn.Source;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    /// <summary>
    /// [MVVM] The export settings window's state, read from the settings when made and written
    /// back by SaveSettings (the window's OK).
    /// </summary>
    public class ExportSettingsViewModel : INotifyPropertyChanged
    {
        private string _seedFile;
        private string _dwsFile;
        private string _remappingFile;
        private bool _useRemappingFile;
        private bool _remapColorBookToIndexChecked;
        private string _selectedDgnMappingSetup;
        private ItemsSourceDgnMappingSetup _itemsDgnMappingSetup;

        public ExportSettingsViewModel()
        {
            var settings = Properties.Settings.Default;
            // These casts do not check the range, so a stored int that matches no member becomes
            // an unnamed enum value.
            SelectedExportFileType = (ViewModelEnum.ExportFileType)settings.ExportFileType;
            SelectedDwgVersion = (AeccUiMgd.ExportSaveFormat)settings.DwgFileFormat;
            SelectedDgnVersion = (ViewModelEnum.DgnVersion)settings.DgnVersion;
            SelectedDgnConversionUnits = (ViewModelEnum.DgnConversionUnits)settings.DgnConversionUnits;
            SelectedAcadColorBookRemapOption = (ViewModelEnum.AcadColorBookRemapOption)settings.AcadColorBookRemapOption;
            ExportFeatureLineAs3D = settings.ExportFeatureLineAs3D;
            // An empty seed or DWS path in the settings falls back to the Utils default path, so
            // the box shows a path rather than a blank.
            _seedFile = string.IsNullOrEmpty(settings.SeedFile) ? Utils.GetSeedFilePath() : settings.SeedFile;
            _dwsFile = string.IsNullOrEmpty(settings.DwsFile) ? Utils.GetDefaultDwsFilePath() : settings.DwsFile;
            _useRemappingFile = settings.UseRemappingFile;
            // The remapping file has no fallback and may stay null or empty.
            _remappingFile = settings.RemappingFile;
            _remapColorBookToIndexChecked = settings.RemapColorBookToIndex;
            ReplaceByLayerPropertiesWithLayerProperties = settings.ReplaceByLayerProperties;
            // An empty stored setup name becomes the standard setup name from resources; the
            // window does the same when the selected setup is missing from a reloaded list.
            _selectedDgnMappingSetup = string.IsNullOrEmpty(settings.DgnMappingSetup) ? Resources.DGNMappingSetupStandard : settings.DgnMappingSetup;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// These auto-properties raise no PropertyChanged, so setting them from code does not
        /// update bound controls.
        /// </summary>
        public ViewModelEnum.ExportFileType SelectedExportFileType { get; set; }
        public AeccUiMgd.ExportSaveFormat SelectedDwgVersion { get; set; }
        public ViewModelEnum.DgnVersion SelectedDgnVersion { get; set; }
        public ViewModelEnum.DgnConversionUnits SelectedDgnConversionUnits { get; set; }
        public ViewModelEnum.AcadColorBookRemapOption SelectedAcadColorBookRemapOption { get; set; }
        public bool ExportFeatureLineAs3D { get; set; }
        public bool ReplaceByLayerPropertiesWithLayerProperties { get; set; }

        public string SeedFile { get { return _seedFile; } set { _seedFile = value; OnPropertyChanged(nameof(SeedFile)); } }
        public string DwsFile { get { return _dwsFile; } set { _dwsFile = value; OnPropertyChanged(nameof(DwsFile)); } }
        public string RemappingFile { get { return _remappingFile; } set { _remappingFile = value; OnPropertyChanged(nameof(RemappingFile)); } }
        public bool UseRemappingFile { get { return _useRemappingFile; } set { _useRemappingFile = value; OnPropertyChanged(nameof(UseRemappingFile)); } }
        /// <summary>
        /// The window binds the remap check box, and the enabled state of the mapping setup combo
        /// box and button, to this property, so unchecking it disables those controls.
        /// </summary>
        public bool RemapColorBookToIndexChecked { get { return _remapColorBookToIndexChecked; } set { _remapColorBookToIndexChecked = value; OnPropertyChanged(nameof(RemapColorBookToIndexChecked)); } }
        public string SelectedDgnMappingSetup { get { return _selectedDgnMappingSetup; } set { _selectedDgnMappingSetup = value; OnPropertyChanged(nameof(SelectedDgnMappingSetup)); } }

        /// <summary>The mapping setups the settings window offers, read from the setups file on first use.</summary>
        public ItemsSourceDgnMappingSetup ItemsDgnMappingSetup
        {
            get
            {
                // Loaded from the setups file through Utils.GetDgnMappingSetupsFromIniFile on the
                // first get; later gets return the same collection until the setter replaces it.
                if (_itemsDgnMappingSetup == null)
                {
                    _itemsDgnMappingSetup = new ItemsSourceDgnMappingSetup();
                    Utils.GetDgnMappingSetupsFromIniFile(out List<string> names, false);
                    names.ForEach(n => _itemsDgnMappingSetup.Append(n));
                }
                return _itemsDgnMappingSetup;
            }
            set
            {
                // Replacing the collection raises PropertyChanged, so the combo box's ItemsSource
                // binding picks up the new list.
                _itemsDgnMappingSetup = value;
                OnPropertyChanged(nameof(ItemsDgnMappingSetup));
            }
        }

        /// <summary>
        /// Writes every property back, turning null paths and a null setup name into empty strings,
        /// then calls Save. On the next load the constructor turns an empty seed path, DWS path or
        /// setup name back into its default, so a cleared seed path returns as the default path.
        /// </summary>
        internal void SaveSettings(Properties.Settings settings)
        {
            settings.ExportFileType = (int)SelectedExportFileType;
            settings.DwgFileFormat = (int)SelectedDwgVersion;
            settings.DgnVersion = (int)SelectedDgnVersion;
            settings.DgnConversionUnits = (int)SelectedDgnConversionUnits;
            settings.AcadColorBookRemapOption = (int)SelectedAcadColorBookRemapOption;
            settings.ExportFeatureLineAs3D = ExportFeatureLineAs3D;
            settings.SeedFile = SeedFile ?? string.Empty;
            settings.DwsFile = DwsFile ?? string.Empty;
            settings.UseRemappingFile = UseRemappingFile;
            settings.RemappingFile = RemappingFile ?? string.Empty;
            settings.RemapColorBookToIndex = RemapColorBookToIndexChecked;
            settings.ReplaceByLayerProperties = ReplaceByLayerPropertiesWithLayerProperties;
            settings.DgnMappingSetup = SelectedDgnMappingSetup ?? string.Empty;
            settings.Save();
        }

        private void OnPropertyChanged(string name)
        {
            // The null-conditional call skips raising the event when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
