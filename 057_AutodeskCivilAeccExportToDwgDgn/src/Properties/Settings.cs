/*
 * Keeps the export window's choices per user through ApplicationSettingsBase. One shared instance,
 * wrapped by Synchronized so that access from several threads is locked, is reached through
 * Default. Each property reads or writes the settings indexer under a key equal to its own name.
 * Until a value is saved, the string in DefaultSettingValue, converted to the property's type, is
 * returned. Values persist only when Save is called, which ExportViewModel.SaveSettings does; int
 * properties hold ViewModelEnum values.
 */
using System.Configuration;

namespace Autodesk.Civil.AeccExportToDwgDgn.Properties
{
    /// <summary>The export choices kept between sessions (user settings).</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a wrapper whose members lock, so Default and every reader share
        /// this one locked instance.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// The indexer key must equal a property name on this class, or the lookup throws
        /// SettingsPropertyNotFoundException; the getter's cast unboxes the stored int.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DwgFileFormat
        {
            get { return (int)this["DwgFileFormat"]; }
            set { this["DwgFileFormat"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ExportFeatureLineAs3D
        {
            get { return (bool)this["ExportFeatureLineAs3D"]; }
            set { this["ExportFeatureLineAs3D"] = value; }
        }

        /// <summary>
        /// 0 is ExDwg in ViewModelEnum.ExportFileType, so a first run selects ExDwg.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int ExportFileType
        {
            get { return (int)this["ExportFileType"]; }
            set { this["ExportFileType"] = value; }
        }

        /// <summary>
        /// 0 is Ignore in ViewModelEnum.XREFOption; ExportViewModel casts the stored int back to
        /// that enum.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int XrefOption
        {
            get { return (int)this["XrefOption"]; }
            set { this["XrefOption"] = value; }
        }

        /// <summary>
        /// An empty default gives an empty string, not null; ExportViewModel also writes empty
        /// strings in place of null folders.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SourceFolder
        {
            get { return (string)this["SourceFolder"]; }
            set { this["SourceFolder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DestinationFolder
        {
            get { return (string)this["DestinationFolder"]; }
            set { this["DestinationFolder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseDrawingsInFolder
        {
            get { return (bool)this["UseDrawingsInFolder"]; }
            set { this["UseDrawingsInFolder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IncludeSubFolders
        {
            get { return (bool)this["IncludeSubFolders"]; }
            set { this["IncludeSubFolders"] = value; }
        }

        /// <summary>
        /// The only bool setting that starts true, so sheets are included until the user clears it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IncludeSheets
        {
            get { return (bool)this["IncludeSheets"]; }
            set { this["IncludeSheets"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string FileNamePrefix
        {
            get { return (string)this["FileNamePrefix"]; }
            set { this["FileNamePrefix"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string FileNameSuffix
        {
            get { return (string)this["FileNameSuffix"]; }
            set { this["FileNameSuffix"] = value; }
        }

        /// <summary>
        /// 1 is V8 in ViewModelEnum.DgnVersion; unlike the other enum-backed settings, it does not
        /// start at the enum's first value.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int DgnVersion
        {
            get { return (int)this["DgnVersion"]; }
            set { this["DgnVersion"] = value; }
        }

        /// <summary>
        /// 0 is Master in ViewModelEnum.DgnConversionUnits.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DgnConversionUnits
        {
            get { return (int)this["DgnConversionUnits"]; }
            set { this["DgnConversionUnits"] = value; }
        }

        /// <summary>
        /// 0 is UseAcadColorBookColor in ViewModelEnum.AcadColorBookRemapOption.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int AcadColorBookRemapOption
        {
            get { return (int)this["AcadColorBookRemapOption"]; }
            set { this["AcadColorBookRemapOption"] = value; }
        }

        /// <summary>
        /// SeedFile, DwsFile and RemappingFile all start as empty strings until a path is saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SeedFile
        {
            get { return (string)this["SeedFile"]; }
            set { this["SeedFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DwsFile
        {
            get { return (string)this["DwsFile"]; }
            set { this["DwsFile"] = value; }
        }

        /// <summary>
        /// A flag separate from RemappingFile, so a saved path can stay stored while this is false.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseRemappingFile
        {
            get { return (bool)this["UseRemappingFile"]; }
            set { this["UseRemappingFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RemappingFile
        {
            get { return (string)this["RemappingFile"]; }
            set { this["RemappingFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RemapColorBookToIndex
        {
            get { return (bool)this["RemapColorBookToIndex"]; }
            set { this["RemapColorBookToIndex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ReplaceByLayerProperties
        {
            get { return (bool)this["ReplaceByLayerProperties"]; }
            set { this["ReplaceByLayerProperties"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DgnMappingSetup
        {
            get { return (string)this["DgnMappingSetup"]; }
            set { this["DgnMappingSetup"] = value; }
        }
    }
}
