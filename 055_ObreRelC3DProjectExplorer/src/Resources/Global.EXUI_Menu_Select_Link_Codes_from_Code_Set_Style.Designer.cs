namespace ObreRel.C3D.ProjectExplorer.Resources {
    internal partial class Global {
        
        internal static string EXUI_Menu_Select_Link_Codes_from_Code_Set_Style {
            get {
                return ResourceManager.GetString("EXUI_Menu_Select_Link_Codes_from_Code_Set_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Select_Point_Codes_from_Code_Set_Style {
            get {
                return ResourceManager.GetString("EXUI_Menu_Select_Point_Codes_from_Code_Set_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Select_Shape_Codes_from_Code_Set_Style {
            get {
                return ResourceManager.GetString("EXUI_Menu_Select_Shape_Codes_from_Code_Set_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Alignment_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Alignment_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Appurtenance_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Appurtenance_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Area_Selection_Label_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Area_Selection_Label_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Assembly_Types_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Assembly_Types_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Auto_Surface_Adjust_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Auto_Surface_Adjust_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Automatic_Rebuild_Modes_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Automatic_Rebuild_Modes_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Catchment_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Catchment_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Code_Set_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Code_Set_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Constant_Elevation_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Constant_Elevation_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Constant_Elevation_to_Points_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Constant_Elevation_to_Points_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Constant_Grade_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Constant_Grade_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Constant_Grade_Points_Hold_Both_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Constant_Grade_Points_Hold_Both_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Constant_Grade_Points_Hold_End_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Constant_Grade_Points_Hold_End_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Constant_Grade_Points_Hold_Start_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Constant_Grade_Points_Hold_Start_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Corridor_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Corridor_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Cut_Factor_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Cut_Factor_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Description_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Description_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Feature_Line_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Feature_Line_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Fill_Factor_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Fill_Factor_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Fitting_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Fitting_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Parcel_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Parcel_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Parts_Lists_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Parts_Lists_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Pipe_Plan_Label_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Pipe_Plan_Label_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Pipe_Style_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Pipe_Style_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Pipe_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Pipe_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Point_Label_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Point_Label_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Point_Names_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Point_Names_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Point_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Point_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Profile_Style_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Profile_Style_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Reference_Alignment {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Reference_Alignment", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Reference_Alignments_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Reference_Alignments_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Reference_Structures_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Reference_Structures_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Reference_Surface {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Reference_Surface", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Reference_Surfaces_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Reference_Surfaces_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Region_Lock_Modes_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Region_Lock_Modes_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Rule_Set_Style {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Rule_Set_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Rule_Set_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Rule_Set_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Runoff_Coefficients_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Runoff_Coefficients_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Structure_Plan_Label_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Structure_Plan_Label_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Structure_Style {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Structure_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Structure_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Structure_Styles_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Surface_Adjustment_Value_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Surface_Adjustment_Value_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Surface_Style {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Surface_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_Surface_Style_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_Surface_Style_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_TimeOfConcentrationMethods_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_TimeOfConcentrationMethods_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Set_TimeOfConcentrations_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Set_TimeOfConcentrations_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Structure_Properties_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Structure_Properties_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Subassembly_Properties_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Subassembly_Properties_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Surface_Properties_Open {
            get {
                return ResourceManager.GetString("EXUI_Menu_Surface_Properties_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_UpdateSubassembly {
            get {
                return ResourceManager.GetString("EXUI_Menu_UpdateSubassembly", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Alignment_Entities_AutoCAD_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Alignment_Entities_AutoCAD_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Alignment_PIs_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Alignment_PIs_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Boundary_Points {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Boundary_Points", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Cells {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Cells", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Corridor_Feature_Line {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Corridor_Feature_Line", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Critical_Stations_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Critical_Stations_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Feature_Line_Points {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Feature_Line_Points", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Parcel_Segments {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Parcel_Segments", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Points_on_Alignment_AutoCAD_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Points_on_Alignment_AutoCAD_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Points_on_Profil_AutoCAD_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Points_on_Profil_AutoCAD_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Profile_Entities_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Profile_Entities_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Profile_PVIs_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Profile_PVIs_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Section_Points_in_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Section_Points_in_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_Menu_Zoom_to_Triangles {
            get {
                return ResourceManager.GetString("EXUI_Menu_Zoom_to_Triangles", resourceCulture);
            }
        }
        
        internal static string EXUI_Modelspace_XYZ {
            get {
                return ResourceManager.GetString("EXUI_Modelspace_XYZ", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Alignments {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Alignments", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Assemblies {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Assemblies", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_AutoCAD_Blocks {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_AutoCAD_Blocks", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Catchments {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Catchments", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Corridors {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Corridors", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Object_Sets {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Object_Sets", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Parcels {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Parcels", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Pipe_Networks {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Pipe_Networks", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Point_Groups {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Point_Groups", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Pressure_Networks {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Pressure_Networks", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_PropertySetDefinitions {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_PropertySetDefinitions", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Sample_Line_Groups {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Sample_Line_Groups", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Site_Feature_Lines {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Site_Feature_Lines", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Subassemblies {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Subassemblies", resourceCulture);
            }
        }
        
        internal static string EXUI_Modify_Pane_Layout_for_Surfaces {
            get {
                return ResourceManager.GetString("EXUI_Modify_Pane_Layout_for_Surfaces", resourceCulture);
            }
        }
        
        internal static string EXUI_Move_down {
            get {
                return ResourceManager.GetString("EXUI_Move_down", resourceCulture);
            }
        }
        
        internal static string EXUI_Move_to_bottom {
            get {
                return ResourceManager.GetString("EXUI_Move_to_bottom", resourceCulture);
            }
        }
        
        internal static string EXUI_Move_to_top {
            get {
                return ResourceManager.GetString("EXUI_Move_to_top", resourceCulture);
            }
        }
        
        internal static string EXUI_Move_up {
            get {
                return ResourceManager.GetString("EXUI_Move_up", resourceCulture);
            }
        }
        
        internal static string EXUI_NetworkView_Invalid_elevation_range {
            get {
                return ResourceManager.GetString("EXUI_NetworkView_Invalid_elevation_range", resourceCulture);
            }
        }
        
        internal static string EXUI_NetworkView_invalid_path {
            get {
                return ResourceManager.GetString("EXUI_NetworkView_invalid_path", resourceCulture);
            }
        }
        
        internal static string EXUI_NetworkView_Multiple_networks_selected {
            get {
                return ResourceManager.GetString("EXUI_NetworkView_Multiple_networks_selected", resourceCulture);
            }
        }
        
        internal static string EXUI_NetworkView_network_has_one_structure {
            get {
                return ResourceManager.GetString("EXUI_NetworkView_network_has_one_structure", resourceCulture);
            }
        }
        
        internal static string EXUI_NetworkView_path_length_is_invalid {
            get {
                return ResourceManager.GetString("EXUI_NetworkView_path_length_is_invalid", resourceCulture);
            }
        }
        
        internal static string EXUI_New_Object_Set_Open {
            get {
                return ResourceManager.GetString("EXUI_New_Object_Set_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_object_already_added_to_ObjectSet {
            get {
                return ResourceManager.GetString("EXUI_object_already_added_to_ObjectSet", resourceCulture);
            }
        }
        
        internal static string EXUI_Object_Set_Cloned_Suffix {
            get {
                return ResourceManager.GetString("EXUI_Object_Set_Cloned_Suffix", resourceCulture);
            }
        }
        
        internal static string EXUI_Object_Set_Properties_Open {
            get {
                return ResourceManager.GetString("EXUI_Object_Set_Properties_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_objects_already_added_to_ObjectSet {
            get {
                return ResourceManager.GetString("EXUI_objects_already_added_to_ObjectSet", resourceCulture);
            }
        }
        
        internal static string EXUI_Ords {
            get {
                return ResourceManager.GetString("EXUI_Ords", resourceCulture);
            }
        }
        
        internal static string EXUI_output_file_is_in_use {
            get {
                return ResourceManager.GetString("EXUI_output_file_is_in_use", resourceCulture);
            }
        }
        
        internal static string EXUI_output_file_is_read_only {
            get {
                return ResourceManager.GetString("EXUI_output_file_is_read_only", resourceCulture);
            }
        }
        
        internal static string EXUI_output_path_is_invalid {
            get {
                return ResourceManager.GetString("EXUI_output_path_is_invalid", resourceCulture);
            }
        }
        
        internal static string EXUI_Pan_to_Alignment {
            get {
                return ResourceManager.GetString("EXUI_Pan_to_Alignment", resourceCulture);
            }
        }
        
        internal static string EXUI_Pan_to_Alignment_Section_View {
            get {
                return ResourceManager.GetString("EXUI_Pan_to_Alignment_Section_View", resourceCulture);
            }
        }
        
        internal static string EXUI_Pan_to_Baseline_Corridor_View {
            get {
                return ResourceManager.GetString("EXUI_Pan_to_Baseline_Corridor_View", resourceCulture);
            }
        }
        
        internal static string EXUI_Pan_to_Center_Pipe_Network_View {
            get {
                return ResourceManager.GetString("EXUI_Pan_to_Center_Pipe_Network_View", resourceCulture);
            }
        }
        
        internal static string EXUI_Pan_to_Center_Pressure_Network_View {
            get {
                return ResourceManager.GetString("EXUI_Pan_to_Center_Pressure_Network_View", resourceCulture);
            }
        }
        
        internal static string EXUI_Pan_to_Profile_Center {
            get {
                return ResourceManager.GetString("EXUI_Pan_to_Profile_Center", resourceCulture);
            }
        }
        
        internal static string EXUI_Pan_to_Sample_Line__AutoCAD_Viewport_ {
            get {
                return ResourceManager.GetString("EXUI_Pan_to_Sample_Line__AutoCAD_Viewport_", resourceCulture);
            }
        }
        
        internal static string EXUI_Pan_to_Station_Chainage_AutoCAD_Viewport {
            get {
                return ResourceManager.GetString("EXUI_Pan_to_Station_Chainage_AutoCAD_Viewport", resourceCulture);
            }
        }
        
        internal static string EXUI_PaperSpace_XYZ {
            get {
                return ResourceManager.GetString("EXUI_PaperSpace_XYZ", resourceCulture);
            }
        }
        
        internal static string EXUI_Parcel {
            get {
                return ResourceManager.GetString("EXUI_Parcel", resourceCulture);
            }
        }
        
        internal static string EXUI_Parcel_Creation_Tools {
            get {
                return ResourceManager.GetString("EXUI_Parcel_Creation_Tools", resourceCulture);
            }
        }
        
        internal static string EXUI_Parcel_Segment_Curve {
            get {
                return ResourceManager.GetString("EXUI_Parcel_Segment_Curve", resourceCulture);
            }
        }
        
        internal static string EXUI_Parcel_Segment_Line {
            get {
                return ResourceManager.GetString("EXUI_Parcel_Segment_Line", resourceCulture);
            }
        }
        
        internal static string EXUI_Parcel_Style {
            get {
                return ResourceManager.GetString("EXUI_Parcel_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Parts_List {
            get {
                return ResourceManager.GetString("EXUI_Parts_List", resourceCulture);
            }
        }
        
        internal static string EXUI_Paste {
            get {
                return ResourceManager.GetString("EXUI_Paste", resourceCulture);
            }
        }
        
        internal static string EXUI_PDF_files_FileType {
            get {
                return ResourceManager.GetString("EXUI_PDF_files_FileType", resourceCulture);
            }
        }
        
        internal static string EXUI_Petabyte_Unit {
            get {
                return ResourceManager.GetString("EXUI_Petabyte_Unit", resourceCulture);
            }
        }
        
        internal static string EXUI_PI_Filter {
            get {
                return ResourceManager.GetString("EXUI_PI_Filter", resourceCulture);
            }
        }
        
        internal static string EXUI_Pipe {
            get {
                return ResourceManager.GetString("EXUI_Pipe", resourceCulture);
            }
        }
        
        internal static string EXUI_Pipe_Network {
            get {
                return ResourceManager.GetString("EXUI_Pipe_Network", resourceCulture);
            }
        }
        
        internal static string EXUI_Pipe_Network_Creation_Tools_Open {
            get {
                return ResourceManager.GetString("EXUI_Pipe_Network_Creation_Tools_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Pipe_Plan_Label_Style {
            get {
                return ResourceManager.GetString("EXUI_Pipe_Plan_Label_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Pipe_Run_Interval {
            get {
                return ResourceManager.GetString("EXUI_Pipe_Run_Interval", resourceCulture);
            }
        }
        
        internal static string EXUI_Pipe_Style {
            get {
                return ResourceManager.GetString("EXUI_Pipe_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Point_Creation_Tools {
            get {
                return ResourceManager.GetString("EXUI_Point_Creation_Tools", resourceCulture);
            }
        }
        
        internal static string EXUI_Point_Group {
            get {
                return ResourceManager.GetString("EXUI_Point_Group", resourceCulture);
            }
        }
        
        internal static string EXUI_Point_Label_Style {
            get {
                return ResourceManager.GetString("EXUI_Point_Label_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Point_Name {
            get {
                return ResourceManager.GetString("EXUI_Point_Name", resourceCulture);
            }
        }
        
        internal static string EXUI_Point_Style {
            get {
                return ResourceManager.GetString("EXUI_Point_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_Preferences_Open {
            get {
                return ResourceManager.GetString("EXUI_Preferences_Open", resourceCulture);
            }
        }
        
        internal static string EXUI_Pressure_Network {
            get {
                return ResourceManager.GetString("EXUI_Pressure_Network", resourceCulture);
            }
        }
        
        internal static string EXUI_Pressure_Pipe {
            get {
                return ResourceManager.GetString("EXUI_Pressure_Pipe", resourceCulture);
            }
        }
        
        internal static string EXUI_Pressure_Pipe_Run {
            get {
                return ResourceManager.GetString("EXUI_Pressure_Pipe_Run", resourceCulture);
            }
        }
        
        internal static string EXUI_Pressure_Pipe_Run_Coordinates {
            get {
                return ResourceManager.GetString("EXUI_Pressure_Pipe_Run_Coordinates", resourceCulture);
            }
        }
        
        internal static string EXUI_Pressure_Pipe_Run_ToolTip {
            get {
                return ResourceManager.GetString("EXUI_Pressure_Pipe_Run_ToolTip", resourceCulture);
            }
        }
        
        internal static string EXUI_Pressure_View_Pipe_Run_Profile_Name {
            get {
                return ResourceManager.GetString("EXUI_Pressure_View_Pipe_Run_Profile_Name", resourceCulture);
            }
        }
        
        internal static string EXUI_Pressure_View_ReferenceProfile_Name {
            get {
                return ResourceManager.GetString("EXUI_Pressure_View_ReferenceProfile_Name", resourceCulture);
            }
        }
        
        internal static string EXUI_Pressure_View_VerticalOffset {
            get {
                return ResourceManager.GetString("EXUI_Pressure_View_VerticalOffset", resourceCulture);
            }
        }
        
        internal static string EXUI_PressureView_Multiple_networks_are_selected {
            get {
                return ResourceManager.GetString("EXUI_PressureView_Multiple_networks_are_selected", resourceCulture);
            }
        }
        
        internal static string EXUI_PressureView_no_pipe_runs {
            get {
                return ResourceManager.GetString("EXUI_PressureView_no_pipe_runs", resourceCulture);
            }
        }
        
        internal static string EXUI_PressureView_Pipe_run_length_is_invalid {
            get {
                return ResourceManager.GetString("EXUI_PressureView_Pipe_run_length_is_invalid", resourceCulture);
            }
        }
        
        internal static string EXUI_PressureView_select_a_pipe_run {
            get {
                return ResourceManager.GetString("EXUI_PressureView_select_a_pipe_run", resourceCulture);
            }
        }
        
        internal static string EXUI_Primary_Section {
            get {
                return ResourceManager.GetString("EXUI_Primary_Section", resourceCulture);
            }
        }
        
        internal static string EXUI_Primary_Section_Label {
            get {
                return ResourceManager.GetString("EXUI_Primary_Section_Label", resourceCulture);
            }
        }
        
        internal static string EXUI_Profile {
            get {
                return ResourceManager.GetString("EXUI_Profile", resourceCulture);
            }
        }
        
        internal static string EXUI_Profile_Coordinates_Station_Elevation {
            get {
                return ResourceManager.GetString("EXUI_Profile_Coordinates_Station_Elevation", resourceCulture);
            }
        }
        
        internal static string EXUI_Profile_Style {
            get {
                return ResourceManager.GetString("EXUI_Profile_Style", resourceCulture);
            }
        }
        
        internal static string EXUI_ProfileEntity_Violation_ToolTipTitle {
            get {
                return ResourceManager.GetString("EXUI_ProfileEntity_Violation_ToolTipTitle", resourceCulture);
            }
        }
        
        internal static string EXUI_ProfilePVI_Violation_ToolTipTitle {
            get {
                return ResourceManager.GetString("EXUI_ProfilePVI_Violation_ToolTipTitle", resourceCulture);
            }
        }
        
        internal static string EXUI_ProfileView_Alignment_length_is_invalid {
            get {
                return ResourceManager.GetString("EXUI_ProfileView_Alignment_length_is_invalid", resourceCulture);
            }
        }
        
        internal static string EXUI_ProfileView_Invalid_elevation_range_detected {
            get {
                return ResourceManager.GetString("EXUI_ProfileView_Invalid_elevation_range_detected", resourceCulture);
            }
        }
        
        internal static string EXUI_ProfileView_Multiple_alignments_or_profiles_are_selected {
            get {
                return ResourceManager.GetString("EXUI_ProfileView_Multiple_alignments_or_profiles_are_selected", resourceCulture);
            }
        }
        
        internal static string EXUI_Property_Set_Definition {
            get {
                return ResourceManager.GetString("EXUI_Property_Set_Definition", resourceCulture);
            }
        }
        
        internal static string EXUI_Property_Set_Filtering_Preferences {
            get {
                return ResourceManager.GetString("EXUI_Property_Set_Filtering_Preferences", resourceCulture);
            }
        }
        
        internal static string EXUI_Question_remove_object_from_ObjectSet {
            get {
                return ResourceManager.GetString("EXUI_Question_remove_object_from_ObjectSet", resourceCulture);
            }
        }
        
        internal static string EXUI_Quick_Export_to_2D_DWG_File {
            get {
                return ResourceManager.GetString("EXUI_Quick_Export_to_2D_DWG_File", resourceCulture);
            }
        }
        
        internal static string EXUI_Quick_Report {
            get {
                return ResourceManager.GetString("EXUI_Quick_Report", resourceCulture);
            }
        }
        
        internal static string EXUI_Raise_or_lower_entire_surface {
            get {
                return ResourceManager.GetString("EXUI_Raise_or_lower_entire_surface", resourceCulture);
            }
        }
        
        internal static string EXUI_Rebuild_All_Corridors {
            get {
                return ResourceManager.GetString("EXUI_Rebuild_All_Corridors", resourceCulture);
            }
        }
        
        internal static string EXUI_Reference {
            get {
                return ResourceManager.GetString("EXUI_Reference", resourceCulture);
            }
        }
    }
}
