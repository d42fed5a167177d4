namespace ObreRel.C3D.ProjectExplorer.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Global {
        
        /// <summary>
        ///   Looks up a localized string similar to The has been inconsistency between the assigned assemblies for at least two points associated with this subassembly..
        /// </summary>
        internal static string EXUI_VIOL_SubassemblyDisplayNameNotConsistent {
            get {
                return ResourceManager.GetString("EXUI_VIOL_SubassemblyDisplayNameNotConsistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file specified for this subassembly was not found. Check to ensure you have the proper assembly DLL file located in one of the folders referenced in your Data Shortcut config file..
        /// </summary>
        internal static string EXUI_VIOL_SubassemblyFileNotFound {
            get {
                return ResourceManager.GetString("EXUI_VIOL_SubassemblyFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code changes to this subassembly require that you rebuild this corridor..
        /// </summary>
        internal static string EXUI_VIOL_SubassemblyOutOfDate {
            get {
                return ResourceManager.GetString("EXUI_VIOL_SubassemblyOutOfDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The has been inconsistency between the assigned parameter assemblies for at least two points associated with this subassembly..
        /// </summary>
        internal static string EXUI_VIOL_SubassemblyParameterNotCommon {
            get {
                return ResourceManager.GetString("EXUI_VIOL_SubassemblyParameterNotCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The has been inconsistency between the assigned parameter assemblies for at least two points associated with this subassembly..
        /// </summary>
        internal static string EXUI_VIOL_SubassemblyParameterTypeNotConsistent {
            get {
                return ResourceManager.GetString("EXUI_VIOL_SubassemblyParameterTypeNotConsistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No code returned for this subassembly location - consult your AutoCAD Civil 3D help documentation..
        /// </summary>
        internal static string EXUI_VIOL_SubassemblyUnassigned {
            get {
                return ResourceManager.GetString("EXUI_VIOL_SubassemblyUnassigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The has been inconsistency between assigned assemblies for at least two points returned for this subassembly..
        /// </summary>
        internal static string EXUI_VIOL_SubassemblyValueTypeNotConsistent {
            get {
                return ResourceManager.GetString("EXUI_VIOL_SubassemblyValueTypeNotConsistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The surface is out of date..
        /// </summary>
        internal static string EXUI_VIOL_surface_is_out_of_date {
            get {
                return ResourceManager.GetString("EXUI_VIOL_surface_is_out_of_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no PPT Corridors to report..
        /// </summary>
        internal static string EXUI_VIOL_This_point_group_contains_no_points {
            get {
                return ResourceManager.GetString("EXUI_VIOL_This_point_group_contains_no_points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baseline index is out of range..
        /// </summary>
        internal static string EXUI_Violation_Baseline_index_is_out_of_range {
            get {
                return ResourceManager.GetString("EXUI_Violation_Baseline_index_is_out_of_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Either the start structure or end structure is invalid..
        /// </summary>
        internal static string EXUI_Violation_invalid_end_structure {
            get {
                return ResourceManager.GetString("EXUI_Violation_invalid_end_structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid pipe run..
        /// </summary>
        internal static string EXUI_Violation_invalid_pipe_run {
            get {
                return ResourceManager.GetString("EXUI_Violation_invalid_pipe_run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Either the start structure or end structure is invalid..
        /// </summary>
        internal static string EXUI_Violation_invalid_start_structure {
            get {
                return ResourceManager.GetString("EXUI_Violation_invalid_start_structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This part has an invalid subassembly ID..
        /// </summary>
        internal static string EXUI_Violation_invalid_sub_object_id {
            get {
                return ResourceManager.GetString("EXUI_Violation_invalid_sub_object_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This assembly has no subassemblies defined..
        /// </summary>
        internal static string EXUI_Violation_no_sub_object_ids {
            get {
                return ResourceManager.GetString("EXUI_Violation_no_sub_object_ids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This object no longer exists. Check Panorama for errors..
        /// </summary>
        internal static string EXUI_Violation_object_no_longer_exists {
            get {
                return ResourceManager.GetString("EXUI_Violation_object_no_longer_exists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VTPS.
        /// </summary>
        internal static string EXUI_VTPS {
            get {
                return ResourceManager.GetString("EXUI_VTPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No design speeds are defined for this alignment..
        /// </summary>
        internal static string EXUI_Warning_no_design_speeds {
            get {
                return ResourceManager.GetString("EXUI_Warning_no_design_speeds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no content to report. Either this drawing has no content of the type you are trying to generate or the Excel report settings are significantly different from those used in creating the original report. If the latter is suspected deleting your existing Excel report settings by deleting the ReportSettings.report_formatter keyvalued in your user settings file and letting Panorama generate a new one. Then edit your Excel report settings as needed..
        /// </summary>
        internal static string EXUI_Warning_There_is_no_content_to_report {
            get {
                return ResourceManager.GetString("EXUI_Warning_There_is_no_content_to_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XLSX files (*.xlsx).
        /// </summary>
        internal static string EXUI_XLSX_files_FileType {
            get {
                return ResourceManager.GetString("EXUI_XLSX_files_FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone
        ///{0}.
        /// </summary>
        internal static string EXUI_Zone {
            get {
                return ResourceManager.GetString("EXUI_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All (Station, Distance and Elevation).
        /// </summary>
        internal static string EXUI_Zoom_Mode__All {
            get {
                return ResourceManager.GetString("EXUI_Zoom_Mode__All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elevation Only.
        /// </summary>
        internal static string EXUI_Zoom_Mode__Elevation_Only {
            get {
                return ResourceManager.GetString("EXUI_Zoom_Mode__Elevation_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance Only.
        /// </summary>
        internal static string EXUI_Zoom_Mode_Distance_Only {
            get {
                return ResourceManager.GetString("EXUI_Zoom_Mode_Distance_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset Only.
        /// </summary>
        internal static string EXUI_Zoom_Mode_Offset_Only {
            get {
                return ResourceManager.GetString("EXUI_Zoom_Mode_Offset_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Station Only.
        /// </summary>
        internal static string EXUI_Zoom_Mode_Station_Only {
            get {
                return ResourceManager.GetString("EXUI_Zoom_Mode_Station_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD Table Scope.
        /// </summary>
        internal static string EXUI_Zoom_to_AutoCAD_table_Open {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_AutoCAD_table_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Extents : AutoCAD Viewport.
        /// </summary>
        internal static string EXUI_Zoom_to_Extents_AutoCAD_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Extents_AutoCAD_Viewport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Extents : Pipe Network View.
        /// </summary>
        internal static string EXUI_Zoom_to_Extents_Pipe_Network_View {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Extents_Pipe_Network_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Extents : Pressure Network View.
        /// </summary>
        internal static string EXUI_Zoom_to_Extents_Pressure_Network_View {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Extents_Pressure_Network_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Offset Extents.
        /// </summary>
        internal static string EXUI_Zoom_to_Offset_Extents {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Offset_Extents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Offset Extents : Corridor View.
        /// </summary>
        internal static string EXUI_Zoom_to_Offset_Extents_Corridor_View {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Offset_Extents_Corridor_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Data Extents : Section View.
        /// </summary>
        internal static string EXUI_Zoom_to_Offset_Extents_Section_View {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Offset_Extents_Section_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Extents : Profile View.
        /// </summary>
        internal static string EXUI_Zoom_to_Profile_Extents {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Profile_Extents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to StartStation : AutoCAD Viewport.
        /// </summary>
        internal static string EXUI_Zoom_to_Sample_Line__AutoCAD_Viewport_ {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Sample_Line__AutoCAD_Viewport_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Station : Chainage AutoCAD Viewport.
        /// </summary>
        internal static string EXUI_Zoom_to_Station_Chainage_AutoCAD_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Zoom_to_Station_Chainage_AutoCAD_Viewport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment.
        /// </summary>
        internal static string FAUI_Alignment_0 {
            get {
                return ResourceManager.GetString("FAUI_Alignment_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter alignment PIs by type.
        /// </summary>
        internal static string FAUI_Choose_PI_Type {
            get {
                return ResourceManager.GetString("FAUI_Choose_PI_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Station Range.
        /// </summary>
        internal static string FAUI_Choose_Station_Range {
            get {
                return ResourceManager.GetString("FAUI_Choose_Station_Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Station.
        /// </summary>
        internal static string FAUI_End_Station {
            get {
                return ResourceManager.GetString("FAUI_End_Station", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Station.
        /// </summary>
        internal static string FAUI_End_Station_0 {
            get {
                return ResourceManager.GetString("FAUI_End_Station_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End station is outside the range..
        /// </summary>
        internal static string FAUI_end_station_outside_range {
            get {
                return ResourceManager.GetString("FAUI_end_station_outside_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End station value must be greater than the start station..
        /// </summary>
        internal static string FAUI_End_station_value_must_be_greater {
            get {
                return ResourceManager.GetString("FAUI_End_station_value_must_be_greater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit alignment PIs to the indicated types..
        /// </summary>
        internal static string FAUI_FilterAlignmentPIsByType {
            get {
                return ResourceManager.GetString("FAUI_FilterAlignmentPIsByType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit output by station range.
        /// </summary>
        internal static string FAUI_Limit_output_by_station {
            get {
                return ResourceManager.GetString("FAUI_Limit_output_by_station", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start and end station are outside the range..
        /// </summary>
        internal static string FAUI_Start_and_end_station_outside_range {
            get {
                return ResourceManager.GetString("FAUI_Start_and_end_station_outside_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Station.
        /// </summary>
        internal static string FAUI_Start_Station {
            get {
                return ResourceManager.GetString("FAUI_Start_Station", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Station.
        /// </summary>
        internal static string FAUI_Start_Station_0 {
            get {
                return ResourceManager.GetString("FAUI_Start_Station_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start station is outside the range..
        /// </summary>
        internal static string FAUI_Start_station_outside_range {
            get {
                return ResourceManager.GetString("FAUI_Start_station_outside_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Station range is valid, stations will be included in this operation. Stations marked in red will be skipped..
        /// </summary>
        internal static string FAUI_Station_range_is_valid {
            get {
                return ResourceManager.GetString("FAUI_Station_range_is_valid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Start and End Structure.
        /// </summary>
        internal static string FNUI_Choose_Start_and_End_Structure {
            get {
                return ResourceManager.GetString("FNUI_Choose_Start_and_End_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Structure.
        /// </summary>
        internal static string FNUI_End_Structure {
            get {
                return ResourceManager.GetString("FNUI_End_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start and end structure are identical..
        /// </summary>
        internal static string FNUI_identical_start_and_end_structure {
            get {
                return ResourceManager.GetString("FNUI_identical_start_and_end_structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No valid path exists between start and end structures..
        /// </summary>
        internal static string FNUI_No_valid_path {
            get {
                return ResourceManager.GetString("FNUI_No_valid_path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path length is 0..
        /// </summary>
        internal static string FNUI_Path_length_is_0 {
            get {
                return ResourceManager.GetString("FNUI_Path_length_is_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Structure.
        /// </summary>
        internal static string FNUI_Start_Structure {
            get {
                return ResourceManager.GetString("FNUI_Start_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Content by 2D Edge Length.
        /// </summary>
        internal static string FTUI_Filter_Content_by_2D_Edge_Length {
            get {
                return ResourceManager.GetString("FTUI_Filter_Content_by_2D_Edge_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Content by Coordinate Range.
        /// </summary>
        internal static string FTUI_Filter_Content_by_Coordinate_Range {
            get {
                return ResourceManager.GetString("FTUI_Filter_Content_by_Coordinate_Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Content by Edge Slope.
        /// </summary>
        internal static string FTUI_Filter_Content_by_Edge_Slope {
            get {
                return ResourceManager.GetString("FTUI_Filter_Content_by_Edge_Slope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Content by Elevation Range.
        /// </summary>
        internal static string FTUI_Filter_Content_by_Elevation_Range {
            get {
                return ResourceManager.GetString("FTUI_Filter_Content_by_Elevation_Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Elevation.
        /// </summary>
        internal static string FTUI_Maximum_Elevation_ {
            get {
                return ResourceManager.GetString("FTUI_Maximum_Elevation_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Length.
        /// </summary>
        internal static string FTUI_Maximum_Length {
            get {
                return ResourceManager.GetString("FTUI_Maximum_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Slope (%).
        /// </summary>
        internal static string FTUI_Maximum_Slope_Percent {
            get {
                return ResourceManager.GetString("FTUI_Maximum_Slope_Percent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum X.
        /// </summary>
        internal static string FTUI_Maximum_X {
            get {
                return ResourceManager.GetString("FTUI_Maximum_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Y.
        /// </summary>
        internal static string FTUI_Maximum_Y {
            get {
                return ResourceManager.GetString("FTUI_Maximum_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Elevation.
        /// </summary>
        internal static string FTUI_Minimum_Elevation_ {
            get {
                return ResourceManager.GetString("FTUI_Minimum_Elevation_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Length.
        /// </summary>
        internal static string FTUI_Minimum_Length {
            get {
                return ResourceManager.GetString("FTUI_Minimum_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Slope (%).
        /// </summary>
        internal static string FTUI_Minimum_Slope_Percent {
            get {
                return ResourceManager.GetString("FTUI_Minimum_Slope_Percent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum X.
        /// </summary>
        internal static string FTUI_Minimum_X {
            get {
                return ResourceManager.GetString("FTUI_Minimum_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Y.
        /// </summary>
        internal static string FTUI_Minimum_Y {
            get {
                return ResourceManager.GetString("FTUI_Minimum_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D Length.
        /// </summary>
        internal static string LAYS__2D_Length {
            get {
                return ResourceManager.GetString("LAYS__2D_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D Length (Center to Center).
        /// </summary>
        internal static string LAYS__2D_Length_Center_to_Center {
            get {
                return ResourceManager.GetString("LAYS__2D_Length_Center_to_Center", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D Length (To Inside Edge).
        /// </summary>
        internal static string LAYS__2D_Length_To_Inside_Edge {
            get {
                return ResourceManager.GetString("LAYS__2D_Length_To_Inside_Edge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D Length.
        /// </summary>
        internal static string LAYS__3D_Length {
            get {
                return ResourceManager.GetString("LAYS__3D_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D Length (Center to Center).
        /// </summary>
        internal static string LAYS__3D_Length_Center_to_Center {
            get {
                return ResourceManager.GetString("LAYS__3D_Length_Center_to_Center", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D Length (To Inside Edge.
        /// </summary>
        internal static string LAYS__3D_Length_To_Inside_Edge {
            get {
                return ResourceManager.GetString("LAYS__3D_Length_To_Inside_Edge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .NET Assembly Name.
        /// </summary>
        internal static string LAYS__NET_Assembly_Name {
            get {
                return ResourceManager.GetString("LAYS__NET_Assembly_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .NET Class Name.
        /// </summary>
        internal static string LAYS__NET_Class_Name {
            get {
                return ResourceManager.GetString("LAYS__NET_Class_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2yr 24hr Rainfall.
        /// </summary>
        internal static string LAYS_2yr_24hr_Rainfall {
            get {
                return ResourceManager.GetString("LAYS_2yr_24hr_Rainfall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;A&apos; Value.
        /// </summary>
        internal static string LAYS_A_Value {
            get {
                return ResourceManager.GetString("LAYS_A_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;A&apos; Value (Grade Change).
        /// </summary>
        internal static string LAYS_A_Value_Grade_Change {
            get {
                return ResourceManager.GetString("LAYS_A_Value_Grade_Change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A1/A2.
        /// </summary>
        internal static string LAYS_A1_A2 {
            get {
                return ResourceManager.GetString("LAYS_A1_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjusted Cut Volume.
        /// </summary>
        internal static string LAYS_Adjusted_Cut_Volume {
            get {
                return ResourceManager.GetString("LAYS_Adjusted_Cut_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjusted Fill Volume.
        /// </summary>
        internal static string LAYS_Adjusted_Fill_Volume {
            get {
                return ResourceManager.GetString("LAYS_Adjusted_Fill_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjusted Net Volume.
        /// </summary>
        internal static string LAYS_Adjusted_Net_Volume {
            get {
                return ResourceManager.GetString("LAYS_Adjusted_Net_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment.
        /// </summary>
        internal static string LAYS_Alignment {
            get {
                return ResourceManager.GetString("LAYS_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment Name.
        /// </summary>
        internal static string LAYS_Alignment_Name {
            get {
                return ResourceManager.GetString("LAYS_Alignment_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment Point Code.
        /// </summary>
        internal static string LAYS_Alignment_Point_Code {
            get {
                return ResourceManager.GetString("LAYS_Alignment_Point_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment Profile Name.
        /// </summary>
        internal static string LAYS_Alignment_Profile_Name {
            get {
                return ResourceManager.GetString("LAYS_Alignment_Profile_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment Radius.
        /// </summary>
        internal static string LAYS_Alignment_Radius {
            get {
                return ResourceManager.GetString("LAYS_Alignment_Radius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AlignmentSubEntityLength.
        /// </summary>
        internal static string LAYS_AlignmentSubEntityLength {
            get {
                return ResourceManager.GetString("LAYS_AlignmentSubEntityLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applied Cant.
        /// </summary>
        internal static string LAYS_Applied_Cant {
            get {
                return ResourceManager.GetString("LAYS_Applied_Cant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies To.
        /// </summary>
        internal static string LAYS_Applies_To {
            get {
                return ResourceManager.GetString("LAYS_Applies_To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Appurtenance Name.
        /// </summary>
        internal static string LAYS_Appurtenance_Name {
            get {
                return ResourceManager.GetString("LAYS_Appurtenance_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Appurtenance Plan Label Style.
        /// </summary>
        internal static string LAYS_Appurtenance_Plan_Label_Style {
            get {
                return ResourceManager.GetString("LAYS_Appurtenance_Plan_Label_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Appurtenance Plan Layer.
        /// </summary>
        internal static string LAYS_Appurtenance_Plan_Layer {
            get {
                return ResourceManager.GetString("LAYS_Appurtenance_Plan_Layer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Appurtenance Style.
        /// </summary>
        internal static string LAYS_Appurtenance_Style {
            get {
                return ResourceManager.GetString("LAYS_Appurtenance_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Appurtenances.
        /// </summary>
        internal static string LAYS_Appurtenances {
            get {
                return ResourceManager.GetString("LAYS_Appurtenances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area.
        /// </summary>
        internal static string LAYS_Area {
            get {
                return ResourceManager.GetString("LAYS_Area", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area 2d.
        /// </summary>
        internal static string LAYS_Area_2D {
            get {
                return ResourceManager.GetString("LAYS_Area_2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area 3d.
        /// </summary>
        internal static string LAYS_Area_3D {
            get {
                return ResourceManager.GetString("LAYS_Area_3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area Selection Label Style.
        /// </summary>
        internal static string LAYS_Area_Selection_Label_Style {
            get {
                return ResourceManager.GetString("LAYS_Area_Selection_Label_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly.
        /// </summary>
        internal static string LAYS_Assembly {
            get {
                return ResourceManager.GetString("LAYS_Assembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly Name.
        /// </summary>
        internal static string LAYS_Assembly_Name {
            get {
                return ResourceManager.GetString("LAYS_Assembly_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly Points.
        /// </summary>
        internal static string LAYS_Assembly_Points {
            get {
                return ResourceManager.GetString("LAYS_Assembly_Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly Style.
        /// </summary>
        internal static string LAYS_Assembly_Style {
            get {
                return ResourceManager.GetString("LAYS_Assembly_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly Type.
        /// </summary>
        internal static string LAYS_Assembly_Type {
            get {
                return ResourceManager.GetString("LAYS_Assembly_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asymmetric Length 1.
        /// </summary>
        internal static string LAYS_Asymmetric_Length_1 {
            get {
                return ResourceManager.GetString("LAYS_Asymmetric_Length_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asymmetric Length 2.
        /// </summary>
        internal static string LAYS_Asymmetric_Length_2 {
            get {
                return ResourceManager.GetString("LAYS_Asymmetric_Length_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Tag.
        /// </summary>
        internal static string LAYS_Attribute_Tag {
            get {
                return ResourceManager.GetString("LAYS_Attribute_Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Value.
        /// </summary>
        internal static string LAYS_Attribute_Value {
            get {
                return ResourceManager.GetString("LAYS_Attribute_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes.
        /// </summary>
        internal static string LAYS_Attributes {
            get {
                return ResourceManager.GetString("LAYS_Attributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Surface Adjust.
        /// </summary>
        internal static string LAYS_Auto_Surface_Adjust {
            get {
                return ResourceManager.GetString("LAYS_Auto_Surface_Adjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handle.
        /// </summary>
        internal static string LAYS_AutoCADHandle {
            get {
                return ResourceManager.GetString("LAYS_AutoCADHandle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic Rebuild.
        /// </summary>
        internal static string LAYS_Automatic_Rebuild {
            get {
                return ResourceManager.GetString("LAYS_Automatic_Rebuild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Barrel Height.
        /// </summary>
        internal static string LAYS_Barrel_Height {
            get {
                return ResourceManager.GetString("LAYS_Barrel_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Barrel Pipe Clearance.
        /// </summary>
        internal static string LAYS_Barrel_Pipe_Clearance {
            get {
                return ResourceManager.GetString("LAYS_Barrel_Pipe_Clearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base Surface.
        /// </summary>
        internal static string LAYS_Base_Surface {
            get {
                return ResourceManager.GetString("LAYS_Base_Surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baseline.
        /// </summary>
        internal static string LAYS_Baseline {
            get {
                return ResourceManager.GetString("LAYS_Baseline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baseline Bearing.
        /// </summary>
        internal static string LAYS_Baseline_Bearing {
            get {
                return ResourceManager.GetString("LAYS_Baseline_Bearing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baseline Name.
        /// </summary>
        internal static string LAYS_Baseline_Name {
            get {
                return ResourceManager.GetString("LAYS_Baseline_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baselines.
        /// </summary>
        internal static string LAYS_Baselines {
            get {
                return ResourceManager.GetString("LAYS_Baselines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing.
        /// </summary>
        internal static string LAYS_Bearing {
            get {
                return ResourceManager.GetString("LAYS_Bearing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Best Fit.
        /// </summary>
        internal static string LAYS_Best_Fit {
            get {
                return ResourceManager.GetString("LAYS_Best_Fit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Name.
        /// </summary>
        internal static string LAYS_Block_Name {
            get {
                return ResourceManager.GetString("LAYS_Block_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Reference.
        /// </summary>
        internal static string LAYS_Block_Reference {
            get {
                return ResourceManager.GetString("LAYS_Block_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boundary Index.
        /// </summary>
        internal static string LAYS_Boundary_Index {
            get {
                return ResourceManager.GetString("LAYS_Boundary_Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Breaks.
        /// </summary>
        internal static string LAYS_Breaks {
            get {
                return ResourceManager.GetString("LAYS_Breaks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bulge.
        /// </summary>
        internal static string LAYS_Bulge {
            get {
                return ResourceManager.GetString("LAYS_Bulge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cant Curve.
        /// </summary>
        internal static string LAYS_Cant_Curve {
            get {
                return ResourceManager.GetString("LAYS_Cant_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cant Deficiency.
        /// </summary>
        internal static string LAYS_Cant_Deficiency {
            get {
                return ResourceManager.GetString("LAYS_Cant_Deficiency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cant Gradient.
        /// </summary>
        internal static string LAYS_Cant_Gradient {
            get {
                return ResourceManager.GetString("LAYS_Cant_Gradient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Catchment Group.
        /// </summary>
        internal static string LAYS_CatchmentGroup {
            get {
                return ResourceManager.GetString("LAYS_CatchmentGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Catchment Name.
        /// </summary>
        internal static string LAYS_CatchmentName {
            get {
                return ResourceManager.GetString("LAYS_CatchmentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Catchment Style.
        /// </summary>
        internal static string LAYS_CatchmentStyle {
            get {
                return ResourceManager.GetString("LAYS_CatchmentStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cell Index.
        /// </summary>
        internal static string LAYS_Cell_Index {
            get {
                return ResourceManager.GetString("LAYS_Cell_Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center Point Easting.
        /// </summary>
        internal static string LAYS_Center_Point_Easting {
            get {
                return ResourceManager.GetString("LAYS_Center_Point_Easting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center Point Northing.
        /// </summary>
        internal static string LAYS_Center_Point_Northing {
            get {
                return ResourceManager.GetString("LAYS_Center_Point_Northing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centerline Elevation.
        /// </summary>
        internal static string LAYS_Centerline_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Centerline_Elevation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centerline Elevation In.
        /// </summary>
        internal static string LAYS_Centerline_Elevation_In {
            get {
                return ResourceManager.GetString("LAYS_Centerline_Elevation_In", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centerline Elevation Out.
        /// </summary>
        internal static string LAYS_Centerline_Elevation_Out {
            get {
                return ResourceManager.GetString("LAYS_Centerline_Elevation_Out", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checked Out.
        /// </summary>
        internal static string LAYS_Checked_Out {
            get {
                return ResourceManager.GetString("LAYS_Checked_Out", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chord Direction.
        /// </summary>
        internal static string LAYS_Chord_Direction {
            get {
                return ResourceManager.GetString("LAYS_Chord_Direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chord Length.
        /// </summary>
        internal static string LAYS_Chord_Length {
            get {
                return ResourceManager.GetString("LAYS_Chord_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Classification.
        /// </summary>
        internal static string LAYS_Classification {
            get {
                return ResourceManager.GetString("LAYS_Classification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Set Style.
        /// </summary>
        internal static string LAYS_Code_Set_Style {
            get {
                return ResourceManager.GetString("LAYS_Code_Set_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comments.
        /// </summary>
        internal static string LAYS_Comments {
            get {
                return ResourceManager.GetString("LAYS_Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compared Easting.
        /// </summary>
        internal static string LAYS_ComparedEasting {
            get {
                return ResourceManager.GetString("LAYS_ComparedEasting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compared Elevation.
        /// </summary>
        internal static string LAYS_ComparedElevation {
            get {
                return ResourceManager.GetString("LAYS_ComparedElevation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compared Northing.
        /// </summary>
        internal static string LAYS_ComparedNorthing {
            get {
                return ResourceManager.GetString("LAYS_ComparedNorthing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compared Offset XY.
        /// </summary>
        internal static string LAYS_ComparedOffsetXY {
            get {
                return ResourceManager.GetString("LAYS_ComparedOffsetXY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compared Offset Z.
        /// </summary>
        internal static string LAYS_ComparedOffsetZ {
            get {
                return ResourceManager.GetString("LAYS_ComparedOffsetZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compared Slope.
        /// </summary>
        internal static string LAYS_ComparedSlope {
            get {
                return ResourceManager.GetString("LAYS_ComparedSlope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compared Station.
        /// </summary>
        internal static string LAYS_ComparedStation {
            get {
                return ResourceManager.GetString("LAYS_ComparedStation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare To.
        /// </summary>
        internal static string LAYS_CompareTo {
            get {
                return ResourceManager.GetString("LAYS_CompareTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare To Start.
        /// </summary>
        internal static string LAYS_CompareToStart {
            get {
                return ResourceManager.GetString("LAYS_CompareToStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparison Surface.
        /// </summary>
        internal static string LAYS_Comparison_Surface {
            get {
                return ResourceManager.GetString("LAYS_Comparison_Surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compound.
        /// </summary>
        internal static string LAYS_Compound {
            get {
                return ResourceManager.GetString("LAYS_Compound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concentration Time.
        /// </summary>
        internal static string LAYS_ConcentrationTime {
            get {
                return ResourceManager.GetString("LAYS_ConcentrationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concentration Time Method.
        /// </summary>
        internal static string LAYS_ConcentrationTimeMethod {
            get {
                return ResourceManager.GetString("LAYS_ConcentrationTimeMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cone Height.
        /// </summary>
        internal static string LAYS_Cone_Height {
            get {
                return ResourceManager.GetString("LAYS_Cone_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected Pipe Count.
        /// </summary>
        internal static string LAYS_Connected_Pipe_Count {
            get {
                return ResourceManager.GetString("LAYS_Connected_Pipe_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected Pipes.
        /// </summary>
        internal static string LAYS_Connected_Pipes {
            get {
                return ResourceManager.GetString("LAYS_Connected_Pipes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant.
        /// </summary>
        internal static string LAYS_Constant {
            get {
                return ResourceManager.GetString("LAYS_Constant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Sump By.
        /// </summary>
        internal static string LAYS_Control_Sump_By {
            get {
                return ResourceManager.GetString("LAYS_Control_Sump_By", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Convergence.
        /// </summary>
        internal static string LAYS_Convergence {
            get {
                return ResourceManager.GetString("LAYS_Convergence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corridor AutoCAD Handle.
        /// </summary>
        internal static string LAYS_Corridor_AutoCAD_Handle {
            get {
                return ResourceManager.GetString("LAYS_Corridor_AutoCAD_Handle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baseline Region Name.
        /// </summary>
        internal static string LAYS_Corridor_Baseline_Region_Name {
            get {
                return ResourceManager.GetString("LAYS_Corridor_Baseline_Region_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corridor Name.
        /// </summary>
        internal static string LAYS_Corridor_Name {
            get {
                return ResourceManager.GetString("LAYS_Corridor_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corridor Style.
        /// </summary>
        internal static string LAYS_Corridor_Style {
            get {
                return ResourceManager.GetString("LAYS_Corridor_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corridor Surfaces.
        /// </summary>
        internal static string LAYS_Corridor_Surfaces {
            get {
                return ResourceManager.GetString("LAYS_Corridor_Surfaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corridors.
        /// </summary>
        internal static string LAYS_Corridors {
            get {
                return ResourceManager.GetString("LAYS_Corridors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        internal static string LAYS_Count {
            get {
                return ResourceManager.GetString("LAYS_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cover.
        /// </summary>
        internal static string LAYS_Cover {
            get {
                return ResourceManager.GetString("LAYS_Cover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crest.
        /// </summary>
        internal static string LAYS_Crest {
            get {
                return ResourceManager.GetString("LAYS_Crest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crest Point.
        /// </summary>
        internal static string LAYS_Crest_Point {
            get {
                return ResourceManager.GetString("LAYS_Crest_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross Sectional Area.
        /// </summary>
        internal static string LAYS_CrossSectionalArea {
            get {
                return ResourceManager.GetString("LAYS_CrossSectionalArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crown Elevation.
        /// </summary>
        internal static string LAYS_Crown_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Crown_Elevation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crown Elevation In.
        /// </summary>
        internal static string LAYS_Crown_Elevation_In {
            get {
                return ResourceManager.GetString("LAYS_Crown_Elevation_In", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crown Elevation Out.
        /// </summary>
        internal static string LAYS_Crown_Elevation_Out {
            get {
                return ResourceManager.GetString("LAYS_Crown_Elevation_Out", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve Group Index.
        /// </summary>
        internal static string LAYS_Curve_Group_Index {
            get {
                return ResourceManager.GetString("LAYS_Curve_Group_Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve Group Sub Entity Index.
        /// </summary>
        internal static string LAYS_Curve_Group_Sub_Entity_Index {
            get {
                return ResourceManager.GetString("LAYS_Curve_Group_Sub_Entity_Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve Length.
        /// </summary>
        internal static string LAYS_Curve_Length {
            get {
                return ResourceManager.GetString("LAYS_Curve_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve PI Point.
        /// </summary>
        internal static string LAYS_Curve_PI_Point {
            get {
                return ResourceManager.GetString("LAYS_Curve_PI_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve Radius.
        /// </summary>
        internal static string LAYS_Curve_Radius {
            get {
                return ResourceManager.GetString("LAYS_Curve_Radius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve Type.
        /// </summary>
        internal static string LAYS_Curve_Type {
            get {
                return ResourceManager.GetString("LAYS_Curve_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cut Factor.
        /// </summary>
        internal static string LAYS_Cut_Factor {
            get {
                return ResourceManager.GetString("LAYS_Cut_Factor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Reference Alignment.
        /// </summary>
        internal static string LAYS_Default_Reference_Alignment {
            get {
                return ResourceManager.GetString("LAYS_Default_Reference_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Reference Surface.
        /// </summary>
        internal static string LAYS_Default_Reference_Surface {
            get {
                return ResourceManager.GetString("LAYS_Default_Reference_Surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defined from.
        /// </summary>
        internal static string LAYS_Defined_from {
            get {
                return ResourceManager.GetString("LAYS_Defined_from", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deflection Angle.
        /// </summary>
        internal static string LAYS_Deflection_Angle {
            get {
                return ResourceManager.GetString("LAYS_Deflection_Angle", resourceCulture);
            }
        }
    }
}
