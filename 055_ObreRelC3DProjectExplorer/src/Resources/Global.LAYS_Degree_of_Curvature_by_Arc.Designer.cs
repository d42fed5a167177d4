namespace ObreRel.C3D.ProjectExplorer.Resources {
    internal partial class Global {
        
        internal static string LAYS_Degree_of_Curvature_by_Arc {
            get {
                return ResourceManager.GetString("LAYS_Degree_of_Curvature_by_Arc", resourceCulture);
            }
        }
        
        internal static string LAYS_Delta {
            get {
                return ResourceManager.GetString("LAYS_Delta", resourceCulture);
            }
        }
        
        internal static string LAYS_Delta_Angle {
            get {
                return ResourceManager.GetString("LAYS_Delta_Angle", resourceCulture);
            }
        }
        
        internal static string LAYS_Description {
            get {
                return ResourceManager.GetString("LAYS_Description", resourceCulture);
            }
        }
        
        internal static string LAYS_Description_Format {
            get {
                return ResourceManager.GetString("LAYS_Description_Format", resourceCulture);
            }
        }
        
        internal static string LAYS_Design_Check_Set {
            get {
                return ResourceManager.GetString("LAYS_Design_Check_Set", resourceCulture);
            }
        }
        
        internal static string LAYS_Design_Speed {
            get {
                return ResourceManager.GetString("LAYS_Design_Speed", resourceCulture);
            }
        }
        
        internal static string LAYS_Direction {
            get {
                return ResourceManager.GetString("LAYS_Direction", resourceCulture);
            }
        }
        
        internal static string LAYS_Direction_Angle {
            get {
                return ResourceManager.GetString("LAYS_Direction_Angle", resourceCulture);
            }
        }
        
        internal static string LAYS_Direction_at_Through_Point_1 {
            get {
                return ResourceManager.GetString("LAYS_Direction_at_Through_Point_1", resourceCulture);
            }
        }
        
        internal static string LAYS_Direction_at_Through_Point_2 {
            get {
                return ResourceManager.GetString("LAYS_Direction_at_Through_Point_2", resourceCulture);
            }
        }
        
        internal static string LAYS_Direction_In {
            get {
                return ResourceManager.GetString("LAYS_Direction_In", resourceCulture);
            }
        }
        
        internal static string LAYS_Direction_Out {
            get {
                return ResourceManager.GetString("LAYS_Direction_Out", resourceCulture);
            }
        }
        
        internal static string LAYS_DischargeEasting {
            get {
                return ResourceManager.GetString("LAYS_DischargeEasting", resourceCulture);
            }
        }
        
        internal static string LAYS_DischargeElevation {
            get {
                return ResourceManager.GetString("LAYS_DischargeElevation", resourceCulture);
            }
        }
        
        internal static string LAYS_DischargeNorthing {
            get {
                return ResourceManager.GetString("LAYS_DischargeNorthing", resourceCulture);
            }
        }
        
        internal static string LAYS_Distance_In {
            get {
                return ResourceManager.GetString("LAYS_Distance_In", resourceCulture);
            }
        }
        
        internal static string LAYS_Distance_Out {
            get {
                return ResourceManager.GetString("LAYS_Distance_Out", resourceCulture);
            }
        }
        
        internal static string LAYS_Dynamic {
            get {
                return ResourceManager.GetString("LAYS_Dynamic", resourceCulture);
            }
        }
        
        internal static string LAYS_Easting {
            get {
                return ResourceManager.GetString("LAYS_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_A_2D_Length {
            get {
                return ResourceManager.GetString("LAYS_Edge_A_2D_Length", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_A_3D_Length {
            get {
                return ResourceManager.GetString("LAYS_Edge_A_3D_Length", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_A_Slope {
            get {
                return ResourceManager.GetString("LAYS_Edge_A_Slope", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_B_2D_Length {
            get {
                return ResourceManager.GetString("LAYS_Edge_B_2D_Length", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_B_3D_Length {
            get {
                return ResourceManager.GetString("LAYS_Edge_B_3D_Length", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_B_Slope {
            get {
                return ResourceManager.GetString("LAYS_Edge_B_Slope", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_Bottom_Slope {
            get {
                return ResourceManager.GetString("LAYS_Edge_Bottom_Slope", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_C_2D_Length {
            get {
                return ResourceManager.GetString("LAYS_Edge_C_2D_Length", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_C_3D_Length {
            get {
                return ResourceManager.GetString("LAYS_Edge_C_3D_Length", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_C_Slope {
            get {
                return ResourceManager.GetString("LAYS_Edge_C_Slope", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_Left_Slope {
            get {
                return ResourceManager.GetString("LAYS_Edge_Left_Slope", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_Right_Slope {
            get {
                return ResourceManager.GetString("LAYS_Edge_Right_Slope", resourceCulture);
            }
        }
        
        internal static string LAYS_Edge_Top_Slope {
            get {
                return ResourceManager.GetString("LAYS_Edge_Top_Slope", resourceCulture);
            }
        }
        
        internal static string LAYS_Editable {
            get {
                return ResourceManager.GetString("LAYS_Editable", resourceCulture);
            }
        }
        
        internal static string LAYS_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_Elevation_Override {
            get {
                return ResourceManager.GetString("LAYS_Elevation_Override", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Centerline_Elevation {
            get {
                return ResourceManager.GetString("LAYS_End_Centerline_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Cover {
            get {
                return ResourceManager.GetString("LAYS_End_Cover", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Crown_Elevation {
            get {
                return ResourceManager.GetString("LAYS_End_Crown_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Design_Speed {
            get {
                return ResourceManager.GetString("LAYS_End_Design_Speed", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Direction {
            get {
                return ResourceManager.GetString("LAYS_End_Direction", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Easting {
            get {
                return ResourceManager.GetString("LAYS_End_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Elevation {
            get {
                return ResourceManager.GetString("LAYS_End_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Invert {
            get {
                return ResourceManager.GetString("LAYS_End_Invert", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Northing {
            get {
                return ResourceManager.GetString("LAYS_End_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Offset {
            get {
                return ResourceManager.GetString("LAYS_End_Offset", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Part {
            get {
                return ResourceManager.GetString("LAYS_End_Part", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Point {
            get {
                return ResourceManager.GetString("LAYS_End_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Station {
            get {
                return ResourceManager.GetString("LAYS_End_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_End_Structure {
            get {
                return ResourceManager.GetString("LAYS_End_Structure", resourceCulture);
            }
        }
        
        internal static string LAYS_Energy_Grade_Line_Down {
            get {
                return ResourceManager.GetString("LAYS_Energy_Grade_Line_Down", resourceCulture);
            }
        }
        
        internal static string LAYS_Energy_Grade_Line_Up {
            get {
                return ResourceManager.GetString("LAYS_Energy_Grade_Line_Up", resourceCulture);
            }
        }
        
        internal static string LAYS_Entities {
            get {
                return ResourceManager.GetString("LAYS_Entities", resourceCulture);
            }
        }
        
        internal static string LAYS_Entity_Index {
            get {
                return ResourceManager.GetString("LAYS_Entity_Index", resourceCulture);
            }
        }
        
        internal static string LAYS_Entity_Type {
            get {
                return ResourceManager.GetString("LAYS_Entity_Type", resourceCulture);
            }
        }
        
        internal static string LAYS_Equilibrium_Cant {
            get {
                return ResourceManager.GetString("LAYS_Equilibrium_Cant", resourceCulture);
            }
        }
        
        internal static string LAYS_Exclusionary {
            get {
                return ResourceManager.GetString("LAYS_Exclusionary", resourceCulture);
            }
        }
        
        internal static string LAYS_Explodable {
            get {
                return ResourceManager.GetString("LAYS_Explodable", resourceCulture);
            }
        }
        
        internal static string LAYS_Extended_Station {
            get {
                return ResourceManager.GetString("LAYS_Extended_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_External_Secant {
            get {
                return ResourceManager.GetString("LAYS_External_Secant", resourceCulture);
            }
        }
        
        internal static string LAYS_External_Tangent {
            get {
                return ResourceManager.GetString("LAYS_External_Tangent", resourceCulture);
            }
        }
        
        internal static string LAYS_Feature_Line_Name {
            get {
                return ResourceManager.GetString("LAYS_Feature_Line_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Feature_Line_Style {
            get {
                return ResourceManager.GetString("LAYS_Feature_Line_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Feature_Lines {
            get {
                return ResourceManager.GetString("LAYS_Feature_Lines", resourceCulture);
            }
        }
        
        internal static string LAYS_Fill_Factor {
            get {
                return ResourceManager.GetString("LAYS_Fill_Factor", resourceCulture);
            }
        }
        
        internal static string LAYS_Fitting_Name {
            get {
                return ResourceManager.GetString("LAYS_Fitting_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Fitting_Plan_Label_Style {
            get {
                return ResourceManager.GetString("LAYS_Fitting_Plan_Label_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Fitting_Plan_Layer {
            get {
                return ResourceManager.GetString("LAYS_Fitting_Plan_Layer", resourceCulture);
            }
        }
        
        internal static string LAYS_Fitting_Style {
            get {
                return ResourceManager.GetString("LAYS_Fitting_Style", resourceCulture);
            }
        }
        
        internal static string LAYS_Fittings {
            get {
                return ResourceManager.GetString("LAYS_Fittings", resourceCulture);
            }
        }
        
        internal static string LAYS_Fixed_Not_Constrained {
            get {
                return ResourceManager.GetString("LAYS_Fixed_Not_Constrained", resourceCulture);
            }
        }
        
        internal static string LAYS_Floating_Constrained_by_Next {
            get {
                return ResourceManager.GetString("LAYS_Floating_Constrained_by_Next", resourceCulture);
            }
        }
        
        internal static string LAYS_Floating_Constrained_by_Previous {
            get {
                return ResourceManager.GetString("LAYS_Floating_Constrained_by_Previous", resourceCulture);
            }
        }
        
        internal static string LAYS_Floor_Thickness {
            get {
                return ResourceManager.GetString("LAYS_Floor_Thickness", resourceCulture);
            }
        }
        
        internal static string LAYS_Flow_Direction {
            get {
                return ResourceManager.GetString("LAYS_Flow_Direction", resourceCulture);
            }
        }
        
        internal static string LAYS_Flow_Rate {
            get {
                return ResourceManager.GetString("LAYS_Flow_Rate", resourceCulture);
            }
        }
        
        internal static string LAYS_FlowType {
            get {
                return ResourceManager.GetString("LAYS_FlowType", resourceCulture);
            }
        }
        
        internal static string LAYS_Frame {
            get {
                return ResourceManager.GetString("LAYS_Frame", resourceCulture);
            }
        }
        
        internal static string LAYS_Frame_Height {
            get {
                return ResourceManager.GetString("LAYS_Frame_Height", resourceCulture);
            }
        }
        
        internal static string LAYS_Frame_Length {
            get {
                return ResourceManager.GetString("LAYS_Frame_Length", resourceCulture);
            }
        }
        
        internal static string LAYS_Frame_Width {
            get {
                return ResourceManager.GetString("LAYS_Frame_Width", resourceCulture);
            }
        }
        
        internal static string LAYS_Free_Constrained_on_Both_Sides {
            get {
                return ResourceManager.GetString("LAYS_Free_Constrained_on_Both_Sides", resourceCulture);
            }
        }
        
        internal static string LAYS_Full_Description {
            get {
                return ResourceManager.GetString("LAYS_Full_Description", resourceCulture);
            }
        }
        
        internal static string LAYS_Full_Description_Override {
            get {
                return ResourceManager.GetString("LAYS_Full_Description_Override", resourceCulture);
            }
        }
        
        internal static string LAYS_Grade_Ahead {
            get {
                return ResourceManager.GetString("LAYS_Grade_Ahead", resourceCulture);
            }
        }
        
        internal static string LAYS_Grade_At_Through_Point_1 {
            get {
                return ResourceManager.GetString("LAYS_Grade_At_Through_Point_1", resourceCulture);
            }
        }
        
        internal static string LAYS_Grade_At_Through_Point_2 {
            get {
                return ResourceManager.GetString("LAYS_Grade_At_Through_Point_2", resourceCulture);
            }
        }
        
        internal static string LAYS_Grade_Back {
            get {
                return ResourceManager.GetString("LAYS_Grade_Back", resourceCulture);
            }
        }
        
        internal static string LAYS_Grade_In {
            get {
                return ResourceManager.GetString("LAYS_Grade_In", resourceCulture);
            }
        }
        
        internal static string LAYS_Grade_Out {
            get {
                return ResourceManager.GetString("LAYS_Grade_Out", resourceCulture);
            }
        }
        
        internal static string LAYS_Gradient {
            get {
                return ResourceManager.GetString("LAYS_Gradient", resourceCulture);
            }
        }
        
        internal static string LAYS_Grate {
            get {
                return ResourceManager.GetString("LAYS_Grate", resourceCulture);
            }
        }
        
        internal static string LAYS_Grid_Easting {
            get {
                return ResourceManager.GetString("LAYS_Grid_Easting", resourceCulture);
            }
        }
        
        internal static string LAYS_Grid_Northing {
            get {
                return ResourceManager.GetString("LAYS_Grid_Northing", resourceCulture);
            }
        }
        
        internal static string LAYS_Grid_Orientation {
            get {
                return ResourceManager.GetString("LAYS_Grid_Orientation", resourceCulture);
            }
        }
        
        internal static string LAYS_Grid_X {
            get {
                return ResourceManager.GetString("LAYS_Grid_X", resourceCulture);
            }
        }
        
        internal static string LAYS_Grid_Y {
            get {
                return ResourceManager.GetString("LAYS_Grid_Y", resourceCulture);
            }
        }
        
        internal static string LAYS_Group_Name {
            get {
                return ResourceManager.GetString("LAYS_Group_Name", resourceCulture);
            }
        }
        
        internal static string LAYS_Headwall_Base_Thickness {
            get {
                return ResourceManager.GetString("LAYS_Headwall_Base_Thickness", resourceCulture);
            }
        }
        
        internal static string LAYS_Headwall_Base_Width {
            get {
                return ResourceManager.GetString("LAYS_Headwall_Base_Width", resourceCulture);
            }
        }
        
        internal static string LAYS_High_Low_Point_Elevation {
            get {
                return ResourceManager.GetString("LAYS_High_Low_Point_Elevation", resourceCulture);
            }
        }
        
        internal static string LAYS_High_Low_Point_Station {
            get {
                return ResourceManager.GetString("LAYS_High_Low_Point_Station", resourceCulture);
            }
        }
        
        internal static string LAYS_Highest_Design_Speed {
            get {
                return ResourceManager.GetString("LAYS_Highest_Design_Speed", resourceCulture);
            }
        }
        
        internal static string LAYS_Horizontal_Angle {
            get {
                return ResourceManager.GetString("LAYS_Horizontal_Angle", resourceCulture);
            }
        }
        
        internal static string LAYS_Horizontal_Offset_from_Previous_Point {
            get {
                return ResourceManager.GetString("LAYS_Horizontal_Offset_from_Previous_Point", resourceCulture);
            }
        }
        
        internal static string LAYS_Horizontal_Radius {
            get {
                return ResourceManager.GetString("LAYS_Horizontal_Radius", resourceCulture);
            }
        }
        
        internal static string LAYS_Hydraulic_Grade_Line_Down {
            get {
                return ResourceManager.GetString("LAYS_Hydraulic_Grade_Line_Down", resourceCulture);
            }
        }
        
        internal static string LAYS_Hydraulic_Grade_Line_Up {
            get {
                return ResourceManager.GetString("LAYS_Hydraulic_Grade_Line_Up", resourceCulture);
            }
        }

        internal static string LAYS_Import_Date {
            get {
                return ResourceManager.GetString("LAYS_Import_Date", resourceCulture);
            }
        }

        internal static string LAYS_InCurve {
            get {
                return ResourceManager.GetString("LAYS_InCurve", resourceCulture);
            }
        }

        internal static string LAYS_Infinity {
            get {
                return ResourceManager.GetString("LAYS_Infinity", resourceCulture);
            }
        }

        internal static string LAYS_Inner_Diameter {
            get {
                return ResourceManager.GetString("LAYS_Inner_Diameter", resourceCulture);
            }
        }

        internal static string LAYS_Inner_Height {
            get {
                return ResourceManager.GetString("LAYS_Inner_Height", resourceCulture);
            }
        }

        internal static string LAYS_Inner_Length {
            get {
                return ResourceManager.GetString("LAYS_Inner_Length", resourceCulture);
            }
        }

        internal static string LAYS_Inner_Width {
            get {
                return ResourceManager.GetString("LAYS_Inner_Width", resourceCulture);
            }
        }

        internal static string LAYS_Invert {
            get {
                return ResourceManager.GetString("LAYS_Invert", resourceCulture);
            }
        }

        internal static string LAYS_Invert_In {
            get {
                return ResourceManager.GetString("LAYS_Invert_In", resourceCulture);
            }
        }

        internal static string LAYS_Invert_Out {
            get {
                return ResourceManager.GetString("LAYS_Invert_Out", resourceCulture);
            }
        }

        internal static string LAYS_Invisible {
            get {
                return ResourceManager.GetString("LAYS_Invisible", resourceCulture);
            }
        }

        internal static string LAYS_Junction_Loss {
            get {
                return ResourceManager.GetString("LAYS_Junction_Loss", resourceCulture);
            }
        }

        internal static string LAYS_K_Value {
            get {
                return ResourceManager.GetString("LAYS_K_Value", resourceCulture);
            }
        }

        internal static string LAYS_K_Value_Full {
            get {
                return ResourceManager.GetString("LAYS_K_Value_Full", resourceCulture);
            }
        }

        internal static string LAYS_L1_L2 {
            get {
                return ResourceManager.GetString("LAYS_L1_L2", resourceCulture);
            }
        }

        internal static string LAYS_Label_Rotation {
            get {
                return ResourceManager.GetString("LAYS_Label_Rotation", resourceCulture);
            }
        }

        internal static string LAYS_Lateral_Acceleration {
            get {
                return ResourceManager.GetString("LAYS_Lateral_Acceleration", resourceCulture);
            }
        }

        internal static string LAYS_Latitude {
            get {
                return ResourceManager.GetString("LAYS_Latitude", resourceCulture);
            }
        }

        internal static string LAYS_Left_Rail_Elevation_Difference {
            get {
                return ResourceManager.GetString("LAYS_Left_Rail_Elevation_Difference", resourceCulture);
            }
        }

        internal static string LAYS_Length {
            get {
                return ResourceManager.GetString("LAYS_Length", resourceCulture);
            }
        }

        internal static string LAYS_Links {
            get {
                return ResourceManager.GetString("LAYS_Links", resourceCulture);
            }
        }

        internal static string LAYS_Locked {
            get {
                return ResourceManager.GetString("LAYS_Locked", resourceCulture);
            }
        }

        internal static string LAYS_Long_Tan {
            get {
                return ResourceManager.GetString("LAYS_Long_Tan", resourceCulture);
            }
        }

        internal static string LAYS_Longitude {
            get {
                return ResourceManager.GetString("LAYS_Longitude", resourceCulture);
            }
        }

        internal static string LAYS_M_Value_Full {
            get {
                return ResourceManager.GetString("LAYS_M_Value_Full", resourceCulture);
            }
        }

        internal static string LAYS_ManningsRoughness {
            get {
                return ResourceManager.GetString("LAYS_ManningsRoughness", resourceCulture);
            }
        }

        internal static string LAYS_Marker_Rotation {
            get {
                return ResourceManager.GetString("LAYS_Marker_Rotation", resourceCulture);
            }
        }

        internal static string LAYS_Material {
            get {
                return ResourceManager.GetString("LAYS_Material", resourceCulture);
            }
        }

        internal static string LAYS_Maximum_Cover {
            get {
                return ResourceManager.GetString("LAYS_Maximum_Cover", resourceCulture);
            }
        }

        internal static string LAYS_Maximum_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Maximum_Elevation", resourceCulture);
            }
        }

        internal static string LAYS_Maximum_Gradient {
            get {
                return ResourceManager.GetString("LAYS_Maximum_Gradient", resourceCulture);
            }
        }

        internal static string LAYS_Maximum_Slope {
            get {
                return ResourceManager.GetString("LAYS_Maximum_Slope", resourceCulture);
            }
        }

        internal static string LAYS_Maximum_X {
            get {
                return ResourceManager.GetString("LAYS_Maximum_X", resourceCulture);
            }
        }

        internal static string LAYS_Maximum_Y {
            get {
                return ResourceManager.GetString("LAYS_Maximum_Y", resourceCulture);
            }
        }

        internal static string LAYS_Mean_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Mean_Elevation", resourceCulture);
            }
        }

        internal static string LAYS_Mid_Ordinate {
            get {
                return ResourceManager.GetString("LAYS_Mid_Ordinate", resourceCulture);
            }
        }

        internal static string LAYS_Mid_Point_Easting {
            get {
                return ResourceManager.GetString("LAYS_Mid_Point_Easting", resourceCulture);
            }
        }

        internal static string LAYS_Mid_Point_Northing {
            get {
                return ResourceManager.GetString("LAYS_Mid_Point_Northing", resourceCulture);
            }
        }

        internal static string LAYS_Minimum_Cover {
            get {
                return ResourceManager.GetString("LAYS_Minimum_Cover", resourceCulture);
            }
        }

        internal static string LAYS_Minimum_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Minimum_Elevation", resourceCulture);
            }
        }

        internal static string LAYS_Minimum_Gradient {
            get {
                return ResourceManager.GetString("LAYS_Minimum_Gradient", resourceCulture);
            }
        }

        internal static string LAYS_Minimum_Slope {
            get {
                return ResourceManager.GetString("LAYS_Minimum_Slope", resourceCulture);
            }
        }

        internal static string LAYS_Minimum_X {
            get {
                return ResourceManager.GetString("LAYS_Minimum_X", resourceCulture);
            }
        }

        internal static string LAYS_Minimum_Y {
            get {
                return ResourceManager.GetString("LAYS_Minimum_Y", resourceCulture);
            }
        }

        internal static string LAYS_MostDistantEasting {
            get {
                return ResourceManager.GetString("LAYS_MostDistantEasting", resourceCulture);
            }
        }

        internal static string LAYS_MostDistantElevation {
            get {
                return ResourceManager.GetString("LAYS_MostDistantElevation", resourceCulture);
            }
        }

        internal static string LAYS_MostDistantLength {
            get {
                return ResourceManager.GetString("LAYS_MostDistantLength", resourceCulture);
            }
        }

        internal static string LAYS_MostDistantNorthing {
            get {
                return ResourceManager.GetString("LAYS_MostDistantNorthing", resourceCulture);
            }
        }

        internal static string LAYS_Movable {
            get {
                return ResourceManager.GetString("LAYS_Movable", resourceCulture);
            }
        }

        internal static string LAYS_MText_Value {
            get {
                return ResourceManager.GetString("LAYS_MText_Value", resourceCulture);
            }
        }

        internal static string LAYS_Multiple_Lines {
            get {
                return ResourceManager.GetString("LAYS_Multiple_Lines", resourceCulture);
            }
        }

        internal static string LAYS_Nominal_Diameter {
            get {
                return ResourceManager.GetString("LAYS_Nominal_Diameter", resourceCulture);
            }
        }

        internal static string LAYS_Northing {
            get {
                return ResourceManager.GetString("LAYS_Northing", resourceCulture);
            }
        }

        internal static string LAYS_Object_Name {
            get {
                return ResourceManager.GetString("LAYS_Object_Name", resourceCulture);
            }
        }

        internal static string LAYS_Object_Style {
            get {
                return ResourceManager.GetString("LAYS_Object_Style", resourceCulture);
            }
        }

        internal static string LAYS_Object_Type {
            get {
                return ResourceManager.GetString("LAYS_Object_Type", resourceCulture);
            }
        }

        internal static string LAYS_Offset {
            get {
                return ResourceManager.GetString("LAYS_Offset", resourceCulture);
            }
        }

        internal static string LAYS_Offset_Assemblies {
            get {
                return ResourceManager.GetString("LAYS_Offset_Assemblies", resourceCulture);
            }
        }

        internal static string LAYS_Offset_from_Alignment {
            get {
                return ResourceManager.GetString("LAYS_Offset_from_Alignment", resourceCulture);
            }
        }

        internal static string LAYS_Offset_from_Baseline {
            get {
                return ResourceManager.GetString("LAYS_Offset_from_Baseline", resourceCulture);
            }
        }

        internal static string LAYS_OutCurve {
            get {
                return ResourceManager.GetString("LAYS_OutCurve", resourceCulture);
            }
        }

        internal static string LAYS_Outer_Diameter {
            get {
                return ResourceManager.GetString("LAYS_Outer_Diameter", resourceCulture);
            }
        }

        internal static string LAYS_Outer_Height {
            get {
                return ResourceManager.GetString("LAYS_Outer_Height", resourceCulture);
            }
        }

        internal static string LAYS_Outer_Length {
            get {
                return ResourceManager.GetString("LAYS_Outer_Length", resourceCulture);
            }
        }

        internal static string LAYS_Outer_Width {
            get {
                return ResourceManager.GetString("LAYS_Outer_Width", resourceCulture);
            }
        }

        internal static string LAYS_Override_Elevation {
            get {
                return ResourceManager.GetString("LAYS_Override_Elevation", resourceCulture);
            }
        }

        internal static string LAYS_Override_Point_Label_Style {
            get {
                return ResourceManager.GetString("LAYS_Override_Point_Label_Style", resourceCulture);
            }
        }

        internal static string LAYS_Override_Point_Style {
            get {
                return ResourceManager.GetString("LAYS_Override_Point_Style", resourceCulture);
            }
        }

        internal static string LAYS_Override_Raw_Description {
            get {
                return ResourceManager.GetString("LAYS_Override_Raw_Description", resourceCulture);
            }
        }

        internal static string LAYS_Override_Rule_Set {
            get {
                return ResourceManager.GetString("LAYS_Override_Rule_Set", resourceCulture);
            }
        }

        internal static string LAYS_P_Value {
            get {
                return ResourceManager.GetString("LAYS_P_Value", resourceCulture);
            }
        }

        internal static string LAYS_Parameter_Constraint {
            get {
                return ResourceManager.GetString("LAYS_Parameter_Constraint", resourceCulture);
            }
        }

        internal static string LAYS_Parcel_Name {
            get {
                return ResourceManager.GetString("LAYS_Parcel_Name", resourceCulture);
            }
        }

        internal static string LAYS_Parcel_Number {
            get {
                return ResourceManager.GetString("LAYS_Parcel_Number", resourceCulture);
            }
        }

        internal static string LAYS_Parcel_Style {
            get {
                return ResourceManager.GetString("LAYS_Parcel_Style", resourceCulture);
            }
        }

        internal static string LAYS_Parent_Name {
            get {
                return ResourceManager.GetString("LAYS_Parent_Name", resourceCulture);
            }
        }

        internal static string LAYS_Part_Description {
            get {
                return ResourceManager.GetString("LAYS_Part_Description", resourceCulture);
            }
        }

        internal static string LAYS_Part_Name {
            get {
                return ResourceManager.GetString("LAYS_Part_Name", resourceCulture);
            }
        }

        internal static string LAYS_Part_Size_Name {
            get {
                return ResourceManager.GetString("LAYS_Part_Size_Name", resourceCulture);
            }
        }

        internal static string LAYS_Part_Subtype {
            get {
                return ResourceManager.GetString("LAYS_Part_Subtype", resourceCulture);
            }
        }

        internal static string LAYS_Part_Type {
            get {
                return ResourceManager.GetString("LAYS_Part_Type", resourceCulture);
            }
        }

        internal static string LAYS_Parts_List {
            get {
                return ResourceManager.GetString("LAYS_Parts_List", resourceCulture);
            }
        }

        internal static string LAYS_Path_Radius {
            get {
                return ResourceManager.GetString("LAYS_Path_Radius", resourceCulture);
            }
        }

        internal static string LAYS_Path_Type {
            get {
                return ResourceManager.GetString("LAYS_Path_Type", resourceCulture);
            }
        }

        internal static string LAYS_Perimeter {
            get {
                return ResourceManager.GetString("LAYS_Perimeter", resourceCulture);
            }
        }

        internal static string LAYS_Perpendicular_Station {
            get {
                return ResourceManager.GetString("LAYS_Perpendicular_Station", resourceCulture);
            }
        }

        internal static string LAYS_PI_Included_Angle {
            get {
                return ResourceManager.GetString("LAYS_PI_Included_Angle", resourceCulture);
            }
        }

        internal static string LAYS_PI_Index {
            get {
                return ResourceManager.GetString("LAYS_PI_Index", resourceCulture);
            }
        }

        internal static string LAYS_PI_Point {
            get {
                return ResourceManager.GetString("LAYS_PI_Point", resourceCulture);
            }
        }

        internal static string LAYS_PI_Point_Easting {
            get {
                return ResourceManager.GetString("LAYS_PI_Point_Easting", resourceCulture);
            }
        }

        internal static string LAYS_PI_Point_Northing {
            get {
                return ResourceManager.GetString("LAYS_PI_Point_Northing", resourceCulture);
            }
        }

        internal static string LAYS_PI_Station {
            get {
                return ResourceManager.GetString("LAYS_PI_Station", resourceCulture);
            }
        }

        internal static string LAYS_PI_Type {
            get {
                return ResourceManager.GetString("LAYS_PI_Type", resourceCulture);
            }
        }

        internal static string LAYS_Pipe_Flow_Direction_Method {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Flow_Direction_Method", resourceCulture);
            }
        }

        internal static string LAYS_Pipe_Name {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Name", resourceCulture);
            }
        }

        internal static string LAYS_Pipe_Network_Name {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Network_Name", resourceCulture);
            }
        }

        internal static string LAYS_Pipe_Plan_Label_Style {
            get {
                return ResourceManager.GetString("LAYS_Pipe_Plan_Label_Style", resourceCulture);
            }
        }
    }
}
