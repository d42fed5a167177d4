namespace ObreRel.C3D.ProjectExplorer.Resources {
    using System;
    
    
    internal partial class Global {
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Pressure Pipe Run Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Pipe_Runs {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Pipe_Runs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Pressure Pipe Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Pipes {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Pipes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Point Groups Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Point_Groups {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Point_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Pressure Appurtenances Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Pressure_Appurtenances {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Pressure_Appurtenances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Pressure Fittings Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Pressure_Fittings {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Pressure_Fittings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Pressure Networks Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Pressure_Networks {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Pressure_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Pressure Pipe Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Pressure_Pipe_Runs {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Pressure_Pipe_Runs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Pressure Pipe Run Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Pressure_Pipes {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Pressure_Pipes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Property Set Definition References Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Property_Set_Definition_References {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Property_Set_Definition_References", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Property Set Definitions Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Property_Set_Definitions {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Property_Set_Definitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Property Sets Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Property_Sets {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Property_Sets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Related Corridor Regions Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Related_Corridor_Regions {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Related_Corridor_Regions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Sample Line Groups Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Sample_Line_Groups {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Sample_Line_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Corridor Sample Line Points Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Sample_Line_Points {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Sample_Line_Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Sample Lines Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Sample_Lines {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Sample_Lines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Structures Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Structures {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Structures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Subassemblies Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Subassemblies {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Subassemblies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Subassembly Parameters Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Subassembly_Parameters {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Subassembly_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Superelevation Critical Curves Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Superelevation_Critical_Curves {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Superelevation_Critical_Curves", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Surface Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_Surfaces {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_Surfaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Surface Column Loadout....
        /// </summary>
        internal static string LSUI_Set_Column_Layout_for_TIN_Surface_Triangles {
            get {
                return ResourceManager.GetString("LSUI_Set_Column_Layout_for_TIN_Surface_Triangles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set total cell mode....
        /// </summary>
        internal static string LSUI_Set_Total_Cell_Mode {
            get {
                return ResourceManager.GetString("LSUI_Set_Total_Cell_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Entity Tangent Points.
        /// </summary>
        internal static string LSUI_Show_Alignment_Entity_Tangent_Points {
            get {
                return ResourceManager.GetString("LSUI_Show_Alignment_Entity_Tangent_Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Entity Tangent Points.
        /// </summary>
        internal static string LSUI_Show_Profile_Entity_Tangent_Points {
            get {
                return ResourceManager.GetString("LSUI_Show_Profile_Entity_Tangent_Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show High and Low Points.
        /// </summary>
        internal static string LSUI_Show_Profile_High_Low_Points {
            get {
                return ResourceManager.GetString("LSUI_Show_Profile_High_Low_Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Totals.
        /// </summary>
        internal static string LSUI_Show_Total_Cell {
            get {
                return ResourceManager.GetString("LSUI_Show_Total_Cell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the feature line columns to include in this list view..
        /// </summary>
        internal static string LSUI_Site_Feature_Line_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Site_Feature_Line_Column_Chooser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spiral curve type.
        /// </summary>
        internal static string LSUI_Spiral_curve_type {
            get {
                return ResourceManager.GetString("LSUI_Spiral_curve_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spiral direction.
        /// </summary>
        internal static string LSUI_Spiral_type {
            get {
                return ResourceManager.GetString("LSUI_Spiral_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Station / Chainage Display Options.
        /// </summary>
        internal static string LSUI_Station_Chainage_Display_Options {
            get {
                return ResourceManager.GetString("LSUI_Station_Chainage_Display_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the subassembly columns to include in this list view..
        /// </summary>
        internal static string LSUI_Subassembly_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Subassembly_Column_Chooser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Station type.
        /// </summary>
        internal static string LSUI_Superelevation_Station_Type {
            get {
                return ResourceManager.GetString("LSUI_Superelevation_Station_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transition type.
        /// </summary>
        internal static string LSUI_Superelevation_Transition_Type {
            get {
                return ResourceManager.GetString("LSUI_Superelevation_Transition_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the surface columns to include in this list view..
        /// </summary>
        internal static string LSUI_Surface_Column_Chooser {
            get {
                return ResourceManager.GetString("LSUI_Surface_Column_Chooser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string LSUI_Totals_Value {
            get {
                return ResourceManager.GetString("LSUI_Totals_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Truncate Object Descriptions.
        /// </summary>
        internal static string LSUI_Truncate_Object_Descriptions {
            get {
                return ResourceManager.GetString("LSUI_Truncate_Object_Descriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment Curve Interval.
        /// </summary>
        internal static string LSUI_Use_Alignment_Curve_Interval {
            get {
                return ResourceManager.GetString("LSUI_Use_Alignment_Curve_Interval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment Line Interval.
        /// </summary>
        internal static string LSUI_Use_Alignment_Line_Interval {
            get {
                return ResourceManager.GetString("LSUI_Use_Alignment_Line_Interval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Alignment Spiral interval.
        /// </summary>
        internal static string LSUI_Use_Alignment_Spiral_Interval {
            get {
                return ResourceManager.GetString("LSUI_Use_Alignment_Spiral_Interval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decimal degrees, eg. 122.123456789.
        /// </summary>
        internal static string LSUI_Use_Decimal_Degrees {
            get {
                return ResourceManager.GetString("LSUI_Use_Decimal_Degrees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Degrees:Minutes:Seconds, eg. 122d10m45s.
        /// </summary>
        internal static string LSUI_Use_Degrees__Minutes__Seconds {
            get {
                return ResourceManager.GetString("LSUI_Use_Degrees__Minutes__Seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use formatted values for station, eg. 123.456, 10+23.456, 1&quot;-4 12/16&quot;.
        /// </summary>
        internal static string LSUI_Use_Formatted_Station_Values {
            get {
                return ResourceManager.GetString("LSUI_Use_Formatted_Station_Values", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grads, eg. 211.123456789.
        /// </summary>
        internal static string LSUI_Use_Grads {
            get {
                return ResourceManager.GetString("LSUI_Use_Grads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profiles Curve Interval.
        /// </summary>
        internal static string LSUI_Use_Profile_Curve_Interval {
            get {
                return ResourceManager.GetString("LSUI_Use_Profile_Curve_Interval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use raw values for stations, eg. 123.456, 1023.456, 23.456.
        /// </summary>
        internal static string LSUI_Use_Raw_Station_Values {
            get {
                return ResourceManager.GetString("LSUI_Use_Raw_Station_Values", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent Value.
        /// </summary>
        internal static string LSUI_Vertical_Percent_value {
            get {
                return ResourceManager.GetString("LSUI_Vertical_Percent_value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume Decimal Places:.
        /// </summary>
        internal static string LSUI_Volume_Decimal_Places_ {
            get {
                return ResourceManager.GetString("LSUI_Volume_Decimal_Places_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication Data Errors.
        /// </summary>
        internal static string LUI_AuthenticationDataError {
            get {
                return ResourceManager.GetString("LUI_AuthenticationDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Licensing Error.
        /// </summary>
        internal static string LUI_CaptionLicensingError {
            get {
                return ResourceManager.GetString("LUI_CaptionLicensingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Either you have a Network License and there are communication problems with the License Server, or you have a Local license and it is damaged and Civil3D cannot successfully validate this license..
        /// </summary>
        internal static string LUI_CommsErrorWithLicenseServer {
            get {
                return ResourceManager.GetString("LUI_CommsErrorWithLicenseServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid License Key:
        ///
        ///{0}.
        /// </summary>
        internal static string LUI_Exception_InvalidLicenseKey {
            get {
                return ResourceManager.GetString("LUI_Exception_InvalidLicenseKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Authentication Data.
        /// </summary>
        internal static string LUI_InvalidAuthenticationData {
            get {
                return ResourceManager.GetString("LUI_InvalidAuthenticationData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update License, Remaining Time:  Days={2}, Hours={3}, Minutes={4}, Seconds={5}, ExactlyTotalMinutes={1}, ExactlyTotalDays={0}.
        /// </summary>
        internal static string LUI_LicenseExpiresDays {
            get {
                return ResourceManager.GetString("LUI_LicenseExpiresDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Available Network Licenses.
        /// </summary>
        internal static string LUI_NoAvailableNetworkLicenses {
            get {
                return ResourceManager.GetString("LUI_NoAvailableNetworkLicenses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Valid Network Licenses.
        /// </summary>
        internal static string LUI_NoValidNetworkLicenses {
            get {
                return ResourceManager.GetString("LUI_NoValidNetworkLicenses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unregistered Trial.
        /// </summary>
        internal static string LUI_UnregisteredTrial {
            get {
                return ResourceManager.GetString("LUI_UnregisteredTrial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To save this product&apos;s configuration information as an XML element.
        /// </summary>
        internal static string LUI_XmlElement {
            get {
                return ResourceManager.GetString("LUI_XmlElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Property Set....
        /// </summary>
        internal static string MENU_AddPropertySet {
            get {
                return ResourceManager.GetString("MENU_AddPropertySet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment.
        /// </summary>
        internal static string MENU_Alignment {
            get {
                return ResourceManager.GetString("MENU_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check All.
        /// </summary>
        internal static string MENU_Check_All {
            get {
                return ResourceManager.GetString("MENU_Check_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check None.
        /// </summary>
        internal static string MENU_Check_None {
            get {
                return ResourceManager.GetString("MENU_Check_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy to Clipboard.
        /// </summary>
        internal static string MENU_Copy_To_Clipboard {
            get {
                return ResourceManager.GetString("MENU_Copy_To_Clipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pan to.
        /// </summary>
        internal static string MENU_Pan_to {
            get {
                return ResourceManager.GetString("MENU_Pan_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pan to Station.
        /// </summary>
        internal static string MENU_Pan_to_Section_View {
            get {
                return ResourceManager.GetString("MENU_Pan_to_Section_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pan to &lt;View Name&gt;.
        /// </summary>
        internal static string MENU_Profile_Views {
            get {
                return ResourceManager.GetString("MENU_Profile_Views", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Property Set.
        /// </summary>
        internal static string MENU_RemovePropertySet {
            get {
                return ResourceManager.GetString("MENU_RemovePropertySet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Property Set References.
        /// </summary>
        internal static string MENU_RemovePropertySetReferences {
            get {
                return ResourceManager.GetString("MENU_RemovePropertySetReferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select All.
        /// </summary>
        internal static string MENU_Select_All {
            get {
                return ResourceManager.GetString("MENU_Select_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select None.
        /// </summary>
        internal static string MENU_Select_None {
            get {
                return ResourceManager.GetString("MENU_Select_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to.
        /// </summary>
        internal static string MENU_Zoom_to {
            get {
                return ResourceManager.GetString("MENU_Zoom_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to Station.
        /// </summary>
        internal static string MENU_Zoom_to_Section_View {
            get {
                return ResourceManager.GetString("MENU_Zoom_to_Section_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Alignments to Object Set....
        /// </summary>
        internal static string MUI_AddAlignmentsToObjectSet {
            get {
                return ResourceManager.GetString("MUI_AddAlignmentsToObjectSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Profiles To Object Set....
        /// </summary>
        internal static string MUI_AddProfilesToObjectSet {
            get {
                return ResourceManager.GetString("MUI_AddProfilesToObjectSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add To Object Set.
        /// </summary>
        internal static string MUI_AddToObjectSet {
            get {
                return ResourceManager.GetString("MUI_AddToObjectSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pan to.
        /// </summary>
        internal static string MUI_Pan_to {
            get {
                return ResourceManager.GetString("MUI_Pan_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Create DWG....
        /// </summary>
        internal static string MUI_QuickDWG {
            get {
                return ResourceManager.GetString("MUI_QuickDWG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Create Report....
        /// </summary>
        internal static string MUI_QuickReport {
            get {
                return ResourceManager.GetString("MUI_QuickReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Create Table....
        /// </summary>
        internal static string MUI_QuickTable {
            get {
                return ResourceManager.GetString("MUI_QuickTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select.
        /// </summary>
        internal static string MUI_Select {
            get {
                return ResourceManager.GetString("MUI_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Value....
        /// </summary>
        internal static string MUI_SetValue {
            get {
                return ResourceManager.GetString("MUI_SetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to.
        /// </summary>
        internal static string MUI_Zoom_to {
            get {
                return ResourceManager.GetString("MUI_Zoom_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This corridor has no baselines.
        /// </summary>
        internal static string NETA_corridor_has_no_baselines {
            get {
                return ResourceManager.GetString("NETA_corridor_has_no_baselines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Surface.
        /// </summary>
        internal static string NETA_Grid_Surface {
            get {
                return ResourceManager.GetString("NETA_Grid_Surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Volume Surface.
        /// </summary>
        internal static string NETA_Grid_Volume_Surface {
            get {
                return ResourceManager.GetString("NETA_Grid_Volume_Surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown sub-assembly. Type: COM.
        /// </summary>
        internal static string NETA_SubAssemblyType_COM {
            get {
                return ResourceManager.GetString("NETA_SubAssemblyType_COM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown sub-assembly. Type: Hard Coded.
        /// </summary>
        internal static string NETA_SubAssemblyType_HardCoded {
            get {
                return ResourceManager.GetString("NETA_SubAssemblyType_HardCoded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown sub-assembly. Type: .NET.
        /// </summary>
        internal static string NETA_SubAssemblyType_NET {
            get {
                return ResourceManager.GetString("NETA_SubAssemblyType_NET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown sub-assembly. Type: Unknown.
        /// </summary>
        internal static string NETA_SubAssemblyType_Unknown {
            get {
                return ResourceManager.GetString("NETA_SubAssemblyType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown sub-assembly. Type: VBA.
        /// </summary>
        internal static string NETA_SubAssemblyType_VBA {
            get {
                return ResourceManager.GetString("NETA_SubAssemblyType_VBA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity is not tangent with next entity in UI order ({2}, {3}).
        /// </summary>
        internal static string NETA_SubEntity_not_tangent_with_next {
            get {
                return ResourceManager.GetString("NETA_SubEntity_not_tangent_with_next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity is not tangent with previous entity in UI order ({2}, {3}).
        /// </summary>
        internal static string NETA_SubEntity_not_tangent_with_previous {
            get {
                return ResourceManager.GetString("NETA_SubEntity_not_tangent_with_previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TIN Surface.
        /// </summary>
        internal static string NETA_TIN_Surface {
            get {
                return ResourceManager.GetString("NETA_TIN_Surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TIN Volume Surface.
        /// </summary>
        internal static string NETA_TIN_Volume_Surface {
            get {
                return ResourceManager.GetString("NETA_TIN_Volume_Surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies to is null / not defined for this property set definition.
        /// </summary>
        internal static string NETA_VIOL_AppliesToNull_PropertySetDefinition {
            get {
                return ResourceManager.GetString("NETA_VIOL_AppliesToNull_PropertySetDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property set definition is invisible in UI and in vista (vis = 0 for this definition).
        /// </summary>
        internal static string NETA_VIOL_Invisible_PropertySetDefinition {
            get {
                return ResourceManager.GetString("NETA_VIOL_Invisible_PropertySetDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No properties defined for this property set definition.
        /// </summary>
        internal static string NETA_VIOL_NoProperties_PropertySetDefinition {
            get {
                return ResourceManager.GetString("NETA_VIOL_NoProperties_PropertySetDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property set definition is out of scope of the drawing file (i.e. no reference in the drawing file).\nPath = {0}.
        /// </summary>
        internal static string NETA_VIOL_OutOfScope_PropertySetDefinition {
            get {
                return ResourceManager.GetString("NETA_VIOL_OutOfScope_PropertySetDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Property Set Definition is not referenced in the current drawing file.
        /// </summary>
        internal static string NETA_VIOL_Unreferenced_PropertySetDefinition {
            get {
                return ResourceManager.GetString("NETA_VIOL_Unreferenced_PropertySetDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corridor is out of date with source alignment or profile..
        /// </summary>
        internal static string NETA_Violation_corridor_out_of_date {
            get {
                return ResourceManager.GetString("NETA_Violation_corridor_out_of_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design Check is inconsistent. Consistency = {2}.
        /// </summary>
        internal static string NETA_Violation_Design_Check_Inconsistent {
            get {
                return ResourceManager.GetString("NETA_Violation_Design_Check_Inconsistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design check violation. Current value = {2} {3}, Min value = {4} {3}, Max value = {5} {3}.
        /// </summary>
        internal static string NETA_Violation_Design_Check_Violated {
            get {
                return ResourceManager.GetString("NETA_Violation_Design_Check_Violated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity is not tangent with next entity in Block order ({2}, {3}).
        /// </summary>
        internal static string NETA_Violation_Entity_not_tangent_with_next {
            get {
                return ResourceManager.GetString("NETA_Violation_Entity_not_tangent_with_next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity is not tangent with previous entity in Block order ({2}, {3}).
        /// </summary>
        internal static string NETA_Violation_Entity_not_tangent_with_previous {
            get {
                return ResourceManager.GetString("NETA_Violation_Entity_not_tangent_with_previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pipe length is not valid.
        /// </summary>
        internal static string NETA_Violation_Invalid_Pipe_Length {
            get {
                return ResourceManager.GetString("NETA_Violation_Invalid_Pipe_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pipe slope is not valid.
        /// </summary>
        internal static string NETA_Violation_Invalid_Pipe_Slope {
            get {
                return ResourceManager.GetString("NETA_Violation_Invalid_Pipe_Slope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum pipe cover. Cover = {2} {3}, max cover = {4} {3}.
        /// </summary>
        internal static string NETA_Violation_Maximum_pipe_cover {
            get {
                return ResourceManager.GetString("NETA_Violation_Maximum_pipe_cover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum pipe diameter. Dia = {2} {3}, max dia = {4} {3}.
        /// </summary>
        internal static string NETA_Violation_Maximum_pipe_diameter {
            get {
                return ResourceManager.GetString("NETA_Violation_Maximum_pipe_diameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum pipe drop. Drop = {2} {3}, max drop = {4} {3}.
        /// </summary>
        internal static string NETA_Violation_maximum_pipe_drop {
            get {
                return ResourceManager.GetString("NETA_Violation_maximum_pipe_drop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum pipe length. Length = {2} {3}, max length = {4} {3}.
        /// </summary>
        internal static string NETA_Violation_Maximum_pipe_length {
            get {
                return ResourceManager.GetString("NETA_Violation_Maximum_pipe_length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum pipe slope. Slope = {2}, max slope = {3}.
        /// </summary>
        internal static string NETA_Violation_Maximum_pipe_slope {
            get {
                return ResourceManager.GetString("NETA_Violation_Maximum_pipe_slope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum pipe cover. Cover = {2}{3}, min cover = {4} {3}.
        /// </summary>
        internal static string NETA_Violation_Minimum_pipe_cover {
            get {
                return ResourceManager.GetString("NETA_Violation_Minimum_pipe_cover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum pipe length. Length = {2} {3}, min length = {4} {3}.
        /// </summary>
        internal static string NETA_Violation_Minimum_pipe_length {
            get {
                return ResourceManager.GetString("NETA_Violation_Minimum_pipe_length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum pipe slope. Slope = {2}, min slope = {3}.
        /// </summary>
        internal static string NETA_Violation_Minimum_pipe_slope {
            get {
                return ResourceManager.GetString("NETA_Violation_Minimum_pipe_slope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Radius Violated.
        /// </summary>
        internal static string NETA_Violation_Minimum_Radius_Violated {
            get {
                return ResourceManager.GetString("NETA_Violation_Minimum_Radius_Violated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pipe under river does not have end structure.
        /// </summary>
        internal static string NETA_Violation_no_end_structure {
            get {
                return ResourceManager.GetString("NETA_Violation_no_end_structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pipe structure has no pipes connected to it.
        /// </summary>
        internal static string NETA_Violation_no_pipes_connected_to_structure {
            get {
                return ResourceManager.GetString("NETA_Violation_no_pipes_connected_to_structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pipe under river does not have start structure.
        /// </summary>
        internal static string NETA_Violation_no_start_structure {
            get {
                return ResourceManager.GetString("NETA_Violation_no_start_structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point code does not exist in point codes this task uses.
        /// </summary>
        internal static string NETA_Violation_point_code_does_not_exist {
            get {
                return ResourceManager.GetString("NETA_Violation_point_code_does_not_exist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rim elevation does not equal adjusted reference surface elevation. Pipe network id = {2}, structure rim elevation = {3}, Reference surface id = {4}, reference surface elevation = {5}, tolerance = {6}.
        /// </summary>
        internal static string NETA_Violation_rim_elevation_does_not_match_adjusted_reference_surface {
            get {
                return ResourceManager.GetString("NETA_Violation_rim_elevation_does_not_match_adjusted_reference_surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rim elevation does not equal reference surface elevation. Pipe network id = {2}, structure rim elevation = {3}, Reference surface id = {4}, reference surface elevation = {5}, tolerance = {6}.
        /// </summary>
        internal static string NETA_Violation_rim_elevation_does_not_match_reference_surface {
            get {
                return ResourceManager.GetString("NETA_Violation_rim_elevation_does_not_match_reference_surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Selection Set.
        /// </summary>
        internal static string NUI_Default_SelectionSet_Name {
            get {
                return ResourceManager.GetString("NUI_Default_SelectionSet_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse.
        /// </summary>
        internal static string OBUI_Browse {
            get {
                return ResourceManager.GetString("OBUI_Browse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic.
        /// </summary>
        internal static string OBUI_Dynamic {
            get {
                return ResourceManager.GetString("OBUI_Dynamic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit/Open....
        /// </summary>
        internal static string OBUI_Edit_Style_Open {
            get {
                return ResourceManager.GetString("OBUI_Edit_Style_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name Template:.
        /// </summary>
        internal static string OBUI_File_Name_Template {
            get {
                return ResourceManager.GetString("OBUI_File_Name_Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Output Options.
        /// </summary>
        internal static string OBUI_File_Output_Options {
            get {
                return ResourceManager.GetString("OBUI_File_Output_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated File Name:.
        /// </summary>
        internal static string OBUI_Generated_File_Name {
            get {
                return ResourceManager.GetString("OBUI_Generated_File_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated Title Cell Text:.
        /// </summary>
        internal static string OBUI_Generated_Title_Cell_Text {
            get {
                return ResourceManager.GetString("OBUI_Generated_Title_Cell_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout Style.
        /// </summary>
        internal static string OBUI_Layout_Style {
            get {
                return ResourceManager.GetString("OBUI_Layout_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout Styles Files.
        /// </summary>
        internal static string OBUI_Layout_Styles_FileType {
            get {
                return ResourceManager.GetString("OBUI_Layout_Styles_FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual.
        /// </summary>
        internal static string OBUI_Manual {
            get {
                return ResourceManager.GetString("OBUI_Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Set Action:.
        /// </summary>
        internal static string OBUI_Object_Set_Action {
            get {
                return ResourceManager.GetString("OBUI_Object_Set_Action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Set Action Type:.
        /// </summary>
        internal static string OBUI_Object_Set_Action_Type {
            get {
                return ResourceManager.GetString("OBUI_Object_Set_Action_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Set Description:.
        /// </summary>
        internal static string OBUI_Object_Set_Description {
            get {
                return ResourceManager.GetString("OBUI_Object_Set_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Set Name:.
        /// </summary>
        internal static string OBUI_Object_Set_Name {
            get {
                return ResourceManager.GetString("OBUI_Object_Set_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Layout Style.
        /// </summary>
        internal static string OBUI_Open_Layout_Style {
            get {
                return ResourceManager.GetString("OBUI_Open_Layout_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Report Style.
        /// </summary>
        internal static string OBUI_Open_Report_Style {
            get {
                return ResourceManager.GetString("OBUI_Open_Report_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Table Style.
        /// </summary>
        internal static string OBUI_Open_Table_Style {
            get {
                return ResourceManager.GetString("OBUI_Open_Table_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output Path:.
        /// </summary>
        internal static string OBUI_Output_Path {
            get {
                return ResourceManager.GetString("OBUI_Output_Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pick insertion point:.
        /// </summary>
        internal static string OBUI_Pick_insertion_point {
            get {
                return ResourceManager.GetString("OBUI_Pick_insertion_point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Style.
        /// </summary>
        internal static string OBUI_Report_Style {
            get {
                return ResourceManager.GetString("OBUI_Report_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Styles Files.
        /// </summary>
        internal static string OBUI_Report_Styles_FileType {
            get {
                return ResourceManager.GetString("OBUI_Report_Styles_FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Insertion Point:.
        /// </summary>
        internal static string OBUI_Table_Insertion_Point {
            get {
                return ResourceManager.GetString("OBUI_Table_Insertion_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Output Options:.
        /// </summary>
        internal static string OBUI_Table_Output_Options {
            get {
                return ResourceManager.GetString("OBUI_Table_Output_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Style.
        /// </summary>
        internal static string OBUI_Table_Style {
            get {
                return ResourceManager.GetString("OBUI_Table_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Styles Files.
        /// </summary>
        internal static string OBUI_Table_Styles_FileType {
            get {
                return ResourceManager.GetString("OBUI_Table_Styles_FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title Cell Text:.
        /// </summary>
        internal static string OBUI_Title_Cell_Text {
            get {
                return ResourceManager.GetString("OBUI_Title_Cell_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title Cell Text Template:.
        /// </summary>
        internal static string OBUI_Title_Cell_Text_Template {
            get {
                return ResourceManager.GetString("OBUI_Title_Cell_Text_Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use default report style.
        /// </summary>
        internal static string OBUI_Use_Default_Report_Style {
            get {
                return ResourceManager.GetString("OBUI_Use_Default_Report_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use default table style.
        /// </summary>
        internal static string OBUI_Use_Default_Table_Style {
            get {
                return ResourceManager.GetString("OBUI_Use_Default_Table_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Layout of ProjectExplorer Window.
        /// </summary>
        internal static string OBUI_Use_Layout_of_ProjectExplorer_Window {
            get {
                return ResourceManager.GetString("OBUI_Use_Layout_of_ProjectExplorer_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Specific Layout Style.
        /// </summary>
        internal static string OBUI_Use_Specific_Layout_Style {
            get {
                return ResourceManager.GetString("OBUI_Use_Specific_Layout_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Specific Report Style.
        /// </summary>
        internal static string OBUI_Use_Specific_Report_Style {
            get {
                return ResourceManager.GetString("OBUI_Use_Specific_Report_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use specific table style:.
        /// </summary>
        internal static string OBUI_Use_Specific_Table_Style {
            get {
                return ResourceManager.GetString("OBUI_Use_Specific_Table_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X.
        /// </summary>
        internal static string OBUI_X {
            get {
                return ResourceManager.GetString("OBUI_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y.
        /// </summary>
        internal static string OBUI_Y {
            get {
                return ResourceManager.GetString("OBUI_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z.
        /// </summary>
        internal static string OBUI_Z {
            get {
                return ResourceManager.GetString("OBUI_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignments.
        /// </summary>
        internal static string OSUI_Alignments {
            get {
                return ResourceManager.GetString("OSUI_Alignments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Alignments.
        /// </summary>
        internal static string OSUI_Alignments_0 {
            get {
                return ResourceManager.GetString("OSUI_Alignments_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assemblies.
        /// </summary>
        internal static string OSUI_Assemblies {
            get {
                return ResourceManager.GetString("OSUI_Assemblies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Assemblies.
        /// </summary>
        internal static string OSUI_Assemblies_0 {
            get {
                return ResourceManager.GetString("OSUI_Assemblies_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD Blocks.
        /// </summary>
        internal static string OSUI_AutoCAD_Blocks {
            get {
                return ResourceManager.GetString("OSUI_AutoCAD_Blocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 AutoCAD Blocks.
        /// </summary>
        internal static string OSUI_AutoCAD_Blocks_0 {
            get {
                return ResourceManager.GetString("OSUI_AutoCAD_Blocks_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Catchments.
        /// </summary>
        internal static string OSUI_Catchments {
            get {
                return ResourceManager.GetString("OSUI_Catchments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Catchments.
        /// </summary>
        internal static string OSUI_Catchments_0 {
            get {
                return ResourceManager.GetString("OSUI_Catchments_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        internal static string OSUI_CategoryCount {
            get {
                return ResourceManager.GetString("OSUI_CategoryCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check All in all object categories.
        /// </summary>
        internal static string OSUI_Check_All_in_all_object_categories {
            get {
                return ResourceManager.GetString("OSUI_Check_All_in_all_object_categories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check None in all object categories.
        /// </summary>
        internal static string OSUI_Check_None_in_all_object_categories {
            get {
                return ResourceManager.GetString("OSUI_Check_None_in_all_object_categories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corridors.
        /// </summary>
        internal static string OSUI_Corridors {
            get {
                return ResourceManager.GetString("OSUI_Corridors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Corridors.
        /// </summary>
        internal static string OSUI_Corridors_0 {
            get {
                return ResourceManager.GetString("OSUI_Corridors_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature Lines.
        /// </summary>
        internal static string OSUI_Feature_Lines {
            get {
                return ResourceManager.GetString("OSUI_Feature_Lines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Feature Lines.
        /// </summary>
        internal static string OSUI_Feature_Lines_0 {
            get {
                return ResourceManager.GetString("OSUI_Feature_Lines_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parcels.
        /// </summary>
        internal static string OSUI_Parcels {
            get {
                return ResourceManager.GetString("OSUI_Parcels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Parcels.
        /// </summary>
        internal static string OSUI_Parcels_0 {
            get {
                return ResourceManager.GetString("OSUI_Parcels_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pipe Networks.
        /// </summary>
        internal static string OSUI_Pipe_Networks {
            get {
                return ResourceManager.GetString("OSUI_Pipe_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Pipe Networks.
        /// </summary>
        internal static string OSUI_Pipe_Networks_0 {
            get {
                return ResourceManager.GetString("OSUI_Pipe_Networks_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point Groups.
        /// </summary>
        internal static string OSUI_Point_Groups {
            get {
                return ResourceManager.GetString("OSUI_Point_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Point Groups.
        /// </summary>
        internal static string OSUI_Point_Groups_0 {
            get {
                return ResourceManager.GetString("OSUI_Point_Groups_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressure Networks.
        /// </summary>
        internal static string OSUI_Pressure_Networks {
            get {
                return ResourceManager.GetString("OSUI_Pressure_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Pressure Networks.
        /// </summary>
        internal static string OSUI_Pressure_Networks_0 {
            get {
                return ResourceManager.GetString("OSUI_Pressure_Networks_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property Set Definitions.
        /// </summary>
        internal static string OSUI_Property_Set_Definitions {
            get {
                return ResourceManager.GetString("OSUI_Property_Set_Definitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Property Set Definitions.
        /// </summary>
        internal static string OSUI_Property_Set_Definitions_0 {
            get {
                return ResourceManager.GetString("OSUI_Property_Set_Definitions_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Line Groups.
        /// </summary>
        internal static string OSUI_Sample_Line_Groups {
            get {
                return ResourceManager.GetString("OSUI_Sample_Line_Groups", resourceCulture);
            }
        }
    }
}
