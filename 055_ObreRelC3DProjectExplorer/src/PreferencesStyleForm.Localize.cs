/*
 * Fills the preferences dialog's tab pages, buttons, group boxes, labels and check boxes with text
 * looked up by key through Localizer.GetString, and sets up the open and save dialogs for
 * preferences files. Everything happens in the single method localizeUI, in a fixed order: the
 * form title first, then the tab pages and command buttons, then the two file dialogs, then one
 * block of captions per tab. Many keys are shared across the per-view blocks, so changing the text
 * behind a key changes every control that uses it. Because each step reads a control field, all of
 * those controls must exist before localizeUI runs.
 */
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class PreferencesStyleForm : Form
{
    /// <summary>
    /// Assigns captions only. It reads no preference values and changes no checked states, colours
    /// or intervals. Each line stands alone, so captions can be added or reordered without side
    /// effects on other controls. The one exception is a control that is assigned twice, where the
    /// later assignment wins.
    /// </summary>
    private void localizeUI()
    {
        // The window title is set in its own helper, apart from the control captions set below.
        setPreferencesFormTitle();
        // The chained assignment gives the tab page the same string for its caption and its
        // tooltip, so the key is looked up only once. For example, both the General tab's Text and
        // ToolTipText end up as the text behind "PSUI_General". In Windows Forms, a TabPage
        // tooltip appears only when the owning TabControl has ShowToolTips turned on.
        tPageGeneral.Text = tPageGeneral.ToolTipText = Localizer.GetString("PSUI_General");
        // The caption comes from the key, not from the control name. The page named
        // tPageAlignments is labelled with the profile view text.
        tPageAlignments.Text = tPageAlignments.ToolTipText = Localizer.GetString("PSUI_Profile_View");
        tPageAssemblies.Text = tPageAssemblies.ToolTipText = Localizer.GetString("PSUI_Assembly_View");
        tPageBaseSubassemblies.Text = tPageBaseSubassemblies.ToolTipText = Localizer.GetString("PSUI_Subassembly_View");
        tPageFeatureLines.Text = tPageFeatureLines.ToolTipText = Localizer.GetString("PSUI_Feature_Line_View");
        tPagePipeNetworks.Text = tPagePipeNetworks.ToolTipText = Localizer.GetString("PSUI_Pipe_Network_View");
        tPagePressureNetworks.Text = tPagePressureNetworks.ToolTipText = Localizer.GetString("PSUI_Pressure_Network_View");
        // The sample line groups page is captioned with the section view string.
        tPageSampleLineGroups.Text = tPageSampleLineGroups.ToolTipText = Localizer.GetString("PSUI_Section_View");
        tPageCorridors.Text = tPageCorridors.ToolTipText = Localizer.GetString("PSUI_Corridor_View");
        tPageReports.Text = tPageReports.ToolTipText = Localizer.GetString("PSUI_Reports_and_Tables");
        // The four dialog command buttons get only Text. The three preferences-file buttons that
        // follow get both Text and a separate, longer tooltip key.
        btnOk.Text = Localizer.GetString("OUI_OK");
        btnCancel.Text = Localizer.GetString("OUI_Cancel");
        btnHelp.Text = Localizer.GetString("OUI_Help");
        btnReset.Text = Localizer.GetString("PSUI_Restore_Defaults");
        // The New, Open and Save captions use short keys. Their tooltips below use fuller
        // "..._Preferences_File" keys, so a translator must keep the two sets consistent by hand.
        btnNewPreferencesFile.Text = Localizer.GetString("PSUI_New");
        btnOpenPreferencesFile.Text = Localizer.GetString("PSUI_Open");
        btnSavePreferencesFile.Text = Localizer.GetString("PSUI_Save");
        btnReset.Text = Localizer.GetString("PSUI_Restore_Defaults");
        // ToolTipText is set separately from Text here, unlike the tab pages, because the button
        // captions and tooltips come from different keys.
        btnNewPreferencesFile.ToolTipText = Localizer.GetString("PSUI_New_Preferences_File");
        btnOpenPreferencesFile.ToolTipText = Localizer.GetString("PSUI_Open_Preferences_File");
        btnSavePreferencesFile.ToolTipText = Localizer.GetString("PSUI_Save_Preferences_File");
        // DefaultExt is given without a leading dot, as the FileDialog property expects. When
        // extension adding is on, this extension is appended to a name the user types without one.
        openFileDialog1.DefaultExt = "xmpp";
        // FileDialog.Filter must follow the "description|pattern" pair format, and assigning a
        // malformed string throws ArgumentException. The localized text behind this key therefore
        // has to keep its pipe separators in every language. Because this line runs inside
        // localizeUI, such an exception would stop every caption assignment after it.
        openFileDialog1.Filter = Localizer.GetString("PSUI_Saved_Preferences_FileType");
        // The localized caption is passed through CvxUtilities.SetWindowsFormTitle before it
        // becomes the dialog title. The save dialog below does the same, so both dialogs' titles
        // are formatted the same way as other window titles that use this helper.
        openFileDialog1.Title = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_OpenPreferencesFile"));
        // The save dialog repeats the open dialog's extension and filter key. This keeps the file
        // types offered for opening and saving identical, so the two settings should be changed
        // together.
        saveFileDialog1.DefaultExt = "xmpp";
        saveFileDialog1.Filter = Localizer.GetString("PSUI_Saved_Preferences_FileType");
        saveFileDialog1.Title = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_SavePreferencesFileAs"));

        
            // From here on, the captions are grouped by tab: General settings, then Reports, then
            // one block per view (profile, feature line, pipe network, pressure network, section,
            // corridor, assembly, subassembly).
            gbAutoCADBlockOptions.Text = Localizer.GetString("PSUI_AutoCAD_Block_Options");
            gbGeneralOptions.Text = Localizer.GetString("PSUI_User_Interface_General_Settings");
            gbFontOptions.Text = Localizer.GetString("PSUI_User_Interface_Fonts_and_Colors");
            // The category check boxes below use keys from the "EUIcategory" family rather than
            // the "PSUI_" keys used elsewhere on this page.
            gbCategories.Text = Localizer.GetString("PSUI_User_Interface_Active_Categories");
            cbShowGridLines.Text = Localizer.GetString("PSUI_Show_Grid_Lines_in_Content_Lists");
            cbAutoResizeColumns.Text = Localizer.GetString("PSUI_Use_Automatic_Column_Resizing");
            cbCategoryLabels.Text = Localizer.GetString("PSUI_Show_Object_Category_Labels");
            cbPersistentUiLayoutStyle.Text = Localizer.GetString("PSUI_Use_Persistent_Layout_Style");
            // The two colour labels with the "lb" prefix and the one with the "lbl" prefix are all
            // caption labels. The prefix difference does not change how they are set.
            lbWarningHighlightColor.Text = Localizer.GetString("PSUI_Font_Color_for_Warnings_Violations");
            lbConstraintHighlightColor.Text = Localizer.GetString("PSUI_Background_Color_for_Constraints_Comparisons");
            lblEditableValueHighlightColor.Text = Localizer.GetString("PSUI_Font_Color_for_Editable_Values");
            lbContextualHighlightColor.Text = Localizer.GetString("PSUI_Viewport_Contextual_Highlight_Color");
            // The key is used exactly as written, including its trailing underscore. Lookups are
            // by exact key string, so the resource entry must match it character for character.
            cbIgnoreUnreferencedBlocks.Text = Localizer.GetString("PSUI_Ignore_Unreferenced_Blocks_");
            cbShowAlignments.Text = Localizer.GetString("EUIcategoryAlignments");
            cbShowAssemblies.Text = Localizer.GetString("EUIcategoryAssemblies");
            cbShowBaseSubassemblies.Text = Localizer.GetString("EUIcategorySubassemblies");
            cbShowCorridors.Text = Localizer.GetString("EUIcategoryCorridors");
            cbShowPointGroups.Text = Localizer.GetString("EUIcategoryPointGroups");
            cbShowSurfaces.Text = Localizer.GetString("EUIcategorySurfaces");
            cbShowFeatureLines.Text = Localizer.GetString("EUIcategoryFeatureLines");
            cbShowParcels.Text = Localizer.GetString("EUIcategoryParcels");
            cbShowCatchments.Text = Localizer.GetString("EUIcategoryCatchments");
            cbShowPipeNetworks.Text = Localizer.GetString("EUIcategoryPipeNetworks");
            cbShowPressureNetworks.Text = Localizer.GetString("EUIcategoryPressureNetworks");
            cbShowSampleLineGroups.Text = Localizer.GetString("EUIcategorySampleLineGroups");
            cbShowPropertySetDefs.Text = Localizer.GetString("EUIcategoryPropertySetDefinitions");
            cbShowBlocks.Text = Localizer.GetString("EUIcategoryBlocks");
            // These two button captions are set here alongside the check boxes they relate to.
            // They only supply text; showing or hiding categories is handled elsewhere.
            btnShowCategories.Text = Localizer.GetString("PSUI_Show_All_Categories");
            btnHideCategories.Text = Localizer.GetString("PSUI_Hide_All_Categories");
            // Start of the Reports tab captions: version control, quick table, quick report and
            // object set group boxes, then their labels and check boxes.
            gbReportVersionOptions.Text = Localizer.GetString("PSUI_Report_Version_Control_Options");
            gbQuickTableSettings.Text = Localizer.GetString("PSUI_Quick_Report_to_AutoCAD_Table_Options");
            gbQuickReportSettings.Text = Localizer.GetString("PSUI_Quick_Report_to_File_Options");
            gbObjectSetSettings.Text = Localizer.GetString("PSUI_Object_Set_Options");
            lbReportIncrement.Text = Localizer.GetString("PSUI_Report_Version_Increment");
            cbPersistentGlobalReportStyle.Text = Localizer.GetString("PSUI_Use_Persistent_Default_Report_Style_for_Object_Sets");
            cbPersistentGlobalTableStyle.Text = Localizer.GetString("PSUI_Use_Persistent_Default_Table_Style_for_Object_Sets");
            // The edit buttons share the object-set wording with the two persistent-style check
            // boxes above them, differing only in the key's leading verb.
            btnEditGlobalReportStyle.Text = Localizer.GetString("PSUI_Edit_Default_Report_Style_for_Object_Sets");
            btnEditGlobalTableStyle.Text = Localizer.GetString("PSUI_Edit_Default_Table_Style_for_Object_Sets");
            cbPersistentQuickReportStyle.Text = Localizer.GetString("PSUI_Use_Persistent_Settings_for_Quick_Report_to_File");
            cbPersistentQuickTableStyle.Text = Localizer.GetString("PSUI_Use_Persistent_Settings_for_Quick_Report_to_Table");
            // "PSUI_Default_File_Name_Template" is used by both the quick report and the object
            // set sections. Likewise, "PSUI_Default_Title_Cell_Text_Template" is used by three
            // labels, so these labels always read the same.
            lbQuickReportOutputFileName.Text = Localizer.GetString("PSUI_Default_File_Name_Template");
            lbQuickReportTitleCellTextTemplate.Text = Localizer.GetString("PSUI_Default_Title_Cell_Text_Template");
            lbQuickTableTitleCellTextTemplate.Text = Localizer.GetString("PSUI_Default_Title_Cell_Text_Template");
            lbQuickReportOutputFileType.Text = Localizer.GetString("PSUI_Default_File_Type");
            lbObjectSetOutputFileName.Text = Localizer.GetString("PSUI_Default_File_Name_Template");
            lbObjectSetTitleCellText.Text = Localizer.GetString("PSUI_Default_Title_Cell_Text_Template");
            // Although this label is named for an output file type, it is captioned with the
            // object set action key rather than "PSUI_Default_File_Type".
            lbObjectSetOutputFileType.Text = Localizer.GetString("PSUI_Default_Object_Set_Action");
            // Profile view block. Its pattern of Background, Grid, Axis, Highlight, Tick, Text
            // colour labels, the Show_* check boxes and the grid interval and exaggeration labels
            // is reused with the same keys by the later view blocks.
            gbProfileView.Text = Localizer.GetString("PSUI_Profile_View_Preferences");
            lbPvBackgroundColor.Text = Localizer.GetString("PSUI_Background_Color");
            lbPvPrimaryProfileColor.Text = Localizer.GetString("PSUI_Primary_Profile_Color");
            lbPvPrimaryOrdinatesColor.Text = Localizer.GetString("PSUI_Primary_Profile_Ordinates_Color");
            lbPvSecondaryOrdinatesColor.Text = Localizer.GetString("PSUI_Secondary_Profile_Ordinates_Color");
            lbPvAlignmentOrdinatesColor.Text = Localizer.GetString("PSUI_Alignment_Ordinates_Color");
            lbPvSecondaryProfileColor.Text = Localizer.GetString("PSUI_Secondary_Profile_Color");
            lbPvComparedObjectColor.Text = Localizer.GetString("PSUI_Compared_Object_Color");
            lbPvGridLinesColor.Text = Localizer.GetString("PSUI_Grid_Color");
            lbPvAxisLineColor.Text = Localizer.GetString("PSUI_Axis_Line_Color");
            lbPvHighlightSymbolColor.Text = Localizer.GetString("PSUI_Highlight_Symbol_Color");
            lbPvTickLinesColor.Text = Localizer.GetString("PSUI_Tick_Lines_Color");
            lbPvTextColor.Text = Localizer.GetString("PSUI_Text_Color");
            lbPvSurfaceShadingColor.Text = Localizer.GetString("PSUI_Primary_Profile_Shading_Color");
            // The view check boxes share "PSUI_Show_*" keys across views. For example,
            // "PSUI_Show_Grid_Lines" captions the grid check box of all eight views.
            cbPvShowProfileOrds.Text = Localizer.GetString("PSUI_Show_Profile_Ordinates");
            cbPvShowAlignmentOrds.Text = Localizer.GetString("PSUI_Show_Alignment_Ordinates");
            cbPvShowGrid.Text = Localizer.GetString("PSUI_Show_Grid_Lines");
            cbPvShowAxis.Text = Localizer.GetString("PSUI_Show_Axis_Lines");
            cbPvShowText.Text = Localizer.GetString("PSUI_Show_Labels");
            cbPvShowTicks.Text = Localizer.GetString("PSUI_Show_Ticks");
            cbPvShowShading.Text = Localizer.GetString("PSUI_Show_Primary_Profile_Shading");
            // The X interval, Z interval and vertical exaggeration keys are repeated in every view
            // block through the subassembly block. A change to one of these strings therefore
            // shows up on all eight tabs.
            lbPvGridIntervalX.Text = Localizer.GetString("PSUI_Grid_Interval_X");
            lbPvGridIntervalZ.Text = Localizer.GetString("PSUI_Grid_Interval_Z");
            lbPvVerticalExaggeration.Text = Localizer.GetString("PSUI_Vertical_Exaggeration");
            // The feature line block reuses the profile view keys, including the "Primary_Profile"
            // colour and shading captions. It leaves out the secondary profile and alignment
            // ordinate entries.
            gbFeatureLineView.Text = Localizer.GetString("PSUI_Feature_Line_View_Preferences");
            lbFvBackgroundColor.Text = Localizer.GetString("PSUI_Background_Color");
            lbFvPrimaryProfileColor.Text = Localizer.GetString("PSUI_Primary_Profile_Color");
            lbFvPrimaryOrdinatesColor.Text = Localizer.GetString("PSUI_Primary_Profile_Ordinates_Color");
            lbFvComparedObjectColor.Text = Localizer.GetString("PSUI_Compared_Object_Color");
            lbFvGridLinesColor.Text = Localizer.GetString("PSUI_Grid_Color");
            lbFvAxisLineColor.Text = Localizer.GetString("PSUI_Axis_Line_Color");
            lbFvHighlightSymbolColor.Text = Localizer.GetString("PSUI_Highlight_Symbol_Color");
            lbFvTickLinesColor.Text = Localizer.GetString("PSUI_Tick_Lines_Color");
            lbFvTextColor.Text = Localizer.GetString("PSUI_Text_Color");
            lbFvSurfaceShadingColor.Text = Localizer.GetString("PSUI_Primary_Profile_Shading_Color");
            cbFvShowProfileOrds.Text = Localizer.GetString("PSUI_Show_Profile_Ordinates");
            cbFvShowGrid.Text = Localizer.GetString("PSUI_Show_Grid_Lines");
            cbFvShowAxis.Text = Localizer.GetString("PSUI_Show_Axis_Lines");
            cbFvShowText.Text = Localizer.GetString("PSUI_Show_Labels");
            cbFvShowTicks.Text = Localizer.GetString("PSUI_Show_Ticks");
            cbFvShowShading.Text = Localizer.GetString("PSUI_Show_Primary_Profile_Shading");
            lbFvGridIntervalX.Text = Localizer.GetString("PSUI_Grid_Interval_X");
            lbFvGridIntervalZ.Text = Localizer.GetString("PSUI_Grid_Interval_Z");
            lbFvVerticalExaggeration.Text = Localizer.GetString("PSUI_Vertical_Exaggeration");
            // Pipe network block. Parts take the place of profiles, so the primary and secondary
            // captions use the Part colour keys.
            gbNetworkView.Text = Localizer.GetString("PSUI_Pipe_Network_View_Preferences");
            lbNvBackgroundColor.Text = Localizer.GetString("PSUI_Background_Color");
            lbNvPrimaryPartColor.Text = Localizer.GetString("PSUI_Primary_Part_Color");
            lbNvCoverZoneFillColor.Text = Localizer.GetString("PSUI_Min_Max_Pipe_Cover_Zone_Color");
            lbNvSecondaryPartColor.Text = Localizer.GetString("PSUI_Secondary_Part_Color");
            lbNvGridLinesColor.Text = Localizer.GetString("PSUI_Grid_Color");
            lbNvAxisLineColor.Text = Localizer.GetString("PSUI_Axis_Line_Color");
            lbNvReferenceSurfaceColor.Text = Localizer.GetString("PSUI_Reference_Surface_Color");
            lbNvComparedSurfaceColor.Text = Localizer.GetString("PSUI_Compared_Object_Color");
            lbNvCenterlinesColor.Text = Localizer.GetString("PSUI_Part_Centerline_Color");
            lbNvHighlightSymbolColor.Text = Localizer.GetString("PSUI_Highlight_Symbol_Color");
            lbNvTextColor.Text = Localizer.GetString("PSUI_Text_Color");
            // The check box named for a gradient is captioned with the min/max pipe cover zone
            // key, which matches the cover zone colour label above.
            cbNvShowGradient.Text = Localizer.GetString("PSUI_Show_Min_Max_Pipe_Cover_Zone");
            cbNvShowGrid.Text = Localizer.GetString("PSUI_Show_Grid_Lines");
            cbNvShowAxis.Text = Localizer.GetString("PSUI_Show_Axis_Lines");
            cbNvShowText.Text = Localizer.GetString("PSUI_Show_Labels");
            // The pipe network check box named ShowTicks is captioned with the part centerlines
            // key, not "PSUI_Show_Ticks". The pressure network block does the same.
            cbNvShowTicks.Text = Localizer.GetString("PSUI_Show_Centerlines_of_Parts");
            lbNvGridIntervalX.Text = Localizer.GetString("PSUI_Grid_Interval_X");
            lbNvGridIntervalZ.Text = Localizer.GetString("PSUI_Grid_Interval_Z");
            lbNvVerticalExaggeration.Text = Localizer.GetString("PSUI_Vertical_Exaggeration");
            // The lock option is only set in the pipe network block. The pressure network block
            // has no counterpart.
            cbLockPipeNetworkView.Text = Localizer.GetString("PSUI_Lock_Pipe_Network_View");
            // The pressure network block follows the pipe network layout but replaces the cover
            // zone entries with pipe run profile and reference profile colours and check boxes.
            gbPressureNetworkView.Text = Localizer.GetString("PSUI_Pressure_Network_View_Preferences");
            lbRvBackgroundColor.Text = Localizer.GetString("PSUI_Background_Color");
            lbRvPrimaryPartColor.Text = Localizer.GetString("PSUI_Primary_Part_Color");
            lbRvPipeRunProfileColor.Text = Localizer.GetString("PSUI_Pipe_Run_Profile_Color");
            lbRvReferenceProfileColor.Text = Localizer.GetString("PSUI_Reference_Profile_Color");
            lbRvSecondaryPartColor.Text = Localizer.GetString("PSUI_Secondary_Part_Color");
            lbRvGridLinesColor.Text = Localizer.GetString("PSUI_Grid_Color");
            lbRvAxisLineColor.Text = Localizer.GetString("PSUI_Axis_Line_Color");
            lbRvReferenceSurfaceColor.Text = Localizer.GetString("PSUI_Reference_Surface_Color");
            lbRvComparedSurfaceColor.Text = Localizer.GetString("PSUI_Compared_Object_Color");
            lbRvCenterlinesColor.Text = Localizer.GetString("PSUI_Part_Centerline_Color");
            lbRvHighlightSymbolColor.Text = Localizer.GetString("PSUI_Highlight_Symbol_Color");
            lbRvTextColor.Text = Localizer.GetString("PSUI_Text_Color");
            cbRvShowPipeRunProfile.Text = Localizer.GetString("PSUI_Show_Pipe_Run_Profile");
            cbRvShowReferenceProfile.Text = Localizer.GetString("PSUI_Show_Reference_Profile");
            cbRvShowGrid.Text = Localizer.GetString("PSUI_Show_Grid_Lines");
            cbRvShowAxis.Text = Localizer.GetString("PSUI_Show_Axis_Lines");
            cbRvShowText.Text = Localizer.GetString("PSUI_Show_Labels");
            cbRvShowTicks.Text = Localizer.GetString("PSUI_Show_Centerlines_of_Parts");
            lbRvGridIntervalX.Text = Localizer.GetString("PSUI_Grid_Interval_X");
            lbRvGridIntervalZ.Text = Localizer.GetString("PSUI_Grid_Interval_Z");
            lbRvVerticalExaggeration.Text = Localizer.GetString("PSUI_Vertical_Exaggeration");
            // The section view block uses Section_Line keys for the primary and secondary colours,
            // and a section-specific shading key instead of the profile shading key.
            gbSectionView.Text = Localizer.GetString("PSUI_Section_View_Preferences");
            lbSvBackgroundColor.Text = Localizer.GetString("PSUI_Background_Color");
            lbSvPrimarySectionColor.Text = Localizer.GetString("PSUI_Primary_Section_Line_Color");
            lbSvPrimaryOrdinatesColor.Text = Localizer.GetString("PSUI_Primary_Ordinates_Color");
            lbSvSecondarySectionColor.Text = Localizer.GetString("PSUI_Secondary_Section_Line_Color");
            lbSvGridLinesColor.Text = Localizer.GetString("PSUI_Grid_Color");
            lbSvAxisLineColor.Text = Localizer.GetString("PSUI_Axis_Line_Color");
            lbSvHighlightSymbolColor.Text = Localizer.GetString("PSUI_Highlight_Symbol_Color");
            lbSvTickLinesColor.Text = Localizer.GetString("PSUI_Tick_Lines_Color");
            lbSvComparedSurfaceColor.Text = Localizer.GetString("PSUI_Compared_Object_Color");
            lbSvTextColor.Text = Localizer.GetString("PSUI_Text_Color");
            lbSvShadingColor.Text = Localizer.GetString("PSUI_Primary_Section_Shading_Color");
            cbSvShowOrds.Text = Localizer.GetString("PSUI_Show_Primary_Ordinates");
            cbSvShowGrid.Text = Localizer.GetString("PSUI_Show_Grid_Lines");
            cbSvShowAxis.Text = Localizer.GetString("PSUI_Show_Axis_Lines");
            cbSvShowText.Text = Localizer.GetString("PSUI_Show_Labels");
            cbSvShowTicks.Text = Localizer.GetString("PSUI_Show_Ticks");
            cbSvShowShading.Text = Localizer.GetString("PSUI_Show_Primary_Section_Shading");
            lbSvGridIntervalX.Text = Localizer.GetString("PSUI_Grid_Interval_X");
            lbSvGridIntervalZ.Text = Localizer.GetString("PSUI_Grid_Interval_Z");
            lbSvVerticalExaggeration.Text = Localizer.GetString("PSUI_Vertical_Exaggeration");
            // The corridor block uses shorter keys, "PSUI_Primary_Color" and
            // "PSUI_Secondary_Line_Color", for its section-named colour labels. It also shows
            // points instead of ticks, and it has no highlight symbol colour.
            gbCorridorView.Text = Localizer.GetString("PSUI_Corridor_View_Preferences");
            lbCvBackgroundColor.Text = Localizer.GetString("PSUI_Background_Color");
            // The label named PrimarySection is captioned with the generic primary colour key.
            lbCvPrimarySectionColor.Text = Localizer.GetString("PSUI_Primary_Color");
            lbCvSecondaryShadingColor.Text = Localizer.GetString("PSUI_Secondary_Shading_Color");
            lbCvSecondarySectionColor.Text = Localizer.GetString("PSUI_Secondary_Line_Color");
            lbCvGridLinesColor.Text = Localizer.GetString("PSUI_Grid_Color");
            lbCvAxisLineColor.Text = Localizer.GetString("PSUI_Axis_Line_Color");
            lbCvComparedSurfaceColor.Text = Localizer.GetString("PSUI_Compared_Object_Color");
            lbCvTickLinesColor.Text = Localizer.GetString("PSUI_Tick_Lines_Color");
            lbCvTextColor.Text = Localizer.GetString("PSUI_Text_Color");
            cbCvShowShading.Text = Localizer.GetString("PSUI_Show_Secondary_Shape_Shading");
            cbCvShowGrid.Text = Localizer.GetString("PSUI_Show_Grid_Lines");
            cbCvShowAxis.Text = Localizer.GetString("PSUI_Show_Axis_Lines");
            cbCvShowText.Text = Localizer.GetString("PSUI_Show_Labels");
            cbCvShowPoints.Text = Localizer.GetString("PSUI_Show_Points");
            lbCvGridIntervalX.Text = Localizer.GetString("PSUI_Grid_Interval_X");
            lbCvGridIntervalZ.Text = Localizer.GetString("PSUI_Grid_Interval_Z");
            lbCvVerticalExaggeration.Text = Localizer.GetString("PSUI_Vertical_Exaggeration");
            // The assembly block and the subassembly block below use the same set of keys. The
            // only difference is that the subassembly block adds the assembly context check box.
            gbAssemblyView.Text = Localizer.GetString("PSUI_Assembly_View_Preferences");
            lbAvBackgroundColor.Text = Localizer.GetString("PSUI_Background_Color");
            // In the assembly view, the label named for a section colour carries the subassembly
            // colour caption.
            lbAvPrimarySectionColor.Text = Localizer.GetString("PSUI_Primary_Subassembly_Color");
            lbAvAssemblyIconColor.Text = Localizer.GetString("PSUI_Assembly_Icon_Color");
            lbAvSecondarySectionColor.Text = Localizer.GetString("PSUI_Secondary_Subassembly_Line_Color");
            lbAvSecondaryShadingColor.Text = Localizer.GetString("PSUI_Secondary_Subassembly_Shading_Color");
            lbAvGridLinesColor.Text = Localizer.GetString("PSUI_Grid_Color");
            lbAvAxisLineColor.Text = Localizer.GetString("PSUI_Axis_Line_Color");
            lbAvPrimaryPointsColor.Text = Localizer.GetString("PSUI_Primary_Points_Color");
            lbAvSecondaryPointsColor.Text = Localizer.GetString("PSUI_Secondary_Points_Color");
            lbAvTextColor.Text = Localizer.GetString("PSUI_Text_Color");
            cbAvShowIcon.Text = Localizer.GetString("PSUI_Show_Assembly_Icon");
            cbAvShowGrid.Text = Localizer.GetString("PSUI_Show_Grid_Lines");
            cbAvShowShading.Text = Localizer.GetString("PSUI_Show_Secondary_Shading");
            cbAvShowAxis.Text = Localizer.GetString("PSUI_Show_Axis_Lines");
            cbAvShowText.Text = Localizer.GetString("PSUI_Show_Labels");
            // Here the check box named ShowTicks is captioned "PSUI_Show_Points", as in the
            // subassembly block.
            cbAvShowTicks.Text = Localizer.GetString("PSUI_Show_Points");
            lbAvGridIntervalX.Text = Localizer.GetString("PSUI_Grid_Interval_X");
            lbAvGridIntervalZ.Text = Localizer.GetString("PSUI_Grid_Interval_Z");
            lbAvVerticalExaggeration.Text = Localizer.GetString("PSUI_Vertical_Exaggeration");
            // The subassembly block reuses the assembly keys one for one, including the assembly
            // icon caption.
            gbSubassemblyView.Text = Localizer.GetString("PSUI_Subassembly_View_Preferences");
            lbUvBackgroundColor.Text = Localizer.GetString("PSUI_Background_Color");
            lbUvPrimarySectionColor.Text = Localizer.GetString("PSUI_Primary_Subassembly_Color");
            lbUvAssemblyIconColor.Text = Localizer.GetString("PSUI_Assembly_Icon_Color");
            lbUvSecondarySectionColor.Text = Localizer.GetString("PSUI_Secondary_Subassembly_Line_Color");
            lbUvSecondaryShadingColor.Text = Localizer.GetString("PSUI_Secondary_Subassembly_Shading_Color");
            lbUvGridLinesColor.Text = Localizer.GetString("PSUI_Grid_Color");
            lbUvAxisLineColor.Text = Localizer.GetString("PSUI_Axis_Line_Color");
            lbUvPrimaryPointsColor.Text = Localizer.GetString("PSUI_Primary_Points_Color");
            lbUvSecondaryPointsColor.Text = Localizer.GetString("PSUI_Secondary_Points_Color");
            lbUvTextColor.Text = Localizer.GetString("PSUI_Text_Color");
            cbUvShowIcon.Text = Localizer.GetString("PSUI_Show_Assembly_Icon");
            cbUvShowGrid.Text = Localizer.GetString("PSUI_Show_Grid_Lines");
            cbUvShowShading.Text = Localizer.GetString("PSUI_Show_Secondary_Shading");
            // This check box, captioned with the assembly context key, appears only in the
            // subassembly block.
            cbUvUseAssemblyContext.Text = Localizer.GetString("PSUI_Show_Assembly_Context");
            cbUvShowAxis.Text = Localizer.GetString("PSUI_Show_Axis_Lines");
            cbUvShowText.Text = Localizer.GetString("PSUI_Show_Labels");
            cbUvShowTicks.Text = Localizer.GetString("PSUI_Show_Points");
            // This is the last view block, and it ends with the same interval and exaggeration
            // keys as every other view.
            lbUvGridIntervalX.Text = Localizer.GetString("PSUI_Grid_Interval_X");
            lbUvGridIntervalZ.Text = Localizer.GetString("PSUI_Grid_Interval_Z");
            lbUvVerticalExaggeration.Text = Localizer.GetString("PSUI_Vertical_Exaggeration");
        
        
    }
}
