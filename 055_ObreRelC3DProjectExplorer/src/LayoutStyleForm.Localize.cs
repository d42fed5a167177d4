/*
 * Puts localized text on the layout-style form's controls, reading every caption, tooltip and list
 * entry through Localizer.GetString by key. The object-list combo boxes are emptied and refilled
 * first, then the column-chooser buttons get their tooltips through the shared ttOptions
 * component, and last the tab pages, file dialogs, group boxes, labels, check boxes and radio
 * buttons get their captions. The method only writes display text and list entries; it does not
 * read or set values such as check state or interval numbers. Emptying a combo box's Items does
 * drop its current selection, so any selection has to be set after this runs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    #region Layout Style Management Form

    internal partial class LayoutStyleForm : Form
    {
        #region Class methods

        /// <summary>
        /// Works in three passes: list entries, then column-button tooltips, then captions. No pass
        /// depends on another, so their order can change. Inside the first pass, each combo box is
        /// emptied before it is refilled, which is what lets the method run more than once without
        /// piling up entries. It adds no event handlers and creates no controls, so it only needs
        /// the designer-created controls and the ttOptions, openFileDialog1 and saveFileDialog1
        /// components to exist already.
        /// </summary>
        private void localizeUI()
        {
            #region Alignment/Profile Object Lists

            // Items.Clear runs before AddRange so a second call replaces the entries instead of
            // adding a second copy after the first. On a WinForms ComboBox it also resets
            // SelectedIndex to -1.
            cbAlignmentListContent.Items.Clear();
            cbAssemblyListContent.Items.Clear();
            cbBaseSubassemblyListContent.Items.Clear();
            cbCorridorListContent.Items.Clear();
            cbPointGroupListContent.Items.Clear();
            cbSurfaceListContent.Items.Clear();
            cbFeatureLineListContent.Items.Clear();
            cbParcelListContent.Items.Clear();
            cbNetworkListContent.Items.Clear();
            cbPressureListContent.Items.Clear();
            cbSampleLineGroupListContent.Items.Clear();
            cbPropSetDefListContent.Items.Clear();
            cbBlockListContent.Items.Clear();

            // The alignment list is filled straight from the alignmentColumnsCombined field, with
            // no Localizer call here, so whatever text that array holds appears as-is.
            cbAlignmentListContent.Items.AddRange(alignmentColumnsCombined);

            // Entries go in at the indexes given by their order in the array: index 0 is
            // assemblies, 1 subassemblies, 2 subassembly parameters, 3 related corridor regions.
            // Code that reads SelectedIndex on this combo depends on that order.
            cbAssemblyListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Assemblies"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Subassemblies"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Subassembly_Parameters"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Related_Corridor_Regions") });

            // These use the same keys as the last three assembly entries, but shifted down one
            // place. Subassemblies is index 0 here but index 1 in the assembly list, so the same
            // text can mean a different index in each list.
            cbBaseSubassemblyListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Subassemblies"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Subassembly_Parameters"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Related_Corridor_Regions") });

            // Four corridor entries: corridors at 0, baselines and regions at 1, corridor feature
            // lines at 2 and their points at 3.
            cbCorridorListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Corridors"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Corridor_Baselines_and_Regions"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Corridor_Feature_Lines"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Corridor_Feature_Line_Points") });

            // Two entries: point groups at index 0 and COGO points at 1.
            cbPointGroupListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Point_Groups"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Cogo_Points") });

            // Three surface entries: surfaces at 0, TIN triangles at 1, grid cells at 2.
            cbSurfaceListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Surfaces"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_TIN_Surface_Triangles"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_GRID_Surface_Cells") });

            cbFeatureLineListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Feature_Lines"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Feature_Line_Points") });

            cbParcelListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Parcels"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Parcel_Segments") });

            // Three catchment entries: catchments at index 0, flow path segments at 1, boundaries
            // at 2.
            cbCatchmentListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Catchments"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Catchment_Flow_Path_Segments"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Catchment_Boundaries") });

            cbNetworkListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Pipe_Networks"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Structures"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Pipes"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Pipe_Runs") });

            // The pressure list is the longest, with five entries. Pressure pipe runs is last, at
            // index 4.
            cbPressureListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Pressure_Networks"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Pressure_Pipes"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Pressure_Fittings"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Pressure_Appurtenances"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Pressure_Pipe_Runs") });

            cbSampleLineGroupListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Sample_Line_Groups"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Sample_Lines"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Sample_Line_Points") });

            // Three entries: property set definitions at 0, definition references at 1, property
            // sets at 2.
            cbPropSetDefListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_Property_Set_Definitions"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Property_Set_Definition_References"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_Property_Sets") });

            // Three block entries: blocks at 0, block references at 1, block attributes at 2.
            cbBlockListContent.Items.AddRange(new string[] {
                Localizer.GetString("LSUI_Set_Column_Layout_for_AutoCAD_Blocks"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_AutoCAD_Block_References"),
                Localizer.GetString("LSUI_Set_Column_Layout_for_AutoCAD_Block_Attributes") });

            #endregion

            #region Tool Tips

            // The lock check box gets its meaning only from the tooltip, because the next line
            // sets its caption to an empty string. Putting a caption back needs a Text value here
            // in place of string.Empty.
            ttOptions.SetToolTip(cbUseAlignmentIntervalLock, Localizer.GetString("LSUI_Lock_Unlock_Interval_Values_for_Alignments"));
            cbUseAlignmentIntervalLock.Text = string.Empty;

            // Display Format Options - Alignments - Columns
            ttOptions.SetToolTip(btnAlignmentColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            // Each object tab has the same six column buttons, and each gets one of the same six
            // OUI_ keys. A change to one of those resource strings therefore shows on every tab.
            // SetToolTip replaces any earlier tip for that control, so calling it again does not
            // stack tips.
            ttOptions.SetToolTip(btnAlignmentColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnAlignmentColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnAlignmentColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnAlignmentColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnAlignmentColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Assemblies - Columns
            ttOptions.SetToolTip(btnAssemblyColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnAssemblyColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnAssemblyColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnAssemblyColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnAssemblyColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnAssemblyColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Subassemblies - Columns
            ttOptions.SetToolTip(btnBaseSubassemblyColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnBaseSubassemblyColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnBaseSubassemblyColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnBaseSubassemblyColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnBaseSubassemblyColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnBaseSubassemblyColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Corridors - Columns
            ttOptions.SetToolTip(btnCorridorColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnCorridorColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnCorridorColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnCorridorColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnCorridorColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnCorridorColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Point Groups - Columns
            ttOptions.SetToolTip(btnPointGroupColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnPointGroupColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnPointGroupColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnPointGroupColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnPointGroupColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnPointGroupColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Surfaces - Columns
            ttOptions.SetToolTip(btnSurfaceColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnSurfaceColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnSurfaceColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnSurfaceColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnSurfaceColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnSurfaceColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Feature Lines - Columns
            ttOptions.SetToolTip(btnFeatureLineColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnFeatureLineColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnFeatureLineColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnFeatureLineColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnFeatureLineColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnFeatureLineColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Parcels - Columns
            ttOptions.SetToolTip(btnParcelColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            // On this tab the Up tooltip is set before the Top tooltip. The order has no effect,
            // because each call targets its own button.
            ttOptions.SetToolTip(btnParcelColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnParcelColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnParcelColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnParcelColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnParcelColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Catchments - Columns
            ttOptions.SetToolTip(btnCatchmentColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnCatchmentColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnCatchmentColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnCatchmentColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnCatchmentColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnCatchmentColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Pipe Networks - Columns
            ttOptions.SetToolTip(btnNetworkColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            // The pipe network buttons use the btnNetwork prefix, while their combo box is
            // cbNetworkListContent.
            ttOptions.SetToolTip(btnNetworkColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnNetworkColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnNetworkColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnNetworkColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnNetworkColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Pressure Networks - Columns
            ttOptions.SetToolTip(btnPressureColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnPressureColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnPressureColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnPressureColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnPressureColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnPressureColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Sample Line Groups - Columns
            ttOptions.SetToolTip(btnSampleLineGroupColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnSampleLineGroupColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnSampleLineGroupColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnSampleLineGroupColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnSampleLineGroupColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnSampleLineGroupColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - PropSetDefs - Columns
            ttOptions.SetToolTip(btnPropSetDefColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnPropSetDefColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnPropSetDefColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnPropSetDefColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnPropSetDefColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnPropSetDefColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            // Display Format Options - Blocks - Columns
            ttOptions.SetToolTip(btnBlockTableColumnMoveTop, Localizer.GetString("OUI_MoveTop"));
            ttOptions.SetToolTip(btnBlockTableColumnMoveUp, Localizer.GetString("OUI_MoveUp"));
            ttOptions.SetToolTip(btnBlockTableColumnMoveDown, Localizer.GetString("OUI_MoveDown"));
            ttOptions.SetToolTip(btnBlockTableColumnMoveBottom, Localizer.GetString("OUI_MoveBottom"));
            ttOptions.SetToolTip(btnBlockTableColumnCheckAll, Localizer.GetString("OUI_CheckAll"));
            ttOptions.SetToolTip(btnBlockTableColumnClearAll, Localizer.GetString("OUI_ClearAll"));

            #endregion

            #region Display Options

            // Display Format Options - Tab Pages
            tPageAlignments.Text = tPageAlignments.ToolTipText = Localizer.GetString("EUIcategoryAlignments");
            // The chained assignment runs right to left, so GetString is called once and the same
            // string goes to both Text and ToolTipText. A tab's ToolTipText only shows when its
            // TabControl has ShowToolTips turned on.
            tPageAssemblies.Text = tPageAssemblies.ToolTipText = Localizer.GetString("EUIcategoryAssemblies");
            tPageBaseSubassemblies.Text = tPageBaseSubassemblies.ToolTipText = Localizer.GetString("EUIcategorySubassemblies");
            tPageCorridors.Text = tPageCorridors.ToolTipText = Localizer.GetString("EUIcategoryCorridors");
            tPagePointGroups.Text = tPagePointGroups.ToolTipText = Localizer.GetString("EUIcategoryPointGroups");
            tPageSurfaces.Text = tPageSurfaces.ToolTipText = Localizer.GetString("EUIcategorySurfaces");
            tPageFeatureLines.Text = tPageFeatureLines.ToolTipText = Localizer.GetString("EUIcategoryFeatureLines");
            tPageParcels.Text = tPageParcels.ToolTipText = Localizer.GetString("EUIcategoryParcels");
            tPageCatchments.Text = tPageCatchments.ToolTipText = Localizer.GetString("EUIcategoryCatchments");
            tPagePipeNetworks.Text = tPagePipeNetworks.ToolTipText = Localizer.GetString("EUIcategoryPipeNetworks");
            tPagePressureNetworks.Text = tPagePressureNetworks.ToolTipText = Localizer.GetString("EUIcategoryPressureNetworks");
            tPageSampleLineGroups.Text = tPageSampleLineGroups.ToolTipText = Localizer.GetString("EUIcategorySampleLineGroups");
            tPagePropertySetDefs.Text = tPagePropertySetDefs.ToolTipText = Localizer.GetString("EUIcategoryPropertySetDefinitions");
            tPageBlocks.Text = tPageBlocks.ToolTipText = Localizer.GetString("EUIcategoryBlocks");
            // The units tab takes the general caption key, not an EUIcategory key like the object
            // tabs above it.
            tPageUnits.Text = tPageUnits.ToolTipText = Localizer.GetString("LSUI_General");
            // Display Format Options - Open/Save File Dialogs
            openFileDialog1.DefaultExt = "xmpt";
            // WinForms checks the Filter string when it is set and throws ArgumentException unless
            // it is made of description|pattern pairs. The localized text must keep that format in
            // every language.
            openFileDialog1.Filter = Localizer.GetString("LSUI_Layout_Style_Extensions");
            // The localized caption goes through CvxUtilities.SetWindowsFormTitle, and that
            // helper's return value becomes the dialog title.
            openFileDialog1.Title = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_OpenLayoutStyle"));
            // The save dialog uses the same default extension and filter as the open dialog, so a
            // file saved here matches the filter used to open it. With AddExtension left at its
            // default, a name typed without an extension gets .xmpt added.
            saveFileDialog1.DefaultExt = "xmpt";
            saveFileDialog1.Filter = Localizer.GetString("LSUI_Layout_Style_Extensions");
            saveFileDialog1.Title = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_SaveLayoutStyleAs"));
            // Display Format Options - Buttons
            btnNewLayoutStyle.Text = Localizer.GetString("LSUI_New");
            // Only the text is set here. The tooltips for these three buttons are set at the end
            // of the method.
            btnOpenLayoutStyle.Text = Localizer.GetString("LSUI_Open");
            btnSaveLayoutStyle.Text = Localizer.GetString("LSUI_Save");
            btnResetLayoutStyle.Text = Localizer.GetString("LSUI_Restore_Defaults");
            // The stations-mode check box and the three interval labels share the
            // calculated-stations tab that tPageInterval titles further down.
            cbStationsMode.Text = Localizer.GetString("LSUI_SetCalculatedStationsByAlignmentType");
            lbIntervalCurves.Text = Localizer.GetString("LSUI_Alignment_Curve_Interval");
            lbIntervalTangents.Text = Localizer.GetString("LSUI_Alignment_Line_Interval");
            lbIntervalSpirals.Text = Localizer.GetString("LSUI_Alignment_Spiral_Interval");
            // Display Format Options - Columns
            gbAlignments.Text = Localizer.GetString("LSUI_Alignment_Profile_Column_Chooser");
            gbAssemblies.Text = Localizer.GetString("LSUI_Assembly_Column_Chooser");
            gbSubassemblies.Text = Localizer.GetString("LSUI_Subassembly_Column_Chooser");
            // groupBox1 is titled as the block column chooser and groupBox12 as the bearing
            // options.
            groupBox1.Text = Localizer.GetString("LSUI_AutoCAD_Block_Column_Chooser");
            groupBox12.Text = Localizer.GetString("LSUI_Bearing_Display_Options");
            lbAreaDecimalPlaces.Text = Localizer.GetString("LSUI_Area_Decimal_Places_");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
            gbCorridors.Text = Localizer.GetString("LSUI_Corridor_Column_Chooser");
            // Display Format Options - Other
            gbCantOptions.Text = Localizer.GetString("LSUI_Cant_Display_Options");
            lbCantGradient.Text = Localizer.GetString("LSUI_Cant_Gradient_Format");
            lbCantGradientDecimalPlaces.Text = Localizer.GetString("LSUI_Cant_Gradient_Decimal_Places");
            tPageGeneralLabels.Text = Localizer.GetString("LSUI_General_Labels");
            gbGeneralOptions.Text = Localizer.GetString("LSUI_General_Display_Options");
            // LSUI_Decimal_Places is shared by the bearing, station, percent and speed decimal
            // labels. Editing that one resource changes all four captions.
            lbBearingPlaces.Text = Localizer.GetString("LSUI_Decimal_Places");
            lbStationPlaces.Text = Localizer.GetString("LSUI_Decimal_Places");
            gbGeneralSlopeOptions.Text = Localizer.GetString("LSUI_Grade_Slope_Display_Options");
            lbSlopeUnits.Text = Localizer.GetString("LSUI_General_Grade_Slope_Format");
            lbPercentPlaces.Text = Localizer.GetString("LSUI_Decimal_Places");
            gbSpeedOptions.Text = Localizer.GetString("LSUI_General_Velocity_Display_Options");
            lbSpeedOptions.Text = Localizer.GetString("LSUI_General_Velocity_Format");
            lbSpeedDecimalPlaces.Text = Localizer.GetString("LSUI_Decimal_Places");
            lbTruncateDesc.Text = Localizer.GetString("LSUI_Truncate_Object_Descriptions");
            gbContentOptions.Text = Localizer.GetString("LSUI_Other_Options");
            // The elevation, cant and general decimal labels each have their own key, unlike the
            // four labels that share LSUI_Decimal_Places.
            lbElevationPlaces.Text = Localizer.GetString("LSUI_Elevation_Decimal_Places");
            lbCantPlaces.Text = Localizer.GetString("LSUI_Cant_Value_Decimal_Places");
            lbDecimalPlaces.Text = Localizer.GetString("LSUI_General_Decimal_Places");
            btnHelp.Text = Localizer.GetString("OUI_Help");
            btnOK.Text = Localizer.GetString("OUI_OK");
            // Display Format Options - CalculatedStations
            tPageInterval.Text = Localizer.GetString("LSUI_CalculatedStationsOptions");
            // Display Format Options
            tPageAlignmentCodes.Text = Localizer.GetString("LSUI_Alignment_Geometry_Labels");
            tPageProfileCodes.Text = Localizer.GetString("LSUI_Profile_Geometry_Labels");
            tPageRailOptions.Text = Localizer.GetString("LSUI_Rail_Options");
            gbNetworks.Text = Localizer.GetString("LSUI_Pipe_Network_Column_Chooser");
            gbPointGroups.Text = Localizer.GetString("LSUI_Point_Group_Column_Chooser");
            lbProfileIntervalCurves.Text = Localizer.GetString("LSUI_Profile_Curve_Interval");
            btnResetLayoutStyle.Text = Localizer.GetString("LSUI_Restore_Defaults");
            gbSampleLineGroups.Text = Localizer.GetString("LSUI_Sample_Line_Group_Column_Chooser");
            // Only captions are set for these three check boxes. Whether they are checked is left
            // as it is.
            cbShowAlignmentTangentPoints.Text = Localizer.GetString("LSUI_Show_Alignment_Entity_Tangent_Points");
            cbShowProfileTangentPoints.Text = Localizer.GetString("LSUI_Show_Profile_Entity_Tangent_Points");
            cbShowProfileHighLowPoints.Text = Localizer.GetString("LSUI_Show_Profile_High_Low_Points");

            // SampleLineGroups
            gbSampleLineFilterOptions.Text = Localizer.GetString("LSUI_CalculatedStationFilterOptions");
            // Sets the captions of the two sample-line station filter choices. Which one is
            // selected is not changed here.
            rbShowSampleLineStationsOnly.Text = Localizer.GetString("LSUI_StationFilter_ShowSampleLineStationsOnly");
            rbAddSampleLineStations.Text = Localizer.GetString("LSUI_StationFilter_AddSampleLineStations");

            // NetworkPipeRunOptions
            gbPipeRunInterval.Text = Localizer.GetString("LSUI_Pipe_Run_Report_Parameters");
            // LSUI_Sampling_Interval is reused for the pressure pipe run label below, so both
            // sampling-interval labels always read the same.
            lbPipeRunInterval.Text = Localizer.GetString("LSUI_Sampling_Interval");

            gbPressureNetworks.Text = Localizer.GetString("LSUI_Pressure_Network_Column_Chooser");

            // PressurePipeRunOptions
            gbPressurePipeRunInterval.Text = Localizer.GetString("LSUI_Pressure_Pipe_Run_Parameters");
            lbPressurePipeRunInterval.Text = Localizer.GetString("LSUI_Sampling_Interval");

            gbSiteFeaturelines.Text = Localizer.GetString("LSUI_Site_Feature_Line_Column_Chooser");

            gbParcels.Text = Localizer.GetString("LSUI_Parcels_Column_Chooser");

            gbCatchments.Text = Localizer.GetString("LSUI_Catchments_Column_Chooser");

            // StationOptions
            groupBox10.Text = Localizer.GetString("LSUI_Station_Chainage_Display_Options");

            gbSurfaces.Text = Localizer.GetString("LSUI_Surface_Column_Chooser");
            gbPropSetDefs.Text = Localizer.GetString("LSUI_PropertySetDefinition_Column_Chooser");
            // The curve, line and spiral interval check boxes have keys matching the three
            // alignment interval labels above. Only their captions change here.
            cbUseCurveInterval.Text = Localizer.GetString("LSUI_Use_Alignment_Curve_Interval");
            cbUseLineInterval.Text = Localizer.GetString("LSUI_Use_Alignment_Line_Interval");
            cbUseSpiralInterval.Text = Localizer.GetString("LSUI_Use_Alignment_Spiral_Interval");
            // Sets the captions of the three bearing-format radio buttons: decimal degrees,
            // degrees-minutes-seconds and grads. Their Checked state is left alone.
            rbDecDegrees.Text = Localizer.GetString("LSUI_Use_Decimal_Degrees");
            rbDegMinSecs.Text = Localizer.GetString("LSUI_Use_Degrees__Minutes__Seconds");
            rbGrads.Text = Localizer.GetString("LSUI_Use_Grads");
            rbFormattedStations.Text = Localizer.GetString("LSUI_Use_Formatted_Station_Values");
            cbUseProfileCurveInterval.Text = Localizer.GetString("LSUI_Use_Profile_Curve_Interval");
            rbRawStations.Text = Localizer.GetString("LSUI_Use_Raw_Station_Values");
            lbVolumeDecimalPlaces.Text = Localizer.GetString("LSUI_Volume_Decimal_Places_");
            // These three buttons have a ToolTipText property of their own, so their tips are set
            // directly and not through ttOptions like the column buttons above.
            btnNewLayoutStyle.ToolTipText = Localizer.GetString("LSUI_New_Layout_Style");
            btnOpenLayoutStyle.ToolTipText = Localizer.GetString("LSUI_Open_Layout_Style");
            btnSaveLayoutStyle.ToolTipText = Localizer.GetString("LSUI_Save_Layout_Style");

            #endregion
        }

        #endregion
    }

    #endregion
}
