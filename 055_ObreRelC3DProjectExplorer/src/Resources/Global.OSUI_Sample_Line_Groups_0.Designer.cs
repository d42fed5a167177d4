namespace ObreRel.C3D.ProjectExplorer.Resources {
    internal partial class Global {
        
        internal static string OSUI_Sample_Line_Groups_0 {
            get {
                return ResourceManager.GetString("OSUI_Sample_Line_Groups_0", resourceCulture);
            }
        }
        
        internal static string OSUI_Search_by_Name {
            get {
                return ResourceManager.GetString("OSUI_Search_by_Name", resourceCulture);
            }
        }
        
        internal static string OSUI_Subassemblies {
            get {
                return ResourceManager.GetString("OSUI_Subassemblies", resourceCulture);
            }
        }

        internal static string OSUI_Subassemblies_0 {
            get {
                return ResourceManager.GetString("OSUI_Subassemblies_0", resourceCulture);
            }
        }
        
        internal static string OSUI_Surfaces {
            get {
                return ResourceManager.GetString("OSUI_Surfaces", resourceCulture);
            }
        }
        
        internal static string OSUI_Surfaces_0 {
            get {
                return ResourceManager.GetString("OSUI_Surfaces_0", resourceCulture);
            }
        }

        internal static string OTUI_Deactivate_this_option_to_suppress_A {
            get {
                return ResourceManager.GetString("OTUI_Deactivate_this_option_to_suppress_A", resourceCulture);
            }
        }
        
        internal static string OTUI_Deactivate_this_option_to_suppress_B {
            get {
                return ResourceManager.GetString("OTUI_Deactivate_this_option_to_suppress_B", resourceCulture);
            }
        }

        internal static string OTUI_Object_Table {
            get {
                return ResourceManager.GetString("OTUI_Object_Table", resourceCulture);
            }
        }
        
        internal static string OTUI_Sub_Object_Table {
            get {
                return ResourceManager.GetString("OTUI_Sub_Object_Table", resourceCulture);
            }
        }
        
        internal static string OTUI_Use_Object_Table {
            get {
                return ResourceManager.GetString("OTUI_Use_Object_Table", resourceCulture);
            }
        }
        
        internal static string OTUI_Use_Sub_Object_Table {
            get {
                return ResourceManager.GetString("OTUI_Use_Sub_Object_Table", resourceCulture);
            }
        }

        internal static string OUI_Cancel {
            get {
                return ResourceManager.GetString("OUI_Cancel", resourceCulture);
            }
        }
        
        internal static string OUI_CheckAll {
            get {
                return ResourceManager.GetString("OUI_CheckAll", resourceCulture);
            }
        }
        
        internal static string OUI_ClearAll {
            get {
                return ResourceManager.GetString("OUI_ClearAll", resourceCulture);
            }
        }
        
        internal static string OUI_DataGridColumnHeader_FieldName {
            get {
                return ResourceManager.GetString("OUI_DataGridColumnHeader_FieldName", resourceCulture);
            }
        }
        
        internal static string OUI_DataGridColumnHeader_FieldValue {
            get {
                return ResourceManager.GetString("OUI_DataGridColumnHeader_FieldValue", resourceCulture);
            }
        }
        
        internal static string OUI_Help {
            get {
                return ResourceManager.GetString("OUI_Help", resourceCulture);
            }
        }
        
        internal static string OUI_MoveBottom {
            get {
                return ResourceManager.GetString("OUI_MoveBottom", resourceCulture);
            }
        }
        
        internal static string OUI_MoveDown {
            get {
                return ResourceManager.GetString("OUI_MoveDown", resourceCulture);
            }
        }
        
        internal static string OUI_MoveTop {
            get {
                return ResourceManager.GetString("OUI_MoveTop", resourceCulture);
            }
        }
        
        internal static string OUI_MoveUp {
            get {
                return ResourceManager.GetString("OUI_MoveUp", resourceCulture);
            }
        }
        
        internal static string OUI_Next {
            get {
                return ResourceManager.GetString("OUI_Next", resourceCulture);
            }
        }
        
        internal static string OUI_OK {
            get {
                return ResourceManager.GetString("OUI_OK", resourceCulture);
            }
        }

        internal static string PCUI_Feature_Line_Count {
            get {
                return ResourceManager.GetString("PCUI_Feature_Line_Count", resourceCulture);
            }
        }
        
        internal static string PCUI_Name {
            get {
                return ResourceManager.GetString("PCUI_Name", resourceCulture);
            }
        }
        
        internal static string PCUI_Sort_and_Filter_by_Corridor_Point_Code {
            get {
                return ResourceManager.GetString("PCUI_Sort_and_Filter_by_Corridor_Point_Code", resourceCulture);
            }
        }

        internal static string PRUI_Caption {
            get {
                return ResourceManager.GetString("PRUI_Caption", resourceCulture);
            }
        }

        internal static string PSUI_Alignment_Ordinates_Color {
            get {
                return ResourceManager.GetString("PSUI_Alignment_Ordinates_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Assembly_Icon_Color {
            get {
                return ResourceManager.GetString("PSUI_Assembly_Icon_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Assembly_View {
            get {
                return ResourceManager.GetString("PSUI_Assembly_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Assembly_View_Preferences {
            get {
                return ResourceManager.GetString("PSUI_Assembly_View_Preferences", resourceCulture);
            }
        }
        
        internal static string PSUI_AutoCAD_Block_Options {
            get {
                return ResourceManager.GetString("PSUI_AutoCAD_Block_Options", resourceCulture);
            }
        }
        
        internal static string PSUI_Axis_Line_Color {
            get {
                return ResourceManager.GetString("PSUI_Axis_Line_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Background_Color {
            get {
                return ResourceManager.GetString("PSUI_Background_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Background_Color_for_Constraints_Comparisons {
            get {
                return ResourceManager.GetString("PSUI_Background_Color_for_Constraints_Comparisons", resourceCulture);
            }
        }
        
        internal static string PSUI_Compared_Object_Color {
            get {
                return ResourceManager.GetString("PSUI_Compared_Object_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Corridor_View {
            get {
                return ResourceManager.GetString("PSUI_Corridor_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Corridor_View_Preferences {
            get {
                return ResourceManager.GetString("PSUI_Corridor_View_Preferences", resourceCulture);
            }
        }
        
        internal static string PSUI_Default_File_Name_Template {
            get {
                return ResourceManager.GetString("PSUI_Default_File_Name_Template", resourceCulture);
            }
        }
        
        internal static string PSUI_Default_File_Type {
            get {
                return ResourceManager.GetString("PSUI_Default_File_Type", resourceCulture);
            }
        }
        
        internal static string PSUI_Default_Object_Set_Action {
            get {
                return ResourceManager.GetString("PSUI_Default_Object_Set_Action", resourceCulture);
            }
        }
        
        internal static string PSUI_Default_Title_Cell_Text_Template {
            get {
                return ResourceManager.GetString("PSUI_Default_Title_Cell_Text_Template", resourceCulture);
            }
        }
        
        internal static string PSUI_Each_AutoCAD_Session {
            get {
                return ResourceManager.GetString("PSUI_Each_AutoCAD_Session", resourceCulture);
            }
        }
        
        internal static string PSUI_Each_Day {
            get {
                return ResourceManager.GetString("PSUI_Each_Day", resourceCulture);
            }
        }
        
        internal static string PSUI_Each_Month {
            get {
                return ResourceManager.GetString("PSUI_Each_Month", resourceCulture);
            }
        }
        
        internal static string PSUI_Each_Week {
            get {
                return ResourceManager.GetString("PSUI_Each_Week", resourceCulture);
            }
        }
        
        internal static string PSUI_Each_Year {
            get {
                return ResourceManager.GetString("PSUI_Each_Year", resourceCulture);
            }
        }

        internal static string PSUI_Edit_Default_Report_Style_for_Object_Sets {
            get {
                return ResourceManager.GetString("PSUI_Edit_Default_Report_Style_for_Object_Sets", resourceCulture);
            }
        }
        
        internal static string PSUI_Edit_Default_Table_Style_for_Object_Sets {
            get {
                return ResourceManager.GetString("PSUI_Edit_Default_Table_Style_for_Object_Sets", resourceCulture);
            }
        }
        
        internal static string PSUI_Feature_Line_View {
            get {
                return ResourceManager.GetString("PSUI_Feature_Line_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Feature_Line_View_Preferences {
            get {
                return ResourceManager.GetString("PSUI_Feature_Line_View_Preferences", resourceCulture);
            }
        }
        
        internal static string PSUI_Font_Color_for_Editable_Values {
            get {
                return ResourceManager.GetString("PSUI_Font_Color_for_Editable_Values", resourceCulture);
            }
        }
        
        internal static string PSUI_Font_Color_for_Warnings_Violations {
            get {
                return ResourceManager.GetString("PSUI_Font_Color_for_Warnings_Violations", resourceCulture);
            }
        }
        
        internal static string PSUI_General {
            get {
                return ResourceManager.GetString("PSUI_General", resourceCulture);
            }
        }
        
        internal static string PSUI_Grid_Color {
            get {
                return ResourceManager.GetString("PSUI_Grid_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Grid_Interval_X {
            get {
                return ResourceManager.GetString("PSUI_Grid_Interval_X", resourceCulture);
            }
        }
        
        internal static string PSUI_Grid_Interval_Z {
            get {
                return ResourceManager.GetString("PSUI_Grid_Interval_Z", resourceCulture);
            }
        }
        
        internal static string PSUI_Hide_All_Categories {
            get {
                return ResourceManager.GetString("PSUI_Hide_All_Categories", resourceCulture);
            }
        }
        
        internal static string PSUI_Highlight_Symbol_Color {
            get {
                return ResourceManager.GetString("PSUI_Highlight_Symbol_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Ignore_Unreferenced_Blocks_ {
            get {
                return ResourceManager.GetString("PSUI_Ignore_Unreferenced_Blocks_", resourceCulture);
            }
        }
        
        internal static string PSUI_Lock_Pipe_Network_View {
            get {
                return ResourceManager.GetString("PSUI_Lock_Pipe_Network_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Min_Max_Pipe_Cover_Zone_Color {
            get {
                return ResourceManager.GetString("PSUI_Min_Max_Pipe_Cover_Zone_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_New {
            get {
                return ResourceManager.GetString("PSUI_New", resourceCulture);
            }
        }
        
        internal static string PSUI_New_Preferences_File {
            get {
                return ResourceManager.GetString("PSUI_New_Preferences_File", resourceCulture);
            }
        }
        
        internal static string PSUI_Object_Set_Options {
            get {
                return ResourceManager.GetString("PSUI_Object_Set_Options", resourceCulture);
            }
        }
        
        internal static string PSUI_Open {
            get {
                return ResourceManager.GetString("PSUI_Open", resourceCulture);
            }
        }
        
        internal static string PSUI_Open_Preferences_File {
            get {
                return ResourceManager.GetString("PSUI_Open_Preferences_File", resourceCulture);
            }
        }
        
        internal static string PSUI_Part_Centerline_Color {
            get {
                return ResourceManager.GetString("PSUI_Part_Centerline_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Pipe_Network_View {
            get {
                return ResourceManager.GetString("PSUI_Pipe_Network_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Pipe_Network_View_Preferences {
            get {
                return ResourceManager.GetString("PSUI_Pipe_Network_View_Preferences", resourceCulture);
            }
        }
        
        internal static string PSUI_Pipe_Run_Profile_Color {
            get {
                return ResourceManager.GetString("PSUI_Pipe_Run_Profile_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Pressure_Network_View {
            get {
                return ResourceManager.GetString("PSUI_Pressure_Network_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Pressure_Network_View_Preferences {
            get {
                return ResourceManager.GetString("PSUI_Pressure_Network_View_Preferences", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Ordinates_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Ordinates_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Part_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Part_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Points_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Points_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Profile_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Profile_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Profile_Ordinates_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Profile_Ordinates_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Profile_Shading_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Profile_Shading_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Section_Line_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Section_Line_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Section_Shading_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Section_Shading_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Primary_Subassembly_Color {
            get {
                return ResourceManager.GetString("PSUI_Primary_Subassembly_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Profile_View {
            get {
                return ResourceManager.GetString("PSUI_Profile_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Profile_View_Preferences {
            get {
                return ResourceManager.GetString("PSUI_Profile_View_Preferences", resourceCulture);
            }
        }
        
        internal static string PSUI_Quick_Report_to_AutoCAD_Table_Options {
            get {
                return ResourceManager.GetString("PSUI_Quick_Report_to_AutoCAD_Table_Options", resourceCulture);
            }
        }
        
        internal static string PSUI_Quick_Report_to_File_Options {
            get {
                return ResourceManager.GetString("PSUI_Quick_Report_to_File_Options", resourceCulture);
            }
        }
        
        internal static string PSUI_Reference_Profile_Color {
            get {
                return ResourceManager.GetString("PSUI_Reference_Profile_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Reference_Surface_Color {
            get {
                return ResourceManager.GetString("PSUI_Reference_Surface_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Report_Version_Control_Options {
            get {
                return ResourceManager.GetString("PSUI_Report_Version_Control_Options", resourceCulture);
            }
        }
        
        internal static string PSUI_Report_Version_Increment {
            get {
                return ResourceManager.GetString("PSUI_Report_Version_Increment", resourceCulture);
            }
        }
        
        internal static string PSUI_Reports_and_Tables {
            get {
                return ResourceManager.GetString("PSUI_Reports_and_Tables", resourceCulture);
            }
        }
        
        internal static string PSUI_Restore_Defaults {
            get {
                return ResourceManager.GetString("PSUI_Restore_Defaults", resourceCulture);
            }
        }
        
        internal static string PSUI_Save {
            get {
                return ResourceManager.GetString("PSUI_Save", resourceCulture);
            }
        }
        
        internal static string PSUI_Save_Preferences_File {
            get {
                return ResourceManager.GetString("PSUI_Save_Preferences_File", resourceCulture);
            }
        }
        
        internal static string PSUI_Saved_Preferences_FileType {
            get {
                return ResourceManager.GetString("PSUI_Saved_Preferences_FileType", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Line_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Line_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Part_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Part_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Points_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Points_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Profile_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Profile_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Profile_Ordinates_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Profile_Ordinates_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Section_Line_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Section_Line_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Shading_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Shading_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Subassembly_Line_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Subassembly_Line_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Secondary_Subassembly_Shading_Color {
            get {
                return ResourceManager.GetString("PSUI_Secondary_Subassembly_Shading_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Section_View {
            get {
                return ResourceManager.GetString("PSUI_Section_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Section_View_Preferences {
            get {
                return ResourceManager.GetString("PSUI_Section_View_Preferences", resourceCulture);
            }
        }
        
        internal static string PSUI_SetFilterType {
            get {
                return ResourceManager.GetString("PSUI_SetFilterType", resourceCulture);
            }
        }
        
        internal static string PSUI_SetFilterValue {
            get {
                return ResourceManager.GetString("PSUI_SetFilterValue", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Alignment_Ordinates {
            get {
                return ResourceManager.GetString("PSUI_Show_Alignment_Ordinates", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_All_Categories {
            get {
                return ResourceManager.GetString("PSUI_Show_All_Categories", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Assembly_Context {
            get {
                return ResourceManager.GetString("PSUI_Show_Assembly_Context", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Assembly_Icon {
            get {
                return ResourceManager.GetString("PSUI_Show_Assembly_Icon", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Axis_Lines {
            get {
                return ResourceManager.GetString("PSUI_Show_Axis_Lines", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Centerlines_of_Parts {
            get {
                return ResourceManager.GetString("PSUI_Show_Centerlines_of_Parts", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Grid_Lines {
            get {
                return ResourceManager.GetString("PSUI_Show_Grid_Lines", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Grid_Lines_in_Content_Lists {
            get {
                return ResourceManager.GetString("PSUI_Show_Grid_Lines_in_Content_Lists", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Labels {
            get {
                return ResourceManager.GetString("PSUI_Show_Labels", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Min_Max_Pipe_Cover_Zone {
            get {
                return ResourceManager.GetString("PSUI_Show_Min_Max_Pipe_Cover_Zone", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Object_Category_Labels {
            get {
                return ResourceManager.GetString("PSUI_Show_Object_Category_Labels", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Pipe_Run_Profile {
            get {
                return ResourceManager.GetString("PSUI_Show_Pipe_Run_Profile", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Points {
            get {
                return ResourceManager.GetString("PSUI_Show_Points", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Primary_Ordinates {
            get {
                return ResourceManager.GetString("PSUI_Show_Primary_Ordinates", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Primary_Profile_Shading {
            get {
                return ResourceManager.GetString("PSUI_Show_Primary_Profile_Shading", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Primary_Section_Shading {
            get {
                return ResourceManager.GetString("PSUI_Show_Primary_Section_Shading", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Profile_Ordinates {
            get {
                return ResourceManager.GetString("PSUI_Show_Profile_Ordinates", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Reference_Profile {
            get {
                return ResourceManager.GetString("PSUI_Show_Reference_Profile", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Secondary_Shading {
            get {
                return ResourceManager.GetString("PSUI_Show_Secondary_Shading", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Secondary_Shape_Shading {
            get {
                return ResourceManager.GetString("PSUI_Show_Secondary_Shape_Shading", resourceCulture);
            }
        }
        
        internal static string PSUI_Show_Ticks {
            get {
                return ResourceManager.GetString("PSUI_Show_Ticks", resourceCulture);
            }
        }
        
        internal static string PSUI_Subassembly_View {
            get {
                return ResourceManager.GetString("PSUI_Subassembly_View", resourceCulture);
            }
        }
        
        internal static string PSUI_Subassembly_View_Preferences {
            get {
                return ResourceManager.GetString("PSUI_Subassembly_View_Preferences", resourceCulture);
            }
        }
        
        internal static string PSUI_Text_Color {
            get {
                return ResourceManager.GetString("PSUI_Text_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Tick_Lines_Color {
            get {
                return ResourceManager.GetString("PSUI_Tick_Lines_Color", resourceCulture);
            }
        }
        
        internal static string PSUI_Use_Automatic_Column_Resizing {
            get {
                return ResourceManager.GetString("PSUI_Use_Automatic_Column_Resizing", resourceCulture);
            }
        }
        
        internal static string PSUI_Use_Persistent_Default_Report_Style_for_Object_Sets {
            get {
                return ResourceManager.GetString("PSUI_Use_Persistent_Default_Report_Style_for_Object_Sets", resourceCulture);
            }
        }
        
        internal static string PSUI_Use_Persistent_Default_Table_Style_for_Object_Sets {
            get {
                return ResourceManager.GetString("PSUI_Use_Persistent_Default_Table_Style_for_Object_Sets", resourceCulture);
            }
        }
        
        internal static string PSUI_Use_Persistent_Layout_Style {
            get {
                return ResourceManager.GetString("PSUI_Use_Persistent_Layout_Style", resourceCulture);
            }
        }
        
        internal static string PSUI_Use_Persistent_Settings_for_Quick_Report_to_File {
            get {
                return ResourceManager.GetString("PSUI_Use_Persistent_Settings_for_Quick_Report_to_File", resourceCulture);
            }
        }
        
        internal static string PSUI_Use_Persistent_Settings_for_Quick_Report_to_Table {
            get {
                return ResourceManager.GetString("PSUI_Use_Persistent_Settings_for_Quick_Report_to_Table", resourceCulture);
            }
        }
        
        internal static string PSUI_User_Interface_Active_Categories {
            get {
                return ResourceManager.GetString("PSUI_User_Interface_Active_Categories", resourceCulture);
            }
        }
        
        internal static string PSUI_User_Interface_Fonts_and_Colors {
            get {
                return ResourceManager.GetString("PSUI_User_Interface_Fonts_and_Colors", resourceCulture);
            }
        }
        
        internal static string PSUI_User_Interface_General_Settings {
            get {
                return ResourceManager.GetString("PSUI_User_Interface_General_Settings", resourceCulture);
            }
        }
        
        internal static string PSUI_Vertical_Exaggeration {
            get {
                return ResourceManager.GetString("PSUI_Vertical_Exaggeration", resourceCulture);
            }
        }
        
        internal static string PSUI_Viewport_Contextual_Highlight_Color {
            get {
                return ResourceManager.GetString("PSUI_Viewport_Contextual_Highlight_Color", resourceCulture);
            }
        }

        internal static string QRUI_Edit_Layout_Style_Open {
            get {
                return ResourceManager.GetString("QRUI_Edit_Layout_Style_Open", resourceCulture);
            }
        }
        
        internal static string QRUI_Edit_Report_Style_Open {
            get {
                return ResourceManager.GetString("QRUI_Edit_Report_Style_Open", resourceCulture);
            }
        }
        
        internal static string QRUI_File_Name_for_Quick_Report {
            get {
                return ResourceManager.GetString("QRUI_File_Name_for_Quick_Report", resourceCulture);
            }
        }
        
        internal static string QRUI_File_Name_Template {
            get {
                return ResourceManager.GetString("QRUI_File_Name_Template", resourceCulture);
            }
        }
        
        internal static string QRUI_File_Type {
            get {
                return ResourceManager.GetString("QRUI_File_Type", resourceCulture);
            }
        }
        
        internal static string QRUI_Layout_Style_for_Quick_Report {
            get {
                return ResourceManager.GetString("QRUI_Layout_Style_for_Quick_Report", resourceCulture);
            }
        }
        
        internal static string QRUI_Report_Style_for_Quick_Report {
            get {
                return ResourceManager.GetString("QRUI_Report_Style_for_Quick_Report", resourceCulture);
            }
        }
        
        internal static string QRUI_Restore_Defaults {
            get {
                return ResourceManager.GetString("QRUI_Restore_Defaults", resourceCulture);
            }
        }
        
        internal static string QRUI_TitleCellText {
            get {
                return ResourceManager.GetString("QRUI_TitleCellText", resourceCulture);
            }
        }
        
        internal static string QRUI_Use_custom_Layout_Style {
            get {
                return ResourceManager.GetString("QRUI_Use_custom_Layout_Style", resourceCulture);
            }
        }
        
        internal static string QRUI_Use_Layout_of_ProjectExplorer_Window {
            get {
                return ResourceManager.GetString("QRUI_Use_Layout_of_ProjectExplorer_Window", resourceCulture);
            }
        }
        
        internal static string QRUI_Use_Object_Table {
            get {
                return ResourceManager.GetString("QRUI_Use_Object_Table", resourceCulture);
            }
        }
        
        internal static string QRUI_Use_Sub_Object_Table {
            get {
                return ResourceManager.GetString("QRUI_Use_Sub_Object_Table", resourceCulture);
            }
        }

        internal static string QTUI_Edit_Layout_Style_Open {
            get {
                return ResourceManager.GetString("QTUI_Edit_Layout_Style_Open", resourceCulture);
            }
        }
        
        internal static string QTUI_Edit_Table_Style_Open {
            get {
                return ResourceManager.GetString("QTUI_Edit_Table_Style_Open", resourceCulture);
            }
        }
        
        internal static string QTUI_Layout_Style_for_Table {
            get {
                return ResourceManager.GetString("QTUI_Layout_Style_for_Table", resourceCulture);
            }
        }
        
        internal static string QTUI_Restore_Defaults {
            get {
                return ResourceManager.GetString("QTUI_Restore_Defaults", resourceCulture);
            }
        }
        
        internal static string QTUI_Table_Style_for_Table {
            get {
                return ResourceManager.GetString("QTUI_Table_Style_for_Table", resourceCulture);
            }
        }
        
        internal static string QTUI_Title_Cell_Text_for_Table {
            get {
                return ResourceManager.GetString("QTUI_Title_Cell_Text_for_Table", resourceCulture);
            }
        }
        
        internal static string QTUI_Title_Cell_Text_Template {
            get {
                return ResourceManager.GetString("QTUI_Title_Cell_Text_Template", resourceCulture);
            }
        }
        
        internal static string QTUI_Use_custom_Layout_Style {
            get {
                return ResourceManager.GetString("QTUI_Use_custom_Layout_Style", resourceCulture);
            }
        }
        
        internal static string QTUI_Use_existing_Table_Style {
            get {
                return ResourceManager.GetString("QTUI_Use_existing_Table_Style", resourceCulture);
            }
        }
        
        internal static string QTUI_Use_Layout_of_ProjectExplorer {
            get {
                return ResourceManager.GetString("QTUI_Use_Layout_of_ProjectExplorer", resourceCulture);
            }
        }
        
        internal static string QTUI_Use_Object_Table {
            get {
                return ResourceManager.GetString("QTUI_Use_Object_Table", resourceCulture);
            }
        }
        
        internal static string QTUI_Use_ProjectExplorer_Table_Style {
            get {
                return ResourceManager.GetString("QTUI_Use_ProjectExplorer_Table_Style", resourceCulture);
            }
        }
        
        internal static string QTUI_Use_Sub_Object_Table {
            get {
                return ResourceManager.GetString("QTUI_Use_Sub_Object_Table", resourceCulture);
            }
        }
        
        internal static string REPS_DataRowsFont {
            get {
                return ResourceManager.GetString("REPS_DataRowsFont", resourceCulture);
            }
        }
        
        internal static string REPS_DefaultFont {
            get {
                return ResourceManager.GetString("REPS_DefaultFont", resourceCulture);
            }
        }
        
        internal static string REPS_Drawing {
            get {
                return ResourceManager.GetString("REPS_Drawing", resourceCulture);
            }
        }
        
        internal static string REPS_Drawing_Path {
            get {
                return ResourceManager.GetString("REPS_Drawing_Path", resourceCulture);
            }
        }

        internal static string REPS_END_OF_REPORT {
            get {
                return ResourceManager.GetString("REPS_END_OF_REPORT", resourceCulture);
            }
        }
        
        internal static string REPS_HeaderRowsFont {
            get {
                return ResourceManager.GetString("REPS_HeaderRowsFont", resourceCulture);
            }
        }

        internal static string REPS_Page_Footer {
            get {
                return ResourceManager.GetString("REPS_Page_Footer", resourceCulture);
            }
        }
        
        internal static string REPS_Page_Header {
            get {
                return ResourceManager.GetString("REPS_Page_Header", resourceCulture);
            }
        }
        
        internal static string REPS_Page_Orientation {
            get {
                return ResourceManager.GetString("REPS_Page_Orientation", resourceCulture);
            }
        }
        
        internal static string REPS_Page_Size {
            get {
                return ResourceManager.GetString("REPS_Page_Size", resourceCulture);
            }
        }
        
        internal static string REPS_Page_X_of_Y {
            get {
                return ResourceManager.GetString("REPS_Page_X_of_Y", resourceCulture);
            }
        }

        internal static string REPS_Report_Date {
            get {
                return ResourceManager.GetString("REPS_Report_Date", resourceCulture);
            }
        }
        
        internal static string REPS_Report_Footer {
            get {
                return ResourceManager.GetString("REPS_Report_Footer", resourceCulture);
            }
        }
        
        internal static string REPS_Report_Header {
            get {
                return ResourceManager.GetString("REPS_Report_Header", resourceCulture);
            }
        }
        
        internal static string REPS_Report_Style_Summary {
            get {
                return ResourceManager.GetString("REPS_Report_Style_Summary", resourceCulture);
            }
        }
        
        internal static string REPS_Report_Version {
            get {
                return ResourceManager.GetString("REPS_Report_Version", resourceCulture);
            }
        }
        
        internal static string REPS_Reported_By {
            get {
                return ResourceManager.GetString("REPS_Reported_By", resourceCulture);
            }
        }
    }
}
