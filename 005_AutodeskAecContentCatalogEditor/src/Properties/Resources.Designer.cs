namespace Autodesk.Aec.Content.CatalogEditor.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Autodesk.Aec.Content.CatalogEditor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Part Wizard.
        /// </summary>
        public static string AddPartWizardBannerTitle {
            get {
                return ResourceManager.GetString("AddPartWizardBannerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Banner {
            get {
                object obj = ResourceManager.GetObject("Banner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _About.
        /// </summary>
        public static string CaptionAbout {
            get {
                return ResourceManager.GetString("CaptionAbout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Batch Import.
        /// </summary>
        public static string CaptionBatchImport {
            get {
                return ResourceManager.GetString("CaptionBatchImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string CaptionDelete {
            get {
                return ResourceManager.GetString("CaptionDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string CaptionEdit {
            get {
                return ResourceManager.GetString("CaptionEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Exit.
        /// </summary>
        public static string CaptionExit {
            get {
                return ResourceManager.GetString("CaptionExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string CaptionFile {
            get {
                return ResourceManager.GetString("CaptionFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string CaptionHelp {
            get {
                return ResourceManager.GetString("CaptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Import.
        /// </summary>
        public static string CaptionImport {
            get {
                return ResourceManager.GetString("CaptionImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Info.
        /// </summary>
        public static string CaptionInfo {
            get {
                return ResourceManager.GetString("CaptionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OptionDataValidation.
        /// </summary>
        public static string CaptionIsDataValidationDialogVisible {
            get {
                return ResourceManager.GetString("CaptionIsDataValidationDialogVisible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _New.
        /// </summary>
        public static string CaptionNew {
            get {
                return ResourceManager.GetString("CaptionNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Open.
        /// </summary>
        public static string CaptionOpen {
            get {
                return ResourceManager.GetString("CaptionOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        public static string CaptionOptions {
            get {
                return ResourceManager.GetString("CaptionOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent Files.
        /// </summary>
        public static string CaptionRecent {
            get {
                return ResourceManager.GetString("CaptionRecent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Redo.
        /// </summary>
        public static string CaptionRedo {
            get {
                return ResourceManager.GetString("CaptionRedo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re_fresh.
        /// </summary>
        public static string CaptionRefresh {
            get {
                return ResourceManager.GetString("CaptionRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Save.
        /// </summary>
        public static string CaptionSave {
            get {
                return ResourceManager.GetString("CaptionSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save _As...
        /// </summary>
        public static string CaptionSaveAs {
            get {
                return ResourceManager.GetString("CaptionSaveAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools.
        /// </summary>
        public static string CaptionTool {
            get {
                return ResourceManager.GetString("CaptionTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Undo.
        /// </summary>
        public static string CaptionUndo {
            get {
                return ResourceManager.GetString("CaptionUndo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Points.
        /// </summary>
        public static string ConnectionPointsPageTitle {
            get {
                return ResourceManager.GetString("ConnectionPointsPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configuration of the connection points of your content component..
        /// </summary>
        public static string ContentConnectionPointsPageDescription {
            get {
                return ResourceManager.GetString("ContentConnectionPointsPageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Package Files (*.package.archcontent)|*.package.archcontent.
        /// </summary>
        public static string ContentFileFilter {
            get {
                return ResourceManager.GetString("ContentFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The description and thumbnails of your content component.
        /// </summary>
        public static string ContentModelPropertiesPageDescription {
            get {
                return ResourceManager.GetString("ContentModelPropertiesPageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string DescriptionColumnHeader {
            get {
                return ResourceManager.GetString("DescriptionColumnHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Open &amp;&amp; Edit.
        /// </summary>
        public static string FidManufacturOpenEditItem {
            get {
                return ResourceManager.GetString("FidManufacturOpenEditItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty Catalogs (*.emptycatalog)|*.emptycatalog|All Files (*.*)|*.*.
        /// </summary>
        public static string FileFilterCatalog {
            get {
                return ResourceManager.GetString("FileFilterCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NewCatalog.
        /// </summary>
        public static string FileNameNewCatalog {
            get {
                return ResourceManager.GetString("FileNameNewCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Byte.
        /// </summary>
        public static string FileSizeBytes {
            get {
                return ResourceManager.GetString("FileSizeBytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0:F2} EB.
        /// </summary>
        public static string FileSizeEB {
            get {
                return ResourceManager.GetString("FileSizeEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0:F2} GB.
        /// </summary>
        public static string FileSizeGB {
            get {
                return ResourceManager.GetString("FileSizeGB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0:F2} KB.
        /// </summary>
        public static string FileSizeKB {
            get {
                return ResourceManager.GetString("FileSizeKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0:F2} MB.
        /// </summary>
        public static string FileSizeMB {
            get {
                return ResourceManager.GetString("FileSizeMB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0:F2} PB.
        /// </summary>
        public static string FileSizePB {
            get {
                return ResourceManager.GetString("FileSizePB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0:F2} TB.
        /// </summary>
        public static string FileSizeTB {
            get {
                return ResourceManager.GetString("FileSizeTB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Blanks).
        /// </summary>
        public static string FilterItemBlanks {
            get {
                return ResourceManager.GetString("FilterItemBlanks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Select All).
        /// </summary>
        public static string FilterItemSelectAll {
            get {
                return ResourceManager.GetString("FilterItemSelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The properties of your content component.
        /// </summary>
        public static string GeneralPageDescription {
            get {
                return ResourceManager.GetString("GeneralPageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string GeneralPageTitle {
            get {
                return ResourceManager.GetString("GeneralPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imperial.
        /// </summary>
        public static string IMPERIAL {
            get {
                return ResourceManager.GetString("IMPERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric.
        /// </summary>
        public static string METRIC {
            get {
                return ResourceManager.GetString("METRIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Properties.
        /// </summary>
        public static string ModelPropertiesPageTitle {
            get {
                return ResourceManager.GetString("ModelPropertiesPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The part is deleted because of the disconnect of matched Part Family..
        /// </summary>
        public static string MsgCannotRemovedWarning {
            get {
                return ResourceManager.GetString("MsgCannotRemovedWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Catalog file &apos;{0}&apos; can not be opened because it is being used by another process..
        /// </summary>
        public static string MsgCatalogFileAccess {
            get {
                return ResourceManager.GetString("MsgCatalogFileAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Catalog file &apos;{0}&apos; can not be opened because access is violated..
        /// </summary>
        public static string MsgCatalogFileAccessViolation {
            get {
                return ResourceManager.GetString("MsgCatalogFileAccessViolation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Catalog file &apos;{0}&apos; does not exist..
        /// </summary>
        public static string MsgCatalogFileInvalidPath {
            get {
                return ResourceManager.GetString("MsgCatalogFileInvalidPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new catalog failed. {0}.
        /// </summary>
        public static string MsgCatalogFileNewFailed {
            get {
                return ResourceManager.GetString("MsgCatalogFileNewFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open catalog &apos;{0}&apos; failed..
        /// </summary>
        public static string MsgCatalogFileOpenFailed {
            get {
                return ResourceManager.GetString("MsgCatalogFileOpenFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh catalog &apos;{0}&apos; failed..
        /// </summary>
        public static string MsgCatalogFileRefreshFailed {
            get {
                return ResourceManager.GetString("MsgCatalogFileRefreshFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as catalog &apos;{0}&apos; failed..
        /// </summary>
        public static string MsgCatalogFileSaveAsFailed {
            get {
                return ResourceManager.GetString("MsgCatalogFileSaveAsFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The cataog &apos;{0}&apos;is readonly and can not be saved..
        /// </summary>
        public static string MsgCatalogFileSaveAsReadOnlyFile {
            get {
                return ResourceManager.GetString("MsgCatalogFileSaveAsReadOnlyFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save catalog &apos;{0}&apos; failed..
        /// </summary>
        public static string MsgCatalogFileSaveFailed {
            get {
                return ResourceManager.GetString("MsgCatalogFileSaveFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column &apos;{0}&apos; value is required and different from default value : &apos;{1}&apos;.
        /// </summary>
        public static string MsgColumnValueRequired {
            get {
                return ResourceManager.GetString("MsgColumnValueRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When you delete a part cannot be undone.  Do you want to delete the selected part?.
        /// </summary>
        public static string MsgConfirmDeletePart {
            get {
                return ResourceManager.GetString("MsgConfirmDeletePart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When you delete a part family cannot be undone.  Do you want to delete the part family?.
        /// </summary>
        public static string MsgConfirmDeletePartFamily {
            get {
                return ResourceManager.GetString("MsgConfirmDeletePartFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When you delete a row cannot be undone.  Do you want to delete the selected row?.
        /// </summary>
        public static string MsgConfirmDeleteReferenceData {
            get {
                return ResourceManager.GetString("MsgConfirmDeleteReferenceData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure to override catalog &apos;{0}&apos; ?.
        /// </summary>
        public static string MsgConfirmSave {
            get {
                return ResourceManager.GetString("MsgConfirmSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save your changes?.
        /// </summary>
        public static string MsgConfirmSaveChanges {
            get {
                return ResourceManager.GetString("MsgConfirmSaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to cancel the creation of your new part?.
        /// </summary>
        public static string MsgConfirmWizardCancel {
            get {
                return ResourceManager.GetString("MsgConfirmWizardCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to extract content file &apos;{0}&apos;..
        /// </summary>
        public static string MsgContentFileExtractFailed {
            get {
                return ResourceManager.GetString("MsgContentFileExtractFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure to import catalogs of content package:.
        /// </summary>
        public static string MsgDirectImportDescriptionContentFormat {
            get {
                return ResourceManager.GetString("MsgDirectImportDescriptionContentFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct import.
        /// </summary>
        public static string MsgDirectImportDescriptionTitle {
            get {
                return ResourceManager.GetString("MsgDirectImportDescriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PartFamily already existed with the name &quot;{0}&quot;. Please change it.
        /// </summary>
        public static string MsgErrorRenamePartFamily {
            get {
                return ResourceManager.GetString("MsgErrorRenamePartFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part family name can not be empty. Please change it.
        /// </summary>
        public static string MsgErrorRenamePartFamilybyEmpty {
            get {
                return ResourceManager.GetString("MsgErrorRenamePartFamilybyEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entering &apos;{0}&apos; is required..
        /// </summary>
        public static string MsgInputRequired {
            get {
                return ResourceManager.GetString("MsgInputRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered value &apos;{0}&apos; is out of range: {1} to {2}..
        /// </summary>
        public static string MsgIntegerSizeOverflow {
            get {
                return ResourceManager.GetString("MsgIntegerSizeOverflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered value &apos;{0}&apos; is not a valid Boolean. Values of both {1} and {2} are accepted..
        /// </summary>
        public static string MsgInvalidBoolean {
            get {
                return ResourceManager.GetString("MsgInvalidBoolean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content package file must have extension &apos;.archcontent&apos;.
        /// </summary>
        public static string MsgInvalidContentPackage {
            get {
                return ResourceManager.GetString("MsgInvalidContentPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered value &apos;{0}&apos; is not a valid Number..
        /// </summary>
        public static string MsgInvalidDouble {
            get {
                return ResourceManager.GetString("MsgInvalidDouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered value &apos;{0}&apos; is not a valid Integer..
        /// </summary>
        public static string MsgInvalidInteger {
            get {
                return ResourceManager.GetString("MsgInvalidInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The new PartFamily name can not be empty. Please enter a PartFamily name..
        /// </summary>
        public static string MsgNewPartFamilyNameEmpty {
            get {
                return ResourceManager.GetString("MsgNewPartFamilyNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Validation.
        /// </summary>
        public static string MsgOptionDataValidation {
            get {
                return ResourceManager.GetString("MsgOptionDataValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered value &apos;{0}&apos; is out of range: {1} .. {2}.
        /// </summary>
        public static string MsgOutOfRangeErrorFormat {
            get {
                return ResourceManager.GetString("MsgOutOfRangeErrorFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to parts already exists.
        /// </summary>
        public static string MsgPartAlreadyExists {
            get {
                return ResourceManager.GetString("MsgPartAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered value &apos;{0}&apos; precision exceeds allowed precision {1:F2}..
        /// </summary>
        public static string MsgPrecisionErrorFormat {
            get {
                return ResourceManager.GetString("MsgPrecisionErrorFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save reference data failed..
        /// </summary>
        public static string MsgSaveReferenceDataFailed {
            get {
                return ResourceManager.GetString("MsgSaveReferenceDataFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oversized string entered. Limited to {0} characters..
        /// </summary>
        public static string MsgStringLengthOverflow {
            get {
                return ResourceManager.GetString("MsgStringLengthOverflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit type of unit &apos;{0}&apos; does not match unit type of definition &apos;{1}&apos;..
        /// </summary>
        public static string MsgUnitTypeMismatch {
            get {
                return ResourceManager.GetString("MsgUnitTypeMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown error found. {0}.
        /// </summary>
        public static string MsgUnknowError {
            get {
                return ResourceManager.GetString("MsgUnknowError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table &apos;{0}&apos; does not exist in table container..
        /// </summary>
        public static string MsgWarningNotReferenceData {
            get {
                return ResourceManager.GetString("MsgWarningNotReferenceData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration of the connection points of your part family..
        /// </summary>
        public static string NonContentConnectionPointsPageDescription {
            get {
                return ResourceManager.GetString("NonContentConnectionPointsPageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration of the description and thumbnails of your part family..
        /// </summary>
        public static string NonContentModelPropertiesPageDescription {
            get {
                return ResourceManager.GetString("NonContentModelPropertiesPageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config.
        /// </summary>
        public static string PartConfig {
            get {
                return ResourceManager.GetString("PartConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the part type for your content part..
        /// </summary>
        public static string PartTypePageDescription {
            get {
                return ResourceManager.GetString("PartTypePageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part Type.
        /// </summary>
        public static string PartTypePageTitle {
            get {
                return ResourceManager.GetString("PartTypePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are currently saving your new part..
        /// </summary>
        public static string SaveProgressDialogText {
            get {
                return ResourceManager.GetString("SaveProgressDialogText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First, select the part type.
        /// </summary>
        public static string SelectPartTypeDescription {
            get {
                return ResourceManager.GetString("SelectPartTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Untitled -.
        /// </summary>
        public static string TitelMainWindowNewFileFormat {
            get {
                return ResourceManager.GetString("TitelMainWindowNewFileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new part.
        /// </summary>
        public static string TitleConfirmWizardCancel {
            get {
                return ResourceManager.GetString("TitleConfirmWizardCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Part.
        /// </summary>
        public static string TitleDeletePart {
            get {
                return ResourceManager.GetString("TitleDeletePart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete part Family.
        /// </summary>
        public static string TitleDeletePartFamily {
            get {
                return ResourceManager.GetString("TitleDeletePartFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part Catalog Editor.
        /// </summary>
        public static string TitleMainWindow {
            get {
                return ResourceManager.GetString("TitleMainWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Rename Part Family.
        /// </summary>
        public static string TitleMsgErrorRenamePartFamily {
            get {
                return ResourceManager.GetString("TitleMsgErrorRenamePartFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Readonly.
        /// </summary>
        public static string TitleReadOnly {
            get {
                return ResourceManager.GetString("TitleReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Reference Data.
        /// </summary>
        public static string TitleReferenceDialog {
            get {
                return ResourceManager.GetString("TitleReferenceDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Batch Import..
        /// </summary>
        public static string ToolTipBatchImport {
            get {
                return ResourceManager.GetString("ToolTipBatchImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete (Ctrl+Delete).
        /// </summary>
        public static string ToolTipDelete {
            get {
                return ResourceManager.GetString("ToolTipDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import (Ctrl+M) ..
        /// </summary>
        public static string ToolTipImport {
            get {
                return ResourceManager.GetString("ToolTipImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Info (Ctrl+U)..
        /// </summary>
        public static string ToolTipInfo {
            get {
                return ResourceManager.GetString("ToolTipInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New (Ctrl+N)..
        /// </summary>
        public static string ToolTipNew {
            get {
                return ResourceManager.GetString("ToolTipNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open (Ctrl+O).
        /// </summary>
        public static string ToolTipOpen {
            get {
                return ResourceManager.GetString("ToolTipOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redo (Ctrl+Y).
        /// </summary>
        public static string ToolTipRedo {
            get {
                return ResourceManager.GetString("ToolTipRedo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh (F5).
        /// </summary>
        public static string ToolTipRefresh {
            get {
                return ResourceManager.GetString("ToolTipRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save (Ctrl+S).
        /// </summary>
        public static string ToolTipSave {
            get {
                return ResourceManager.GetString("ToolTipSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save As (Ctrl+Shift+S)..
        /// </summary>
        public static string ToolTipSaveAs {
            get {
                return ResourceManager.GetString("ToolTipSaveAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo (Ctrl+Z)..
        /// </summary>
        public static string ToolTipUndo {
            get {
                return ResourceManager.GetString("ToolTipUndo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Part Wizard.
        /// </summary>
        public static string WizardTitle {
            get {
                return ResourceManager.GetString("WizardTitle", resourceCulture);
            }
        }
        
        public static string TransDelete {
            get {
                return ResourceManager.GetString("TransDelete", resourceCulture);
            }
        }
        
        public static string TransInsert {
            get {
                return ResourceManager.GetString("TransInsert", resourceCulture);
            }
        }
        
        public static string TransUpdate {
            get {
                return ResourceManager.GetString("TransUpdate", resourceCulture);
            }
        }
    }
}
