/*
 * Looks up the part's localized strings. One ResourceManager over the named resource in this
 * assembly is made on first use. Each string property asks it for the value under its own key,
 * using Culture. Nothing but the manager is cached, so each property read goes through GetString
 * again.
 */
namespace Autodesk.Civil.AeccExportToDwgDgn.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>The part's strings, from Properties/Resources.resx.</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on the first read of ResourceManager or of any string property, and
                // reused after that.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Autodesk.Civil.AeccExportToDwgDgn.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which makes GetString use the current UI culture; a culture set here
        /// applies to every later property read.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// GetString returns null when no resource has this key, so each of these properties can
        /// yield null rather than throw.
        /// </summary>
        internal static string CheckBox_RemapAutocadColorBook => ResourceManager.GetString("CheckBox_RemapAutocadColorBook", resourceCulture);

        internal static string DGNMappingSetupStandard => ResourceManager.GetString("DGNMappingSetupStandard", resourceCulture);

        /// <summary>
        /// Each property passes its key as a literal, so renaming a property leaves its lookup
        /// unchanged, while a key changed only in the resource file makes it return null.
        /// </summary>
        internal static string ExportFailInfo => ResourceManager.GetString("ExportFailInfo", resourceCulture);

        internal static string ExportedFilesInfo => ResourceManager.GetString("ExportedFilesInfo", resourceCulture);

        internal static string ProgressingFileInfo => ResourceManager.GetString("ProgressingFileInfo", resourceCulture);

        internal static string STRING_ALL_FILES_FILTER => ResourceManager.GetString("STRING_ALL_FILES_FILTER", resourceCulture);

        internal static string STRING_CSV_FILTER => ResourceManager.GetString("STRING_CSV_FILTER", resourceCulture);

        internal static string STRING_DGN_FILTER => ResourceManager.GetString("STRING_DGN_FILTER", resourceCulture);

        internal static string STRING_DWG_NOT_NAMED => ResourceManager.GetString("STRING_DWG_NOT_NAMED", resourceCulture);

        internal static string STRING_DWS_FILTER => ResourceManager.GetString("STRING_DWS_FILTER", resourceCulture);

        internal static string STRING_EXPORT_CIVIL_3D_DRAWING => ResourceManager.GetString("STRING_EXPORT_CIVIL_3D_DRAWING", resourceCulture);

        internal static string STRING_MICROSTATION_IS_RUNNING => ResourceManager.GetString("STRING_MICROSTATION_IS_RUNNING", resourceCulture);

        internal static string STRING_MSG_INVALID_DWS_FILE => ResourceManager.GetString("STRING_MSG_INVALID_DWS_FILE", resourceCulture);

        internal static string STRING_MSG_INVALID_MAPPING_TABLE_FILE => ResourceManager.GetString("STRING_MSG_INVALID_MAPPING_TABLE_FILE", resourceCulture);

        internal static string STRING_MSG_INVALID_SEED_FILE => ResourceManager.GetString("STRING_MSG_INVALID_SEED_FILE", resourceCulture);

        internal static string SelectDestinationFolderDialogDesc => ResourceManager.GetString("SelectDestinationFolderDialogDesc", resourceCulture);

        internal static string SelectSouceFolderDialogDesc => ResourceManager.GetString("SelectSouceFolderDialogDesc", resourceCulture);

        internal static string TaskDialogFCButton3Text => ResourceManager.GetString("TaskDialogFCButton3Text", resourceCulture);

        internal static string TaskDialogFCContentText => ResourceManager.GetString("TaskDialogFCContentText", resourceCulture);

        internal static string TaskDialogSourceFolderContentText => ResourceManager.GetString("TaskDialogSourceFolderContentText", resourceCulture);
    }
}
