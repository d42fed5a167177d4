namespace ObreRel.C3D.ProjectExplorer.Resources {
    
    internal partial class Global {

        internal static string LAYS_Pipe_Plan_Layer {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Plan_Layer", resourceCulture);
            }
        }
        
        internal static string LAYS_Pipe_Run_Distance {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Run_Distance", resourceCulture);
            }
        }
        
        internal static string LAYS_Pipe_Run_Name {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Run_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Pipe_Runs {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Runs", resourceCulture);
            }
        }
        
        internal static string LAYS_Pipe_Segments_Count {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Segments_Count", resourceCulture);
            }
        }
        
        internal static string LAYS_Pipe_Style {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Pipes {
            get {
                return ResourceManager.GetString("LAYS_Pipes", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Code {
            get {
                return ResourceManager.GetString("LAYS_Point_Code", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Group_Name {
            get {
                return ResourceManager.GetString("LAYS_Point_Group_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Index {
            get {
                return ResourceManager.GetString("LAYS_Point_Index", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Label_Style {
            get {
                return ResourceManager.GetString("LAYS_Point_Label_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Label_Style_Override {
            get {
                return ResourceManager.GetString("LAYS_Point_Label_Style_Override", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Layer {
            get {
                return ResourceManager.GetString("LAYS_Point_Layer", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Name {
            get {
                return ResourceManager.GetString("LAYS_Point_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Number {
            get {
                return ResourceManager.GetString("LAYS_Point_Number", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Style {
            get {
                return ResourceManager.GetString("LAYS_Point_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Point_Style_Override {
            get {
                return ResourceManager.GetString("LAYS_Point_Style_Override", resourceCulture);
            }
        }
        
        internal static string LAYS_Points {
            get {
                return ResourceManager.GetString("LAYS_Points", resourceCulture);
            }
        }
        
        internal static string LAYS_Preset {
            get {
                return ResourceManager.GetString("LAYS_Preset", resourceCulture);
            }
        }
        
        internal static string LAYS_Pressure_Network_Name {
            get {
                return ResourceManager.GetString("LAYS_Pressure_Network_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Pressure_Part_Connection_Count {
            get {
                return ResourceManager.GetString("LAYS_Pressure_Part_Connection_Count", resourceCulture);
            }
        }
        
        internal static string LAYS_Preview_Icon {
            get {
                return ResourceManager.GetString("LAYS_Preview_Icon", resourceCulture);
            }
        }
        
        internal static string LAYS_Profile {
            get {
                return ResourceManager.GetString("LAYS_Profile", resourceCulture);
            }
        }
        
        internal static string LAYS_Profile_Entity {
            get {
                return ResourceManager.GetString("LAYS_Profile_Entity", resourceCulture);
            }
        }
        
        internal static string LAYS_Profile_Point_Code {
            get {
                return ResourceManager.GetString("LAYS_Profile_Point_Code", resourceCulture);
            }
        }
        
        internal static string LAYS_Profile_Radius {
            get {
                return ResourceManager.GetString("LAYS_Profile_Radius", resourceCulture);
            }
        }
        
        internal static string LAYS_ProfileEntityLength {
            get {
                return ResourceManager.GetString("LAYS_ProfileEntityLength", resourceCulture);
            }
        }
        
        internal static string LAYS_Project_Point {
            get {
                return ResourceManager.GetString("LAYS_Project_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Project_Version {
            get {
                return ResourceManager.GetString("LAYS_Project_Version", resourceCulture);
            }
        }
        
        internal static string LAYS_Properties {
            get {
                return ResourceManager.GetString("LAYS_Properties", resourceCulture);
            }
        }
        
        internal static string LAYS_Property_Sets {
            get {
                return ResourceManager.GetString("LAYS_Property_Sets", resourceCulture);
            }
        }
        
        internal static string LAYS_PropertyName {
            get {
                return ResourceManager.GetString("LAYS_PropertyName", resourceCulture);
            }
        }
        
        internal static string LAYS_PropertySetDefinition_Name {
            get {
                return ResourceManager.GetString("LAYS_PropertySetDefinition_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_PVI_Easting {
            get {
                return ResourceManager.GetString("LAYS_PVI_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_PVI_Elevation {
            get {
                return ResourceManager.GetString("LAYS_PVI_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_PVI_Index {
            get {
                return ResourceManager.GetString("LAYS_PVI_Index", resourceCulture);
            }
        }
        
        internal static string LAYS_PVI_Northing {
            get {
                return ResourceManager.GetString("LAYS_PVI_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_PVI_Station {
            get {
                return ResourceManager.GetString("LAYS_PVI_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_PVI_Tangent_Offset {
            get {
                return ResourceManager.GetString("LAYS_PVI_Tangent_Offset", resourceCulture);
            }
        }
        
        internal static string LAYS_Radial_Point_Easting {
            get {
                return ResourceManager.GetString("LAYS_Radial_Point_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Radial_Point_Northing {
            get {
                return ResourceManager.GetString("LAYS_Radial_Point_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Radius {
            get {
                return ResourceManager.GetString("LAYS_Radius", resourceCulture);
            }
        }
        
        internal static string LAYS_Radius_In {
            get {
                return ResourceManager.GetString("LAYS_Radius_In", resourceCulture);
            }
        }
        
        internal static string LAYS_Radius_Out {
            get {
                return ResourceManager.GetString("LAYS_Radius_Out", resourceCulture);
            }
        }
        
        internal static string LAYS_Radius_Point_Easting {
            get {
                return ResourceManager.GetString("LAYS_Radius_Point_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Radius_Point_Northing {
            get {
                return ResourceManager.GetString("LAYS_Radius_Point_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Rail_Pivot_Type {
            get {
                return ResourceManager.GetString("LAYS_Rail_Pivot_Type", resourceCulture);
            }
        }
        
        internal static string LAYS_Raw_Description {
            get {
                return ResourceManager.GetString("LAYS_Raw_Description", resourceCulture);
            }
        }
        
        internal static string LAYS_Raw_Description_Override {
            get {
                return ResourceManager.GetString("LAYS_Raw_Description_Override", resourceCulture);
            }
        }
        
        internal static string LAYS_Reference_Alignment {
            get {
                return ResourceManager.GetString("LAYS_Reference_Alignment", resourceCulture);
            }
        }
        
        internal static string LAYS_Reference_PipeNetwork {
            get {
                return ResourceManager.GetString("LAYS_Reference_PipeNetwork", resourceCulture);
            }
        }
        
        internal static string LAYS_Reference_Structure {
            get {
                return ResourceManager.GetString("LAYS_Reference_Structure", resourceCulture);
            }
        }
        
        internal static string LAYS_Reference_Surface {
            get {
                return ResourceManager.GetString("LAYS_Reference_Surface", resourceCulture);
            }
        }
        
        internal static string LAYS_Reference_Surface_Cover_Depth {
            get {
                return ResourceManager.GetString("LAYS_Reference_Surface_Cover_Depth", resourceCulture);
            }
        }
        
        internal static string LAYS_Reference_Surface_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Reference_Surface_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Region {
            get {
                return ResourceManager.GetString("LAYS_Region", resourceCulture);
            }
        }
        
        internal static string LAYS_Region_Lock_Mode {
            get {
                return ResourceManager.GetString("LAYS_Region_Lock_Mode", resourceCulture);
            }
        }
        
        internal static string LAYS_Region_Name {
            get {
                return ResourceManager.GetString("LAYS_Region_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Regions {
            get {
                return ResourceManager.GetString("LAYS_Regions", resourceCulture);
            }
        }
        
        internal static string LAYS_Return_Period {
            get {
                return ResourceManager.GetString("LAYS_Return_Period", resourceCulture);
            }
        }
        
        internal static string LAYS_Right_Rail_Elevation_Difference {
            get {
                return ResourceManager.GetString("LAYS_Right_Rail_Elevation_Difference", resourceCulture);
            }
        }
        
        internal static string LAYS_Rim_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Rim_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Rim_to_Sump_Height {
            get {
                return ResourceManager.GetString("LAYS_Rim_to_Sump_Height", resourceCulture);
            }
        }
        
        internal static string LAYS_Rotation {
            get {
                return ResourceManager.GetString("LAYS_Rotation", resourceCulture);
            }
        }
        
        internal static string LAYS_Rotation_Angle {
            get {
                return ResourceManager.GetString("LAYS_Rotation_Angle", resourceCulture);
            }
        }
        
        internal static string LAYS_Rule_Set_Style {
            get {
                return ResourceManager.GetString("LAYS_Rule_Set_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Rule_Violations {
            get {
                return ResourceManager.GetString("LAYS_Rule_Violations", resourceCulture);
            }
        }
        
        internal static string LAYS_Runoff_Coefficient {
            get {
                return ResourceManager.GetString("LAYS_Runoff_Coefficient", resourceCulture);
            }
        }
        
        internal static string LAYS_Sag {
            get {
                return ResourceManager.GetString("LAYS_Sag", resourceCulture);
            }
        }
        
        internal static string LAYS_Sag_Point {
            get {
                return ResourceManager.GetString("LAYS_Sag_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Sample_Line {
            get {
                return ResourceManager.GetString("LAYS_Sample_Line", resourceCulture);
            }
        }
        
        internal static string LAYS_Sample_Line_Group_Name {
            get {
                return ResourceManager.GetString("LAYS_Sample_Line_Group_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Sample_Line_Index {
            get {
                return ResourceManager.GetString("LAYS_Sample_Line_Index", resourceCulture);
            }
        }
        
        internal static string LAYS_Sample_Line_Style {
            get {
                return ResourceManager.GetString("LAYS_Sample_Line_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Sample_Lines {
            get {
                return ResourceManager.GetString("LAYS_Sample_Lines", resourceCulture);
            }
        }
        
        internal static string LAYS_Scale_Factor {
            get {
                return ResourceManager.GetString("LAYS_Scale_Factor", resourceCulture);
            }
        }
        
        internal static string LAYS_Scale_X {
            get {
                return ResourceManager.GetString("LAYS_Scale_X", resourceCulture);
            }
        }
        
        internal static string LAYS_Scale_Y {
            get {
                return ResourceManager.GetString("LAYS_Scale_Y", resourceCulture);
            }
        }
        
        internal static string LAYS_Scale_Z {
            get {
                return ResourceManager.GetString("LAYS_Scale_Z", resourceCulture);
            }
        }
        
        internal static string LAYS_Segment_Index {
            get {
                return ResourceManager.GetString("LAYS_Segment_Index", resourceCulture);
            }
        }
        
        internal static string LAYS_Segments {
            get {
                return ResourceManager.GetString("LAYS_Segments", resourceCulture);
            }
        }
        
        internal static string LAYS_Shape {
            get {
                return ResourceManager.GetString("LAYS_Shape", resourceCulture);
            }
        }
        
        internal static string LAYS_Shapes {
            get {
                return ResourceManager.GetString("LAYS_Shapes", resourceCulture);
            }
        }
        
        internal static string LAYS_Short_Tan {
            get {
                return ResourceManager.GetString("LAYS_Short_Tan", resourceCulture);
            }
        }
        
        internal static string LAYS_Site {
            get {
                return ResourceManager.GetString("LAYS_Site", resourceCulture);
            }
        }
        
        internal static string LAYS_Slab_Thickness {
            get {
                return ResourceManager.GetString("LAYS_Slab_Thickness", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope {
            get {
                return ResourceManager.GetString("LAYS_Slope", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_from_Previous_Point {
            get {
                return ResourceManager.GetString("LAYS_Slope_from_Previous_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Left_Inside_Lane {
            get {
                return ResourceManager.GetString("LAYS_Slope_Left_Inside_Lane", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Left_Inside_Shoulder {
            get {
                return ResourceManager.GetString("LAYS_Slope_Left_Inside_Shoulder", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Left_Outside_Lane {
            get {
                return ResourceManager.GetString("LAYS_Slope_Left_Outside_Lane", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Left_Outside_Shoulder {
            get {
                return ResourceManager.GetString("LAYS_Slope_Left_Outside_Shoulder", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Patterns {
            get {
                return ResourceManager.GetString("LAYS_Slope_Patterns", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Right_Inside_Lane {
            get {
                return ResourceManager.GetString("LAYS_Slope_Right_Inside_Lane", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Right_Inside_Shoulder {
            get {
                return ResourceManager.GetString("LAYS_Slope_Right_Inside_Shoulder", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Right_Outside_Lane {
            get {
                return ResourceManager.GetString("LAYS_Slope_Right_Outside_Lane", resourceCulture);
            }
        }
        
        internal static string LAYS_Slope_Right_Outside_Shoulder {
            get {
                return ResourceManager.GetString("LAYS_Slope_Right_Outside_Shoulder", resourceCulture);
            }
        }
        
        internal static string LAYS_Smoothing_Length_Left_Inside_Lane {
            get {
                return ResourceManager.GetString("LAYS_Smoothing_Length_Left_Inside_Lane", resourceCulture);
            }
        }
        
        internal static string LAYS_Smoothing_Length_Left_Inside_Shoulder {
            get {
                return ResourceManager.GetString("LAYS_Smoothing_Length_Left_Inside_Shoulder", resourceCulture);
            }
        }
        
        internal static string LAYS_Smoothing_Length_Left_Outside_Lane {
            get {
                return ResourceManager.GetString("LAYS_Smoothing_Length_Left_Outside_Lane", resourceCulture);
            }
        }
        
        internal static string LAYS_Smoothing_Length_Left_Outside_Shoulder {
            get {
                return ResourceManager.GetString("LAYS_Smoothing_Length_Left_Outside_Shoulder", resourceCulture);
            }
        }
        
        internal static string LAYS_Smoothing_Length_Right_Inside_Lane {
            get {
                return ResourceManager.GetString("LAYS_Smoothing_Length_Right_Inside_Lane", resourceCulture);
            }
        }
        
        internal static string LAYS_Smoothing_Length_Right_Inside_Shoulder {
            get {
                return ResourceManager.GetString("LAYS_Smoothing_Length_Right_Inside_Shoulder", resourceCulture);
            }
        }
        
        internal static string LAYS_Smoothing_Length_Right_Outside_Lane {
            get {
                return ResourceManager.GetString("LAYS_Smoothing_Length_Right_Outside_Lane", resourceCulture);
            }
        }
        
        internal static string LAYS_Smoothing_Length_Right_Outside_Shoulder {
            get {
                return ResourceManager.GetString("LAYS_Smoothing_Length_Right_Outside_Shoulder", resourceCulture);
            }
        }
        
        internal static string LAYS_Source_File {
            get {
                return ResourceManager.GetString("LAYS_Source_File", resourceCulture);
            }
        }
        
        internal static string LAYS_Source_Model {
            get {
                return ResourceManager.GetString("LAYS_Source_Model", resourceCulture);
            }
        }
        
        internal static string LAYS_Source_String {
            get {
                return ResourceManager.GetString("LAYS_Source_String", resourceCulture);
            }
        }
        
        internal static string LAYS_Spiral_Definition {
            get {
                return ResourceManager.GetString("LAYS_Spiral_Definition", resourceCulture);
            }
        }
        
        internal static string LAYS_Spiral_PI_Point {
            get {
                return ResourceManager.GetString("LAYS_Spiral_PI_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Spiral_Radius_In {
            get {
                return ResourceManager.GetString("LAYS_Spiral_Radius_In", resourceCulture);
            }
        }
        
        internal static string LAYS_Spiral_Radius_Out {
            get {
                return ResourceManager.GetString("LAYS_Spiral_Radius_Out", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Centerline_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Start_Centerline_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Cover {
            get {
                return ResourceManager.GetString("LAYS_Start_Cover", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Crown_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Start_Crown_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Design_Speed {
            get {
                return ResourceManager.GetString("LAYS_Start_Design_Speed", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Direction {
            get {
                return ResourceManager.GetString("LAYS_Start_Direction", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Easting {
            get {
                return ResourceManager.GetString("LAYS_Start_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Start_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Invert {
            get {
                return ResourceManager.GetString("LAYS_Start_Invert", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Northing {
            get {
                return ResourceManager.GetString("LAYS_Start_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Offset {
            get {
                return ResourceManager.GetString("LAYS_Start_Offset", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Part {
            get {
                return ResourceManager.GetString("LAYS_Start_Part", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Point {
            get {
                return ResourceManager.GetString("LAYS_Start_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Station {
            get {
                return ResourceManager.GetString("LAYS_Start_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_Start_Structure {
            get {
                return ResourceManager.GetString("LAYS_Start_Structure", resourceCulture);
            }
        }
        
        internal static string LAYS_Station {
            get {
                return ResourceManager.GetString("LAYS_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_Station_Index {
            get {
                return ResourceManager.GetString("LAYS_Station_Index", resourceCulture);
            }
        }
        
        internal static string LAYS_Station_Type {
            get {
                return ResourceManager.GetString("LAYS_Station_Type", resourceCulture);
            }
        }

        internal static string LAYS_Stations {
            get {
                return ResourceManager.GetString("LAYS_Stations", resourceCulture);
            }
        }

        internal static string LAYS_Status {
            get {
                return ResourceManager.GetString("LAYS_Status", resourceCulture);
            }
        }
        
        internal static string LAYS_Structure_Name {
            get {
                return ResourceManager.GetString("LAYS_Structure_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Structure_Plan_Label_Style {
            get {
                return ResourceManager.GetString("LAYS_Structure_Plan_Label_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Structure_Plan_Layer {
            get {
                return ResourceManager.GetString("LAYS_Structure_Plan_Layer", resourceCulture);
            }
        }
        
        internal static string LAYS_Structure_Style {
            get {
                return ResourceManager.GetString("LAYS_Structure_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Structures {
            get {
                return ResourceManager.GetString("LAYS_Structures", resourceCulture);
            }
        }
        
        internal static string LAYS_Sub_Entity_Type {
            get {
                return ResourceManager.GetString("LAYS_Sub_Entity_Type", resourceCulture);
            }
        }
        
        internal static string LAYS_Subassemblies {
            get {
                return ResourceManager.GetString("LAYS_Subassemblies", resourceCulture);
            }
        }
        
        internal static string LAYS_Subassembly_Name {
            get {
                return ResourceManager.GetString("LAYS_Subassembly_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Sump_Depth {
            get {
                return ResourceManager.GetString("LAYS_Sump_Depth", resourceCulture);
            }
        }
        
        internal static string LAYS_Sump_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Sump_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Superelevation_Curve {
            get {
                return ResourceManager.GetString("LAYS_Superelevation_Curve", resourceCulture);
            }
        }
        
        internal static string LAYS_Supported_References {
            get {
                return ResourceManager.GetString("LAYS_Supported_References", resourceCulture);
            }
        }
        
        internal static string LAYS_Surface_Adjustment {
            get {
                return ResourceManager.GetString("LAYS_Surface_Adjustment", resourceCulture);
            }
        }
        
        internal static string LAYS_Surface_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Surface_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Surface_Name {
            get {
                return ResourceManager.GetString("LAYS_Surface_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Surface_Profile {
            get {
                return ResourceManager.GetString("LAYS_Surface_Profile", resourceCulture);
            }
        }
        
        internal static string LAYS_Surface_Profile_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Surface_Profile_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Surface_Style {
            get {
                return ResourceManager.GetString("LAYS_Surface_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Surface_Type {
            get {
                return ResourceManager.GetString("LAYS_Surface_Type", resourceCulture);
            }
        }
        
        internal static string LAYS_Survey_Point {
            get {
                return ResourceManager.GetString("LAYS_Survey_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangency_Constraint {
            get {
                return ResourceManager.GetString("LAYS_Tangency_Constraint", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent {
            get {
                return ResourceManager.GetString("LAYS_Tangent", resourceCulture);
            }
        }

        internal static string LAYS_Tangent_Point {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_CS {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_CS", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PC {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PC", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PCC {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PCC", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PI {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PI", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PRC {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PRC", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PRS {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PRS", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PT {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PT", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PVC {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PVC", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PVCC {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PVCC", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PVI {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PVI", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PVRC {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PVRC", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_PVT {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_PVT", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_SC {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_SC", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_SS {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_SS", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_ST {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_ST", resourceCulture);
            }
        }
        
        internal static string LAYS_Tangent_Point_TS {
            get {
                return ResourceManager.GetString("LAYS_Tangent_Point_TS", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_1_Easting {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_1_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_1_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_1_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_1_Northing {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_1_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_1_Station {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_1_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_2_Easting {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_2_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_2_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_2_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_2_Northing {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_2_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_2_Station {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_2_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_3_Easting {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_3_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_3_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_3_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_3_Northing {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_3_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Through_Point_3_Station {
            get {
                return ResourceManager.GetString("LAYS_Through_Point_3_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_Time {
            get {
                return ResourceManager.GetString("LAYS_Time", resourceCulture);
            }
        }
        
        internal static string LAYS_Total_Cut_Adjusted {
            get {
                return ResourceManager.GetString("LAYS_Total_Cut_Adjusted", resourceCulture);
            }
        }
        
        internal static string LAYS_Total_Cut_Unadjusted {
            get {
                return ResourceManager.GetString("LAYS_Total_Cut_Unadjusted", resourceCulture);
            }
        }
        
        internal static string LAYS_Total_Fill_Adjusted {
            get {
                return ResourceManager.GetString("LAYS_Total_Fill_Adjusted", resourceCulture);
            }
        }
        
        internal static string LAYS_Total_Fill_Unadjusted {
            get {
                return ResourceManager.GetString("LAYS_Total_Fill_Unadjusted", resourceCulture);
            }
        }
        
        internal static string LAYS_Total_Net_Adjusted {
            get {
                return ResourceManager.GetString("LAYS_Total_Net_Adjusted", resourceCulture);
            }
        }
        
        internal static string LAYS_Total_Net_Unadjusted {
            get {
                return ResourceManager.GetString("LAYS_Total_Net_Unadjusted", resourceCulture);
            }
        }
        
        internal static string LAYS_Total_X {
            get {
                return ResourceManager.GetString("LAYS_Total_X", resourceCulture);
            }
        }
        
        internal static string LAYS_Total_Y {
            get {
                return ResourceManager.GetString("LAYS_Total_Y", resourceCulture);
            }
        }
        
        internal static string LAYS_Track_Width {
            get {
                return ResourceManager.GetString("LAYS_Track_Width", resourceCulture);
            }
        }
        
        internal static string LAYS_Transition_In_Region {
            get {
                return ResourceManager.GetString("LAYS_Transition_In_Region", resourceCulture);
            }
        }
        
        internal static string LAYS_Transition_Out_Region {
            get {
                return ResourceManager.GetString("LAYS_Transition_Out_Region", resourceCulture);
            }
        }
        
        internal static string LAYS_Transition_Type {
            get {
                return ResourceManager.GetString("LAYS_Transition_Type", resourceCulture);
            }
        }
        
        internal static string LAYS_Triangle_Index {
            get {
                return ResourceManager.GetString("LAYS_Triangle_Index", resourceCulture);
            }
        }
        
        internal static string LAYS_Triangles {
            get {
                return ResourceManager.GetString("LAYS_Triangles", resourceCulture);
            }
        }
        
        internal static string LAYS_Type {
            get {
                return ResourceManager.GetString("LAYS_Type", resourceCulture);
            }
        }
    }
}
