namespace ObreRel.C3D.ProjectExplorer.Resources
{
    internal partial class Global
    {
        internal static string EXUI_Delete_Object_Set
        {
            get
            {
                return ResourceManager.GetString("EXUI_Delete_Object_Set", resourceCulture);
            }
        }

        internal static string EXUI_Delete_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Delete_Open", resourceCulture);
            }
        }

        internal static string EXUI_Distance__0_0
        {
            get
            {
                return ResourceManager.GetString("EXUI_Distance__0_0", resourceCulture);
            }
        }

        internal static string EXUI_Distance_0
        {
            get
            {
                return ResourceManager.GetString("EXUI_Distance_0", resourceCulture);
            }
        }

        internal static string EXUI_Do_you_wish_to_open_the_exported_drawing
        {
            get
            {
                return ResourceManager.GetString("EXUI_Do_you_wish_to_open_the_exported_drawing", resourceCulture);
            }
        }

        internal static string EXUI_Do_you_wish_to_review_report
        {
            get
            {
                return ResourceManager.GetString("EXUI_Do_you_wish_to_review_report", resourceCulture);
            }
        }

        internal static string EXUI_DWG_Export_complete
        {
            get
            {
                return ResourceManager.GetString("EXUI_DWG_Export_complete", resourceCulture);
            }
        }

        internal static string EXUI_DWG_file_generation_is_complete
        {
            get
            {
                return ResourceManager.GetString("EXUI_DWG_file_generation_is_complete", resourceCulture);
            }
        }

        internal static string EXUI_Edit_Cut_Factor
        {
            get
            {
                return ResourceManager.GetString("EXUI_Edit_Cut_Factor", resourceCulture);
            }
        }

        internal static string EXUI_Edit_Fill_Factor
        {
            get
            {
                return ResourceManager.GetString("EXUI_Edit_Fill_Factor", resourceCulture);
            }
        }

        internal static string EXUI_Edit_Grade_Hold_End_Elevation
        {
            get
            {
                return ResourceManager.GetString("EXUI_Edit_Grade_Hold_End_Elevation", resourceCulture);
            }
        }

        internal static string EXUI_Edit_Grade_Hold_Start_Elevation
        {
            get
            {
                return ResourceManager.GetString("EXUI_Edit_Grade_Hold_Start_Elevation", resourceCulture);
            }
        }

        internal static string EXUI_Edit_Pipe_Run
        {
            get
            {
                return ResourceManager.GetString("EXUI_Edit_Pipe_Run", resourceCulture);
            }
        }

        internal static string EXUI_Edit_Pipe_Run_Slope_Elevations
        {
            get
            {
                return ResourceManager.GetString("EXUI_Edit_Pipe_Run_Slope_Elevations", resourceCulture);
            }
        }

        internal static string EXUI_End_Structure_for_Pipe_Run_and_Profile_View
        {
            get
            {
                return ResourceManager.GetString("EXUI_End_Structure_for_Pipe_Run_and_Profile_View", resourceCulture);
            }
        }

        internal static string EXUI_Enter_table_insertion_point
        {
            get
            {
                return ResourceManager.GetString("EXUI_Enter_table_insertion_point", resourceCulture);
            }
        }

        internal static string EXUI_error_generating_DOCX_file
        {
            get
            {
                return ResourceManager.GetString("EXUI_error_generating_DOCX_file", resourceCulture);
            }
        }

        internal static string EXUI_error_generating_PDF_file
        {
            get
            {
                return ResourceManager.GetString("EXUI_error_generating_PDF_file", resourceCulture);
            }
        }

        internal static string EXUI_error_generating_RTF_file
        {
            get
            {
                return ResourceManager.GetString("EXUI_error_generating_RTF_file", resourceCulture);
            }
        }

        internal static string EXUI_Exabyte_Unit
        {
            get
            {
                return ResourceManager.GetString("EXUI_Exabyte_Unit", resourceCulture);
            }
        }

        internal static string EXUI_ExaggeratedScale_ForViewer
        {
            get
            {
                return ResourceManager.GetString("EXUI_ExaggeratedScale_ForViewer", resourceCulture);
            }
        }

        internal static string EXUI_Fitting
        {
            get
            {
                return ResourceManager.GetString("EXUI_Fitting", resourceCulture);
            }
        }

        internal static string EXUI_Gigabyte_Unit
        {
            get
            {
                return ResourceManager.GetString("EXUI_Gigabyte_Unit", resourceCulture);
            }
        }

        internal static string EXUI_Go_to_End_Station
        {
            get
            {
                return ResourceManager.GetString("EXUI_Go_to_End_Station", resourceCulture);
            }
        }

        internal static string EXUI_Go_to_Next_Station
        {
            get
            {
                return ResourceManager.GetString("EXUI_Go_to_Next_Station", resourceCulture);
            }
        }

        internal static string EXUI_Go_to_Previous_Station
        {
            get
            {
                return ResourceManager.GetString("EXUI_Go_to_Previous_Station", resourceCulture);
            }
        }

        internal static string EXUI_Go_to_Start_Station
        {
            get
            {
                return ResourceManager.GetString("EXUI_Go_to_Start_Station", resourceCulture);
            }
        }

        internal static string EXUI_Go_to_Station
        {
            get
            {
                return ResourceManager.GetString("EXUI_Go_to_Station", resourceCulture);
            }
        }

        internal static string EXUI_Grid
        {
            get
            {
                return ResourceManager.GetString("EXUI_Grid", resourceCulture);
            }
        }

        internal static string EXUI_GRID_Surface
        {
            get
            {
                return ResourceManager.GetString("EXUI_GRID_Surface", resourceCulture);
            }
        }

        internal static string EXUI_GRID_Volume_Surface
        {
            get
            {
                return ResourceManager.GetString("EXUI_GRID_Volume_Surface", resourceCulture);
            }
        }

        internal static string EXUI_GridSurfaces
        {
            get
            {
                return ResourceManager.GetString("EXUI_GridSurfaces", resourceCulture);
            }
        }

        internal static string EXUI_Hide_All_Categories
        {
            get
            {
                return ResourceManager.GetString("EXUI_Hide_All_Categories", resourceCulture);
            }
        }

        internal static string EXUI_HTPS
        {
            get
            {
                return ResourceManager.GetString("EXUI_HTPS", resourceCulture);
            }
        }

        internal static string EXUI_Icon
        {
            get
            {
                return ResourceManager.GetString("EXUI_Icon", resourceCulture);
            }
        }

        internal static string EXUI_Include_Lines_Left_of_Baseline
        {
            get
            {
                return ResourceManager.GetString("EXUI_Include_Lines_Left_of_Baseline", resourceCulture);
            }
        }

        internal static string EXUI_Include_Lines_Right_of_Baseline
        {
            get
            {
                return ResourceManager.GetString("EXUI_Include_Lines_Right_of_Baseline", resourceCulture);
            }
        }

        internal static string EXUI_Invalid_Baseline
        {
            get
            {
                return ResourceManager.GetString("EXUI_Invalid_Baseline", resourceCulture);
            }
        }

        internal static string EXUI_Invalid_Object
        {
            get
            {
                return ResourceManager.GetString("EXUI_Invalid_Object", resourceCulture);
            }
        }

        internal static string EXUI_Isolate_on_Pipe_Network_View_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Isolate_on_Pipe_Network_View_Open", resourceCulture);
            }
        }

        internal static string EXUI_Kilobyte_Unit
        {
            get
            {
                return ResourceManager.GetString("EXUI_Kilobyte_Unit", resourceCulture);
            }
        }

        internal static string EXUI_Layout_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Layout_Open", resourceCulture);
            }
        }

        internal static string EXUI_Layout_Style_does_not_exist
        {
            get
            {
                return ResourceManager.GetString("EXUI_Layout_Style_does_not_exist", resourceCulture);
            }
        }

        internal static string EXUI_Length_of_Selected_Pipe_Run
        {
            get
            {
                return ResourceManager.GetString("EXUI_Length_of_Selected_Pipe_Run", resourceCulture);
            }
        }

        internal static string EXUI_Line_Interval
        {
            get
            {
                return ResourceManager.GetString("EXUI_Line_Interval", resourceCulture);
            }
        }

        internal static string EXUI_Lock_Profile_View_to_Pressure_Pipe
        {
            get
            {
                return ResourceManager.GetString("EXUI_Lock_Profile_View_to_Pressure_Pipe", resourceCulture);
            }
        }

        internal static string EXUI_Lock_Profile_View_to_Selected_Pipe
        {
            get
            {
                return ResourceManager.GetString("EXUI_Lock_Profile_View_to_Selected_Pipe", resourceCulture);
            }
        }

        internal static string EXUI_Lock_Unlock_Interval_Values
        {
            get
            {
                return ResourceManager.GetString("EXUI_Lock_Unlock_Interval_Values", resourceCulture);
            }
        }

        internal static string EXUI_Megabyte_Unit
        {
            get
            {
                return ResourceManager.GetString("EXUI_Megabyte_Unit", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_All_Baselines_to_Object_Set
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_All_Baselines_to_Object_Set", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Assemblies_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Assemblies_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Baseline_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Baseline_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Block_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Block_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Catchments_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Catchments_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Feature_Lines_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Feature_Lines_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Parcels_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Parcels_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Pipe_Networks_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Pipe_Networks_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Point_Groups_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Point_Groups_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Pressure_Networks_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Pressure_Networks_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_PropertySetDef_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_PropertySetDef_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Sample_Line_Groups_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Sample_Line_Groups_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Subassemblies_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Subassemblies_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Add_Surfaces_to_ObjectSet
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Add_Surfaces_to_ObjectSet", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Alignment_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Alignment_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Area_Selection_Label_Style
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Area_Selection_Label_Style", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Assembly_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Assembly_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Catchment_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Catchment_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Corridor_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Corridor_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Delete
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Delete", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Duplicate_Item
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Duplicate_Item", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Edit_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Edit_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Feature_Line_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Feature_Line_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_FindAssembly
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_FindAssembly", resourceCulture);
            }
        }

        internal static string EXUI_Menu_FindSubassembly
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_FindSubassembly", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Alignment_Entities_AutoCAD_Viewport
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Alignment_Entities_AutoCAD_Viewport", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Alignment_PIs_Viewport
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Alignment_PIs_Viewport", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Boundary_Points
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Boundary_Points", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Cells
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Cells", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Corridor_Feature_Line
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Corridor_Feature_Line", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Critical_Stations_Viewport
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Critical_Stations_Viewport", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Feature_Line_Points
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Feature_Line_Points", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Parcel_Segments
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Parcel_Segments", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Points_on_Alignment_AutoCAD_Viewport
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Points_on_Alignment_AutoCAD_Viewport", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Points_on_Profil_AutoCAD_Viewport
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Points_on_Profil_AutoCAD_Viewport", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Profile_Entities_Viewport
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Profile_Entities_Viewport", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Profile_PVIs_Viewport
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Profile_PVIs_Viewport", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Section_Points_in_Viewport
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Section_Points_in_Viewport", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pan_to_Triangles
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pan_to_Triangles", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Parcel_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Parcel_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pipe_Network_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pipe_Network_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Pipe_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Pipe_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Point_Group_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Point_Group_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_PressureAppurtenance_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_PressureAppurtenance_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_PressureFitting_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_PressureFitting_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_PressurePipe_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_PressurePipe_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Profile_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Profile_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Raise_Lower_Feature_Lines_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Raise_Lower_Feature_Lines_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Raise_or_Lower_Surface_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Raise_or_Lower_Surface_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Rebuild_All_OOD_Corridors
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Rebuild_All_OOD_Corridors", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Rebuild_Corridor
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Rebuild_Corridor", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Rebuild_Surfaces
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Rebuild_Surfaces", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Refresh
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Refresh", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Remove_Item_from_Object_Set_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Remove_Item_from_Object_Set_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Sample_Line_Group_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Sample_Line_Group_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Sample_Line_Properties_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Sample_Line_Properties_Open", resourceCulture);
            }
        }

        internal static string EXUI_Menu_Select_All_ListViewItems
        {
            get
            {
                return ResourceManager.GetString("EXUI_Menu_Select_All_ListViewItems", resourceCulture);
            }
        }

        internal static string EXUI_Create_Assembly_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Assembly_Open", resourceCulture);
            }
        }

        internal static string EXUI_Create_Best_Fit_Alignment
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Best_Fit_Alignment", resourceCulture);
            }
        }

        internal static string EXUI_Create_Blocks_from_COGO_Points
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Blocks_from_COGO_Points", resourceCulture);
            }
        }

        internal static string EXUI_Create_Blocks_from_COGO_Points_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Blocks_from_COGO_Points_Open", resourceCulture);
            }
        }

        internal static string EXUI_Create_Catchment
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Catchment", resourceCulture);
            }
        }

        internal static string EXUI_Create_Catchment_from_Object
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Catchment_from_Object", resourceCulture);
            }
        }

        internal static string EXUI_Create_Catchment_from_Surface
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Catchment_from_Surface", resourceCulture);
            }
        }

        internal static string EXUI_Create_CatchmentGroup_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_CatchmentGroup_Open", resourceCulture);
            }
        }

        internal static string EXUI_Create_COGO_Points_From_Corridor
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_COGO_Points_From_Corridor", resourceCulture);
            }
        }

        internal static string EXUI_Create_Corridor_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Corridor_Open", resourceCulture);
            }
        }

        internal static string EXUI_Create_Cropped_Surface
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Cropped_Surface", resourceCulture);
            }
        }

        internal static string EXUI_Create_Feature_Line
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Feature_Line", resourceCulture);
            }
        }

        internal static string EXUI_Create_Feature_Line_from_Corridor
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Feature_Line_from_Corridor", resourceCulture);
            }
        }

        internal static string EXUI_Create_Feature_Line_from_Stepped_Offset
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Feature_Line_from_Stepped_Offset", resourceCulture);
            }
        }

        internal static string EXUI_Create_Feature_Lines_from_Alignment
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Feature_Lines_from_Alignment", resourceCulture);
            }
        }

        internal static string EXUI_Create_Feature_Lines_from_Objects
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Feature_Lines_from_Objects", resourceCulture);
            }
        }

        internal static string EXUI_Create_Offset_Alignment
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Offset_Alignment", resourceCulture);
            }
        }

        internal static string EXUI_Create_Parcel
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Parcel", resourceCulture);
            }
        }

        internal static string EXUI_Create_Parcel_from_Objects
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Parcel_from_Objects", resourceCulture);
            }
        }

        internal static string EXUI_Create_Pipe_Network
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Pipe_Network", resourceCulture);
            }
        }

        internal static string EXUI_Create_Pipe_Network_from_Object
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Pipe_Network_from_Object", resourceCulture);
            }
        }

        internal static string EXUI_Create_Point_Group
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Point_Group", resourceCulture);
            }
        }

        internal static string EXUI_Create_Pressure_Network
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Pressure_Network", resourceCulture);
            }
        }

        internal static string EXUI_Create_Pressure_Network_by_Path_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Pressure_Network_by_Path_Open", resourceCulture);
            }
        }

        internal static string EXUI_Create_Profile
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Profile", resourceCulture);
            }
        }

        internal static string EXUI_Create_Profile_from_Corridor
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Profile_from_Corridor", resourceCulture);
            }
        }

        internal static string EXUI_Create_Profile_from_File
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Profile_from_File", resourceCulture);
            }
        }

        internal static string EXUI_Create_Right_of_Way
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Right_of_Way", resourceCulture);
            }
        }

        internal static string EXUI_Create_Sample_Lines_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Sample_Lines_Open", resourceCulture);
            }
        }

        internal static string EXUI_Create_Site_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Site_Open", resourceCulture);
            }
        }

        internal static string EXUI_Create_Surface
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Surface", resourceCulture);
            }
        }

        internal static string EXUI_Create_Surface_from_Corridor
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Surface_from_Corridor", resourceCulture);
            }
        }

        internal static string EXUI_Create_Surface_from_DEM
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Surface_from_DEM", resourceCulture);
            }
        }

        internal static string EXUI_Create_Surface_from_GIS_Data
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Surface_from_GIS_Data", resourceCulture);
            }
        }

        internal static string EXUI_Create_Surface_from_Grading
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Surface_from_Grading", resourceCulture);
            }
        }

        internal static string EXUI_Create_Surface_from_Point_Cloud
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Surface_from_Point_Cloud", resourceCulture);
            }
        }

        internal static string EXUI_Create_Surface_from_TIN
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Surface_from_TIN", resourceCulture);
            }
        }

        internal static string EXUI_Create_Surface_Profile
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Surface_Profile", resourceCulture);
            }
        }

        internal static string EXUI_Create_Widening
        {
            get
            {
                return ResourceManager.GetString("EXUI_Create_Widening", resourceCulture);
            }
        }

        internal static string EXUI_CSV_files_FileType
        {
            get
            {
                return ResourceManager.GetString("EXUI_CSV_files_FileType", resourceCulture);
            }
        }

        internal static string EXUI_Curve_Interval
        {
            get
            {
                return ResourceManager.GetString("EXUI_Curve_Interval", resourceCulture);
            }
        }

        internal static string EXUI_Customize_Layout_Description
        {
            get
            {
                return ResourceManager.GetString("EXUI_Customize_Layout_Description", resourceCulture);
            }
        }

        internal static string EXUI_Customize_Preferences_Description
        {
            get
            {
                return ResourceManager.GetString("EXUI_Customize_Preferences_Description", resourceCulture);
            }
        }

        internal static string EXUI_DefinePropertySets
        {
            get
            {
                return ResourceManager.GetString("EXUI_DefinePropertySets", resourceCulture);
            }
        }

        internal static string EXUI_DOCX_files_FileType
        {
            get
            {
                return ResourceManager.GetString("EXUI_DOCX_files_FileType", resourceCulture);
            }
        }

        internal static string EXUI_Feature_Line_Coordinates__Station__Elevation_
        {
            get
            {
                return ResourceManager.GetString("EXUI_Feature_Line_Coordinates__Station__Elevation_", resourceCulture);
            }
        }

        internal static string EXUI_Feature_Line_Style
        {
            get
            {
                return ResourceManager.GetString("EXUI_Feature_Line_Style", resourceCulture);
            }
        }

        internal static string EXUI_Featureline_Elevation_Adjustment
        {
            get
            {
                return ResourceManager.GetString("EXUI_Featureline_Elevation_Adjustment", resourceCulture);
            }
        }

        internal static string EXUI_FeatureLineView_Invalid_elevation_range_detected
        {
            get
            {
                return ResourceManager.GetString("EXUI_FeatureLineView_Invalid_elevation_range_detected", resourceCulture);
            }
        }

        internal static string EXUI_FeatureLineView_Invalid_length_detected
        {
            get
            {
                return ResourceManager.GetString("EXUI_FeatureLineView_Invalid_length_detected", resourceCulture);
            }
        }

        internal static string EXUI_FeatureLineView_Multiple_lines_selected
        {
            get
            {
                return ResourceManager.GetString("EXUI_FeatureLineView_Multiple_lines_selected", resourceCulture);
            }
        }

        internal static string EXUI_FileName_Suffix_DWG_Export
        {
            get
            {
                return ResourceManager.GetString("EXUI_FileName_Suffix_DWG_Export", resourceCulture);
            }
        }

        internal static string EXUI_Filter_by
        {
            get
            {
                return ResourceManager.GetString("EXUI_Filter_by", resourceCulture);
            }
        }

        internal static string EXUI_Filter_by_code
        {
            get
            {
                return ResourceManager.GetString("EXUI_Filter_by_code", resourceCulture);
            }
        }

        internal static string EXUI_Filter_by_Open
        {
            get
            {
                return ResourceManager.GetString("EXUI_Filter_by_Open", resourceCulture);
            }
        }

        internal static string EXUI_Filter_by_Point_Code
        {
            get
            {
                return ResourceManager.GetString("EXUI_Filter_by_Point_Code", resourceCulture);
            }
        }

        internal static string EXUI_Filter_Catchments_by_Group
        {
            get
            {
                return ResourceManager.GetString("EXUI_Filter_Catchments_by_Group", resourceCulture);
            }
        }

        internal static string EXUI_Filter_Feature_Lines_by_Site
        {
            get
            {
                return ResourceManager.GetString("EXUI_Filter_Feature_Lines_by_Site", resourceCulture);
            }
        }

        internal static string EXUI_Filter_Parcels_by_Site
        {
            get
            {
                return ResourceManager.GetString("EXUI_Filter_Parcels_by_Site", resourceCulture);
            }
        }

        internal static string EXUI_Filter_PropertySet_ByObjectType
        {
            get
            {
                return ResourceManager.GetString("EXUI_Filter_PropertySet_ByObjectType", resourceCulture);
            }
        }

        internal static string EXUI_Find
        {
            get
            {
                return ResourceManager.GetString("EXUI_Find", resourceCulture);
            }
        }

        internal static string EXUI_Find_Corridor_in_ProjectExplorer
        {
            get
            {
                return ResourceManager.GetString("EXUI_Find_Corridor_in_ProjectExplorer", resourceCulture);
            }
        }

        internal static string EXUI_HTML_files_FileType
        {
            get
            {
                return ResourceManager.GetString("EXUI_HTML_files_FileType", resourceCulture);
            }
        }
    }
}
