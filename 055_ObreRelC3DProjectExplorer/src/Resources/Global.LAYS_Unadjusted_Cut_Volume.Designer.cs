namespace ObreRel.C3D.ProjectExplorer.Resources {
    internal partial class Global {
        
        internal static string LAYS_Unadjusted_Cut_Volume {
            get {
                return ResourceManager.GetString("LAYS_Unadjusted_Cut_Volume", resourceCulture);
            }
        }
        
        internal static string LAYS_Unadjusted_Fill_Volume {
            get {
                return ResourceManager.GetString("LAYS_Unadjusted_Fill_Volume", resourceCulture);
            }
        }
        
        internal static string LAYS_Unadjusted_Net_Volume {
            get {
                return ResourceManager.GetString("LAYS_Unadjusted_Net_Volume", resourceCulture);
            }
        }
        
        internal static string LAYS_Unit {
            get {
                return ResourceManager.GetString("LAYS_Unit", resourceCulture);
            }
        }
        
        internal static string LAYS_Unit_Factor {
            get {
                return ResourceManager.GetString("LAYS_Unit_Factor", resourceCulture);
            }
        }
        
        internal static string LAYS_Unsupported_References {
            get {
                return ResourceManager.GetString("LAYS_Unsupported_References", resourceCulture);
            }
        }
        
        internal static string LAYS_Value {
            get {
                return ResourceManager.GetString("LAYS_Value", resourceCulture);
            }
        }
        
        internal static string LAYS_Value_Name {
            get {
                return ResourceManager.GetString("LAYS_Value_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Value_Type {
            get {
                return ResourceManager.GetString("LAYS_Value_Type", resourceCulture);
            }
        }
        
        internal static string LAYS_Velocity {
            get {
                return ResourceManager.GetString("LAYS_Velocity", resourceCulture);
            }
        }
        
        internal static string LAYS_Verifiable {
            get {
                return ResourceManager.GetString("LAYS_Verifiable", resourceCulture);
            }
        }
        
        internal static string LAYS_Version {
            get {
                return ResourceManager.GetString("LAYS_Version", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_1_Easting {
            get {
                return ResourceManager.GetString("LAYS_Vertex_1_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_1_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Vertex_1_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_1_Northing {
            get {
                return ResourceManager.GetString("LAYS_Vertex_1_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_2_Easting {
            get {
                return ResourceManager.GetString("LAYS_Vertex_2_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_2_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Vertex_2_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_2_Northing {
            get {
                return ResourceManager.GetString("LAYS_Vertex_2_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_3_Easting {
            get {
                return ResourceManager.GetString("LAYS_Vertex_3_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_3_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Vertex_3_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_3_Northing {
            get {
                return ResourceManager.GetString("LAYS_Vertex_3_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Bottom_Left_Easting {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Bottom_Left_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Bottom_Left_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Bottom_Left_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Bottom_Left_Northing {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Bottom_Left_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Bottom_Right_Easting {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Bottom_Right_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Bottom_Right_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Bottom_Right_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Bottom_Right_Northing {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Bottom_Right_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Top_Left_Easting {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Top_Left_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Top_Left_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Top_Left_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Top_Left_Northing {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Top_Left_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Top_Right_Easting {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Top_Right_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Top_Right_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Top_Right_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertex_Top_Right_Northing {
            get {
                return ResourceManager.GetString("LAYS_Vertex_Top_Right_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertical_Angle {
            get {
                return ResourceManager.GetString("LAYS_Vertical_Angle", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertical_Offset_from_Previous_Point {
            get {
                return ResourceManager.GetString("LAYS_Vertical_Offset_from_Previous_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertical_Pipe_Clearance {
            get {
                return ResourceManager.GetString("LAYS_Vertical_Pipe_Clearance", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertical_Radius {
            get {
                return ResourceManager.GetString("LAYS_Vertical_Radius", resourceCulture);
            }
        }
        
        internal static string LAYS_Vertical_Speed {
            get {
                return ResourceManager.GetString("LAYS_Vertical_Speed", resourceCulture);
            }
        }
        
        internal static string LAYS_Violations {
            get {
                return ResourceManager.GetString("LAYS_Violations", resourceCulture);
            }
        }
        
        internal static string LAYS_Visible {
            get {
                return ResourceManager.GetString("LAYS_Visible", resourceCulture);
            }
        }
        
        internal static string LAYS_Volume_Surfaces {
            get {
                return ResourceManager.GetString("LAYS_Volume_Surfaces", resourceCulture);
            }
        }
        
        internal static string LAYS_Wall_Thickness {
            get {
                return ResourceManager.GetString("LAYS_Wall_Thickness", resourceCulture);
            }
        }
        
        internal static string LAYS_WettedPerimeter {
            get {
                return ResourceManager.GetString("LAYS_WettedPerimeter", resourceCulture);
            }
        }
        
        internal static string LAYS_X_Y_Scale_Factor {
            get {
                return ResourceManager.GetString("LAYS_X_Y_Scale_Factor", resourceCulture);
            }
        }
        
        internal static string LAYS_Z_Scale_Factor {
            get {
                return ResourceManager.GetString("LAYS_Z_Scale_Factor", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_CCRC_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_CCRC_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_CRC_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_CRC_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_CTC_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_CTC_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Curve_Interval {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Curve_Interval", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_entity_constraint_type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_entity_constraint_type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_entity_type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_entity_type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Geometry_Labels {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Geometry_Labels", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Line_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Line_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Line_Interval {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Line_Interval", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Multiple_Segments_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Multiple_Segments_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_point_code {
            get {
                return ResourceManager.GetString("LSUI_Alignment_point_code", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Profile_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Profile_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Profile_Sampling_Interval {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Profile_Sampling_Interval", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Spiral_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Spiral_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_Spiral_Interval {
            get {
                return ResourceManager.GetString("LSUI_Alignment_Spiral_Interval", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_SSCSS_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_SSCSS_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_STS_Entity_Parameter_Constraint_Type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_STS_Entity_Parameter_Constraint_Type", resourceCulture);
            }
        }
        
        internal static string LSUI_Alignment_sub_entity_type {
            get {
                return ResourceManager.GetString("LSUI_Alignment_sub_entity_type", resourceCulture);
            }
        }
        
        internal static string LSUI_Area_Decimal_Places_ {
            get {
                return ResourceManager.GetString("LSUI_Area_Decimal_Places_", resourceCulture);
            }
        }
        
        internal static string LSUI_Assembly_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Assembly_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_AutoCAD_Block_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_AutoCAD_Block_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Bearing_Display_Options {
            get {
                return ResourceManager.GetString("LSUI_Bearing_Display_Options", resourceCulture);
            }
        }
        
        internal static string LSUI_Blank_Object_Name {
            get {
                return ResourceManager.GetString("LSUI_Blank_Object_Name", resourceCulture);
            }
        }
        
        internal static string LSUI_Boolean_Value {
            get {
                return ResourceManager.GetString("LSUI_Boolean_Value", resourceCulture);
            }
        }
        
        internal static string LSUI_Cant_Display_Options {
            get {
                return ResourceManager.GetString("LSUI_Cant_Display_Options", resourceCulture);
            }
        }
        
        internal static string LSUI_Cant_Gradient_Decimal_Places {
            get {
                return ResourceManager.GetString("LSUI_Cant_Gradient_Decimal_Places", resourceCulture);
            }
        }
        
        internal static string LSUI_Cant_Gradient_Format {
            get {
                return ResourceManager.GetString("LSUI_Cant_Gradient_Format", resourceCulture);
            }
        }
        
        internal static string LSUI_Cant_Value_Decimal_Places {
            get {
                return ResourceManager.GetString("LSUI_Cant_Value_Decimal_Places", resourceCulture);
            }
        }
        
        internal static string LSUI_Catchments_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Catchments_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Column_Group_Label {
            get {
                return ResourceManager.GetString("LSUI_Column_Group_Label", resourceCulture);
            }
        }
        
        internal static string LSUI_Column_Group_Mode {
            get {
                return ResourceManager.GetString("LSUI_Column_Group_Mode", resourceCulture);
            }
        }
        
        internal static string LSUI_Column_Label {
            get {
                return ResourceManager.GetString("LSUI_Column_Label", resourceCulture);
            }
        }
        
        internal static string LSUI_ColumnDataType_Boolean {
            get {
                return ResourceManager.GetString("LSUI_ColumnDataType_Boolean", resourceCulture);
            }
        }
        
        internal static string LSUI_ColumnDataType_Integer {
            get {
                return ResourceManager.GetString("LSUI_ColumnDataType_Integer", resourceCulture);
            }
        }
        
        internal static string LSUI_ColumnDataType_String {
            get {
                return ResourceManager.GetString("LSUI_ColumnDataType_String", resourceCulture);
            }
        }
        
        internal static string LSUI_ColumnDataType_Value {
            get {
                return ResourceManager.GetString("LSUI_ColumnDataType_Value", resourceCulture);
            }
        }
        
        internal static string LSUI_ColumnGroupType_AddToGroup {
            get {
                return ResourceManager.GetString("LSUI_ColumnGroupType_AddToGroup", resourceCulture);
            }
        }
        
        internal static string LSUI_ColumnGroupType_NewGroup {
            get {
                return ResourceManager.GetString("LSUI_ColumnGroupType_NewGroup", resourceCulture);
            }
        }
        
        internal static string LSUI_ColumnGroupType_NoGroup {
            get {
                return ResourceManager.GetString("LSUI_ColumnGroupType_NoGroup", resourceCulture);
            }
        }
        
        internal static string LSUI_Corridor_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Corridor_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Decimal_Places {
            get {
                return ResourceManager.GetString("LSUI_Decimal_Places", resourceCulture);
            }
        }
        
        internal static string LSUI_Elevation_Decimal_Places {
            get {
                return ResourceManager.GetString("LSUI_Elevation_Decimal_Places", resourceCulture);
            }
        }
        
        internal static string LSUI_ForReportsAndTables {
            get {
                return ResourceManager.GetString("LSUI_ForReportsAndTables", resourceCulture);
            }
        }
        
        internal static string LSUI_General {
            get {
                return ResourceManager.GetString("LSUI_General", resourceCulture);
            }
        }
        
        internal static string LSUI_General_Decimal_Places {
            get {
                return ResourceManager.GetString("LSUI_General_Decimal_Places", resourceCulture);
            }
        }
        
        internal static string LSUI_General_Display_Options {
            get {
                return ResourceManager.GetString("LSUI_General_Display_Options", resourceCulture);
            }
        }
        
        internal static string LSUI_General_Grade_Slope_Format {
            get {
                return ResourceManager.GetString("LSUI_General_Grade_Slope_Format", resourceCulture);
            }
        }
        
        internal static string LSUI_General_Labels {
            get {
                return ResourceManager.GetString("LSUI_General_Labels", resourceCulture);
            }
        }
        
        internal static string LSUI_General_Velocity_Display_Options {
            get {
                return ResourceManager.GetString("LSUI_General_Velocity_Display_Options", resourceCulture);
            }
        }
        
        internal static string LSUI_General_Velocity_Format {
            get {
                return ResourceManager.GetString("LSUI_General_Velocity_Format", resourceCulture);
            }
        }
        
        internal static string LSUI_Grade_Slope_Display_Options {
            get {
                return ResourceManager.GetString("LSUI_Grade_Slope_Display_Options", resourceCulture);
            }
        }
        
        internal static string LSUI_Group_Mode {
            get {
                return ResourceManager.GetString("LSUI_Group_Mode", resourceCulture);
            }
        }
        
        internal static string LSUI_Horizontal_Rise_Run_Run_Rise_value {
            get {
                return ResourceManager.GetString("LSUI_Horizontal_Rise_Run_Run_Rise_value", resourceCulture);
            }
        }
        
        internal static string LSUI_Invalid_Project_Reference {
            get {
                return ResourceManager.GetString("LSUI_Invalid_Project_Reference", resourceCulture);
            }
        }
        
        internal static string LSUI_Justify {
            get {
                return ResourceManager.GetString("LSUI_Justify", resourceCulture);
            }
        }
        
        internal static string LSUI_Justify_Center {
            get {
                return ResourceManager.GetString("LSUI_Justify_Center", resourceCulture);
            }
        }
        
        internal static string LSUI_Justify_Column_Group {
            get {
                return ResourceManager.GetString("LSUI_Justify_Column_Group", resourceCulture);
            }
        }
        
        internal static string LSUI_Justify_Column_Label {
            get {
                return ResourceManager.GetString("LSUI_Justify_Column_Label", resourceCulture);
            }
        }
        
        internal static string LSUI_Justify_Left {
            get {
                return ResourceManager.GetString("LSUI_Justify_Left", resourceCulture);
            }
        }
        
        internal static string LSUI_Justify_Right {
            get {
                return ResourceManager.GetString("LSUI_Justify_Right", resourceCulture);
            }
        }
        
        internal static string LSUI_Label {
            get {
                return ResourceManager.GetString("LSUI_Label", resourceCulture);
            }
        }
        
        internal static string LSUI_Layout_Style_Extensions {
            get {
                return ResourceManager.GetString("LSUI_Layout_Style_Extensions", resourceCulture);
            }
        }
        
        internal static string LSUI_Lock_Unlock_Interval_Values_for_Alignments {
            get {
                return ResourceManager.GetString("LSUI_Lock_Unlock_Interval_Values_for_Alignments", resourceCulture);
            }
        }
        
        internal static string LSUI_New {
            get {
                return ResourceManager.GetString("LSUI_New", resourceCulture);
            }
        }
        
        internal static string LSUI_New_Layout_Style {
            get {
                return ResourceManager.GetString("LSUI_New_Layout_Style", resourceCulture);
            }
        }
        
        internal static string LSUI_Null_Value {
            get {
                return ResourceManager.GetString("LSUI_Null_Value", resourceCulture);
            }
        }
        
        internal static string LSUI_Open {
            get {
                return ResourceManager.GetString("LSUI_Open", resourceCulture);
            }
        }
        
        internal static string LSUI_Open_Layout_Style {
            get {
                return ResourceManager.GetString("LSUI_Open_Layout_Style", resourceCulture);
            }
        }
        
        internal static string LSUI_Other_Options {
            get {
                return ResourceManager.GetString("LSUI_Other_Options", resourceCulture);
            }
        }
        
        internal static string LSUI_Parameter_Name {
            get {
                return ResourceManager.GetString("LSUI_Parameter_Name", resourceCulture);
            }
        }
        
        internal static string LSUI_Parcels_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Parcels_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Pipe_Network_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Pipe_Network_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Pipe_Run_Report_Parameters {
            get {
                return ResourceManager.GetString("LSUI_Pipe_Run_Report_Parameters", resourceCulture);
            }
        }
        
        internal static string LSUI_Point_Group_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Point_Group_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Pressure_Network_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Pressure_Network_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Pressure_Pipe_Run_Parameters {
            get {
                return ResourceManager.GetString("LSUI_Pressure_Pipe_Run_Parameters", resourceCulture);
            }
        }
        
        internal static string LSUI_Profile_Curve_Interval {
            get {
                return ResourceManager.GetString("LSUI_Profile_Curve_Interval", resourceCulture);
            }
        }
        
        internal static string LSUI_Profile_curve_type {
            get {
                return ResourceManager.GetString("LSUI_Profile_curve_type", resourceCulture);
            }
        }
        
        internal static string LSUI_Profile_Geometry_Labels {
            get {
                return ResourceManager.GetString("LSUI_Profile_Geometry_Labels", resourceCulture);
            }
        }
        
        internal static string LSUI_Profile_point_code {
            get {
                return ResourceManager.GetString("LSUI_Profile_point_code", resourceCulture);
            }
        }
        
        internal static string LSUI_Profile_sub_entity_constraint_type {
            get {
                return ResourceManager.GetString("LSUI_Profile_sub_entity_constraint_type", resourceCulture);
            }
        }
        
        internal static string LSUI_Profile_sub_entity_type {
            get {
                return ResourceManager.GetString("LSUI_Profile_sub_entity_type", resourceCulture);
            }
        }
        
        internal static string LSUI_Profile_sub_entity_vertical_constraint_type {
            get {
                return ResourceManager.GetString("LSUI_Profile_sub_entity_vertical_constraint_type", resourceCulture);
            }
        }
        
        internal static string LSUI_Property_Set_All {
            get {
                return ResourceManager.GetString("LSUI_Property_Set_All", resourceCulture);
            }
        }
        
        internal static string LSUI_Property_Set_Value_Varies {
            get {
                return ResourceManager.GetString("LSUI_Property_Set_Value_Varies", resourceCulture);
            }
        }
        
        internal static string LSUI_Property_Sets_Error {
            get {
                return ResourceManager.GetString("LSUI_Property_Sets_Error", resourceCulture);
            }
        }
        
        internal static string LSUI_PropertySetDefinition_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_PropertySetDefinition_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Rail_Alignment_PivotType {
            get {
                return ResourceManager.GetString("LSUI_Rail_Alignment_PivotType", resourceCulture);
            }
        }
        
        internal static string LSUI_Rail_Options {
            get {
                return ResourceManager.GetString("LSUI_Rail_Options", resourceCulture);
            }
        }
        
        internal static string LSUI_Rename {
            get {
                return ResourceManager.GetString("LSUI_Rename", resourceCulture);
            }
        }
        
        internal static string LSUI_Restore_Defaults {
            get {
                return ResourceManager.GetString("LSUI_Restore_Defaults", resourceCulture);
            }
        }
        
        internal static string LSUI_Sample_Line_Group_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Sample_Line_Group_Column_Chooser", resourceCulture);
            }
        }
        
        internal static string LSUI_Sampling_Interval {
            get {
                return ResourceManager.GetString("LSUI_Sampling_Interval", resourceCulture);
            }
        }
        
        internal static string LSUI_Save {
            get {
                return ResourceManager.GetString("LSUI_Save", resourceCulture);
            }
        }
        
        internal static string LSUI_Save_Layout_Style {
            get {
                return ResourceManager.GetString("LSUI_Save_Layout_Style", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Group_Alignment {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Group_Alignment", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Group_Label {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Group_Label", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Group_Mode {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Group_Mode", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Label {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Label", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Label_Alignment {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Label_Alignment", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Alignment_Entities {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Alignment_Entities", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Alignment_PIs {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Alignment_PIs", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Alignments_Profiles {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Alignments_Profiles", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Assemblies {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Assemblies", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_AutoCAD_Block_Attributes {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_AutoCAD_Block_Attributes", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_AutoCAD_Block_References {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_AutoCAD_Block_References", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_AutoCAD_Blocks {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_AutoCAD_Blocks", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Cant_Curves {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Cant_Curves", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Catchment_Boundaries {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Catchment_Boundaries", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Catchment_Flow_Path_Segments {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Catchment_Flow_Path_Segments", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Catchments {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Catchments", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Cogo_Points {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Cogo_Points", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Corridor_Baselines_and_Regions {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Corridor_Baselines_and_Regions", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Corridor_Feature_Line_Points {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Corridor_Feature_Line_Points", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Corridor_Feature_Lines {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Corridor_Feature_Lines", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Corridors {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Corridors", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Feature_Line_Points {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Feature_Line_Points", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Feature_Lines {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Feature_Lines", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_GRID_Surface_Cells {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_GRID_Surface_Cells", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Layout_Profile_Entities {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Layout_Profile_Entities", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Layout_Profile_PVIs {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Layout_Profile_PVIs", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Parcel_Segments {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Parcel_Segments", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Parcels {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Parcels", resourceCulture);
            }
        }
        
        internal static string LSUI_Set_Column_Layout_for_Pipe_Networks {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Pipe_Networks", resourceCulture);
            }
        }
    }
}
