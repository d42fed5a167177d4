namespace ObreRel.C3D.ProjectExplorer.Resources {
    internal partial class Global {

        internal static string ENUM_LineWeight_0_60mm => ResourceManager.GetString("ENUM_LineWeight_0_60mm", resourceCulture);

        internal static string ENUM_LineWeight_0_70mm => ResourceManager.GetString("ENUM_LineWeight_0_70mm", resourceCulture);

        internal static string ENUM_LineWeight_0_80mm => ResourceManager.GetString("ENUM_LineWeight_0_80mm", resourceCulture);

        internal static string ENUM_LineWeight_0_90mm => ResourceManager.GetString("ENUM_LineWeight_0_90mm", resourceCulture);

        internal static string ENUM_LineWeight_1_00mm => ResourceManager.GetString("ENUM_LineWeight_1_00mm", resourceCulture);

        internal static string ENUM_LineWeight_1_06mm => ResourceManager.GetString("ENUM_LineWeight_1_06mm", resourceCulture);

        internal static string ENUM_LineWeight_1_20mm => ResourceManager.GetString("ENUM_LineWeight_1_20mm", resourceCulture);

        internal static string ENUM_LineWeight_1_40mm => ResourceManager.GetString("ENUM_LineWeight_1_40mm", resourceCulture);

        internal static string ENUM_LineWeight_1_58mm => ResourceManager.GetString("ENUM_LineWeight_1_58mm", resourceCulture);

        internal static string ENUM_LineWeight_2_00mm => ResourceManager.GetString("ENUM_LineWeight_2_00mm", resourceCulture);

        internal static string ENUM_LineWeight_2_11mm => ResourceManager.GetString("ENUM_LineWeight_2_11mm", resourceCulture);

        internal static string ENUM_LineWeight_ByBlock => ResourceManager.GetString("ENUM_LineWeight_ByBlock", resourceCulture);

        internal static string ENUM_LineWeight_ByLayer => ResourceManager.GetString("ENUM_LineWeight_ByLayer", resourceCulture);

        internal static string ENUM_LineWeight_Default => ResourceManager.GetString("ENUM_LineWeight_Default", resourceCulture);

        internal static string ENUM_ObjectSetAction_Export_to_2D_AutoCAD_DWG_File => ResourceManager.GetString("ENUM_ObjectSetAction_Export_to_2D_AutoCAD_DWG_File", resourceCulture);

        internal static string ENUM_ObjectSetAction_Export_to_AutoCAD_Table_in_MODEL_Space => ResourceManager.GetString("ENUM_ObjectSetAction_Export_to_AutoCAD_Table_in_MODEL_Space", resourceCulture);

        internal static string ENUM_ObjectSetAction_Export_to_AutoCAD_Table_in_PAPER_Space => ResourceManager.GetString("ENUM_ObjectSetAction_Export_to_AutoCAD_Table_in_PAPER_Space", resourceCulture);

        internal static string ENUM_ObjectSetAction_Report_to_CSV_File => ResourceManager.GetString("ENUM_ObjectSetAction_Report_to_CSV_File", resourceCulture);

        internal static string ENUM_ObjectSetAction_Report_to_DOCX_File => ResourceManager.GetString("ENUM_ObjectSetAction_Report_to_DOCX_File", resourceCulture);

        internal static string ENUM_ObjectSetAction_Report_to_HTML_File => ResourceManager.GetString("ENUM_ObjectSetAction_Report_to_HTML_File", resourceCulture);

        internal static string ENUM_ObjectSetAction_Report_to_PDF_File => ResourceManager.GetString("ENUM_ObjectSetAction_Report_to_PDF_File", resourceCulture);

        internal static string ENUM_ObjectSetAction_Report_to_RTF_File => ResourceManager.GetString("ENUM_ObjectSetAction_Report_to_RTF_File", resourceCulture);

        internal static string ENUM_ObjectSetAction_Report_to_Text_File => ResourceManager.GetString("ENUM_ObjectSetAction_Report_to_Text_File", resourceCulture);

        internal static string ENUM_ObjectSetAction_Report_to_XLSX_File => ResourceManager.GetString("ENUM_ObjectSetAction_Report_to_XLSX_File", resourceCulture);

        internal static string ENUM_ObjectSetActionType_Dynamic => ResourceManager.GetString("ENUM_ObjectSetActionType_Dynamic", resourceCulture);

        internal static string ENUM_ObjectSetActionType_Manual => ResourceManager.GetString("ENUM_ObjectSetActionType_Manual", resourceCulture);

        internal static string ENUM_PageOrientation_Landscape => ResourceManager.GetString("ENUM_PageOrientation_Landscape", resourceCulture);

        internal static string ENUM_PageOrientation_Portrait => ResourceManager.GetString("ENUM_PageOrientation_Portrait", resourceCulture);

        internal static string ENUM_PageSize_A3 => ResourceManager.GetString("ENUM_PageSize_A3", resourceCulture);

        internal static string ENUM_PageSize_A4 => ResourceManager.GetString("ENUM_PageSize_A4", resourceCulture);

        internal static string ENUM_PageSize_A5 => ResourceManager.GetString("ENUM_PageSize_A5", resourceCulture);

        internal static string ENUM_PageSize_B3 => ResourceManager.GetString("ENUM_PageSize_B3", resourceCulture);

        internal static string ENUM_PageSize_B4 => ResourceManager.GetString("ENUM_PageSize_B4", resourceCulture);

        internal static string ENUM_PageSize_B5 => ResourceManager.GetString("ENUM_PageSize_B5", resourceCulture);

        internal static string ENUM_PageSize_Executive => ResourceManager.GetString("ENUM_PageSize_Executive", resourceCulture);

        internal static string ENUM_PageSize_Folio => ResourceManager.GetString("ENUM_PageSize_Folio", resourceCulture);

        internal static string ENUM_PageSize_Legal => ResourceManager.GetString("ENUM_PageSize_Legal", resourceCulture);

        internal static string ENUM_PageSize_Letter => ResourceManager.GetString("ENUM_PageSize_Letter", resourceCulture);

        internal static string ENUM_PageSize_Quarto => ResourceManager.GetString("ENUM_PageSize_Quarto", resourceCulture);

        internal static string ENUM_PageSize_Statement => ResourceManager.GetString("ENUM_PageSize_Statement", resourceCulture);

        internal static string ENUM_PageSize_Tabloid => ResourceManager.GetString("ENUM_PageSize_Tabloid", resourceCulture);

        internal static string ENUM_PageSizeImperial_A3 => ResourceManager.GetString("ENUM_PageSizeImperial_A3", resourceCulture);

        internal static string ENUM_PageSizeImperial_A4 => ResourceManager.GetString("ENUM_PageSizeImperial_A4", resourceCulture);

        internal static string ENUM_PageSizeImperial_A5 => ResourceManager.GetString("ENUM_PageSizeImperial_A5", resourceCulture);

        internal static string ENUM_PageSizeImperial_B3 => ResourceManager.GetString("ENUM_PageSizeImperial_B3", resourceCulture);

        internal static string ENUM_PageSizeImperial_B4 => ResourceManager.GetString("ENUM_PageSizeImperial_B4", resourceCulture);

        internal static string ENUM_PageSizeImperial_B5 => ResourceManager.GetString("ENUM_PageSizeImperial_B5", resourceCulture);

        internal static string ENUM_PageSizeImperial_Executive => ResourceManager.GetString("ENUM_PageSizeImperial_Executive", resourceCulture);

        internal static string ENUM_PageSizeImperial_Folio => ResourceManager.GetString("ENUM_PageSizeImperial_Folio", resourceCulture);

        internal static string ENUM_PageSizeImperial_Legal => ResourceManager.GetString("ENUM_PageSizeImperial_Legal", resourceCulture);

        internal static string ENUM_PageSizeImperial_Letter => ResourceManager.GetString("ENUM_PageSizeImperial_Letter", resourceCulture);

        internal static string ENUM_PageSizeImperial_Quarto => ResourceManager.GetString("ENUM_PageSizeImperial_Quarto", resourceCulture);

        internal static string ENUM_PageSizeImperial_Statement => ResourceManager.GetString("ENUM_PageSizeImperial_Statement", resourceCulture);

        internal static string ENUM_PageSizeImperial_Tabloid => ResourceManager.GetString("ENUM_PageSizeImperial_Tabloid", resourceCulture);

        internal static string ENUM_PageUnits_cm => ResourceManager.GetString("ENUM_PageUnits_cm", resourceCulture);

        internal static string ENUM_PageUnits_inches => ResourceManager.GetString("ENUM_PageUnits_inches", resourceCulture);

        internal static string ENUM_ParamAccessType_Input => ResourceManager.GetString("ENUM_ParamAccessType_Input", resourceCulture);

        internal static string ENUM_ParamAccessType_None => ResourceManager.GetString("ENUM_ParamAccessType_None", resourceCulture);

        internal static string ENUM_ParamAccessType_Output => ResourceManager.GetString("ENUM_ParamAccessType_Output", resourceCulture);

        internal static string ENUM_PiFilter_CurveAndSpiralPIsOnly => ResourceManager.GetString("ENUM_PiFilter_CurveAndSpiralPIsOnly", resourceCulture);

        internal static string ENUM_PiFilter_CurvePIsOnly => ResourceManager.GetString("ENUM_PiFilter_CurvePIsOnly", resourceCulture);

        internal static string ENUM_PiFilter_PIsOnly => ResourceManager.GetString("ENUM_PiFilter_PIsOnly", resourceCulture);

        internal static string ENUM_PiFilter_ShowAll => ResourceManager.GetString("ENUM_PiFilter_ShowAll", resourceCulture);

        internal static string ENUM_PiFilter_SpiralPIsOnly => ResourceManager.GetString("ENUM_PiFilter_SpiralPIsOnly", resourceCulture);

        internal static string ENUM_PipePartType_Channel => ResourceManager.GetString("ENUM_PipePartType_Channel", resourceCulture);

        internal static string ENUM_PipePartType_Conduit => ResourceManager.GetString("ENUM_PipePartType_Conduit", resourceCulture);

        internal static string ENUM_PipePartType_Pipe => ResourceManager.GetString("ENUM_PipePartType_Pipe", resourceCulture);

        internal static string ENUM_PipePartType_Undefined => ResourceManager.GetString("ENUM_PipePartType_Undefined", resourceCulture);

        internal static string ENUM_PipePartType_Unknown => ResourceManager.GetString("ENUM_PipePartType_Unknown", resourceCulture);

        internal static string ENUM_PipePartType_Wire => ResourceManager.GetString("ENUM_PipePartType_Wire", resourceCulture);

        internal static string ENUM_PipeSubEntityType_Curved => ResourceManager.GetString("ENUM_PipeSubEntityType_Curved", resourceCulture);

        internal static string ENUM_PipeSubEntityType_Flexible => ResourceManager.GetString("ENUM_PipeSubEntityType_Flexible", resourceCulture);

        internal static string ENUM_PipeSubEntityType_Segmented => ResourceManager.GetString("ENUM_PipeSubEntityType_Segmented", resourceCulture);

        internal static string ENUM_PipeSubEntityType_Straight => ResourceManager.GetString("ENUM_PipeSubEntityType_Straight", resourceCulture);

        internal static string ENUM_PipeSubEntityType_Unknown => ResourceManager.GetString("ENUM_PipeSubEntityType_Unknown", resourceCulture);

        internal static string ENUM_PipeSweptShape_Arched => ResourceManager.GetString("ENUM_PipeSweptShape_Arched", resourceCulture);

        internal static string ENUM_PipeSweptShape_Circular => ResourceManager.GetString("ENUM_PipeSweptShape_Circular", resourceCulture);

        internal static string ENUM_PipeSweptShape_Custom_Shape => ResourceManager.GetString("ENUM_PipeSweptShape_Custom_Shape", resourceCulture);

        internal static string ENUM_PipeSweptShape_Egg_Shaped => ResourceManager.GetString("ENUM_PipeSweptShape_Egg_Shaped", resourceCulture);

        internal static string ENUM_PipeSweptShape_Elliptical => ResourceManager.GetString("ENUM_PipeSweptShape_Elliptical", resourceCulture);

        internal static string ENUM_PipeSweptShape_Horizontal_Elliptical => ResourceManager.GetString("ENUM_PipeSweptShape_Horizontal_Elliptical", resourceCulture);

        internal static string ENUM_PipeSweptShape_Rectangular => ResourceManager.GetString("ENUM_PipeSweptShape_Rectangular", resourceCulture);

        internal static string ENUM_PipeSweptShape_Undefined => ResourceManager.GetString("ENUM_PipeSweptShape_Undefined", resourceCulture);

        internal static string ENUM_PipeSweptShape_Unknown => ResourceManager.GetString("ENUM_PipeSweptShape_Unknown", resourceCulture);

        internal static string ENUM_PropertySetDefFilter_Show_All => ResourceManager.GetString("ENUM_PropertySetDefFilter_Show_All", resourceCulture);

        internal static string ENUM_PropertySetDefFilter_Show_Hidden => ResourceManager.GetString("ENUM_PropertySetDefFilter_Show_Hidden", resourceCulture);

        internal static string ENUM_PropertySetDefFilter_Show_Referenced => ResourceManager.GetString("ENUM_PropertySetDefFilter_Show_Referenced", resourceCulture);

        internal static string ENUM_PropertySetDefFilter_Show_Unreferenced => ResourceManager.GetString("ENUM_PropertySetDefFilter_Show_Unreferenced", resourceCulture);

        internal static string ENUM_PropertySetDefFilter_Show_Unviolated => ResourceManager.GetString("ENUM_PropertySetDefFilter_Show_Unviolated", resourceCulture);

        internal static string ENUM_PropertySetDefFilter_Show_Violated => ResourceManager.GetString("ENUM_PropertySetDefFilter_Show_Violated", resourceCulture);

        internal static string ENUM_PropertySetDefFilter_Show_Visible => ResourceManager.GetString("ENUM_PropertySetDefFilter_Show_Visible", resourceCulture);

        internal static string ENUM_PropertySetSearchType_PropertyName => ResourceManager.GetString("ENUM_PropertySetSearchType_PropertyName", resourceCulture);

        internal static string ENUM_PropertySetSearchType_PropertyNameAndValue => ResourceManager.GetString("ENUM_PropertySetSearchType_PropertyNameAndValue", resourceCulture);

        internal static string ENUM_PropertySetSearchType_PropertySetName => ResourceManager.GetString("ENUM_PropertySetSearchType_PropertySetName", resourceCulture);

        internal static string ENUM_PropertySetSearchType_PropertyValue => ResourceManager.GetString("ENUM_PropertySetSearchType_PropertyValue", resourceCulture);

        internal static string ENUM_RegionLockType_Geometry_Locking => ResourceManager.GetString("ENUM_RegionLockType_Geometry_Locking", resourceCulture);

        internal static string ENUM_RegionLockType_Station_Locking => ResourceManager.GetString("ENUM_RegionLockType_Station_Locking", resourceCulture);

        internal static string ENUM_ReportOutputType_CSV_File => ResourceManager.GetString("ENUM_ReportOutputType_CSV_File", resourceCulture);

        internal static string ENUM_ReportOutputType_DOCX_file => ResourceManager.GetString("ENUM_ReportOutputType_DOCX_file", resourceCulture);

        internal static string ENUM_ReportOutputType_HTML_file => ResourceManager.GetString("ENUM_ReportOutputType_HTML_file", resourceCulture);

        internal static string ENUM_ReportOutputType_PDF_file => ResourceManager.GetString("ENUM_ReportOutputType_PDF_file", resourceCulture);

        internal static string ENUM_ReportOutputType_RTF_file => ResourceManager.GetString("ENUM_ReportOutputType_RTF_file", resourceCulture);

        internal static string ENUM_ReportOutputType_Text_File => ResourceManager.GetString("ENUM_ReportOutputType_Text_File", resourceCulture);

        internal static string ENUM_ReportOutputType_XLSX_file => ResourceManager.GetString("ENUM_ReportOutputType_XLSX_file", resourceCulture);

        internal static string ENUM_SlopeType_Per_Mille => ResourceManager.GetString("ENUM_SlopeType_Per_Mille", resourceCulture);

        internal static string ENUM_SlopeType_Percent => ResourceManager.GetString("ENUM_SlopeType_Percent", resourceCulture);

        internal static string ENUM_SlopeType_Rise_Run => ResourceManager.GetString("ENUM_SlopeType_Rise_Run", resourceCulture);

        internal static string ENUM_SlopeType_Run_Rise => ResourceManager.GetString("ENUM_SlopeType_Run_Rise", resourceCulture);

        internal static string ENUM_SpeedType_FeetPerSecond => ResourceManager.GetString("ENUM_SpeedType_FeetPerSecond", resourceCulture);

        internal static string ENUM_SpeedType_KmPerHour => ResourceManager.GetString("ENUM_SpeedType_KmPerHour", resourceCulture);

        internal static string ENUM_SpeedType_MetersPerSecond => ResourceManager.GetString("ENUM_SpeedType_MetersPerSecond", resourceCulture);

        internal static string ENUM_SpeedType_MilesPerHour => ResourceManager.GetString("ENUM_SpeedType_MilesPerHour", resourceCulture);

        internal static string ENUM_StructureControlSumpType_Depth => ResourceManager.GetString("ENUM_StructureControlSumpType_Depth", resourceCulture);

        internal static string ENUM_StructureControlSumpType_Elevation => ResourceManager.GetString("ENUM_StructureControlSumpType_Elevation", resourceCulture);

        internal static string ENUM_StructurePartType_Equipment_Structure => ResourceManager.GetString("ENUM_StructurePartType_Equipment_Structure", resourceCulture);

        internal static string ENUM_StructurePartType_General_Structure => ResourceManager.GetString("ENUM_StructurePartType_General_Structure", resourceCulture);

        internal static string ENUM_StructurePartType_Inlet_Outlet_Structure => ResourceManager.GetString("ENUM_StructurePartType_Inlet_Outlet_Structure", resourceCulture);

        internal static string ENUM_StructurePartType_Junction_Structure => ResourceManager.GetString("ENUM_StructurePartType_Junction_Structure", resourceCulture);

        internal static string ENUM_StructurePartType_Null_Structure => ResourceManager.GetString("ENUM_StructurePartType_Null_Structure", resourceCulture);

        internal static string ENUM_StructurePartType_Undefined_Structure => ResourceManager.GetString("ENUM_StructurePartType_Undefined_Structure", resourceCulture);

        internal static string ENUM_StructurePartType_Unknown_Structure => ResourceManager.GetString("ENUM_StructurePartType_Unknown_Structure", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowAllSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowAllSubassemblies", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowFileNotFoundSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowFileNotFoundSubassemblies", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowOtherSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowOtherSubassemblies", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowOutOfDateSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowOutOfDateSubassemblies", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowReferencedSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowReferencedSubassemblies", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowUnreferencedSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowUnreferencedSubassemblies", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowUnviolatedSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowUnviolatedSubassemblies", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowUpToDateSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowUpToDateSubassemblies", resourceCulture);

        internal static string ENUM_SubassemblyFilter_ShowViolatedSubassemblies => ResourceManager.GetString("ENUM_SubassemblyFilter_ShowViolatedSubassemblies", resourceCulture);

        internal static string ENUM_SubObjectType_Property_Sets => ResourceManager.GetString("ENUM_SubObjectType_Property_Sets", resourceCulture);

        internal static string ENUM_SubObjectTypeAlignments_Alignment_Entities => ResourceManager.GetString("ENUM_SubObjectTypeAlignments_Alignment_Entities", resourceCulture);

        internal static string ENUM_SubObjectTypeAlignments_Alignment_PIs => ResourceManager.GetString("ENUM_SubObjectTypeAlignments_Alignment_PIs", resourceCulture);

        internal static string ENUM_SubObjectTypeAlignments_Calculated_Stations => ResourceManager.GetString("ENUM_SubObjectTypeAlignments_Calculated_Stations", resourceCulture);

        internal static string ENUM_SubObjectTypeAlignments_Cant_Curves => ResourceManager.GetString("ENUM_SubObjectTypeAlignments_Cant_Curves", resourceCulture);

        internal static string ENUM_SubObjectTypeAlignments_Layout_Profile_Entities => ResourceManager.GetString("ENUM_SubObjectTypeAlignments_Layout_Profile_Entities", resourceCulture);

        internal static string ENUM_SubObjectTypeAlignments_Layout_Profile_PVIs => ResourceManager.GetString("ENUM_SubObjectTypeAlignments_Layout_Profile_PVIs", resourceCulture);

        internal static string ENUM_SubObjectTypeAlignments_Superelevation_Critical_Stations => ResourceManager.GetString("ENUM_SubObjectTypeAlignments_Superelevation_Critical_Stations", resourceCulture);

        internal static string ENUM_SubObjectTypeNetworks_Pipe_Run => ResourceManager.GetString("ENUM_SubObjectTypeNetworks_Pipe_Run", resourceCulture);

        internal static string ENUM_SubObjectTypeNetworks_Pipes_List => ResourceManager.GetString("ENUM_SubObjectTypeNetworks_Pipes_List", resourceCulture);

        internal static string ENUM_SubObjectTypeNetworks_Structures_List => ResourceManager.GetString("ENUM_SubObjectTypeNetworks_Structures_List", resourceCulture);

        internal static string ENUM_SubObjectTypeNetworks_Structures_List_and_Pipes_List => ResourceManager.GetString("ENUM_SubObjectTypeNetworks_Structures_List_and_Pipes_List", resourceCulture);

        internal static string ENUM_SubObjectTypePressure_Appurtenances_List => ResourceManager.GetString("ENUM_SubObjectTypePressure_Appurtenances_List", resourceCulture);

        internal static string ENUM_SubObjectTypePressure_Fittings_List => ResourceManager.GetString("ENUM_SubObjectTypePressure_Fittings_List", resourceCulture);

        internal static string ENUM_SubObjectTypePressure_PipeRun => ResourceManager.GetString("ENUM_SubObjectTypePressure_PipeRun", resourceCulture);

        internal static string ENUM_SubObjectTypePressure_Pipes_List => ResourceManager.GetString("ENUM_SubObjectTypePressure_Pipes_List", resourceCulture);

        internal static string ENUM_TableBorderWidth_0_25pt => ResourceManager.GetString("ENUM_TableBorderWidth_0_25pt", resourceCulture);

        internal static string ENUM_TableBorderWidth_0_5pt => ResourceManager.GetString("ENUM_TableBorderWidth_0_5pt", resourceCulture);

        internal static string ENUM_TableBorderWidth_0_75pt => ResourceManager.GetString("ENUM_TableBorderWidth_0_75pt", resourceCulture);

        internal static string ENUM_TableBorderWidth_1_5pt => ResourceManager.GetString("ENUM_TableBorderWidth_1_5pt", resourceCulture);

        internal static string ENUM_TableBorderWidth_1pt => ResourceManager.GetString("ENUM_TableBorderWidth_1pt", resourceCulture);

        internal static string ENUM_TableBorderWidth_2_25pt => ResourceManager.GetString("ENUM_TableBorderWidth_2_25pt", resourceCulture);

        internal static string ENUM_TableBorderWidth_3pt => ResourceManager.GetString("ENUM_TableBorderWidth_3pt", resourceCulture);

        internal static string ENUM_TableBorderWidth_4_5pt => ResourceManager.GetString("ENUM_TableBorderWidth_4_5pt", resourceCulture);

        internal static string ENUM_TableBorderWidth_6pt => ResourceManager.GetString("ENUM_TableBorderWidth_6pt", resourceCulture);

        internal static string ENUM_UnitsValue_cm => ResourceManager.GetString("ENUM_UnitsValue_cm", resourceCulture);

        internal static string ENUM_UnitsValue_Feet => ResourceManager.GetString("ENUM_UnitsValue_Feet", resourceCulture);

        internal static string ENUM_UnitsValue_Inches => ResourceManager.GetString("ENUM_UnitsValue_Inches", resourceCulture);

        internal static string ENUM_UnitsValue_km => ResourceManager.GetString("ENUM_UnitsValue_km", resourceCulture);

        internal static string ENUM_UnitsValue_Meters => ResourceManager.GetString("ENUM_UnitsValue_Meters", resourceCulture);

        internal static string ENUM_UnitsValue_Miles => ResourceManager.GetString("ENUM_UnitsValue_Miles", resourceCulture);

        internal static string ENUM_UnitsValue_mm => ResourceManager.GetString("ENUM_UnitsValue_mm", resourceCulture);

        internal static string ENUM_UnitsValue_Unitless => ResourceManager.GetString("ENUM_UnitsValue_Unitless", resourceCulture);

        internal static string ENUM_ValueDelimiter_Caret => ResourceManager.GetString("ENUM_ValueDelimiter_Caret", resourceCulture);

        internal static string ENUM_ValueDelimiter_Comma => ResourceManager.GetString("ENUM_ValueDelimiter_Comma", resourceCulture);

        internal static string ENUM_ValueDelimiter_Pipe => ResourceManager.GetString("ENUM_ValueDelimiter_Pipe", resourceCulture);

        internal static string ENUM_ValueDelimiter_Semicolon => ResourceManager.GetString("ENUM_ValueDelimiter_Semicolon", resourceCulture);

        internal static string ENUM_ValueDelimiter_Space => ResourceManager.GetString("ENUM_ValueDelimiter_Space", resourceCulture);

        internal static string ENUM_VerticalAlignment_Bottom => ResourceManager.GetString("ENUM_VerticalAlignment_Bottom", resourceCulture);
    }
}
