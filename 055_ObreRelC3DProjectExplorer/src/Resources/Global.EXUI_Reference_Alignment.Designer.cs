namespace ObreRel.C3D.ProjectExplorer.Resources {
    
    internal partial class Global {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Reference_Alignment {
            get {
                return ResourceManager.GetString("EXUI_Reference_Alignment", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Reference_Surface {
            get {
                return ResourceManager.GetString("EXUI_Reference_Surface", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Region_Lock_Type {
            get {
                return ResourceManager.GetString("EXUI_Region_Lock_Type", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Region_Name {
            get {
                return ResourceManager.GetString("EXUI_Region_Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Remove_All_Items_from_this_Object_Set {
            get {
                return ResourceManager.GetString("EXUI_Remove_All_Items_from_this_Object_Set", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Remove_Filter {
            get {
                return ResourceManager.GetString("EXUI_Remove_Filter", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Remove_Selected_Item_from_Object_Set {
            get {
                return ResourceManager.GetString("EXUI_Remove_Selected_Item_from_Object_Set", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_RemovePropertySet {
            get {
                return ResourceManager.GetString("EXUI_RemovePropertySet", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_RemoveSelectedPropertySetReferences {
            get {
                return ResourceManager.GetString("EXUI_RemoveSelectedPropertySetReferences", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Rename_Open {
            get {
                return ResourceManager.GetString("EXUI_Rename_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Report_generation_is_complete {
            get {
                return ResourceManager.GetString("EXUI_Report_generation_is_complete", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Report_Style_does_not_exist {
            get {
                return ResourceManager.GetString("EXUI_Report_Style_does_not_exist", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Reset_Open {
            get {
                return ResourceManager.GetString("EXUI_Reset_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Reset_the_Preferences_and_or_Layout_Options_for_the_ProjectExplorer_window_ {
            get {
                return ResourceManager.GetString("EXUI_Reset_the_Preferences_and_or_Layout_Options_for_the_ProjectExplorer_w" +
                        "indow_", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Route_Coordinates_Distance_Elevation {
            get {
                return ResourceManager.GetString("EXUI_Route_Coordinates_Distance_Elevation", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_RTF_files_FileType {
            get {
                return ResourceManager.GetString("EXUI_RTF_files_FileType", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Rule_Set_Style {
            get {
                return ResourceManager.GetString("EXUI_Rule_Set_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Run_All_Actions {
            get {
                return ResourceManager.GetString("EXUI_Run_All_Actions", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Run_All_Object_Set_Actions {
            get {
                return ResourceManager.GetString("EXUI_Run_All_Object_Set_Actions", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Run_Selected_Action {
            get {
                return ResourceManager.GetString("EXUI_Run_Selected_Action", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Run_Selected_Object_Set_Action {
            get {
                return ResourceManager.GetString("EXUI_Run_Selected_Object_Set_Action", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Sample_Line {
            get {
                return ResourceManager.GetString("EXUI_Sample_Line", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Sample_Line_Group {
            get {
                return ResourceManager.GetString("EXUI_Sample_Line_Group", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Scale_1_1 {
            get {
                return ResourceManager.GetString("EXUI_Scale_1_1", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Scale_Factor_Offset_Elevation {
            get {
                return ResourceManager.GetString("EXUI_Scale_Factor_Offset_Elevation", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Scale_Factor_Station_Elevation {
            get {
                return ResourceManager.GetString("EXUI_Scale_Factor_Station_Elevation", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Search_By_Corridor_View {
            get {
                return ResourceManager.GetString("EXUI_Search_By_Corridor_View", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Search_Open {
            get {
                return ResourceManager.GetString("EXUI_Search_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Search_PropertySets_Tooltip {
            get {
                return ResourceManager.GetString("EXUI_Search_PropertySets_Tooltip", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Section_Coordinates_Offset_Elevation {
            get {
                return ResourceManager.GetString("EXUI_Section_Coordinates_Offset_Elevation", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_SectionView_Invalid_elevation_range {
            get {
                return ResourceManager.GetString("EXUI_SectionView_Invalid_elevation_range", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_SectionView_Multiple_groups_selected {
            get {
                return ResourceManager.GetString("EXUI_SectionView_Multiple_groups_selected", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_SectionView_Multiple_lines_selected {
            get {
                return ResourceManager.GetString("EXUI_SectionView_Multiple_lines_selected", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_SectionView_SectionElevation {
            get {
                return ResourceManager.GetString("EXUI_SectionView_SectionElevation", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Select_Comparison_Object {
            get {
                return ResourceManager.GetString("EXUI_Select_Comparison_Object", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Select_Comparison_Object_for_Corridor_View {
            get {
                return ResourceManager.GetString("EXUI_Select_Comparison_Object_for_Corridor_View", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Select_Comparison_Object_for_Pipe_Run_and_Profile_View {
            get {
                return ResourceManager.GetString("EXUI_Select_Comparison_Object_for_Pipe_Run_and_Profile_View", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Select_Pipe_Run {
            get {
                return ResourceManager.GetString("EXUI_Select_Pipe_Run", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Select_Sub_Object_Type {
            get {
                return ResourceManager.GetString("EXUI_Select_Sub_Object_Type", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Selected_TabPage_Is_Hidden {
            get {
                return ResourceManager.GetString("EXUI_Selected_TabPage_Is_Hidden", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Alignment_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Alignment_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Appurtenance_Plan_Label_Style_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Appurtenance_Plan_Label_Style_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Area_Selection_Label_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Area_Selection_Label_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Assembly_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Assembly_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Assembly_Styles_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Assembly_Styles_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Assembly_Type {
            get {
                return ResourceManager.GetString("EXUI_Set_Assembly_Type", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Automatic_Rebuild_Mode {
            get {
                return ResourceManager.GetString("EXUI_Set_Automatic_Rebuild_Mode", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Code_Set_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Code_Set_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Constant_Depth_Cover_for_Pipes_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Constant_Depth_Cover_for_Pipes_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Constant_Pipe_Depth {
            get {
                return ResourceManager.GetString("EXUI_Set_Constant_Pipe_Depth", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Corridor_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Corridor_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_CrossSectionalArea_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_CrossSectionalArea_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Default_Reference_Alignment_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Default_Reference_Alignment_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Default_Reference_Surface_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Default_Reference_Surface_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Description_Format {
            get {
                return ResourceManager.GetString("EXUI_Set_Description_Format", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Description_Formats_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Description_Formats_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Elevations_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Elevations_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Feature_Line_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Feature_Line_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Fitting_Plan_Label_Style_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Fitting_Plan_Label_Style_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_FlowType_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_FlowType_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Grade_Percent {
            get {
                return ResourceManager.GetString("EXUI_Set_Grade_Percent", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_ManningsRoughness_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_ManningsRoughness_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Parcel_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Parcel_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Parts_List {
            get {
                return ResourceManager.GetString("EXUI_Set_Parts_List", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Pipe_Plan_Label_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Pipe_Plan_Label_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Pipe_Plan_Label_Style_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Pipe_Plan_Label_Style_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Pipe_Slope_Elevation_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Pipe_Slope_Elevation_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Pipe_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Pipe_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Point_Label_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Point_Label_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Point_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Point_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Profile_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Profile_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Rainfall_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Rainfall_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Raw_Description {
            get {
                return ResourceManager.GetString("EXUI_Set_Raw_Description", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Raw_Descriptions_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Raw_Descriptions_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Reference_Alignment {
            get {
                return ResourceManager.GetString("EXUI_Set_Reference_Alignment", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Reference_Structure {
            get {
                return ResourceManager.GetString("EXUI_Set_Reference_Structure", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Reference_Surface {
            get {
                return ResourceManager.GetString("EXUI_Set_Reference_Surface", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Region_Lock_Type {
            get {
                return ResourceManager.GetString("EXUI_Set_Region_Lock_Type", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Rule_Set_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Rule_Set_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Slope_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_Slope_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Structure_Plan_Label_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Structure_Plan_Label_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_Structure_Style {
            get {
                return ResourceManager.GetString("EXUI_Set_Structure_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_SurfaceType_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_SurfaceType_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Set_WettedPerimeter_Open {
            get {
                return ResourceManager.GetString("EXUI_Set_WettedPerimeter_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Shading {
            get {
                return ResourceManager.GetString("EXUI_Shading", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Shortest_distance_between_selected_structures {
            get {
                return ResourceManager.GetString("EXUI_Shortest_distance_between_selected_structures", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_0 {
            get {
                return ResourceManager.GetString("EXUI_Show_0", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_All {
            get {
                return ResourceManager.GetString("EXUI_Show_All", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_All_Categories {
            get {
                return ResourceManager.GetString("EXUI_Show_All_Categories", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Category_Labels {
            get {
                return ResourceManager.GetString("EXUI_Show_Category_Labels", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Alignment_Tangent_Point_Ordinates {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Alignment_Tangent_Point_Ordinates", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Assembly_Context {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Assembly_Context", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Axis {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Axis", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Corridor_Profiles {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Corridor_Profiles", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Curb_Return_Profiles {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Curb_Return_Profiles", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Grid {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Grid", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Grid_Surfaces {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Grid_Surfaces", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Grid_Volume_Surfaces {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Grid_Volume_Surfaces", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Ground_Shading {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Ground_Shading", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Ground_Shading_for_Primary_Profile {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Ground_Shading_for_Primary_Profile", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Ground_Shading_for_Primary_Section {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Ground_Shading_for_Primary_Section", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Icon {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Icon", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Layout_Profile_Ordinates {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Layout_Profile_Ordinates", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Layout_Profile_Ticks {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Layout_Profile_Ticks", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Layout_Profiles {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Layout_Profiles", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Min_Max_Pipe_Cover_Zone {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Min_Max_Pipe_Cover_Zone", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Offset_Profiles {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Offset_Profiles", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Ordinates {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Ordinates", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Part_Centerlines {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Part_Centerlines", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Pipe_Run_Profile {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Pipe_Run_Profile", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Points {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Points", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Profiles_from_Files {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Profiles_from_Files", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Reference_Profile {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Reference_Profile", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Shading {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Shading", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Shading_for_Secondary_Subassemblies {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Shading_for_Secondary_Subassemblies", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Superimposed_Profiles {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Superimposed_Profiles", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Surface_Profiles {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Surface_Profiles", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Text {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Text", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Ticks {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Ticks", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Tin_Surfaces {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Tin_Surfaces", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_Hide_Tin_Volume_Surfaces {
            get {
                return ResourceManager.GetString("EXUI_Show_Hide_Tin_Volume_Surfaces", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_in_folder_Open {
            get {
                return ResourceManager.GetString("EXUI_Show_in_folder_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Show_SubObject_Property_Sets {
            get {
                return ResourceManager.GetString("EXUI_Show_SubObject_Property_Sets", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_ShowPoints {
            get {
                return ResourceManager.GetString("EXUI_ShowPoints", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Site_Feature_Line {
            get {
                return ResourceManager.GetString("EXUI_Site_Feature_Line", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Solid3d {
            get {
                return ResourceManager.GetString("EXUI_Solid3d", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Solid3ds {
            get {
                return ResourceManager.GetString("EXUI_Solid3ds", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Spiral_Interval {
            get {
                return ResourceManager.GetString("EXUI_Spiral_Interval", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Start_Structure_for_Pipe_Run_and_Profile_View {
            get {
                return ResourceManager.GetString("EXUI_Start_Structure_for_Pipe_Run_and_Profile_View", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Station_Range_0_1 {
            get {
                return ResourceManager.GetString("EXUI_Station_Range_0_1", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Structure {
            get {
                return ResourceManager.GetString("EXUI_Structure", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Structure_Plan_Label_Style {
            get {
                return ResourceManager.GetString("EXUI_Structure_Plan_Label_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Structure_Style {
            get {
                return ResourceManager.GetString("EXUI_Structure_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Subassembly {
            get {
                return ResourceManager.GetString("EXUI_Subassembly", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Subassembly_Coordinates_Offset_Elevation {
            get {
                return ResourceManager.GetString("EXUI_Subassembly_Coordinates_Offset_Elevation", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_SubassemblyCoordinatesOffsetElevation {
            get {
                return ResourceManager.GetString("EXUI_SubassemblyCoordinatesOffsetElevation", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_SubassemblyFilteringPreferences {
            get {
                return ResourceManager.GetString("EXUI_SubassemblyFilteringPreferences", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_SubassemblyView_SubassembliesFromMultipleAssembliesSelected {
            get {
                return ResourceManager.GetString("EXUI_SubassemblyView_SubassembliesFromMultipleAssembliesSelected", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Superelevation_Violation_ToolTipTitle {
            get {
                return ResourceManager.GetString("EXUI_Superelevation_Violation_ToolTipTitle", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Surface {
            get {
                return ResourceManager.GetString("EXUI_Surface", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Surface_Adjustment_Value {
            get {
                return ResourceManager.GetString("EXUI_Surface_Adjustment_Value", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Surface_Style {
            get {
                return ResourceManager.GetString("EXUI_Surface_Style", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Swap_Parts_Open {
            get {
                return ResourceManager.GetString("EXUI_Swap_Parts_Open", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Table_Style_does_not_exist {
            get {
                return ResourceManager.GetString("EXUI_Table_Style_does_not_exist", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Terabyte_Unit {
            get {
                return ResourceManager.GetString("EXUI_Terabyte_Unit", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Text {
            get {
                return ResourceManager.GetString("EXUI_Text", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_The_0_point_group_cannot_be_renamed {
            get {
                return ResourceManager.GetString("EXUI_The_0_point_group_cannot_be_renamed", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_The_0_point_group_description_cannot_be_changed {
            get {
                return ResourceManager.GetString("EXUI_The_0_point_group_description_cannot_be_changed", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Ticks {
            get {
                return ResourceManager.GetString("EXUI_Ticks", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_TIN_Surface {
            get {
                return ResourceManager.GetString("EXUI_TIN_Surface", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_TIN_Volume_Surface {
            get {
                return ResourceManager.GetString("EXUI_TIN_Volume_Surface", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_TinSurfaces {
            get {
                return ResourceManager.GetString("EXUI_TinSurfaces", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_UpdateAllSubassemblies {
            get {
                return ResourceManager.GetString("EXUI_UpdateAllSubassemblies", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Use_Hide_Object_Table_or_Sub_Object_Tables {
            get {
                return ResourceManager.GetString("EXUI_Use_Hide_Object_Table_or_Sub_Object_Tables", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_User_Interface_Layout {
            get {
                return ResourceManager.GetString("EXUI_User_Interface_Layout", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_User_Interface_Preferences {
            get {
                return ResourceManager.GetString("EXUI_User_Interface_Preferences", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_User_Interface_Reset {
            get {
                return ResourceManager.GetString("EXUI_User_Interface_Reset", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_View_File_Output_History {
            get {
                return ResourceManager.GetString("EXUI_View_File_Output_History", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_View_History {
            get {
                return ResourceManager.GetString("EXUI_View_History", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_Viewer_CoordinateReadout {
            get {
                return ResourceManager.GetString("EXUI_Viewer_CoordinateReadout", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Alignment_contains_no_entities {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Alignment_contains_no_entities", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Assembly_contains_no_subassemblies {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Assembly_contains_no_subassemblies", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Assembly_is_not_referenced {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Assembly_is_not_referenced", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Missing_block_definition {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Missing_block_definition", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Missing_Parts_List {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Missing_Parts_List", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_no_pipes_or_structures {
            get {
                return ResourceManager.GetString("EXUI_VIOL_no_pipes_or_structures", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_no_pressure_parts {
            get {
                return ResourceManager.GetString("EXUI_VIOL_no_pressure_parts", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_no_sample_lines {
            get {
                return ResourceManager.GetString("EXUI_VIOL_no_sample_lines", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_no_triangles_or_cells {
            get {
                return ResourceManager.GetString("EXUI_VIOL_no_triangles_or_cells", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Point_group_is_out_of_date {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Point_group_is_out_of_date", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Profile_contains_no_entities {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Profile_contains_no_entities", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Profile_end_station_beyond_range_of_alignment_0 {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Profile_end_station_beyond_range_of_alignment_0", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_Profile_start_station_beyond_range_of_alignment_0 {
            get {
                return ResourceManager.GetString("EXUI_VIOL_Profile_start_station_beyond_range_of_alignment_0", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string EXUI_VIOL_SubassemblyDescriptionNotConsistent {
            get {
                return ResourceManager.GetString("EXUI_VIOL_SubassemblyDescriptionNotConsistent", resourceCulture);
            }
        }
    }
}
