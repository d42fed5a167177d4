namespace ObreRel.C3D.ProjectExplorer.Resources {
    internal partial class Global {
        
        internal static string UICaption_SaveTableStyleAs {
            get {
                return ResourceManager.GetString("UICaption_SaveTableStyleAs", resourceCulture);
            }
        }
        
        internal static string UICaption_Search {
            get {
                return ResourceManager.GetString("UICaption_Search", resourceCulture);
            }
        }
        
        internal static string UICaption_SetDescription {
            get {
                return ResourceManager.GetString("UICaption_SetDescription", resourceCulture);
            }
        }
        
        internal static string UICaption_SetNotesRowText {
            get {
                return ResourceManager.GetString("UICaption_SetNotesRowText", resourceCulture);
            }
        }
        
        internal static string UICaption_SetStyle {
            get {
                return ResourceManager.GetString("UICaption_SetStyle", resourceCulture);
            }
        }
        
        internal static string UICaption_SetValue {
            get {
                return ResourceManager.GetString("UICaption_SetValue", resourceCulture);
            }
        }
        
        internal static string UICaption_TableOptions {
            get {
                return ResourceManager.GetString("UICaption_TableOptions", resourceCulture);
            }
        }
        
        internal static string UIMB_AddedToExistingObjectSet {
            get {
                return ResourceManager.GetString("UIMB_AddedToExistingObjectSet", resourceCulture);
            }
        }
        
        internal static string UIMB_NavigateToObjectSetsTab {
            get {
                return ResourceManager.GetString("UIMB_NavigateToObjectSetsTab", resourceCulture);
            }
        }
        
        internal static string UIMB_NewObjectSetCreated {
            get {
                return ResourceManager.GetString("UIMB_NewObjectSetCreated", resourceCulture);
            }
        }
        
        internal static string UIOS_DynamicTriggerDescription {
            get {
                return ResourceManager.GetString("UIOS_DynamicTriggerDescription", resourceCulture);
            }
        }
        
        internal static string UIOS_ManualTriggerDescription {
            get {
                return ResourceManager.GetString("UIOS_ManualTriggerDescription", resourceCulture);
            }
        }
        
        internal static string UIStyle_DefaultFileName_LayoutStyle {
            get {
                return ResourceManager.GetString("UIStyle_DefaultFileName_LayoutStyle", resourceCulture);
            }
        }
        
        internal static string UIStyle_DefaultFileName_PreferencesStyle {
            get {
                return ResourceManager.GetString("UIStyle_DefaultFileName_PreferencesStyle", resourceCulture);
            }
        }
        
        internal static string UIStyle_DefaultFileName_ReportStyle {
            get {
                return ResourceManager.GetString("UIStyle_DefaultFileName_ReportStyle", resourceCulture);
            }
        }
        
        internal static string UIStyle_DefaultFileName_TableStyle {
            get {
                return ResourceManager.GetString("UIStyle_DefaultFileName_TableStyle", resourceCulture);
            }
        }
        
        internal static string UITP_AlignmentEntities {
            get {
                return ResourceManager.GetString("UITP_AlignmentEntities", resourceCulture);
            }
        }
        
        internal static string UITP_AlignmentPIs {
            get {
                return ResourceManager.GetString("UITP_AlignmentPIs", resourceCulture);
            }
        }
        
        internal static string UITP_AlignmentStations {
            get {
                return ResourceManager.GetString("UITP_AlignmentStations", resourceCulture);
            }
        }
        
        internal static string UITP_Appurtenances {
            get {
                return ResourceManager.GetString("UITP_Appurtenances", resourceCulture);
            }
        }
        
        internal static string UITP_Assembly_PropertySets {
            get {
                return ResourceManager.GetString("UITP_Assembly_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_AssemblyCorridorRefs {
            get {
                return ResourceManager.GetString("UITP_AssemblyCorridorRefs", resourceCulture);
            }
        }
        
        internal static string UITP_BlockAttributes {
            get {
                return ResourceManager.GetString("UITP_BlockAttributes", resourceCulture);
            }
        }
        
        internal static string UITP_BlockReference_PropertySets {
            get {
                return ResourceManager.GetString("UITP_BlockReference_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_BlockReferences {
            get {
                return ResourceManager.GetString("UITP_BlockReferences", resourceCulture);
            }
        }
        
        internal static string UITP_CantCurves {
            get {
                return ResourceManager.GetString("UITP_CantCurves", resourceCulture);
            }
        }
        
        internal static string UITP_Catchment_PropertySets {
            get {
                return ResourceManager.GetString("UITP_Catchment_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_CatchmentBdryPoints {
            get {
                return ResourceManager.GetString("UITP_CatchmentBdryPoints", resourceCulture);
            }
        }
        
        internal static string UITP_Cells {
            get {
                return ResourceManager.GetString("UITP_Cells", resourceCulture);
            }
        }
        
        internal static string UITP_CogoPoint_PropertySets {
            get {
                return ResourceManager.GetString("UITP_CogoPoint_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_CogoPoints {
            get {
                return ResourceManager.GetString("UITP_CogoPoints", resourceCulture);
            }
        }
        
        internal static string UITP_Corridor_PropertySets {
            get {
                return ResourceManager.GetString("UITP_Corridor_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_CorridorBaselines {
            get {
                return ResourceManager.GetString("UITP_CorridorBaselines", resourceCulture);
            }
        }
        
        internal static string UITP_CorridorFeatureLinePoints {
            get {
                return ResourceManager.GetString("UITP_CorridorFeatureLinePoints", resourceCulture);
            }
        }
        
        internal static string UITP_CorridorFeatureLines {
            get {
                return ResourceManager.GetString("UITP_CorridorFeatureLines", resourceCulture);
            }
        }
        
        internal static string UITP_FeatureLine_PropertySets {
            get {
                return ResourceManager.GetString("UITP_FeatureLine_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_Fittings {
            get {
                return ResourceManager.GetString("UITP_Fittings", resourceCulture);
            }
        }
        
        internal static string UITP_FlowPathSegments {
            get {
                return ResourceManager.GetString("UITP_FlowPathSegments", resourceCulture);
            }
        }
        
        internal static string UITP_NetworkPart_PropertySets {
            get {
                return ResourceManager.GetString("UITP_NetworkPart_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_NetworkParts {
            get {
                return ResourceManager.GetString("UITP_NetworkParts", resourceCulture);
            }
        }
        
        internal static string UITP_ObjectSetContent {
            get {
                return ResourceManager.GetString("UITP_ObjectSetContent", resourceCulture);
            }
        }
        
        internal static string UITP_Parcel_PropertySets {
            get {
                return ResourceManager.GetString("UITP_Parcel_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_ParcelSegments {
            get {
                return ResourceManager.GetString("UITP_ParcelSegments", resourceCulture);
            }
        }
        
        internal static string UITP_PipeRun {
            get {
                return ResourceManager.GetString("UITP_PipeRun", resourceCulture);
            }
        }
        
        internal static string UITP_Pipes {
            get {
                return ResourceManager.GetString("UITP_Pipes", resourceCulture);
            }
        }
        
        internal static string UITP_Pressure_Pipes {
            get {
                return ResourceManager.GetString("UITP_Pressure_Pipes", resourceCulture);
            }
        }
        
        internal static string UITP_PressurePart_PropertySets {
            get {
                return ResourceManager.GetString("UITP_PressurePart_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_PressureParts {
            get {
                return ResourceManager.GetString("UITP_PressureParts", resourceCulture);
            }
        }
        
        internal static string UITP_ProfileEntities {
            get {
                return ResourceManager.GetString("UITP_ProfileEntities", resourceCulture);
            }
        }
        
        internal static string UITP_ProfilePVIs {
            get {
                return ResourceManager.GetString("UITP_ProfilePVIs", resourceCulture);
            }
        }
        
        internal static string UITP_Profiles {
            get {
                return ResourceManager.GetString("UITP_Profiles", resourceCulture);
            }
        }
        
        internal static string UITP_PropertySetReferences {
            get {
                return ResourceManager.GetString("UITP_PropertySetReferences", resourceCulture);
            }
        }
        
        internal static string UITP_PropertySets {
            get {
                return ResourceManager.GetString("UITP_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_SampleLineGroup_PropertySets {
            get {
                return ResourceManager.GetString("UITP_SampleLineGroup_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_SampleLinePoints {
            get {
                return ResourceManager.GetString("UITP_SampleLinePoints", resourceCulture);
            }
        }
        
        internal static string UITP_SampleLines {
            get {
                return ResourceManager.GetString("UITP_SampleLines", resourceCulture);
            }
        }
        
        internal static string UITP_SiteFeatureLinePoints {
            get {
                return ResourceManager.GetString("UITP_SiteFeatureLinePoints", resourceCulture);
            }
        }
        
        internal static string UITP_Structures {
            get {
                return ResourceManager.GetString("UITP_Structures", resourceCulture);
            }
        }
        
        internal static string UITP_Subassemblies {
            get {
                return ResourceManager.GetString("UITP_Subassemblies", resourceCulture);
            }
        }
        
        internal static string UITP_Subassembly_PropertySets {
            get {
                return ResourceManager.GetString("UITP_Subassembly_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_SubassemblyParams {
            get {
                return ResourceManager.GetString("UITP_SubassemblyParams", resourceCulture);
            }
        }
        
        internal static string UITP_SuperelevationCurves {
            get {
                return ResourceManager.GetString("UITP_SuperelevationCurves", resourceCulture);
            }
        }
        
        internal static string UITP_Surface_PropertySets {
            get {
                return ResourceManager.GetString("UITP_Surface_PropertySets", resourceCulture);
            }
        }
        
        internal static string UITP_Triangles {
            get {
                return ResourceManager.GetString("UITP_Triangles", resourceCulture);
            }
        }
        
        internal static string UNIT_Acceleration_Feet_Second_Squared {
            get {
                return ResourceManager.GetString("UNIT_Acceleration_Feet_Second_Squared", resourceCulture);
            }
        }
        
        internal static string UNIT_Acceleration_Meters_Second_Squared {
            get {
                return ResourceManager.GetString("UNIT_Acceleration_Meters_Second_Squared", resourceCulture);
            }
        }
        
        internal static string UNIT_Dimension_Millimeters {
            get {
                return ResourceManager.GetString("UNIT_Dimension_Millimeters", resourceCulture);
            }
        }
        
        internal static string UNIT_Speed_Feet_Second {
            get {
                return ResourceManager.GetString("UNIT_Speed_Feet_Second", resourceCulture);
            }
        }
        
        internal static string UNIT_Speed_Meters_Second {
            get {
                return ResourceManager.GetString("UNIT_Speed_Meters_Second", resourceCulture);
            }
        }
        
        internal static string UNIT_SpeedValue_KmPerHour {
            get {
                return ResourceManager.GetString("UNIT_SpeedValue_KmPerHour", resourceCulture);
            }
        }
        
        internal static string UNIT_SpeedValue_MilesPerHour {
            get {
                return ResourceManager.GetString("UNIT_SpeedValue_MilesPerHour", resourceCulture);
            }
        }
        
        internal static string VHUI_Clear_History {
            get {
                return ResourceManager.GetString("VHUI_Clear_History", resourceCulture);
            }
        }
        
        internal static string VHUI_Current_Size {
            get {
                return ResourceManager.GetString("VHUI_Current_Size", resourceCulture);
            }
        }
        
        internal static string VHUI_Date_Generated {
            get {
                return ResourceManager.GetString("VHUI_Date_Generated", resourceCulture);
            }
        }
        
        internal static string VHUI_Date_Time {
            get {
                return ResourceManager.GetString("VHUI_Date_Time", resourceCulture);
            }
        }
        
        internal static string VHUI_file_no_longer_exists {
            get {
                return ResourceManager.GetString("VHUI_file_no_longer_exists", resourceCulture);
            }
        }
        
        internal static string VHUI_Object_Set {
            get {
                return ResourceManager.GetString("VHUI_Object_Set", resourceCulture);
            }
        }
        
        internal static string VHUI_Open_file {
            get {
                return ResourceManager.GetString("VHUI_Open_file", resourceCulture);
            }
        }
        
        internal static string VHUI_Output_File_Name {
            get {
                return ResourceManager.GetString("VHUI_Output_File_Name", resourceCulture);
            }
        }
        
        internal static string VHUI_Output_Path {
            get {
                return ResourceManager.GetString("VHUI_Output_Path", resourceCulture);
            }
        }
        
        internal static string VHUI_path_no_longer_exists {
            get {
                return ResourceManager.GetString("VHUI_path_no_longer_exists", resourceCulture);
            }
        }
        
        internal static string VHUI_Remove_from_Output_History {
            get {
                return ResourceManager.GetString("VHUI_Remove_from_Output_History", resourceCulture);
            }
        }
        
        internal static string VHUI_Report_Version {
            get {
                return ResourceManager.GetString("VHUI_Report_Version", resourceCulture);
            }
        }
        
        internal static string VHUI_Revision {
            get {
                return ResourceManager.GetString("VHUI_Revision", resourceCulture);
            }
        }
        
        internal static string VHUI_Show_in_folder {
            get {
                return ResourceManager.GetString("VHUI_Show_in_folder", resourceCulture);
            }
        }
        
        internal static string VHUI_User_Name {
            get {
                return ResourceManager.GetString("VHUI_User_Name", resourceCulture);
            }
        }
        
        internal static string WARN_ClearOutputHistory {
            get {
                return ResourceManager.GetString("WARN_ClearOutputHistory", resourceCulture);
            }
        }
        
        internal static string WARN_FilesAndTablesWereUpdatedOrGenerated {
            get {
                return ResourceManager.GetString("WARN_FilesAndTablesWereUpdatedOrGenerated", resourceCulture);
            }
        }
        
        internal static string WARN_FilesWereUpdatedOrGenerated {
            get {
                return ResourceManager.GetString("WARN_FilesWereUpdatedOrGenerated", resourceCulture);
            }
        }
        
        internal static string WARN_FileWasUpdatedOrGenerated {
            get {
                return ResourceManager.GetString("WARN_FileWasUpdatedOrGenerated", resourceCulture);
            }
        }
        
        internal static string WARN_InvalidCharactersInName {
            get {
                return ResourceManager.GetString("WARN_InvalidCharactersInName", resourceCulture);
            }
        }
        
        internal static string WARN_LayoutStyleForReportsPreviouslyEdited {
            get {
                return ResourceManager.GetString("WARN_LayoutStyleForReportsPreviouslyEdited", resourceCulture);
            }
        }
        
        internal static string WARN_LayoutStyleForTablesPreviouslyEdited {
            get {
                return ResourceManager.GetString("WARN_LayoutStyleForTablesPreviouslyEdited", resourceCulture);
            }
        }
        
        internal static string WARN_NoFilesOrTablesWereUpdatedOrGenerated {
            get {
                return ResourceManager.GetString("WARN_NoFilesOrTablesWereUpdatedOrGenerated", resourceCulture);
            }
        }
        
        internal static string WARN_ObjectSet {
            get {
                return ResourceManager.GetString("WARN_ObjectSet", resourceCulture);
            }
        }
        
        internal static string WARN_ObjectSetActionRequiresReportStyle {
            get {
                return ResourceManager.GetString("WARN_ObjectSetActionRequiresReportStyle", resourceCulture);
            }
        }
        
        internal static string WARN_ObjectSetActionRequiresTableStyle {
            get {
                return ResourceManager.GetString("WARN_ObjectSetActionRequiresTableStyle", resourceCulture);
            }
        }
        
        internal static string WARN_ObjectSetAssociatedWithTables {
            get {
                return ResourceManager.GetString("WARN_ObjectSetAssociatedWithTables", resourceCulture);
            }
        }
        
        internal static string WARN_ObjectSetHasNoActions {
            get {
                return ResourceManager.GetString("WARN_ObjectSetHasNoActions", resourceCulture);
            }
        }
        
        internal static string WARN_ObjectSetHasNoContent {
            get {
                return ResourceManager.GetString("WARN_ObjectSetHasNoContent", resourceCulture);
            }
        }
        
        internal static string WARN_QueryDeleteObjectSetAreYouSure {
            get {
                return ResourceManager.GetString("WARN_QueryDeleteObjectSetAreYouSure", resourceCulture);
            }
        }
        
        internal static string WARN_QueryDeleteTablesFromDrawing {
            get {
                return ResourceManager.GetString("WARN_QueryDeleteTablesFromDrawing", resourceCulture);
            }
        }
        
        internal static string WARN_QueryExitNoApplyAreYouSure {
            get {
                return ResourceManager.GetString("WARN_QueryExitNoApplyAreYouSure", resourceCulture);
            }
        }
        
        internal static string WARN_QueryExitNoSaveAreYouSure {
            get {
                return ResourceManager.GetString("WARN_QueryExitNoSaveAreYouSure", resourceCulture);
            }
        }
        
        internal static string WARN_QueryOpenFileNow {
            get {
                return ResourceManager.GetString("WARN_QueryOpenFileNow", resourceCulture);
            }
        }
        
        internal static string WARN_QueryProceedAreYouSure {
            get {
                return ResourceManager.GetString("WARN_QueryProceedAreYouSure", resourceCulture);
            }
        }
        
        internal static string WARN_QueryRemoveHistoryItem {
            get {
                return ResourceManager.GetString("WARN_QueryRemoveHistoryItem", resourceCulture);
            }
        }
        
        internal static string WARN_QueryResetStylesForReports {
            get {
                return ResourceManager.GetString("WARN_QueryResetStylesForReports", resourceCulture);
            }
        }
        
        internal static string WARN_QueryResetStylesForTables {
            get {
                return ResourceManager.GetString("WARN_QueryResetStylesForTables", resourceCulture);
            }
        }
        
        internal static string WARN_QueryRetainImage {
            get {
                return ResourceManager.GetString("WARN_QueryRetainImage", resourceCulture);
            }
        }
        
        internal static string WARN_QueryRetrieveLayoutStyle {
            get {
                return ResourceManager.GetString("WARN_QueryRetrieveLayoutStyle", resourceCulture);
            }
        }
        
        internal static string WARN_QueryReviewHistoryResults {
            get {
                return ResourceManager.GetString("WARN_QueryReviewHistoryResults", resourceCulture);
            }
        }
        
        internal static string WARN_QuerySaveLayoutStyle {
            get {
                return ResourceManager.GetString("WARN_QuerySaveLayoutStyle", resourceCulture);
            }
        }
        
        internal static string WARN_QuerySavePreferencesStyle {
            get {
                return ResourceManager.GetString("WARN_QuerySavePreferencesStyle", resourceCulture);
            }
        }
        
        internal static string WARN_QuerySaveReportStyle {
            get {
                return ResourceManager.GetString("WARN_QuerySaveReportStyle", resourceCulture);
            }
        }
        
        internal static string WARN_QuerySaveTableStyle {
            get {
                return ResourceManager.GetString("WARN_QuerySaveTableStyle", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetIsEmpty {
            get {
                return ResourceManager.GetString("WARN_SelectionSetIsEmpty", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentCondition01Multiple {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentCondition01Multiple", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentCondition01Single {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentCondition01Single", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentCondition02Multiple {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentCondition02Multiple", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentCondition02Single {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentCondition02Single", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentCondition03Multiple {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentCondition03Multiple", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentCondition03Single {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentCondition03Single", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentCondition04 {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentCondition04", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentCondition05 {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentCondition05", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentErrorMultiple {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentErrorMultiple", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentErrorSingle {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentErrorSingle", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentStatusMultiple {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentStatusMultiple", resourceCulture);
            }
        }
        
        internal static string WARN_SelectionSetPropertySetAssignmentStatusSingle {
            get {
                return ResourceManager.GetString("WARN_SelectionSetPropertySetAssignmentStatusSingle", resourceCulture);
            }
        }
        
        internal static string WARN_SpecifyLayoutStyleSource {
            get {
                return ResourceManager.GetString("WARN_SpecifyLayoutStyleSource", resourceCulture);
            }
        }
        
        internal static string WARN_StyleUnsavedChanges {
            get {
                return ResourceManager.GetString("WARN_StyleUnsavedChanges", resourceCulture);
            }
        }
        
        internal static string WARN_SubassembliesWereUpdated {
            get {
                return ResourceManager.GetString("WARN_SubassembliesWereUpdated", resourceCulture);
            }
        }
        
        internal static string WARN_WillResetLayoutStyleToMainWindow {
            get {
                return ResourceManager.GetString("WARN_WillResetLayoutStyleToMainWindow", resourceCulture);
            }
        }
    }
}
