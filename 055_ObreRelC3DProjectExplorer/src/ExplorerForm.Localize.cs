/*
 * Sets the explorer form's visible text from strings that Localizer.GetString returns for fixed
 * keys, and rebuilds the lists whose entries are translated text, all inside localizeUI. It walks
 * the tabs in turn. Each tab page gets a tooltip and an icon index from CvxIconIndexes, each
 * toolbar button gets its tooltip or caption, and each view pane's scale, zoom, toggle, coordinate
 * and context menu controls get their texts. Filter combo boxes and search drop-downs are emptied
 * and refilled with CvxLocalize text, and each filter combo is sized by setToolStripComboBoxWidth
 * only after its fill. Layout drop-downs go to populate_TabLayoutButtonDropDownItems with a layout
 * enum dictionary and an image list, and the two object set column lists are cleared and rebuilt,
 * so a repeated call duplicates neither items nor Click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Telerik.WinControls.UI;
using Asc = Autodesk.AutoCAD.Windows;
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;
using Ed = Autodesk.AutoCAD.EditorInput;
using Ap = Autodesk.AutoCAD.ApplicationServices;
using Db = Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region Helper Methods

        // Localize UI elements using the Localizer class instead of direct literal text 
        private void localizeUI()
        {
            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Project Items
            this.tPageAlignments.ToolTipText = Localizer.GetString("EUIcategoryAlignments");
            // Each ImageIndex is a position in the image list the tab control uses; a value past
            // the end of that list leaves the tab without an icon, so keep these in step with any
            // change to the list.
            this.tPageAlignments.ImageIndex = CvxIconIndexes.AlignmentCenterline;
            // Eight sub-pages of the alignment tab, from stations through property sets, all take
            // the ObjectGeneric icon. Changing that one index therefore changes all of them,
            // together with the generic pages on every other tab that use the same constant.
            this.tPageAlignmentStations.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageAlignmentDesignSubEntities.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageAlignmentDesignPIs.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageProfileDesignEntities.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageProfileDesignPVIs.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageSuperelevation.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageCantCurves.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageAlignmentPropertySets.ImageIndex = CvxIconIndexes.ObjectGeneric;

            // The two create drop-downs get only a tooltip here. This method sets no Text for
            // them, so whatever caption they carry is left as it is, and a translation shows only
            // when the pointer rests on the button.
            this.ddCreateAlignment.ToolTipText = Localizer.GetString("EXUI_Create_Alignment");
            this.ddCreateProfile.ToolTipText = Localizer.GetString("EXUI_Create_Profile");
            // Seven profile-kind toggles each get only a tooltip, from its own EXUI_Show_Hide_
            // key. The keys differ only in the profile kind they name, and each is passed to
            // Localizer.GetString exactly as spelled, so a new toggle needs a resource entry under
            // exactly that name.
            this.btnShowEgProfiles.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Surface_Profiles");
            this.btnShowFgProfiles.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Layout_Profiles");
            this.btnShowFileProfiles.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Profiles_from_Files");
            this.btnShowOffsetProfiles.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Offset_Profiles");
            this.btnShowCurbReturnProfiles.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Curb_Return_Profiles");
            this.btnShowSuperimposedProfiles.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Superimposed_Profiles");
            this.btnShowCorridorProfiles.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Corridor_Profiles");
            // EUI_LBL_CompareTo is the caption of ten compare-to labels across the form:
            // alignments, corridors, point groups, feature lines, parcels, gravity and pressure
            // networks, sample lines, blocks and object set items. Changing that one resource
            // changes all of them.
            this.lbAlignmentCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            // The comparison drop-down starts with the shared "none" text until a comparison
            // object is chosen.
            this.ddAlignmentCompareTo.Text = CvxStringConversions.strNone;
            // EXUI_Select_Comparison_Object is shared with the point group, feature line, parcel,
            // sample line, block and object set item comparison drop-downs. The corridor and both
            // network drop-downs use their own longer keys that name the view they compare in.
            this.ddAlignmentCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object");
            // EXUI_Search_Open is the tooltip of every search button in this method, one per
            // object tab, so the wording cannot differ between tabs without adding new keys.
            this.btnSearchAlignments.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            // Every tab's layout drop-down gets a tooltip key that names its own tab, and then the
            // drop-down is filled. The tooltip does not depend on the filled items.
            this.ddAlignmentsTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Alignments");
            // The layout drop-down is filled from a dictionary built from the layout enum, with
            // the pane-layout image list supplying the icons.
            populate_TabLayoutButtonDropDownItems(this.ddAlignmentsTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.AlignmentsPanesLayout.ViewWithAlignmentsAndEntities), ilAlignmentPanesLayout);

            // These menu captions are set through Text, so the translated string is the whole
            // visible caption. The alignment and profile creation items are set together, one line
            // per key.
            this.mnAlignCreateTools.Text = Localizer.GetString("EXUI_Alignment_Creation_Tools");
            this.mnAlignBestFit.Text = Localizer.GetString("EXUI_Create_Best_Fit_Alignment");
            this.mnAlignFromObjects.Text = Localizer.GetString("EXUI_Create_Alignment_From_Objects");
            this.mnAlignFromCorridor.Text = Localizer.GetString("EXUI_Create_Alignment_from_Corridor");
            this.mnAlignFromNetwork.Text = Localizer.GetString("EXUI_Create_Alignment_from_Network_Parts");
            this.mnAlignFromPressureNetwork.Text = Localizer.GetString("EXUI_Create_Alignment_from_Pressure_Network");
            this.mnAlignFromExisting.Text = Localizer.GetString("EXUI_Create_Alignment_from_Existing_Alignment");
            this.mnAlignOffset.Text = Localizer.GetString("EXUI_Create_Offset_Alignment");
            this.mnAlignWidening.Text = Localizer.GetString("EXUI_Create_Widening");
            // The three profile creation captions follow the alignment ones in the same block,
            // with keys for surface, file and corridor sources.
            this.mnCreateSurfaceProfile.Text = Localizer.GetString("EXUI_Create_Surface_Profile");
            this.mnCreateProfileFromFile.Text = Localizer.GetString("EXUI_Create_Profile_from_File");
            this.mnCreateProfileFromCorridor.Text = Localizer.GetString("EXUI_Create_Profile_from_Corridor");

            // buttons that appear on profile pane when viewing a selected alignment
            this.ddPvScaleFactor.Text = Localizer.GetString("EXUI_Scale_1_1");
            // The scale tooltip names the axes of the pane. Station-elevation wording is used by
            // the profile, feature line, gravity network and pressure network panes, and
            // offset-elevation wording by the assembly, subassembly, corridor and sample line
            // panes.
            this.ddPvScaleFactor.ToolTipText = Localizer.GetString("EXUI_Scale_Factor_Station_Elevation");
            // The zoom button's tooltip uses the same key as the "All" item, so it matches the All
            // mode. If the starting mode changes, this key should change with it.
            this.ddbtnPvZoomMode.ToolTipText = Localizer.GetString("EXUI_Zoom_Mode__All");
            // Zoom keys are matched letter for letter: the All and Elevation_Only keys contain a
            // double underscore, while Station_Only, Offset_Only and Distance_Only use a single
            // one. Copying a key by hand must keep that difference.
            this.ddItmPvZoomModeAll.Text = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmPvZoomModeStationOnly.Text = Localizer.GetString("EXUI_Zoom_Mode_Station_Only");
            this.ddItmPvZoomModeElevOnly.Text = Localizer.GetString("EXUI_Zoom_Mode__Elevation_Only");
            // Each display toggle pairs a short caption key with a longer Show_Hide tooltip key.
            // Grid, axis and text use the same pair of keys on every view pane, so a change of
            // wording reaches all eight panes at once.
            this.btnPvShowGrid.Text = Localizer.GetString("EXUI_Grid");
            this.btnPvShowGrid.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid");
            this.btnPvShowAxis.Text = Localizer.GetString("EXUI_Axis");
            this.btnPvShowAxis.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Axis");
            this.btnPvShowText.Text = Localizer.GetString("EXUI_Text");
            this.btnPvShowText.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Text");
            // The caption and the tooltip read separate keys, so the short caption and the long
            // tooltip are translated independently. The same split is used for the profile
            // ordinate button that follows.
            this.btnPvShowAlignmentOrds.Text = Localizer.GetString("EXUI_HTPS");
            this.btnPvShowAlignmentOrds.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Alignment_Tangent_Point_Ordinates");
            this.btnPvShowProfileOrds.Text = Localizer.GetString("EXUI_VTPS");
            this.btnPvShowProfileOrds.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Layout_Profile_Ordinates");
            this.btnPvShowTicks.Text = Localizer.GetString("EXUI_Ticks");
            this.btnPvShowTicks.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Layout_Profile_Ticks");
            this.btnPvShowShading.Text = Localizer.GetString("EXUI_Shading");
            this.btnPvShowShading.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Ground_Shading_for_Primary_Profile");
            // The cursor label shows a placeholder coordinate pair from resources until the
            // pointer moves over the view.
            this.lblPvCursorCoords.Text = Localizer.GetString("EXUI__0_000_0_000");
            // Each pane's coordinate label has a tooltip key naming its own axes, here station and
            // elevation, while the caption comes from the placeholder key that every pane shares.
            this.lblPvCursorCoords.ToolTipText = Localizer.GetString("EXUI_Profile_Coordinates_Station_Elevation");
            // The context menu items of this pane use the shared Copy and Preferences keys, and
            // zoom and pan keys that name the profile. The feature line pane reuses the same zoom
            // and pan keys.
            this.mnPvCopy.Text = Localizer.GetString("EXUI_Copy");
            this.mnPvZoomToExtents.Text = Localizer.GetString("EXUI_Zoom_to_Profile_Extents");
            this.mnPvPanToCenter.Text = Localizer.GetString("EXUI_Pan_to_Profile_Center");
            // EXUI_Preferences_Open is the options item caption on every view pane's context menu
            // and also the text of btnPreferences, so all of them change together.
            this.mnPvOptions.Text = Localizer.GetString("EXUI_Preferences_Open");

            // buttons that appear on alignment stations pane when viewing a selected alignment
            this.tsAlignmentStations.ImageList = this.imageList_16;       // sets imagelist properly so interval icons can be displayed
            // These three interval labels take their icons from imageList_16, which the line above
            // assigns to tsAlignmentStations.
            this.lbIntervalTangents.ImageIndex = CvxIconIndexes.AlignmentTangent;
            this.lbIntervalCurves.ImageIndex = CvxIconIndexes.AlignmentCurve;
            this.lbIntervalSpirals.ImageIndex = CvxIconIndexes.AlignmentSpiral;
            // The three interval labels get tooltips naming the element type, matching the
            // tangent, curve and spiral icons assigned just above.
            this.lbIntervalTangents.ToolTipText = Localizer.GetString("EXUI_Line_Interval");
            this.lbIntervalCurves.ToolTipText = Localizer.GetString("EXUI_Curve_Interval");
            this.lbIntervalSpirals.ToolTipText = Localizer.GetString("EXUI_Spiral_Interval");
            // The station lock tooltip key starts with LSUI_ rather than EXUI_.
            // Localizer.GetString is called the same way whatever the prefix, so the key is looked
            // up as written.
            this.cbStationLock.ToolTipText = Localizer.GetString("LSUI_Lock_Unlock_Interval_Values_for_Alignments");
            // EXUI_Filter_by is the caption of five filter labels: the station, feature line,
            // parcel, catchment and property set reference filters.
            this.lbFilterStationsBySLG.Text = Localizer.GetString("EXUI_Filter_by");
            // The station filter starts showing strNone, so no sample line group filter appears to
            // be in effect.
            this.ddFilterStationsBySLG.Text = CvxStringConversions.strNone;
            // Only the tooltip of the sample line group filter is localized. Its caption is
            // strNone, set just above, so the filter shows the shared "none" text until something
            // else sets it.
            this.ddFilterStationsBySLG.ToolTipText = Localizer.GetString("EXUI_FilterBy_SampleLineGroup");

            // The colon is added here, not taken from the resource, so the same key can also be
            // used, without the colon, as the tooltip on the next line.
            this.lbAlignmentPiFilter.Text = string.Format("{0}:", Localizer.GetString("EXUI_AlignmentPI_Filter"));
            this.cbAlignmentPiFilter.ToolTipText = Localizer.GetString("EXUI_AlignmentPI_Filter");
            // The items are cleared before being re-added, so running this method again does not
            // duplicate the filter choices.
            this.cbAlignmentPiFilter.Items.Clear();
            // The entries are plain text from CvxLocalize, not enum values. Any code that reads
            // the selection gets a display string or a position, so this order is what the user
            // sees and what positions refer to.
            this.cbAlignmentPiFilter.Items.AddRange(new object[] { CvxLocalize.AlignmentPiFilterEnumToText(CvxAlignmentPiFilter.ShowAll),
                                                                   CvxLocalize.AlignmentPiFilterEnumToText(CvxAlignmentPiFilter.PI),
                                                                   CvxLocalize.AlignmentPiFilterEnumToText(CvxAlignmentPiFilter.CurvePI),
                                                                   CvxLocalize.AlignmentPiFilterEnumToText(CvxAlignmentPiFilter.SpiralPI),
                                                                   CvxLocalize.AlignmentPiFilterEnumToText(CvxAlignmentPiFilter.CurveAndSpiralPI)});
            // This runs after the list is filled, so any sizing based on item texts sees the
            // translated entries.
            setToolStripComboBoxWidth(this.tsAlignmentDesignPIs, this.cbAlignmentPiFilter);


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Assemblies
            this.tPageAssemblies.ToolTipText = Localizer.GetString("EUIcategoryAssemblies");
            // Only the assemblies page carries the Assembly icon. Its subassemblies page is
            // generic, and its corridor references page shares the Corridor icon with the
            // corridors tab and the base subassembly references page.
            this.tPageAssemblies.ImageIndex = CvxIconIndexes.Assembly;
            this.tPageSubassemblies.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageAssemblyCorridorRefs.ImageIndex = CvxIconIndexes.Corridor;
            // The assembly tab has one create button, with a tooltip only. No creation menu
            // captions are set for assemblies here, unlike the alignment, point, surface, feature
            // line, parcel, catchment and network tabs.
            this.btnCreateAssembly.ToolTipText = Localizer.GetString("EXUI_Create_Assembly_Open");
            this.btnSearchAssemblies.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            // The assemblies layout drop-down follows the same two steps as every other tab: a
            // tab-specific tooltip key, then the fill with its own image list.
            this.ddAssembliesTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Assemblies");
            // The same pattern is used for assemblies: a dictionary from one layout enum value and
            // the assemblies' own layout image list.
            populate_TabLayoutButtonDropDownItems(this.ddAssembliesTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.AssembliesPanesLayout.ViewWithAssembliesAndSubAssemblies), ilAssemblyPanesLayout);

            // controls that appear on assembly pane when viewing a selected assembly
            this.cbAssemblyFilter.ToolTipText = Localizer.GetString("EXUI_Assembly_Filtering_Preferences");
            // Items.Clear also drops the current selection of the combo box, so any selected
            // filter has to be set again by other code after this method runs.
            this.cbAssemblyFilter.Items.Clear();
            // The five assembly filter entries are added as translated text in this fixed order,
            // with no enum value attached to each item.
            this.cbAssemblyFilter.Items.AddRange(new object[] { CvxLocalize.AssemblyFilterEnumToText(CvxAssemblyFilter.ShowAllAssemblies),
                                                                CvxLocalize.AssemblyFilterEnumToText(CvxAssemblyFilter.ShowReferencedAssemblies),
                                                                CvxLocalize.AssemblyFilterEnumToText(CvxAssemblyFilter.ShowUnreferencedAssemblies),
                                                                CvxLocalize.AssemblyFilterEnumToText(CvxAssemblyFilter.ShowViolatedAssemblies),
                                                                CvxLocalize.AssemblyFilterEnumToText(CvxAssemblyFilter.ShowUnviolatedAssemblies)});
            // This is called after the items exist, so the combo box is sized with its final
            // contents in place.
            setToolStripComboBoxWidth(this.tsAssemblies, this.cbAssemblyFilter);

            // buttons that appear on assembly visualizer pane when viewing a selected assembly
            this.ddAvScaleFactor.Text = Localizer.GetString("EXUI_Scale_1_1");
            // The assembly pane is an offset-elevation view, so its scale tooltip uses the offset
            // wording, and its horizontal zoom item below is Offset_Only rather than Station_Only.
            this.ddAvScaleFactor.ToolTipText = Localizer.GetString("EXUI_Scale_Factor_Offset_Elevation");
            this.ddbtnAvZoomMode.ToolTipText = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmAvZoomModeAll.Text = Localizer.GetString("EXUI_Zoom_Mode__All");
            // The offset-only key replaces the station-only one because the horizontal axis here
            // is an offset. The subassembly, corridor and sample line panes use the same key for
            // the same reason.
            this.ddItmAvZoomModeOffsetOnly.Text = Localizer.GetString("EXUI_Zoom_Mode_Offset_Only");
            this.ddItmAvZoomModeElevOnly.Text = Localizer.GetString("EXUI_Zoom_Mode__Elevation_Only");
            this.btnAvShowGrid.Text = Localizer.GetString("EXUI_Grid");
            this.btnAvShowGrid.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid");
            this.btnAvShowAxis.Text = Localizer.GetString("EXUI_Axis");
            this.btnAvShowAxis.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Axis");
            this.btnAvShowText.Text = Localizer.GetString("EXUI_Text");
            this.btnAvShowText.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Text");
            // The Icon and Points toggles appear only on the assembly and subassembly panes. The
            // corridor pane reuses EXUI_ShowPoints but has no icon toggle.
            this.btnAvShowIcon.Text = Localizer.GetString("EXUI_Icon");
            this.btnAvShowIcon.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Icon");
            this.btnAvShowPoints.Text = Localizer.GetString("EXUI_ShowPoints");
            this.btnAvShowPoints.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Points");
            this.btnAvShowShading.Text = Localizer.GetString("EXUI_Shading");
            // The shading tooltip differs by pane. It names secondary subassemblies here, is plain
            // on the subassembly and corridor panes, names the primary profile on the profile
            // pane, ground shading on the feature line pane, and the primary section on the sample
            // line pane.
            this.btnAvShowShading.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Shading_for_Secondary_Subassemblies");
            // As in the profile view, the coordinate label starts with the placeholder text from
            // resources.
            this.lblAvCursorCoords.Text = Localizer.GetString("EXUI__0_000_0_000");
            // The tooltip key names offset and elevation. The caption set just above is the
            // placeholder key shared by every coordinate label.
            this.lblAvCursorCoords.ToolTipText = Localizer.GetString("EXUI_Assembly_Coordinates_Offset_Elevation");
            this.mnAvCopy.Text = Localizer.GetString("EXUI_Copy");
            // EXUI_Zoom_to_Offset_Extents is shared by the assembly and subassembly panes. The
            // corridor pane uses its own corridor-view variant of the key.
            this.mnAvZoomToExtents.Text = Localizer.GetString("EXUI_Zoom_to_Offset_Extents");
            // The assembly view's pan item reuses the "Pan to Alignment" key. The subassembly view
            // below shares it too.
            this.mnAvPanToCenter.Text = Localizer.GetString("EXUI_Pan_to_Alignment");
            // The options item reads the same Preferences key as every other pane's options item.
            this.mnAvOptions.Text = Localizer.GetString("EXUI_Preferences_Open");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Subassemblies
            this.tPageBaseSubassemblies.ToolTipText = Localizer.GetString("EUIcategorySubassemblies");
            // The base subassemblies page and its parameters page share the Subassembly icon,
            // while the references page takes the Corridor icon, as the assembly corridor
            // references page does.
            this.tPageBaseSubassemblies.ImageIndex = CvxIconIndexes.Subassembly;
            this.tPageBaseSubassemblyParams.ImageIndex = CvxIconIndexes.Subassembly;
            this.tPageBaseSubassemblyRefs.ImageIndex = CvxIconIndexes.Corridor;
            // The update button gets a tooltip only, so its visible caption is not changed by this
            // method.
            this.btnUpdateSubassemblies.ToolTipText = Localizer.GetString("EXUI_UpdateAllSubassemblies");
            this.btnSearchBaseSubassemblies.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddBaseSubassembliesTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Subassemblies");
            // The subassembly layout drop-down is filled from BaseSubassembliesPanesLayout with
            // ilBaseSubassemblyPanesLayout, so a change to either has to keep the two matched for
            // the icons shown.
            populate_TabLayoutButtonDropDownItems(this.ddBaseSubassembliesTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.BaseSubassembliesPanesLayout.ViewWithSubassembliesAndParams), ilBaseSubassemblyPanesLayout);

            // controls that appear on base subassembly pane when viewing a selected subassembly
            this.cbBaseSubassemblyFilter.ToolTipText = Localizer.GetString("EXUI_SubassemblyFilteringPreferences");
            // Clearing the nine filter entries also drops the current selection, so a selected
            // filter must be chosen again after a repeated call.
            this.cbBaseSubassemblyFilter.Items.Clear();
            // There are nine filter entries, all plain text, and their order here is their order
            // in the drop-down.
            this.cbBaseSubassemblyFilter.Items.AddRange(new object[] { CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowAllSubassemblies),
                                                                       CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowOutOfDateSubassemblies),
                                                                       CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowUpToDateSubassemblies),
                                                                       CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowFileNotFoundSubassemblies),
                                                                       CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowReferencedSubassemblies),
                                                                       CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowUnreferencedSubassemblies),
                                                                       CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowViolatedSubassemblies),
                                                                       CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowUnviolatedSubassemblies),
                                                                       CvxLocalize.BaseSubassemblyFilterEnumToText(CvxBaseSubassemblyFilter.ShowOtherSubassemblies) });
            // The width is set only after all nine translated entries are in place.
            setToolStripComboBoxWidth(this.tsBaseSubassemblies, this.cbBaseSubassemblyFilter);

            // buttons that appear on base subassembly visualizer pane when viewing a selected subassembly
            this.ddUvScaleFactor.Text = Localizer.GetString("EXUI_Scale_1_1");
            // The subassembly pane repeats the assembly pane's scale, zoom and toggle keys. Both
            // panes therefore read the same translations, and a change to one key's text shows on
            // both.
            this.ddUvScaleFactor.ToolTipText = Localizer.GetString("EXUI_Scale_Factor_Offset_Elevation");
            this.ddbtnUvZoomMode.ToolTipText = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmUvZoomModeAll.Text = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmUvZoomModeOffsetOnly.Text = Localizer.GetString("EXUI_Zoom_Mode_Offset_Only");
            this.ddItmUvZoomModeElevOnly.Text = Localizer.GetString("EXUI_Zoom_Mode__Elevation_Only");
            this.btnUvShowGrid.Text = Localizer.GetString("EXUI_Grid");
            this.btnUvShowGrid.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid");
            this.btnUvShowAxis.Text = Localizer.GetString("EXUI_Axis");
            this.btnUvShowAxis.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Axis");
            this.btnUvShowText.Text = Localizer.GetString("EXUI_Text");
            this.btnUvShowText.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Text");
            this.btnUvShowIcon.Text = Localizer.GetString("EXUI_Icon");
            this.btnUvShowIcon.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Icon");
            this.btnUvShowPoints.Text = Localizer.GetString("EXUI_ShowPoints");
            this.btnUvShowPoints.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Points");
            this.btnUvShowShading.Text = Localizer.GetString("EXUI_Shading");
            // This pane's shading tooltip is the plain EXUI_Show_Hide_Shading, which the corridor
            // pane also uses, not the secondary-subassemblies wording of the assembly pane.
            this.btnUvShowShading.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Shading");
            // Only the subassembly pane has this assembly-context toggle, with its own caption and
            // tooltip keys.
            this.btnUvShowAssembly.Text = Localizer.GetString("EXUI_Assembly");
            this.btnUvShowAssembly.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Assembly_Context");
            this.lblUvCursorCoords.Text = Localizer.GetString("EXUI__0_000_0_000");
            // This tooltip key is written without underscores between words, unlike most EXUI_
            // keys. Keys are passed exactly as written, so it must not be normalized to the
            // underscored style.
            this.lblUvCursorCoords.ToolTipText = Localizer.GetString("EXUI_SubassemblyCoordinatesOffsetElevation");
            this.mnUvCopy.Text = Localizer.GetString("EXUI_Copy");
            this.mnUvZoomToExtents.Text = Localizer.GetString("EXUI_Zoom_to_Offset_Extents");
            this.mnUvPanToCenter.Text = Localizer.GetString("EXUI_Pan_to_Alignment");
            this.mnUvOptions.Text = Localizer.GetString("EXUI_Preferences_Open");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Corridors
            this.tPageCorridors.ToolTipText = Localizer.GetString("EUIcategoryCorridors");
            // The corridors tab, its baselines page and its feature lines page get one specific
            // icon and two generic ones.
            this.tPageCorridors.ImageIndex = CvxIconIndexes.Corridor;
            this.tPageCorridorBaselines.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageCorridorFeaturelines.ImageIndex = CvxIconIndexes.ObjectGeneric;
            // Create and rebuild get tooltips only. Rebuild's key names every corridor, which is
            // the wording the user sees.
            this.btnCreateCorridor.ToolTipText = Localizer.GetString("EXUI_Create_Corridor_Open");
            this.btnRebuildCorridors.ToolTipText = Localizer.GetString("EXUI_Rebuild_All_Corridors");
            // The five station navigation controls use the same Go_to keys as the sample line
            // pane, so both navigators show identical tooltips. Only tooltips are set, and the
            // station list is not filled here.
            this.btnCvMoveToStartStation.ToolTipText = Localizer.GetString("EXUI_Go_to_Start_Station");
            this.btnCvMoveToPreviousStation.ToolTipText = Localizer.GetString("EXUI_Go_to_Previous_Station");
            this.cbCvStationList.ToolTipText = Localizer.GetString("EXUI_Go_to_Station");
            this.btnCvMoveToNextStation.ToolTipText = Localizer.GetString("EXUI_Go_to_Next_Station");
            this.btnCvMoveToEndStation.ToolTipText = Localizer.GetString("EXUI_Go_to_End_Station");
            this.lbCorridorCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            this.ddCorridorCompareTo.Text = CvxStringConversions.strNone;
            // The corridor comparison tooltip uses its own key that names the corridor view, not
            // the shared comparison key used by most tabs.
            this.ddCorridorCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object_for_Corridor_View");
            this.btnSearchCorridors.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddCorridorsTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Corridors");
            // The corridor layout choices come from CorridorsPanesLayout, with
            // ilCorridorPanesLayout as the image source.
            populate_TabLayoutButtonDropDownItems(this.ddCorridorsTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.CorridorsPanesLayout.ViewWithCorridorsAndLines), ilCorridorPanesLayout);

            // buttons that appear on corridor section pane when viewing a selected corridor
            this.lbCvSearchBy.Text = Localizer.GetString("EXUI_Find");
            // The Find caption key is shared with the property set search label. The search type
            // drop-down gets a corridor-view tooltip before its items are rebuilt below.
            this.ddCvSearchBy.ToolTipText = Localizer.GetString("EXUI_Search_By_Corridor_View");
            // The list is cleared before it is rebuilt, so calling localizeUI again replaces the
            // entries and does not add a second set.
            this.ddCvSearchBy.DropDownItems.Clear();
            // Each entry keeps its search type enum in Tag, so the click handler can tell the
            // entries apart by Tag and not by the translated text, which changes with the
            // language.
            this.ddCvSearchBy.DropDownItems.AddRange(new[] { new ToolStripMenuItem { Text = CvxLocalize.CorridorViewSearchTypeEnumToText(CvxCorridorViewSearchType.LinkCodes),     ImageIndex = 162, Tag = CvxCorridorViewSearchType.LinkCodes },
                                                             new ToolStripMenuItem { Text = CvxLocalize.CorridorViewSearchTypeEnumToText(CvxCorridorViewSearchType.PointCodes),    ImageIndex = 163, Tag = CvxCorridorViewSearchType.PointCodes },
                                                             new ToolStripMenuItem { Text = CvxLocalize.CorridorViewSearchTypeEnumToText(CvxCorridorViewSearchType.ShapeCodes),    ImageIndex = 164, Tag = CvxCorridorViewSearchType.ShapeCodes },
                                                             new ToolStripMenuItem { Text = CvxLocalize.CorridorViewSearchTypeEnumToText(CvxCorridorViewSearchType.SubAssemblyNames), ImageIndex = 004, Tag = CvxCorridorViewSearchType.SubAssemblyNames } });
            // The handler is attached only to the items created just above. Because the old items
            // are removed by Clear, every item ends up with exactly one Click handler, even when
            // this method runs more than once.
            foreach (ToolStripMenuItem m in this.ddCvSearchBy.DropDownItems) m.Click += new System.EventHandler(ddCvSearchBy_ItemClicked);

            // The corridor section pane follows the same scale and zoom pattern, with
            // offset-elevation wording and the Offset_Only item for the horizontal zoom.
            this.ddCvScaleFactor.Text = Localizer.GetString("EXUI_Scale_1_1");
            this.ddCvScaleFactor.ToolTipText = Localizer.GetString("EXUI_Scale_Factor_Offset_Elevation");
            this.ddbtnCvZoomMode.ToolTipText = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmCvZoomModeAll.Text = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmCvZoomModeOffsetOnly.Text = Localizer.GetString("EXUI_Zoom_Mode_Offset_Only");
            this.ddItmCvZoomModeElevOnly.Text = Localizer.GetString("EXUI_Zoom_Mode__Elevation_Only");
            this.btnCvShowGrid.Text = Localizer.GetString("EXUI_Grid");
            this.btnCvShowGrid.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid");
            this.btnCvShowAxis.Text = Localizer.GetString("EXUI_Axis");
            this.btnCvShowAxis.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Axis");
            this.btnCvShowShading.Text = Localizer.GetString("EXUI_Shading");
            this.btnCvShowShading.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Shading");
            this.btnCvShowPoints.Text = Localizer.GetString("EXUI_ShowPoints");
            this.btnCvShowPoints.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Points");
            this.btnCvShowText.Text = Localizer.GetString("EXUI_Text");
            this.btnCvShowText.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Text");
            // The baseline, region and assembly labels show strNone until a section of a corridor
            // is viewed.
            this.lbCvBaselineName.Text = CvxStringConversions.strNone;
            // Only the tooltips of these name labels are translated. Their captions start as
            // strNone, so the tooltip is what tells the user which name each label holds.
            this.lbCvBaselineName.ToolTipText = Localizer.GetString("EXUI_Baseline_Name");
            this.lbCvRegionName.Text = CvxStringConversions.strNone;
            this.lbCvRegionName.ToolTipText = Localizer.GetString("EXUI_Region_Name");
            this.lbCvAssemblyName.Text = CvxStringConversions.strNone;
            this.lbCvAssemblyName.ToolTipText = Localizer.GetString("EXUI_Assembly_Name");
            // The corridor pane's coordinate tooltip uses the same section offset-elevation key as
            // the sample line pane.
            this.lblCvCursorCoords.Text = Localizer.GetString("EXUI__0_000_0_000");
            this.lblCvCursorCoords.ToolTipText = Localizer.GetString("EXUI_Section_Coordinates_Offset_Elevation");
            this.mnCvCopy.Text = Localizer.GetString("EXUI_Copy");
            // Zoom and pan here use keys specific to the corridor view and the baseline, not the
            // shared offset-extents and pan-to-alignment keys of the assembly panes.
            this.mnCvZoomToExtents.Text = Localizer.GetString("EXUI_Zoom_to_Offset_Extents_Corridor_View");
            this.mnCvPanToCenter.Text = Localizer.GetString("EXUI_Pan_to_Baseline_Corridor_View");
            // These two items have viewport in their keys, separate from the pane's own zoom and
            // pan items above, so the menu keeps moving the drawing viewport apart from moving the
            // section pane.
            this.mnCvPanToStationVp.Text = Localizer.GetString("EXUI_Pan_to_Station_Chainage_AutoCAD_Viewport");
            this.mnCvZoomToStationVp.Text = Localizer.GetString("EXUI_Zoom_to_Station_Chainage_AutoCAD_Viewport");
            this.mnCvOptions.Text = Localizer.GetString("EXUI_Preferences_Open");

            // toolStripLabel2 keeps its designer-generated name; it is the caption next to the
            // corridor code filter.
            this.toolStripLabel2.Text = Localizer.GetString("EXUI_Filter_by_code");
            this.cbCorridorCodeFilter.ToolTipText = Localizer.GetString("EXUI_Filter_by_Point_Code");
            // The left and right buttons get tooltips naming their side of the baseline. Each side
            // has its own key, so the two can be translated separately.
            this.btnCorridorCodesLeft.ToolTipText = Localizer.GetString("EXUI_Include_Lines_Left_of_Baseline");
            this.btnCorridorCodesRight.ToolTipText = Localizer.GetString("EXUI_Include_Lines_Right_of_Baseline");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Point Groups
            this.tPagePointGroups.ToolTipText = Localizer.GetString("EUIcategoryPointGroups");
            // The point groups tab takes the PointGroup icon and its points page the generic one.
            // The property set page below uses the PropertySet constant shared by property set
            // pages on other tabs.
            this.tPagePointGroups.ImageIndex = CvxIconIndexes.PointGroup;
            this.tPagePoints.ImageIndex = CvxIconIndexes.ObjectGeneric;
            // Property set pages across the tabs all use index 166, the same image the property
            // set search items use.
            this.tPageCogoPointPropertySets.ImageIndex = CvxIconIndexes.PropertySet;
            // EXUI_Create_Point_Group is read twice, for this drop-down's tooltip and for the
            // mnCreatePointGroup caption, so both always show the same text.
            this.ddCreatePointGroup.ToolTipText = Localizer.GetString("EXUI_Create_Point_Group");
            // The filter buttons show text captions and not just tooltips, so their width follows
            // the length of the translation.
            this.btnApplyPointFilter.Text = Localizer.GetString("EXUI_Add_Edit_Filter");
            this.btnRemovePointFilter.Text = Localizer.GetString("EXUI_Remove_Filter");
            // The point group compare-to label and drop-down use the shared caption, strNone and
            // the shared comparison tooltip, like the alignment tab.
            this.lbPointGroupCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            this.ddPointGroupCompareTo.Text = CvxStringConversions.strNone;
            this.ddPointGroupCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object");
            this.btnSearchPointGroups.ToolTipText = Localizer.GetString("EXUI_Search_Open");
            // EXUI_Show_SubObject_Property_Sets is shared by the point group, gravity network and
            // pressure network property set check boxes.
            this.cbShowPointGroupPropertySets.ToolTipText = Localizer.GetString("EXUI_Show_SubObject_Property_Sets");

            this.ddPointGroupsTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Point_Groups");
            populate_TabLayoutButtonDropDownItems(this.ddPointGroupsTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PointGroupsPanesLayout.PointGroupsAndPoints), ilPointGroupPanesLayout);

            // The point menu captions include one for blocks from COGO points. The block tab's
            // create button uses a different key with an _Open suffix for the same action.
            this.mnCreatePoints.Text = Localizer.GetString("EXUI_Point_Creation_Tools");
            this.mnCreatePointGroup.Text = Localizer.GetString("EXUI_Create_Point_Group");
            this.mnCOGOfromCorridor.Text = Localizer.GetString("EXUI_Create_COGO_Points_From_Corridor");
            this.mnCreateBlocksFromPoints.Text = Localizer.GetString("EXUI_Create_Blocks_from_COGO_Points");

            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Surfaces
            this.tPageSurfaces.ToolTipText = Localizer.GetString("EUIcategorySurfaces");
            // The surfaces tab takes the SurfaceTin icon and its triangles page the generic one.
            this.tPageSurfaces.ImageIndex = CvxIconIndexes.SurfaceTin;
            this.tPageTriangles.ImageIndex = CvxIconIndexes.ObjectGeneric;
            // EXUI_Create_Surface is used for this drop-down's tooltip and again for the
            // mnCreateSurface caption, so the two stay identical.
            this.ddCreateSurface.ToolTipText = Localizer.GetString("EXUI_Create_Surface");
            // Four surface-type toggles each get a tooltip only, one key per type of surface.
            this.btnShowTinSurfaces.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Tin_Surfaces");
            this.btnShowGridSurfaces.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid_Surfaces");
            this.btnShowTinVolumeSurfaces.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Tin_Volume_Surfaces");
            this.btnShowGridVolumeSurfaces.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid_Volume_Surfaces");
            // The triangle filter buttons reuse the same add-edit and remove keys as the point
            // filter.
            this.btnApplyTriangleFilter.Text = Localizer.GetString("EXUI_Add_Edit_Filter");
            this.btnRemoveTriangleFilter.Text = Localizer.GetString("EXUI_Remove_Filter");
            // As on the other tabs, the search button shares the Search_Open tooltip key.
            this.btnSearchSurfaces.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddSurfacesTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Surfaces");
            // The surface layout drop-down takes SurfacesPanesLayout and ilSurfacePanesLayout,
            // following the same two-step pattern as the other tabs.
            populate_TabLayoutButtonDropDownItems(this.ddSurfacesTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SurfacesPanesLayout.SurfacesAndTriangles), ilSurfacePanesLayout);

            // Eight surface creation captions follow, one key per source. The first repeats the
            // drop-down tooltip key.
            this.mnCreateSurface.Text = Localizer.GetString("EXUI_Create_Surface");
            this.mnCreateSurfaceFromDEM.Text = Localizer.GetString("EXUI_Create_Surface_from_DEM");
            this.mnCreateSurfaceFromCloud.Text = Localizer.GetString("EXUI_Create_Surface_from_Point_Cloud");
            this.mnCreateSurfaceFromTIN.Text = Localizer.GetString("EXUI_Create_Surface_from_TIN");
            this.mnCreateSurfaceFromGIS.Text = Localizer.GetString("EXUI_Create_Surface_from_GIS_Data");
            this.mnCreateSurfaceFromGrading.Text = Localizer.GetString("EXUI_Create_Surface_from_Grading");
            this.mnCreateSurfaceFromCorridor.Text = Localizer.GetString("EXUI_Create_Surface_from_Corridor");
            this.mnCreateCroppedSurface.Text = Localizer.GetString("EXUI_Create_Cropped_Surface");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Feature Lines
            this.tPageFeatureLines.ToolTipText = Localizer.GetString("EUIcategoryFeatureLines");
            // The feature lines tab takes the FeatureLine icon, and its points page the generic
            // one.
            this.tPageFeatureLines.ImageIndex = CvxIconIndexes.FeatureLine;
            this.tPageFeaturelinePoints.ImageIndex = CvxIconIndexes.ObjectGeneric;
            // EXUI_Create_Feature_Line is shared by this drop-down tooltip and the
            // mnCreateFeatureLine caption.
            this.ddCreateSiteFeatureLine.ToolTipText = Localizer.GetString("EXUI_Create_Feature_Line");
            // EXUI_Create_Site_Open is also the parcels tab's create-site tooltip, so both site
            // buttons show the same text.
            this.btnCreateFeatureLinesSite.ToolTipText = Localizer.GetString("EXUI_Create_Site_Open");
            this.lbSiteFilterFeatureLines.Text = Localizer.GetString("EXUI_Filter_by");
            // The site filter drop-down gets only a tooltip. Its caption is not set here, unlike
            // the comparison drop-down below, which starts at strNone.
            this.ddSiteFilterFeatureLines.ToolTipText = Localizer.GetString("EXUI_Filter_Feature_Lines_by_Site");
            this.lbSiteFeatureLineCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            this.ddSiteFeatureLineCompareTo.Text = CvxStringConversions.strNone;
            this.ddSiteFeatureLineCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object");
            this.btnSearchSites.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddFeatureLinesTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Site_Feature_Lines");
            // The feature line layout drop-down uses FeatureLinesPanesLayout and
            // ilFeatureLinesPanesLayout.
            populate_TabLayoutButtonDropDownItems(this.ddFeatureLinesTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.FeatureLinesPanesLayout.ViewWithFeatureLinesAndPoints), ilFeatureLinesPanesLayout);

            this.mnCreateFeatureLine.Text = Localizer.GetString("EXUI_Create_Feature_Line");
            // Four creation captions follow the plain create item, each with its own
            // source-specific key.
            this.mnCreateFeatureLineFromObjects.Text = Localizer.GetString("EXUI_Create_Feature_Lines_from_Objects");
            this.mnCreateFeatureLineFromAlignment.Text = Localizer.GetString("EXUI_Create_Feature_Lines_from_Alignment");
            this.mnCreateFeatureLineFromCorridor.Text = Localizer.GetString("EXUI_Create_Feature_Line_from_Corridor");
            this.mnCreateFeatureLineFromOffset.Text = Localizer.GetString("EXUI_Create_Feature_Line_from_Stepped_Offset");

            // buttons that appear on feature line profile view pane
            this.ddFvScaleFactor.Text = Localizer.GetString("EXUI_Scale_1_1");
            // The feature line pane is a station-elevation view, so it uses the station wording
            // for scale and the Station_Only zoom item.
            this.ddFvScaleFactor.ToolTipText = Localizer.GetString("EXUI_Scale_Factor_Station_Elevation");
            this.ddbtnFvZoomMode.ToolTipText = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmFvZoomModeAll.Text = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmFvZoomModeStationOnly.Text = Localizer.GetString("EXUI_Zoom_Mode_Station_Only");
            this.ddItmFvZoomModeElevOnly.Text = Localizer.GetString("EXUI_Zoom_Mode__Elevation_Only");
            this.btnFvShowGrid.Text = Localizer.GetString("EXUI_Grid");
            this.btnFvShowGrid.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid");
            this.btnFvShowAxis.Text = Localizer.GetString("EXUI_Axis");
            this.btnFvShowAxis.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Axis");
            this.btnFvShowText.Text = Localizer.GetString("EXUI_Text");
            this.btnFvShowText.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Text");
            // The Ords and Ticks keys, with their generic Show_Hide tooltips, are shared with the
            // sample line pane. The profile pane uses its own layout-profile tooltip keys for the
            // same kinds of button.
            this.btnFvShowVOrds.Text = Localizer.GetString("EXUI_Ords");
            this.btnFvShowVOrds.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Ordinates");
            this.btnFvShowTicks.Text = Localizer.GetString("EXUI_Ticks");
            this.btnFvShowTicks.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Ticks");
            this.btnFvShowShading.Text = Localizer.GetString("EXUI_Shading");
            // The ground shading tooltip here is the generic key, while the profile pane's key
            // names the primary profile.
            this.btnFvShowShading.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Ground_Shading");
            this.lblFvCursorCoords.Text = Localizer.GetString("EXUI__0_000_0_000");
            // This key has double underscores and a trailing underscore. It is passed exactly as
            // written, so it must stay letter for letter.
            this.lblFvCursorCoords.ToolTipText = Localizer.GetString("EXUI_Feature_Line_Coordinates__Station__Elevation_");
            this.mnFvCopy.Text = Localizer.GetString("EXUI_Copy");
            // The zoom and pan items reuse the profile pane's keys, so the two panes' menus read
            // the same.
            this.mnFvZoomToExtents.Text = Localizer.GetString("EXUI_Zoom_to_Profile_Extents");
            this.mnFvPanToCenter.Text = Localizer.GetString("EXUI_Pan_to_Profile_Center");
            this.mnFvOptions.Text = Localizer.GetString("EXUI_Preferences_Open");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Parcels
            this.tPageParcels.ToolTipText = Localizer.GetString("EUIcategoryParcels");
            // The parcels tab takes the Parcels icon and its segments page the generic one.
            this.tPageParcels.ImageIndex = CvxIconIndexes.Parcels;
            this.tPageSegments.ImageIndex = CvxIconIndexes.ObjectGeneric;
            // Parcel creation follows the feature line pattern: a create drop-down, a create-site
            // button with the shared key, and a site filter with a parcel-specific tooltip.
            this.ddCreateSiteParcel.ToolTipText = Localizer.GetString("EXUI_Create_Parcel");
            this.btnCreateParcelsSite.ToolTipText = Localizer.GetString("EXUI_Create_Site_Open");
            this.lbSiteFilterParcels.Text = Localizer.GetString("EXUI_Filter_by");
            this.ddSiteFilterParcels.ToolTipText = Localizer.GetString("EXUI_Filter_Parcels_by_Site");
            this.lbSiteParcelCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            this.ddSiteParcelCompareTo.Text = CvxStringConversions.strNone;
            this.ddSiteParcelCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object");
            this.btnSearchParcels.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddParcelsTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Parcels");
            // The parcel layout drop-down is filled from ParcelsPanesLayout with
            // ilParcelsPanesLayout.
            populate_TabLayoutButtonDropDownItems(this.ddParcelsTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.ParcelsPanesLayout.ParcelsAndSegments), ilParcelsPanesLayout);

            // Three parcel creation captions, each from its own key.
            this.mnCreateParcels.Text = Localizer.GetString("EXUI_Parcel_Creation_Tools");
            this.mnCreateParcelFromObjects.Text = Localizer.GetString("EXUI_Create_Parcel_from_Objects");
            this.mnCreateRightOfWay.Text = Localizer.GetString("EXUI_Create_Right_of_Way");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Catchments
            this.tPageCatchments.ToolTipText = Localizer.GetString("EUIcategoryCatchments");
            // The catchments tab sets an icon only for its main page. No sub-page icons are
            // assigned for catchments in this method.
            this.tPageCatchments.ImageIndex = CvxIconIndexes.Catchments;
            this.ddCreateCatchment.ToolTipText = Localizer.GetString("EXUI_Create_Catchment");
            // The catchment group button and the group filter follow; the filter label reuses the
            // shared Filter_by caption.
            this.btnCreateCatchmentGroup.ToolTipText = Localizer.GetString("EXUI_Create_CatchmentGroup_Open");
            this.lbCatchmentFilter.Text = Localizer.GetString("EXUI_Filter_by");
            this.ddCatchmentFilter.ToolTipText = Localizer.GetString("EXUI_Filter_Catchments_by_Group");
            this.btnSearchCatchments.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddCatchmentsTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Catchments");
            // The catchment layout drop-down uses CatchmentsPanesLayout and
            // ilCatchmentsPanesLayout, as named.
            populate_TabLayoutButtonDropDownItems(this.ddCatchmentsTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.CatchmentsPanesLayout.CatchmentsAndSegments), ilCatchmentsPanesLayout);

            // Two catchment creation captions, one for each source.
            this.mnCreateCatchmentFromObject.Text = Localizer.GetString("EXUI_Create_Catchment_from_Object");
            this.mnCreateCatchmentFromSurface.Text = Localizer.GetString("EXUI_Create_Catchment_from_Surface");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Pipe Networks
            this.tPagePipeNetworks.ToolTipText = Localizer.GetString("EUIcategoryPipeNetworks");
            // The pipe networks tab takes the PipeNetwork icon. Structures, pipes and the pipe run
            // page are generic, and the property set page uses the shared PropertySet constant.
            this.tPagePipeNetworks.ImageIndex = CvxIconIndexes.PipeNetwork;
            this.tPageStructures.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPagePipes.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPagePipeRun.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageNetworkPartPropertySets.ImageIndex = CvxIconIndexes.PropertySet;
            this.ddCreateNetwork.ToolTipText = Localizer.GetString("EXUI_Create_Pipe_Network");
            // The edit pipe run button gets both a caption and a longer tooltip, so its translated
            // caption width affects the toolbar layout.
            this.btnEditPipeRun.Text = Localizer.GetString("EXUI_Edit_Pipe_Run");
            this.btnEditPipeRun.ToolTipText = Localizer.GetString("EXUI_Edit_Pipe_Run_Slope_Elevations");
            // The structure drop-downs set their caption through SetText and not through Text; the
            // false argument is passed through as it stands.
            this.ddStartStructure.SetText(Localizer.GetString("EUI_StartStructure"), false);
            // The start and end structure drop-downs each have a tooltip naming their role for the
            // pipe run and profile view, and a pick button beside them with its own tooltip key.
            this.ddStartStructure.ToolTipText = Localizer.GetString("EXUI_Start_Structure_for_Pipe_Run_and_Profile_View");
            this.btnPickStartStructure.ToolTipText = Localizer.GetString("EXUI_ToolTip_PickStartStructure");
            this.ddEndStructure.SetText(Localizer.GetString("EUI_EndStructure"), false);
            this.ddEndStructure.ToolTipText = Localizer.GetString("EXUI_End_Structure_for_Pipe_Run_and_Profile_View");
            this.btnPickEndStructure.ToolTipText = Localizer.GetString("EXUI_ToolTip_PickEndStructure");

            // The lock check box gets a tooltip only, so its state is not touched here.
            this.cbLockToSelectedPipe.ToolTipText = Localizer.GetString("EXUI_Lock_Profile_View_to_Selected_Pipe");
            this.lbNetworkCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            this.ddNetworkCompareTo.Text = CvxStringConversions.strNone;
            // The network comparison tooltip key is shared with the pressure network comparison
            // drop-down.
            this.ddNetworkCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object_for_Pipe_Run_and_Profile_View");
            this.btnSearchPipeNetworks.ToolTipText = Localizer.GetString("EXUI_Search_Open");
            this.cbShowPipeNetworkPropertySets.ToolTipText = Localizer.GetString("EXUI_Show_SubObject_Property_Sets");

            this.ddPipeNetworksTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Pipe_Networks");
            // The pipe network layout drop-down is filled from PipeNetworksPanesLayout with
            // ilPipeNetworkPanesLayout.
            populate_TabLayoutButtonDropDownItems(this.ddPipeNetworksTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PipeNetworksPanesLayout.ViewWithPipeNetworksAndParts), ilPipeNetworkPanesLayout);

            // Two pipe network creation captions follow, one of them with the _Open suffix in its
            // key.
            this.mnCreatePipeNetwork.Text = Localizer.GetString("EXUI_Pipe_Network_Creation_Tools_Open");
            this.mnCreateNetworkFromObjects.Text = Localizer.GetString("EXUI_Create_Pipe_Network_from_Object");

            // buttons that appear on network view pane when viewing a pipe run profile or network
            this.ddNvScaleFactor.Text = Localizer.GetString("EXUI_Scale_1_1");
            this.ddNvScaleFactor.ToolTipText = Localizer.GetString("EXUI_Scale_Factor_Station_Elevation");
            this.ddbtnNvZoomMode.ToolTipText = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmNvZoomModeAll.Text = Localizer.GetString("EXUI_Zoom_Mode__All");
            // The item keeps its StationOnly name, but in the network view its caption reads as
            // distance-only, because that axis is a distance along the run.
            this.ddItmNvZoomModeStationOnly.Text = Localizer.GetString("EXUI_Zoom_Mode_Distance_Only");
            this.ddItmNvZoomModeElevOnly.Text = Localizer.GetString("EXUI_Zoom_Mode__Elevation_Only");
            // Grid, axis and text reuse the shared keys. Zone and C_L below are specific to
            // network panes.
            this.btnNvShowGrid.Text = Localizer.GetString("EXUI_Grid");
            this.btnNvShowGrid.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid");
            this.btnNvShowAxis.Text = Localizer.GetString("EXUI_Axis");
            this.btnNvShowAxis.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Axis");
            this.btnNvShowText.Text = Localizer.GetString("EXUI_Text");
            this.btnNvShowText.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Text");
            // The cover zone toggle appears only on this pane, with a tooltip naming the minimum
            // and maximum pipe cover.
            this.btnNvShowCoverZone.Text = Localizer.GetString("EXUI_Zone");
            this.btnNvShowCoverZone.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Min_Max_Pipe_Cover_Zone");
            // EXUI_C_L and its part-centerlines tooltip are shared with the pressure pane's
            // centerline toggle.
            this.btnNvShowCLs.Text = Localizer.GetString("EXUI_C_L");
            this.btnNvShowCLs.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Part_Centerlines");
            // The shortest-distance label starts from a resource placeholder, not from a measured
            // value; its tooltip names what the value describes.
            this.lblNvShortestDistance.Text = Localizer.GetString("EXUI_Distance__0_0");
            this.lblNvShortestDistance.ToolTipText = Localizer.GetString("EXUI_Shortest_distance_between_selected_structures");
            // The network coordinate tooltip names distance and elevation, matching the
            // distance-only zoom caption.
            this.lblNetworkCursorCoords.Text = Localizer.GetString("EXUI__0_000_0_000");
            this.lblNetworkCursorCoords.ToolTipText = Localizer.GetString("EXUI_Route_Coordinates_Distance_Elevation");
            this.mnNvCopy.Text = Localizer.GetString("EXUI_Copy");
            // Separate keys give the viewport zoom and the pane zoom distinct captions. The
            // pressure pane has the same pair with its own pane key.
            this.mnNvZoomToViewportExtents.Text = Localizer.GetString("EXUI_Zoom_to_Extents_AutoCAD_Viewport");
            this.mnNvZoomToExtents.Text = Localizer.GetString("EXUI_Zoom_to_Extents_Pipe_Network_View");
            this.mnNvPanToCenter.Text = Localizer.GetString("EXUI_Pan_to_Center_Pipe_Network_View");
            this.mnNvOptions.Text = Localizer.GetString("EXUI_Preferences_Open");

            // EXUI_Pipe_Run_Interval is shared with the pressure pipe run interval label.
            this.lbPipeRunInterval.Text = Localizer.GetString("EXUI_Pipe_Run_Interval");

            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Pressure Networks
            this.tPagePressureNetworks.ToolTipText = Localizer.GetString("EUIcategoryPressureNetworks");
            this.tPagePressureNetworks.ImageIndex = CvxIconIndexes.PressureNetwork;
            // The pressure pipe, fitting and appurtenance pages each have their own icon constant
            // rather than the generic one used by the gravity network pages.
            this.tPagePressurePipes.ImageIndex = CvxIconIndexes.PressurePipe;
            this.tPagePressureFittings.ImageIndex = CvxIconIndexes.PressureFitting;
            this.tPagePressureAppurtenances.ImageIndex = CvxIconIndexes.PressureAppurtenance;
            // The pressure pipe run page uses the same image index as the pressure networks tab.
            this.tPagePressurePipeRun.ImageIndex = CvxIconIndexes.PressureNetwork;
            this.tPagePressurePartPropertySets.ImageIndex = CvxIconIndexes.PropertySet;

            // The pressure tab's create drop-down tooltip and its creation menu caption use
            // different keys.
            this.ddCreatePressureNetwork.ToolTipText = Localizer.GetString("EXUI_Create_Pressure_Network");
            // The colon is appended in code. For a translation "Run", the caption reads "Run:".
            this.lbPressurePipeRun.Text = Localizer.GetString("EXUI_Pressure_Pipe_Run") + ":";
            this.ddPressurePipeRun.Text = CvxStringConversions.strNone;
            // The pressure pipe run drop-down starts at strNone, with a tooltip from its own
            // _ToolTip key rather than the label key.
            this.ddPressurePipeRun.ToolTipText = Localizer.GetString("EXUI_Pressure_Pipe_Run_ToolTip");
            this.lbPressureNetworkCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            this.ddPressureNetworkCompareTo.Text = CvxStringConversions.strNone;
            // This comparison tooltip key is the same one the gravity network tab uses.
            this.ddPressureNetworkCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object_for_Pipe_Run_and_Profile_View");
            this.btnSearchPressureNetworks.ToolTipText = Localizer.GetString("EXUI_Search_Open");
            // The property set check box shares the sub-object property set tooltip with the point
            // group and gravity network tabs.
            this.cbShowPressureNetworkPropertySets.ToolTipText = Localizer.GetString("EXUI_Show_SubObject_Property_Sets");

            this.ddPressureNetworksTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Pressure_Networks");
            // The pressure layout drop-down is filled from PressureNetworksPanesLayout with
            // ilPressureNetworkPanesLayout.
            populate_TabLayoutButtonDropDownItems(this.ddPressureNetworksTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PressureNetworksPanesLayout.ViewWithPressureNetworksAndParts), ilPressureNetworkPanesLayout);

            // Only one pressure network creation caption is set, with the _Open suffix in its key.
            this.mnCreatePressureNetwork.Text = Localizer.GetString("EXUI_Create_Pressure_Network_by_Path_Open");

            // buttons that appear on pressure view pane when viewing a pipe run profile or network
            this.ddRvScaleFactor.Text = Localizer.GetString("EXUI_Scale_1_1");
            // The pressure pane uses station-elevation wording for scale and, like the network
            // pane, the distance-only caption for its station item.
            this.ddRvScaleFactor.ToolTipText = Localizer.GetString("EXUI_Scale_Factor_Station_Elevation");
            this.ddbtnRvZoomMode.ToolTipText = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmRvZoomModeAll.Text = Localizer.GetString("EXUI_Zoom_Mode__All");
            // As in the gravity network view, the StationOnly item is given the distance-only
            // caption.
            this.ddItmRvZoomModeStationOnly.Text = Localizer.GetString("EXUI_Zoom_Mode_Distance_Only");
            this.ddItmRvZoomModeElevOnly.Text = Localizer.GetString("EXUI_Zoom_Mode__Elevation_Only");
            // The pressure pane shares the grid, axis and text keys with every other pane.
            this.btnRvShowGrid.Text = Localizer.GetString("EXUI_Grid");
            this.btnRvShowGrid.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid");
            this.btnRvShowAxis.Text = Localizer.GetString("EXUI_Axis");
            this.btnRvShowAxis.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Axis");
            this.btnRvShowText.Text = Localizer.GetString("EXUI_Text");
            this.btnRvShowText.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Text");
            // The profile and reference toggles appear only on this pane, each with a caption key
            // and a tooltip key naming the profile it shows.
            this.btnRvShowPipeRunProfile.Text = Localizer.GetString("EXUI_Profile");
            this.btnRvShowPipeRunProfile.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Pipe_Run_Profile");
            this.btnRvShowReferenceProfile.Text = Localizer.GetString("EXUI_Reference");
            this.btnRvShowReferenceProfile.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Reference_Profile");
            // The centerline toggle reuses the C_L keys of the network pane.
            this.btnRvShowCLs.Text = Localizer.GetString("EXUI_C_L");
            this.btnRvShowCLs.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Part_Centerlines");
            // The pipe run profile name starts as strNone; only its text and icon are set here.
            this.lbRvPipeRunProfileName.Text = CvxStringConversions.strNone;
            this.lbRvPipeRunProfileName.ToolTipText = Localizer.GetString("EXUI_Pressure_View_Pipe_Run_Profile_Name");
            // ImageList.Images throws ArgumentOutOfRangeException when index 18 is not in
            // imageList_16, so this line needs the list to hold at least 19 images.
            this.lbRvPipeRunProfileName.Image = imageList_16.Images[18];     // SP_Profile
            this.lbRvReferenceProfileName.Text = CvxStringConversions.strNone;
            this.lbRvReferenceProfileName.ToolTipText = Localizer.GetString("EXUI_Pressure_View_ReferenceProfile_Name");
            // This reads the same image slot as the pipe run profile label, so it has the same
            // requirement that imageList_16 holds at least 19 images.
            this.lbRvReferenceProfileName.Image = imageList_16.Images[18];   // SP_Profile
            // The caption combines the translated label with the "none" placeholder. For a label
            // "Offset" it shows "Offset: " followed by strNone, until an offset is known.
            this.lbRvProfileOffset.Text = string.Format("{0}: {1}", Localizer.GetString("EXUI_Pressure_View_VerticalOffset"), CvxStringConversions.strNone);
            // The tooltip reuses the label key without the appended value, so it stays fixed while
            // the caption changes.
            this.lbRvProfileOffset.ToolTipText = Localizer.GetString("EXUI_Pressure_View_VerticalOffset");
            // The placeholder caption key is shared, while the tooltip key names the pressure pipe
            // run.
            this.lblPressureCursorCoords.Text = Localizer.GetString("EXUI__0_000_0_000");
            this.lblPressureCursorCoords.ToolTipText = Localizer.GetString("EXUI_Pressure_Pipe_Run_Coordinates");

            // The context menu items read the shared Copy and Preferences keys and the
            // pressure-view zoom and pan keys.
            this.mnRvCopy.Text = Localizer.GetString("EXUI_Copy");
            this.mnRvZoomToViewportExtents.Text = Localizer.GetString("EXUI_Zoom_to_Extents_AutoCAD_Viewport");
            this.mnRvZoomToExtents.Text = Localizer.GetString("EXUI_Zoom_to_Extents_Pressure_Network_View");
            this.mnRvPanToCenter.Text = Localizer.GetString("EXUI_Pan_to_Center_Pressure_Network_View");
            this.mnRvOptions.Text = Localizer.GetString("EXUI_Preferences_Open");

            // The interval label uses the same key as the gravity network pipe run interval.
            this.lbPressurePipeRunInterval.Text = Localizer.GetString("EXUI_Pipe_Run_Interval");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Sample Lines
            this.tPageSampleLineGroups.ToolTipText = Localizer.GetString("EUIcategorySampleLineGroups");
            // The sample line groups tab takes the SampleLineGroup icon, and its lines and points
            // pages the generic one.
            this.tPageSampleLineGroups.ImageIndex = CvxIconIndexes.SampleLineGroup;
            this.tPageSampleLines.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageSampleLinePoints.ImageIndex = CvxIconIndexes.ObjectGeneric;

            // The sample line station navigator reuses the corridor pane's Go_to keys, so the two
            // navigators match.
            this.btnCreateSampleLines.ToolTipText = Localizer.GetString("EXUI_Create_Sample_Lines_Open");
            this.btnSvMoveToStartStation.ToolTipText = Localizer.GetString("EXUI_Go_to_Start_Station");
            this.btnSvMoveToPreviousStation.ToolTipText = Localizer.GetString("EXUI_Go_to_Previous_Station");
            this.cbSvStationList.ToolTipText = Localizer.GetString("EXUI_Go_to_Station");
            this.btnSvMoveToNextStation.ToolTipText = Localizer.GetString("EXUI_Go_to_Next_Station");
            this.btnSvMoveToEndStation.ToolTipText = Localizer.GetString("EXUI_Go_to_End_Station");
            // The primary section label and its drop-down use separate keys, one for the caption
            // and one for the tooltip.
            this.lblSvPrimaryLine.Text = Localizer.GetString("EXUI_Primary_Section_Label");
            this.ddSvPrimarySection.ToolTipText = Localizer.GetString("EXUI_Primary_Section");
            this.lbSampleLineCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            // The sample line comparison drop-down starts at strNone and uses the shared
            // comparison tooltip.
            this.ddSampleLineCompareTo.Text = CvxStringConversions.strNone;
            this.ddSampleLineCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object");
            this.btnSearchSampleLineGroups.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddSampleLinesTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Sample_Line_Groups");
            // The sample line layout drop-down is filled from SampleLinesPanesLayout with
            // ilSampleLinePanesLayout.
            populate_TabLayoutButtonDropDownItems(this.ddSampleLinesTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SampleLinesPanesLayout.ViewWithSampleLineGroupsAndLines), ilSampleLinePanesLayout);

            // buttons that appear on sample line view pane when viewing a selected sample line group
            this.ddSvScaleFactor.Text = Localizer.GetString("EXUI_Scale_1_1");
            // The sample line pane is an offset-elevation view, with offset scale wording and the
            // Offset_Only zoom item.
            this.ddSvScaleFactor.ToolTipText = Localizer.GetString("EXUI_Scale_Factor_Offset_Elevation");
            this.ddbtnSvZoomMode.ToolTipText = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmSvZoomModeAll.Text = Localizer.GetString("EXUI_Zoom_Mode__All");
            this.ddItmSvZoomModeOffsetOnly.Text = Localizer.GetString("EXUI_Zoom_Mode_Offset_Only");
            this.ddItmSvZoomModeElevOnly.Text = Localizer.GetString("EXUI_Zoom_Mode__Elevation_Only");
            this.btnSvShowGrid.Text = Localizer.GetString("EXUI_Grid");
            this.btnSvShowGrid.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Grid");
            this.btnSvShowAxis.Text = Localizer.GetString("EXUI_Axis");
            this.btnSvShowAxis.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Axis");
            this.btnSvShowOrds.Text = Localizer.GetString("EXUI_Ords");
            this.btnSvShowOrds.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Ordinates");
            this.btnSvShowTicks.Text = Localizer.GetString("EXUI_Ticks");
            this.btnSvShowTicks.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Ticks");
            this.btnSvShowText.Text = Localizer.GetString("EXUI_Text");
            this.btnSvShowText.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Text");
            this.btnSvShowShading.Text = Localizer.GetString("EXUI_Shading");
            // The shading tooltip key names the primary section, which matches the primary section
            // drop-down above.
            this.btnSvShowShading.ToolTipText = Localizer.GetString("EXUI_Show_Hide_Ground_Shading_for_Primary_Section");
            this.lblSvCursorCoords.Text = Localizer.GetString("EXUI__0_000_0_000");
            this.lblSvCursorCoords.ToolTipText = Localizer.GetString("EXUI_Section_Coordinates_Offset_Elevation");
            this.mnSvCopy.Text = Localizer.GetString("EXUI_Copy");
            // These zoom and pan keys are section-view variants, separate from the corridor pane's
            // keys.
            this.mnSvZoomToExtents.Text = Localizer.GetString("EXUI_Zoom_to_Offset_Extents_Section_View");
            this.mnSvPanToCenter.Text = Localizer.GetString("EXUI_Pan_to_Alignment_Section_View");
            this.mnSvOptions.Text = Localizer.GetString("EXUI_Preferences_Open");
            // The two viewport items carry keys naming the sample line and the viewport; both keys
            // have a double underscore and a trailing underscore that must be kept.
            this.mnSvPanToSampleLineVp.Text = Localizer.GetString("EXUI_Pan_to_Sample_Line__AutoCAD_Viewport_");
            this.mnSvZoomToSampleLineVp.Text = Localizer.GetString("EXUI_Zoom_to_Sample_Line__AutoCAD_Viewport_");

            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Property Set Definitions
            this.tPagePropertySetDefs.ToolTipText = Localizer.GetString("EUIcategoryPropertySetDefinitions");
            // The property set definitions tab has a single page with the PropertySet icon.
            this.tPagePropertySetDefs.ImageIndex = CvxIconIndexes.PropertySet;
            // The add and remove reference buttons get tooltips only, each from its own key.
            this.btnPSetRefAdd.ToolTipText = Localizer.GetString("EXUI_AddPropertySetReferences");
            this.btnPSetRefRemove.ToolTipText = Localizer.GetString("EXUI_RemoveSelectedPropertySetReferences");
            // EXUI_DefinePropertySets is shared by this button and btnManagePropertySets on the
            // object property sets toolbar.
            this.btnManagePropertySetDefs.ToolTipText = Localizer.GetString("EXUI_DefinePropertySets");
            this.btnSearchPropertySetDefs.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddPropertySetDefsTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_PropertySetDefinitions");
            // The property set definitions layout drop-down uses PropertySetDefsPanesLayout and
            // ilPropertySetDefsPanesLayout.
            populate_TabLayoutButtonDropDownItems(this.ddPropertySetDefsTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PropertySetDefsPanesLayout.PropertySetDefsAndAppliedObjects), ilPropertySetDefsPanesLayout);

            // Clearing the filter combo before the fill also drops its selection, so the chosen
            // filter has to be applied again after a repeated call.
            this.cbPropertySetDefsFilter.ToolTipText = Localizer.GetString("EXUI_Property_Set_Filtering_Preferences");
            this.cbPropertySetDefsFilter.Items.Clear();
            // There are seven property set definition filter entries, added as text in this order
            // after the list has been cleared.
            this.cbPropertySetDefsFilter.Items.AddRange(new object[] { CvxLocalize.PropertySetDefFilterEnumToText(CvxPropertySetDefsFilter.ShowAllPropertySetDefs),
                                                                       CvxLocalize.PropertySetDefFilterEnumToText(CvxPropertySetDefsFilter.ShowVisiblePropertySetDefs),
                                                                       CvxLocalize.PropertySetDefFilterEnumToText(CvxPropertySetDefsFilter.ShowHiddenPropertySetDefs),
                                                                       CvxLocalize.PropertySetDefFilterEnumToText(CvxPropertySetDefsFilter.ShowReferencedPropertySetDefs),
                                                                       CvxLocalize.PropertySetDefFilterEnumToText(CvxPropertySetDefsFilter.ShowUnreferencedPropertySetDefs),
                                                                       CvxLocalize.PropertySetDefFilterEnumToText(CvxPropertySetDefsFilter.ShowViolatedPropertySetDefs),
                                                                       CvxLocalize.PropertySetDefFilterEnumToText(CvxPropertySetDefsFilter.ShowUnviolatedPropertySetDefs) });
            // This is kept after the fill, like the other filter combos, so the entries already
            // exist when the width is set.
            setToolStripComboBoxWidth(this.tsPropertySetDefs, this.cbPropertySetDefsFilter);

            // The reference filter label reuses the shared Filter_by caption, with a tooltip key
            // naming the object type filter.
            this.lbPropertySetRefsFilter.Text = Localizer.GetString("EXUI_Filter_by");
            this.ddPropertySetRefsFilter.ToolTipText = Localizer.GetString("EXUI_Filter_PropertySet_ByObjectType");


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Blocks
            this.tPageBlocks.ToolTipText = Localizer.GetString("EUIcategoryBlocks");
            // The blocks tab takes the Block icon; references and attributes are generic, and the
            // property set page uses PropertySet.
            this.tPageBlocks.ImageIndex = CvxIconIndexes.Block;
            this.tPageBlockRefs.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageBlockAttribs.ImageIndex = CvxIconIndexes.ObjectGeneric;
            this.tPageBlockRefPropertySets.ImageIndex = CvxIconIndexes.PropertySet;
            // This tooltip key has an _Open suffix and differs from the point tab's menu caption
            // key for the same block-from-points action.
            this.btnCreateBlock.ToolTipText = Localizer.GetString("EXUI_Create_Blocks_from_COGO_Points_Open");
            this.lbBlockRefCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            this.ddBlockRefCompareTo.Text = CvxStringConversions.strNone;
            this.ddBlockRefCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object");
            this.btnSearchBlocks.ToolTipText = Localizer.GetString("EXUI_Search_Open");

            this.ddBlocksTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_AutoCAD_Blocks");
            // The block layout drop-down uses BlocksPanesLayout and ilBlockPanesLayout.
            populate_TabLayoutButtonDropDownItems(this.ddBlocksTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.BlocksPanesLayout.BlocksRefsAttribs), ilBlockPanesLayout);


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem ObjectSets / Report Builder
            this.tPageObjectSets.ToolTipText = Localizer.GetString("EUIcategoryReportBuilder");
            // The object sets tab reads its tooltip from EUIcategoryReportBuilder, so its category
            // wording is report builder, not object sets.
            this.tPageObjectSets.ImageIndex = CvxIconIndexes.ObjectSet;
            // The object set content page uses the same image as the object sets tab.
            this.tPageObjectSetContent.ImageIndex = CvxIconIndexes.ObjectSet;
            this.tPageObjectSetItemDetails.ImageIndex = CvxIconIndexes.ObjectGeneric;
            // The add and delete object set buttons get tooltips only.
            this.btnAddObjectSet.ToolTipText = Localizer.GetString("EXUI_New_Object_Set_Open");
            this.btnDeleteObjectSet.ToolTipText = Localizer.GetString("EXUI_Delete_Object_Set");
            // The run buttons and the history button each get a caption and a longer tooltip, so
            // their translated caption lengths set their toolbar widths.
            this.btnRunActions.Text = Localizer.GetString("EXUI_Run_All_Actions");
            this.btnRunActions.ToolTipText = Localizer.GetString("EXUI_Run_All_Object_Set_Actions");
            this.btnRunThisAction.Text = Localizer.GetString("EXUI_Run_Selected_Action");
            this.btnRunThisAction.ToolTipText = Localizer.GetString("EXUI_Run_Selected_Object_Set_Action");
            this.btnReportHistory.Text = Localizer.GetString("EXUI_View_History");
            this.btnReportHistory.ToolTipText = Localizer.GetString("EXUI_View_File_Output_History");

            // The object set layout drop-down is filled from ObjectSetsPanesLayout with
            // ilObjectSetPanesLayout.
            this.ddObjectSetsTabLayout.ToolTipText = Localizer.GetString("EXUI_Modify_Pane_Layout_for_Object_Sets");
            populate_TabLayoutButtonDropDownItems(this.ddObjectSetsTabLayout, NetApi.GetEnumAsDictionary(ObreRel.C3D.ProjectExplorer.CvxUiLayouts.ObjectSetsPanesLayout.ObjectSetsContentAndDetail), ilObjectSetPanesLayout);

            this.btnAddObjectsToObjectSet.ToolTipText = Localizer.GetString("EXUI_Add_Remove_Objects_to_from_Object_Set");
            // The four move buttons each get a tooltip from their own key, naming up, down, top or
            // bottom.
            this.btnObjectSetItemMoveUp.ToolTipText = Localizer.GetString("EXUI_Move_up");
            this.btnObjectSetItemMoveDown.ToolTipText = Localizer.GetString("EXUI_Move_down");
            this.btnObjectSetItemMoveTop.ToolTipText = Localizer.GetString("EXUI_Move_to_top");
            this.btnObjectSetItemMoveBottom.ToolTipText = Localizer.GetString("EXUI_Move_to_bottom");
            // Removing the selected item and clearing the set use different keys, so the two
            // tooltips can tell the actions apart.
            this.btnObjectSetItemRemove.ToolTipText = Localizer.GetString("EXUI_Remove_Selected_Item_from_Object_Set");
            this.btnClearObjectSet.ToolTipText = Localizer.GetString("EXUI_Remove_All_Items_from_this_Object_Set");
            this.btnObjectSetItemUseObjectTable.ToolTipText = Localizer.GetString("EXUI_Use_Hide_Object_Table_or_Sub_Object_Tables");
            // The add-filter button gets a caption and a tooltip, while the remove-filter button
            // below gets only a tooltip, from the shared Remove_Filter key.
            this.btnAddObjectSetItemFilter.Text = Localizer.GetString("EXUI_Filter_by_Open");
            this.btnAddObjectSetItemFilter.ToolTipText = Localizer.GetString("EXUI_ObjectSetItem_FilterBy_Tooltip");
            this.btnRemoveObjectSetItemFilter.ToolTipText = Localizer.GetString("EXUI_Remove_Filter");
            // The notes button reads EXUI_EditNotes, a key written without an underscore between
            // the words.
            this.btnObjectSetItemNotes.ToolTipText = Localizer.GetString("EXUI_EditNotes");
            this.lbObjectSetItemCompareTo.Text = Localizer.GetString("EUI_LBL_CompareTo");
            // The object set item comparison drop-down starts at strNone, with the shared
            // comparison tooltip.
            this.ddObjectSetItemCompareTo.Text = CvxStringConversions.strNone;
            this.ddObjectSetItemCompareTo.ToolTipText = Localizer.GetString("EXUI_Select_Comparison_Object");

            // The list is cleared before the columns are added, so calling this again cannot give
            // duplicate column ids.
            this.objectSetDataColumns.Clear();
            // Column ids run 0 to 8 in the order they appear. The trailing numbers are a separate
            // sequence, 1,0,2,8,3,4,5,6,7, which uses each value from 0 to 8 once; keep both sets
            // unique when adding or moving a column.
            this.objectSetDataColumns.AddRange(new DataColumn[] { new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Object_Set_Name"), DataColumnDisplayType.Editable, 1),
                                                                  new DataColumn(1, HorizontalAlignment.Center, DataColumnValueType.IntegerValue, true, Localizer.GetString("EXOS_Objects"), DataColumnDisplayType.Editable, 0),
                                                                  new DataColumn(2, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Action"), DataColumnDisplayType.Editable, 2),
                                                                  new DataColumn(3, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Action_Type"), DataColumnDisplayType.Editable, 8),
                                                                  new DataColumn(4, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Layout_Style"), DataColumnDisplayType.Editable, 3),
                                                                  new DataColumn(5, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Report_Style"), DataColumnDisplayType.Editable, 4),
                                                                  new DataColumn(6, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Table_Style"), DataColumnDisplayType.Editable, 5),
                                                                  new DataColumn(7, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Output_Path_Insert_Point"), DataColumnDisplayType.Editable, 6),
                                                                  new DataColumn(8, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Output_File"), DataColumnDisplayType.Editable, 7) });

            // The list is cleared first so that running this method again leaves exactly ten
            // columns.
            this.objectSetItemDataColumns.Clear();
            // Column ids run 0 to 9. The first four columns have no display type or trailing
            // number. The six editable columns carry 3,4,5,2,1,6, which uses each value from 1 to
            // 6 once.
            this.objectSetItemDataColumns.AddRange(new DataColumn[] { new DataColumn(0, HorizontalAlignment.Center, DataColumnValueType.IntegerValue, true, Localizer.GetString("EXOS_Index")),
                                                                      new DataColumn(1, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Object_Name")),
                                                                      new DataColumn(2, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Parent_Name")),
                                                                      new DataColumn(3, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Object_Type")),
                                                                      new DataColumn(4, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Sub_Object_Type"), DataColumnDisplayType.Editable, 3),
                                                                      new DataColumn(5, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_ObjectTableLayout"), DataColumnDisplayType.Editable, 4),
                                                                      new DataColumn(6, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_SubObjectTableLayout"), DataColumnDisplayType.Editable, 5),
                                                                      new DataColumn(7, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Filter_by"), DataColumnDisplayType.Editable, 2),
                                                                      new DataColumn(8, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("LAYS_CompareTo"), DataColumnDisplayType.Editable, 1),
                                                                      new DataColumn(9, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("EXOS_Notes"), DataColumnDisplayType.Editable, 6) });


            // ToolStripTabItems and ToolStripButtons on ToolStripTabItem Object Property Sets
            this.btnManagePropertySets.ToolTipText = Localizer.GetString("EXUI_DefinePropertySets");
            // The object property sets toolbar gets tooltips for define, add and remove. The
            // define key is the same as on the definitions tab.
            this.btnPropertySetAdd.ToolTipText = Localizer.GetString("EXUI_AddPropertySet");
            this.btnPropertySetRemove.ToolTipText = Localizer.GetString("EXUI_RemovePropertySet");
            // The Find label reuses the corridor search label's key.
            this.lblPropertySetFind.Text = Localizer.GetString("EXUI_Find");
            // The property set search drop-down gets its own tooltip key before its items are
            // rebuilt.
            this.ddPropertySetFindBy.ToolTipText = Localizer.GetString("EXUI_Search_PropertySets_Tooltip");
            // Clearing first means a repeated call builds a fresh set of items and never
            // duplicates the list.
            this.ddPropertySetFindBy.DropDownItems.Clear();
            // As with the corridor search menu, Tag carries the search type enum, so the handler
            // never needs to parse the localized caption.
            this.ddPropertySetFindBy.DropDownItems.AddRange(new[] { new ToolStripMenuItem { Text = CvxLocalize.PropertySetSearchTypeEnumToText(CvxPropertySetSearchType.PropertyNameAndValue), ImageIndex = 166, Tag = CvxPropertySetSearchType.PropertyNameAndValue },
                                                                    new ToolStripMenuItem { Text = CvxLocalize.PropertySetSearchTypeEnumToText(CvxPropertySetSearchType.PropertyValue),        ImageIndex = 166, Tag = CvxPropertySetSearchType.PropertyValue },
                                                                    new ToolStripMenuItem { Text = CvxLocalize.PropertySetSearchTypeEnumToText(CvxPropertySetSearchType.PropertyName),         ImageIndex = 166, Tag = CvxPropertySetSearchType.PropertyName },
                                                                    new ToolStripMenuItem { Text = CvxLocalize.PropertySetSearchTypeEnumToText(CvxPropertySetSearchType.PropertySetName),       ImageIndex = 166, Tag = CvxPropertySetSearchType.PropertySetName } });
            // Each item gets exactly one handler, attached to the newly created items; the cleared
            // ones take their handlers away with them.
            foreach (ToolStripMenuItem m in this.ddPropertySetFindBy.DropDownItems) m.Click += new System.EventHandler(ddPropertySetFindBy_ItemClicked);


            // button text
            this.btnLayout.Text = Localizer.GetString("EXUI_Layout_Open");
            // The three main buttons get captions that end in _Open keys, and each is paired with
            // a titled tooltip below.
            this.btnPreferences.Text = Localizer.GetString("EXUI_Preferences_Open");
            // The reset button's caption key is separate from its tooltip title and description
            // keys.
            this.btnReset.Text = Localizer.GetString("EXUI_Reset_Open");

            // help button text
            this.btnHelp.Text = Localizer.GetString("OUI_Help");

            // tooltips
            this.ttPreferences.ToolTipTitle = Localizer.GetString("EXUI_User_Interface_Preferences");
            // A WinForms ToolTip has one title shared by every control it covers, so ttPreferences
            // should be used only for this button.
            this.ttPreferences.SetToolTip(this.btnPreferences, Localizer.GetString("EXUI_Customize_Preferences_Description"));

            // Each of the three ToolTip components pairs one localized title with one button's
            // localized description, so each button needs both a title key and a description key.
            this.ttLayout.ToolTipTitle = Localizer.GetString("EXUI_User_Interface_Layout");
            // The layout tooltip has its own ToolTip component so it can have a different title
            // from the preferences one.
            this.ttLayout.SetToolTip(this.btnLayout, Localizer.GetString("EXUI_Customize_Layout_Description"));

            // The reset description key ends in an underscore. Localizer.GetString receives it
            // exactly as written, so the resource entry it matches must carry the same trailing
            // character.
            this.ttReset.ToolTipTitle = Localizer.GetString("EXUI_User_Interface_Reset");
            // The reset button uses a third ToolTip component for the same reason: each one keeps
            // its own title.
            this.ttReset.SetToolTip(this.btnReset, Localizer.GetString("EXUI_Reset_the_Preferences_and_or_Layout_Options_for_the_ProjectExplorer_window_"));
        }
        #endregion Helper Methods
    }
}
