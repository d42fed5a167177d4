/*
 * Pushes the values held in the form's preferencesStyle object onto the Explorer window's controls
 * in one pass. It sets tab page visibility, viewer background colors, filter combo selections,
 * pane layout drop-down images and pane layouts, exaggerated-scale labels, viewer toggle buttons,
 * list view setup, and the quick report and quick table settings. Every setting is read from the
 * same preferencesStyle instance, so that object must be loaded before this method runs. The
 * toggle buttons are set with their own CheckedChanged handler detached and then reattached, while
 * the filter combos and the pipe lock button are assigned without detaching anything.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Civil.DatabaseServices;
using System.Drawing.Imaging;
using DbException = System.Data.Common.DbException;
using System.Text;
using System.Linq.Expressions;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        /// <summary>
        /// Apply user defined styles and setting to the Explorer window
        /// </summary>
        void applyPreferencesStyleToExplorerForm()
        {
            // Show or hide tab pages based on preferences setting
            hideOrShowExplorerTab(preferencesStyle.UiShowAlignments, tPageAlignments);
            // Each tab page from alignments through blocks is passed together with its own boolean
            // preference, starting with the alignments call just above. Adding a tab to this list
            // means adding one more pair of flag and page in the same form.
            hideOrShowExplorerTab(preferencesStyle.UiShowAssemblies, tPageAssemblies);
            hideOrShowExplorerTab(preferencesStyle.UiShowBaseSubassemblies, tPageBaseSubassemblies);
            hideOrShowExplorerTab(preferencesStyle.UiShowCorridors, tPageCorridors);
            hideOrShowExplorerTab(preferencesStyle.UiShowPointGroups, tPagePointGroups);
            hideOrShowExplorerTab(preferencesStyle.UiShowSurfaces, tPageSurfaces);
            hideOrShowExplorerTab(preferencesStyle.UiShowFeatureLines, tPageFeatureLines);
            hideOrShowExplorerTab(preferencesStyle.UiShowParcels, tPageParcels);
            hideOrShowExplorerTab(preferencesStyle.UiShowCatchments, tPageCatchments);
            hideOrShowExplorerTab(preferencesStyle.UiShowPipeNetworks, tPagePipeNetworks);
            hideOrShowExplorerTab(preferencesStyle.UiShowPressureNetworks, tPagePressureNetworks);
            hideOrShowExplorerTab(preferencesStyle.UiShowSampleLineGroups, tPageSampleLineGroups);
            hideOrShowExplorerTab(preferencesStyle.UiShowPropertySetDefs, tPagePropertySetDefs);
            hideOrShowExplorerTab(preferencesStyle.UiShowBlocks, tPageBlocks);

            // View Background colors
            pBoxProfileView.BackColor = preferencesStyle.ProfileViewBackgroundColor.Color;
            // The preference entries wrap a color rather than holding one, so their Color member
            // is what gets assigned. A picture box's BackColor shows wherever its image does not
            // cover the control, and the profile view box just above follows the same rule.
            pBoxAssemblyView.BackColor = preferencesStyle.AssemblyViewBackgroundColor.Color;
            pBoxSubassemblyView.BackColor = preferencesStyle.SubassemblyViewBackgroundColor.Color;
            pBoxFeatureLineView.BackColor = preferencesStyle.FeatureLineViewBackgroundColor.Color;
            pBoxSectionView.BackColor = preferencesStyle.SectionViewBackgroundColor.Color;
            pBoxNetworkView.BackColor = preferencesStyle.NetworkViewBackgroundColor.Color;
            pBoxPressureView.BackColor = preferencesStyle.PressureViewBackgroundColor.Color;
            pBoxCorridorView.BackColor = preferencesStyle.CorridorViewBackgroundColor.Color;

            // Filters
            cbAlignmentPiFilter.SelectedIndex = (int)preferencesStyle.UiAlignmentPiFilterStyle;
            // The enum value is cast to its integer and used directly as a list position, as in
            // the alignment PI line above. The declaration order of each filter enum must
            // therefore match the item order in its combo box; a value whose integer is 2 selects
            // the third item. An integer below -1, or at or past the item count, makes
            // ComboBox.SelectedIndex throw ArgumentOutOfRangeException.
            cbAssemblyFilter.SelectedIndex = (int)preferencesStyle.UiAssemblyFilterStyle;
            cbBaseSubassemblyFilter.SelectedIndex = (int)preferencesStyle.UiBaseSubassemblyFilterStyle;
            // These four are the only filter combos set in this method. No SelectedIndexChanged
            // handler is detached for them, so any handler on a combo runs when its index actually
            // changes.
            cbPropertySetDefsFilter.SelectedIndex = (int)preferencesStyle.UiPropertySetDefsFilterStyle;

            // Tabs Layouts
            ddAlignmentsTabLayout.Image = setPaneLayoutDropDownImage(ilAlignmentPanesLayout, (int)preferencesStyle.UiPaneLayoutAlignments);
            // The same enum-to-integer cast drives the layout. setPaneLayoutDropDownImage receives
            // the tab's own image list and that integer, and returns the image shown on the tab's
            // layout drop-down. This way the drop-down reflects the stored layout before the panes
            // themselves are arranged further down.
            ddAssembliesTabLayout.Image = setPaneLayoutDropDownImage(ilAssemblyPanesLayout, (int)preferencesStyle.UiPaneLayoutAssemblies);
            ddBaseSubassembliesTabLayout.Image = setPaneLayoutDropDownImage(ilBaseSubassemblyPanesLayout, (int)preferencesStyle.UiPaneLayoutBaseSubassemblies);
            ddCorridorsTabLayout.Image = setPaneLayoutDropDownImage(ilCorridorPanesLayout, (int)preferencesStyle.UiPaneLayoutCorridors);
            ddPointGroupsTabLayout.Image = setPaneLayoutDropDownImage(ilPointGroupPanesLayout, (int)preferencesStyle.UiPaneLayoutPointGroups);
            ddSurfacesTabLayout.Image = setPaneLayoutDropDownImage(ilSurfacePanesLayout, (int)preferencesStyle.UiPaneLayoutSurfaces);
            ddFeatureLinesTabLayout.Image = setPaneLayoutDropDownImage(ilFeatureLinesPanesLayout, (int)preferencesStyle.UiPaneLayoutFeatureLines);
            ddParcelsTabLayout.Image = setPaneLayoutDropDownImage(ilParcelsPanesLayout, (int)preferencesStyle.UiPaneLayoutParcels);
            ddCatchmentsTabLayout.Image = setPaneLayoutDropDownImage(ilCatchmentsPanesLayout, (int)preferencesStyle.UiPaneLayoutCatchments);
            ddPipeNetworksTabLayout.Image = setPaneLayoutDropDownImage(ilPipeNetworkPanesLayout, (int)preferencesStyle.UiPaneLayoutPipeNetworks);
            ddPressureNetworksTabLayout.Image = setPaneLayoutDropDownImage(ilPressureNetworkPanesLayout, (int)preferencesStyle.UiPaneLayoutPressureNetworks);
            ddSampleLinesTabLayout.Image = setPaneLayoutDropDownImage(ilSampleLinePanesLayout, (int)preferencesStyle.UiPaneLayoutSampleLines);
            ddPropertySetDefsTabLayout.Image = setPaneLayoutDropDownImage(ilPropertySetDefsPanesLayout, (int)preferencesStyle.UiPaneLayoutPropertySetDefs);
            ddBlocksTabLayout.Image = setPaneLayoutDropDownImage(ilBlockPanesLayout, (int)preferencesStyle.UiPaneLayoutBlocks);
            ddObjectSetsTabLayout.Image = setPaneLayoutDropDownImage(ilObjectSetPanesLayout, (int)preferencesStyle.UiPaneLayoutObjectSets);
            // A single false value is passed to every setPaneLayoutFor call below. Because a bool
            // is passed by value here, no call can change what the next one receives, so every
            // pane layout is applied with the same flag.
            var tabSelectionChanged = false;
            // ExplorerTabs and Panes Layouts
            setPaneLayoutForAlignmentsTab(preferencesStyle.UiPaneLayoutAlignments, tabSelectionChanged);
            // Each tab's pane layout comes from the same preference that picked its drop-down
            // image above. The image and the arrangement are therefore driven by one stored value
            // and stay in step; changing one source without the other would let them disagree.
            setPaneLayoutForAssembliesTab(preferencesStyle.UiPaneLayoutAssemblies, tabSelectionChanged);
            setPaneLayoutForBaseSubassembliesTab(preferencesStyle.UiPaneLayoutBaseSubassemblies, tabSelectionChanged);
            setPaneLayoutForCorridorsTab(preferencesStyle.UiPaneLayoutCorridors, tabSelectionChanged);
            setPaneLayoutForPointGroupsTab(preferencesStyle.UiPaneLayoutPointGroups, tabSelectionChanged);
            setPaneLayoutForSurfacesTab(preferencesStyle.UiPaneLayoutSurfaces, tabSelectionChanged);
            setPaneLayoutForFeatureLinesTab(preferencesStyle.UiPaneLayoutFeatureLines, tabSelectionChanged);
            setPaneLayoutForParcelsTab(preferencesStyle.UiPaneLayoutParcels, tabSelectionChanged);
            setPaneLayoutForCatchmentsTab(preferencesStyle.UiPaneLayoutCatchments, tabSelectionChanged);
            setPaneLayoutForPipeNetworksTab(preferencesStyle.UiPaneLayoutPipeNetworks, tabSelectionChanged);
            setPaneLayoutForPressureNetworksTab(preferencesStyle.UiPaneLayoutPressureNetworks, tabSelectionChanged);
            setPaneLayoutForSampleLinesTab(preferencesStyle.UiPaneLayoutSampleLines, tabSelectionChanged);
            setPaneLayoutForPropertySetDefsTab(preferencesStyle.UiPaneLayoutPropertySetDefs, tabSelectionChanged);
            setPaneLayoutForBlocksTab(preferencesStyle.UiPaneLayoutBlocks, tabSelectionChanged);
            setPaneLayoutForObjectSetsTab(preferencesStyle.UiPaneLayoutObjectSets, tabSelectionChanged);

            // Pipe Network View
            cbLockToSelectedPipe.Checked = preferencesStyle.UiLockNetworkView;
            // The lock button's Checked value is assigned without detaching any handler, unlike
            // the toggle buttons below, so a CheckedChanged subscriber on it runs if the stored
            // value differs from the current state. The image call comes after that assignment and
            // passes imageList_16 along with the two image indexes as given.
            cbLockToSelectedPipe.SetToolStripButtonLockImage(imageList_16, 120, 119);

            // Each scale label formats its exaggeration with F2 under the invariant culture, which
            // gives two decimals and a period separator; 1.5 becomes "1.50" and 10 becomes
            // "10.00". That text is placed into the localized EXUI_ExaggeratedScale_ForViewer
            // string through string.Format. The localized text therefore needs a {0} placeholder
            // and no higher-numbered one, or string.Format throws FormatException.
            ddAvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.AssemblyViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
            ddUvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.SubassemblyViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
            ddPvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.ProfileViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
            ddFvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.FeatureLineViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
            // Because the invariant culture is used, the number in the label ignores regional
            // settings: a comma-decimal locale still shows 2.50. The words around the number still
            // come from the localized resource.
            ddSvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.SectionViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

            // The gravity network, pressure network and corridor viewers use the identical format.
            // Only the preference property and the target drop-down differ from the five lines
            // above.
            ddNvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.NetworkViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
            ddRvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.PressureViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));
            ddCvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.CorridorViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

            // Profile Display
            btnShowCorridorProfiles.CheckedChanged -= btnShowCorridorProfiles_CheckedChanged;
            // The handler is removed before Checked is assigned and restored after it, so loading
            // a preference does not run btnShowCorridorProfiles_CheckedChanged as a user click
            // would. The same three-step pattern repeats for every toggle through the subassembly
            // view. Removing a handler that is not subscribed does nothing, so the button ends
            // with the handler attached once, provided it held at most one subscription before.
            btnShowCorridorProfiles.Checked = preferencesStyle.ShowCorridorProfiles;
            // Reattaching must stay after the assignment. Moved above it, the assignment would
            // fire the handler; dropped entirely, later clicks on the button would no longer reach
            // this handler.
            btnShowCorridorProfiles.CheckedChanged += btnShowCorridorProfiles_CheckedChanged;

            btnShowCurbReturnProfiles.CheckedChanged -= btnShowCurbReturnProfiles_CheckedChanged;
            // CheckedChanged is raised only when the value actually changes. When the stored flag
            // already equals the button's state, the assignment is a no-op and the detach and
            // reattach leave things as they were.
            btnShowCurbReturnProfiles.Checked = preferencesStyle.ShowCurbReturnProfiles;
            btnShowCurbReturnProfiles.CheckedChanged += btnShowCurbReturnProfiles_CheckedChanged;

            btnShowEgProfiles.CheckedChanged -= btnShowEgProfiles_CheckedChanged;
            btnShowEgProfiles.Checked = preferencesStyle.ShowEgProfiles;
            btnShowEgProfiles.CheckedChanged += btnShowEgProfiles_CheckedChanged;

            btnShowFgProfiles.CheckedChanged -= btnShowFgProfiles_CheckedChanged;
            btnShowFgProfiles.Checked = preferencesStyle.ShowFgProfiles;
            btnShowFgProfiles.CheckedChanged += btnShowFgProfiles_CheckedChanged;

            btnShowTinSurfaces.CheckedChanged -= btnShowTinSurfaces_CheckedChanged;
            btnShowTinSurfaces.Checked = preferencesStyle.ShowTinSurfaces;
            btnShowTinSurfaces.CheckedChanged += btnShowTinSurfaces_CheckedChanged;

            btnShowTinVolumeSurfaces.CheckedChanged -= btnShowTinVolumeSurfaces_CheckedChanged;
            // TIN volume and grid volume surfaces have their own flags, separate from the plain
            // TIN and grid ones, so each of the four surface kinds is toggled independently.
            btnShowTinVolumeSurfaces.Checked = preferencesStyle.ShowTinVolumeSurfaces;
            btnShowTinVolumeSurfaces.CheckedChanged += btnShowTinVolumeSurfaces_CheckedChanged;

            btnShowGridSurfaces.CheckedChanged -= btnShowGridSurfaces_CheckedChanged;
            btnShowGridSurfaces.Checked = preferencesStyle.ShowGridSurfaces;
            btnShowGridSurfaces.CheckedChanged += btnShowGridSurfaces_CheckedChanged;

            btnShowGridVolumeSurfaces.CheckedChanged -= btnShowGridVolumeSurfaces_CheckedChanged;
            btnShowGridVolumeSurfaces.Checked = preferencesStyle.ShowGridVolumeSurfaces;
            btnShowGridVolumeSurfaces.CheckedChanged += btnShowGridVolumeSurfaces_CheckedChanged;

            btnShowFileProfiles.CheckedChanged -= btnShowFileProfiles_CheckedChanged;
            btnShowFileProfiles.Checked = preferencesStyle.ShowFileProfiles;
            btnShowFileProfiles.CheckedChanged += btnShowFileProfiles_CheckedChanged;

            btnShowOffsetProfiles.CheckedChanged -= btnShowOffsetProfiles_CheckedChanged;
            btnShowOffsetProfiles.Checked = preferencesStyle.ShowOffsetProfiles;
            btnShowOffsetProfiles.CheckedChanged += btnShowOffsetProfiles_CheckedChanged;

            btnShowSuperimposedProfiles.CheckedChanged -= btnShowSuperimposedProfiles_CheckedChanged;
            btnShowSuperimposedProfiles.Checked = preferencesStyle.ShowSuperimposedProfiles;
            btnShowSuperimposedProfiles.CheckedChanged += btnShowSuperimposedProfiles_CheckedChanged;

            // Property Sets
            cbShowPointGroupPropertySets.CheckedChanged -= cbShowPointGroupPropertySets_CheckedChanged;
            // The property set check boxes use the same detach, assign and reattach sequence as
            // the toolbar buttons. Their display is set from preferences without running
            // cbShowPointGroupPropertySets_CheckedChanged or the handlers of the two check boxes
            // that follow.
            cbShowPointGroupPropertySets.Checked = preferencesStyle.ShowPointGroupPropertySets;
            cbShowPointGroupPropertySets.CheckedChanged += cbShowPointGroupPropertySets_CheckedChanged;

            cbShowPipeNetworkPropertySets.CheckedChanged -= cbShowPipeNetworkPropertySets_CheckedChanged;
            cbShowPipeNetworkPropertySets.Checked = preferencesStyle.ShowPipeNetworkPropertySets;
            cbShowPipeNetworkPropertySets.CheckedChanged += cbShowPipeNetworkPropertySets_CheckedChanged;

            cbShowPressureNetworkPropertySets.CheckedChanged -= cbShowPressureNetworkPropertySets_CheckedChanged;
            cbShowPressureNetworkPropertySets.Checked = preferencesStyle.ShowPressureNetworkPropertySets;
            cbShowPressureNetworkPropertySets.CheckedChanged += cbShowPressureNetworkPropertySets_CheckedChanged;

            // View Options  
            // Section view
            btnSvShowAxis.CheckedChanged -= btnSvShowAxis_CheckedChanged;
            // The section view's axis, grid, ordinates, text, shading and ticks options each map
            // to one SectionView preference. Each button's own handler is detached while it is
            // set, so these six assignments do not trigger one another through those handlers.
            btnSvShowAxis.Checked = preferencesStyle.SectionViewShowAxis;
            btnSvShowAxis.CheckedChanged += btnSvShowAxis_CheckedChanged;

            btnSvShowGrid.CheckedChanged -= btnSvShowGrid_CheckedChanged;
            btnSvShowGrid.Checked = preferencesStyle.SectionViewShowGrid;
            btnSvShowGrid.CheckedChanged += btnSvShowGrid_CheckedChanged;

            btnSvShowOrds.CheckedChanged -= btnSvShowOrds_CheckedChanged;
            btnSvShowOrds.Checked = preferencesStyle.SectionViewShowOrdinates;
            btnSvShowOrds.CheckedChanged += btnSvShowOrds_CheckedChanged;

            btnSvShowText.CheckedChanged -= btnSvShowText_CheckedChanged;
            btnSvShowText.Checked = preferencesStyle.SectionViewShowText;
            btnSvShowText.CheckedChanged += btnSvShowText_CheckedChanged;

            btnSvShowShading.CheckedChanged -= btnSvShowShading_CheckedChanged;
            btnSvShowShading.Checked = preferencesStyle.SectionViewShowShading;
            btnSvShowShading.CheckedChanged += btnSvShowShading_CheckedChanged;

            btnSvShowTicks.CheckedChanged -= btnSvShowTicks_CheckedChanged;
            btnSvShowTicks.Checked = preferencesStyle.SectionViewShowTicks;
            btnSvShowTicks.CheckedChanged += btnSvShowTicks_CheckedChanged;

            // Corridor view
            btnCvShowAxis.CheckedChanged -= btnCvShowAxis_CheckedChanged;
            btnCvShowAxis.Checked = preferencesStyle.CorridorViewShowAxis;
            btnCvShowAxis.CheckedChanged += btnCvShowAxis_CheckedChanged;

            btnCvShowGrid.CheckedChanged -= btnCvShowGrid_CheckedChanged;
            btnCvShowGrid.Checked = preferencesStyle.CorridorViewShowGrid;
            btnCvShowGrid.CheckedChanged += btnCvShowGrid_CheckedChanged;

            btnCvShowShading.CheckedChanged -= btnCvShowOrds_CheckedChanged;
            // Each button is detached from and reattached to the method named in its pair, which
            // is not always the one matching its own name. btnCvShowShading reads
            // CorridorViewShowShading but is paired with btnCvShowOrds_CheckedChanged. If the -=
            // and += lines of a pair name different methods, the old subscription stays and a
            // second one is added, so edits must change both lines together.
            btnCvShowShading.Checked = preferencesStyle.CorridorViewShowShading;
            btnCvShowShading.CheckedChanged += btnCvShowOrds_CheckedChanged;

            btnCvShowText.CheckedChanged -= btnCvShowText_CheckedChanged;
            btnCvShowText.Checked = preferencesStyle.CorridorViewShowText;
            btnCvShowText.CheckedChanged += btnCvShowText_CheckedChanged;

            btnCvShowPoints.CheckedChanged -= btnCvShowTicks_CheckedChanged;
            // In the same way, btnCvShowPoints reads CorridorViewShowPoints and is paired with
            // btnCvShowTicks_CheckedChanged.
            btnCvShowPoints.Checked = preferencesStyle.CorridorViewShowPoints;
            btnCvShowPoints.CheckedChanged += btnCvShowTicks_CheckedChanged;

            // Profile View
            btnPvShowAxis.CheckedChanged -= btnPvAxis_CheckedChanged;
            // Profile view handlers mostly drop the Show part of the button name, as with
            // btnPvShowAxis and btnPvAxis_CheckedChanged. btnPvShowAlignmentOrds and
            // btnPvShowShading keep it, so each pairing must follow the method actually named
            // here.
            btnPvShowAxis.Checked = preferencesStyle.ProfileViewShowAxis;
            btnPvShowAxis.CheckedChanged += btnPvAxis_CheckedChanged;

            btnPvShowGrid.CheckedChanged -= btnPvGrid_CheckedChanged;
            btnPvShowGrid.Checked = preferencesStyle.ProfileViewShowGrid;
            btnPvShowGrid.CheckedChanged += btnPvGrid_CheckedChanged;

            btnPvShowProfileOrds.CheckedChanged -= btnPvProfileOrds_CheckedChanged;
            btnPvShowProfileOrds.Checked = preferencesStyle.ProfileViewShowProfileOrdinates;
            btnPvShowProfileOrds.CheckedChanged += btnPvProfileOrds_CheckedChanged;

            btnPvShowAlignmentOrds.CheckedChanged -= btnPvShowAlignmentOrds_CheckedChanged;
            btnPvShowAlignmentOrds.Checked = preferencesStyle.ProfileViewShowAlignmentOrdinates;
            btnPvShowAlignmentOrds.CheckedChanged += btnPvShowAlignmentOrds_CheckedChanged;

            btnPvShowText.CheckedChanged -= btnPvText_CheckedChanged;
            btnPvShowText.Checked = preferencesStyle.ProfileViewShowText;
            btnPvShowText.CheckedChanged += btnPvText_CheckedChanged;

            btnPvShowShading.CheckedChanged -= btnPvShowShading_CheckedChanged;
            btnPvShowShading.Checked = preferencesStyle.ProfileViewShowShading;
            btnPvShowShading.CheckedChanged += btnPvShowShading_CheckedChanged;

            btnPvShowTicks.CheckedChanged -= btnPvTicks_CheckedChanged;
            btnPvShowTicks.Checked = preferencesStyle.ProfileViewShowTicks;
            btnPvShowTicks.CheckedChanged += btnPvTicks_CheckedChanged;

            // Feature Line View
            btnFvShowAxis.CheckedChanged -= btnFvAxis_CheckedChanged;
            btnFvShowAxis.Checked = preferencesStyle.FeatureLineViewShowAxis;
            btnFvShowAxis.CheckedChanged += btnFvAxis_CheckedChanged;

            btnFvShowGrid.CheckedChanged -= btnFvGrid_CheckedChanged;
            btnFvShowGrid.Checked = preferencesStyle.FeatureLineViewShowGrid;
            btnFvShowGrid.CheckedChanged += btnFvGrid_CheckedChanged;

            btnFvShowVOrds.CheckedChanged -= btnFvProfileOrds_CheckedChanged;
            // btnFvShowVOrds reads FeatureLineViewShowProfileOrdinates and is paired with
            // btnFvProfileOrds_CheckedChanged.
            btnFvShowVOrds.Checked = preferencesStyle.FeatureLineViewShowProfileOrdinates;
            btnFvShowVOrds.CheckedChanged += btnFvProfileOrds_CheckedChanged;

            btnFvShowText.CheckedChanged -= btnFvText_CheckedChanged;
            btnFvShowText.Checked = preferencesStyle.FeatureLineViewShowText;
            btnFvShowText.CheckedChanged += btnFvText_CheckedChanged;

            btnFvShowShading.CheckedChanged -= btnFvShowShading_CheckedChanged;
            btnFvShowShading.Checked = preferencesStyle.FeatureLineViewShowShading;
            btnFvShowShading.CheckedChanged += btnFvShowShading_CheckedChanged;

            btnFvShowTicks.CheckedChanged -= btnFvTicks_CheckedChanged;
            btnFvShowTicks.Checked = preferencesStyle.FeatureLineViewShowTicks;
            btnFvShowTicks.CheckedChanged += btnFvTicks_CheckedChanged;

            // Gravity Network View
            btnNvShowAxis.CheckedChanged -= btnNvAxis_CheckedChanged;
            // The gravity network view reads axis, grid, pipe cover zone, text and centerline
            // preferences.
            btnNvShowAxis.Checked = preferencesStyle.NetworkViewShowAxis;
            btnNvShowAxis.CheckedChanged += btnNvAxis_CheckedChanged;

            btnNvShowGrid.CheckedChanged -= btnNvGrid_CheckedChanged;
            btnNvShowGrid.Checked = preferencesStyle.NetworkViewShowGrid;
            btnNvShowGrid.CheckedChanged += btnNvGrid_CheckedChanged;

            btnNvShowCoverZone.CheckedChanged -= btnNvOrds_CheckedChanged;
            // btnNvShowCoverZone is paired with btnNvOrds_CheckedChanged; further down,
            // btnNvShowCLs uses btnNvTicks_CheckedChanged. Keep each pair's -= and += on the same
            // method when editing.
            btnNvShowCoverZone.Checked = preferencesStyle.NetworkViewShowPipeCoverZone;
            btnNvShowCoverZone.CheckedChanged += btnNvOrds_CheckedChanged;

            btnNvShowText.CheckedChanged -= btnNvText_CheckedChanged;
            btnNvShowText.Checked = preferencesStyle.NetworkViewShowText;
            btnNvShowText.CheckedChanged += btnNvText_CheckedChanged;

            btnNvShowCLs.CheckedChanged -= btnNvTicks_CheckedChanged;
            btnNvShowCLs.Checked = preferencesStyle.NetworkViewShowCenterlines;
            btnNvShowCLs.CheckedChanged += btnNvTicks_CheckedChanged;

            // Pressure Network View
            btnRvShowAxis.CheckedChanged -= btnRvAxis_CheckedChanged;
            // Beside axis, grid, text and centerlines, the pressure view has both a pipe run
            // profile and a reference profile toggle. Each is set with its handler detached, so
            // none of those handlers runs during this pass.
            btnRvShowAxis.Checked = preferencesStyle.PressureViewShowAxis;
            btnRvShowAxis.CheckedChanged += btnRvAxis_CheckedChanged;

            btnRvShowGrid.CheckedChanged -= btnRvGrid_CheckedChanged;
            btnRvShowGrid.Checked = preferencesStyle.PressureViewShowGrid;
            btnRvShowGrid.CheckedChanged += btnRvGrid_CheckedChanged;

            btnRvShowPipeRunProfile.CheckedChanged -= btnRvShowPipeRunProfile_CheckedChanged;
            btnRvShowPipeRunProfile.Checked = preferencesStyle.PressureViewShowPipeRunProfile;
            btnRvShowPipeRunProfile.CheckedChanged += btnRvShowPipeRunProfile_CheckedChanged;

            btnRvShowReferenceProfile.CheckedChanged -= btnRvShowReferenceProfile_CheckedChanged;
            btnRvShowReferenceProfile.Checked = preferencesStyle.PressureViewShowReferenceProfile;
            btnRvShowReferenceProfile.CheckedChanged += btnRvShowReferenceProfile_CheckedChanged;

            btnRvShowText.CheckedChanged -= btnRvText_CheckedChanged;
            btnRvShowText.Checked = preferencesStyle.PressureViewShowText;
            btnRvShowText.CheckedChanged += btnRvText_CheckedChanged;

            // btnRvShowCLs reads PressureViewShowCenterlines and is paired with
            // btnRvTicks_CheckedChanged.
            btnRvShowCLs.CheckedChanged -= btnRvTicks_CheckedChanged;
            btnRvShowCLs.Checked = preferencesStyle.PressureViewShowCenterlines;
            btnRvShowCLs.CheckedChanged += btnRvTicks_CheckedChanged;

            // Assembly view
            btnAvShowAxis.CheckedChanged -= btnAvShowAxis_CheckedChanged;
            // The assembly and subassembly views share axis, grid, icon, text, points and shading
            // options, each read from its own preference. In both views the icon and points
            // buttons are paired with the Ords and Ticks handlers respectively.
            btnAvShowAxis.Checked = preferencesStyle.AssemblyViewShowAxis;
            btnAvShowAxis.CheckedChanged += btnAvShowAxis_CheckedChanged;

            btnAvShowGrid.CheckedChanged -= btnAvShowGrid_CheckedChanged;
            btnAvShowGrid.Checked = preferencesStyle.AssemblyViewShowGrid;
            btnAvShowGrid.CheckedChanged += btnAvShowGrid_CheckedChanged;

            btnAvShowIcon.CheckedChanged -= btnAvShowOrds_CheckedChanged;
            btnAvShowIcon.Checked = preferencesStyle.AssemblyViewShowIcon;
            btnAvShowIcon.CheckedChanged += btnAvShowOrds_CheckedChanged;

            btnAvShowText.CheckedChanged -= btnAvShowText_CheckedChanged;
            btnAvShowText.Checked = preferencesStyle.AssemblyViewShowText;
            btnAvShowText.CheckedChanged += btnAvShowText_CheckedChanged;

            btnAvShowPoints.CheckedChanged -= btnAvShowTicks_CheckedChanged;
            btnAvShowPoints.Checked = preferencesStyle.AssemblyViewShowPoints;
            btnAvShowPoints.CheckedChanged += btnAvShowTicks_CheckedChanged;

            btnAvShowShading.CheckedChanged -= btnAvShowShading_CheckedChanged;
            btnAvShowShading.Checked = preferencesStyle.AssemblyViewShowShading;
            btnAvShowShading.CheckedChanged += btnAvShowShading_CheckedChanged;

            // Subassembly view
            btnUvShowAxis.CheckedChanged -= btnUvShowAxis_CheckedChanged;
            btnUvShowAxis.Checked = preferencesStyle.SubassemblyViewShowAxis;
            btnUvShowAxis.CheckedChanged += btnUvShowAxis_CheckedChanged;

            btnUvShowGrid.CheckedChanged -= btnUvShowGrid_CheckedChanged;
            btnUvShowGrid.Checked = preferencesStyle.SubassemblyViewShowGrid;
            btnUvShowGrid.CheckedChanged += btnUvShowGrid_CheckedChanged;

            btnUvShowIcon.CheckedChanged -= btnUvShowOrds_CheckedChanged;
            btnUvShowIcon.Checked = preferencesStyle.SubassemblyViewShowIcon;
            btnUvShowIcon.CheckedChanged += btnUvShowOrds_CheckedChanged;

            btnUvShowText.CheckedChanged -= btnUvShowText_CheckedChanged;
            btnUvShowText.Checked = preferencesStyle.SubassemblyViewShowText;
            btnUvShowText.CheckedChanged += btnUvShowText_CheckedChanged;

            btnUvShowPoints.CheckedChanged -= btnUvShowTicks_CheckedChanged;
            btnUvShowPoints.Checked = preferencesStyle.SubassemblyViewShowPoints;
            btnUvShowPoints.CheckedChanged += btnUvShowTicks_CheckedChanged;

            btnUvShowShading.CheckedChanged -= btnUvShowShading_CheckedChanged;
            btnUvShowShading.Checked = preferencesStyle.SubassemblyViewShowShading;
            btnUvShowShading.CheckedChanged += btnUvShowShading_CheckedChanged;

            btnUvShowAssembly.CheckedChanged -= btnUvShowAssembly_CheckedChanged;
            // The assembly-context toggle appears only in the subassembly view and reads
            // SubassemblyViewAssemblyContext; it is the last button set with its handler
            // suspended.
            btnUvShowAssembly.Checked = preferencesStyle.SubassemblyViewAssemblyContext;
            btnUvShowAssembly.CheckedChanged += btnUvShowAssembly_CheckedChanged;



            // Explorer ListView settings
            lvAlignments.SetLvCommonPropertiesAndColors();
            // Every explorer list view receives the same SetLvCommonPropertiesAndColors extension
            // call, grouped here by tab starting with alignments. A list view added to the form
            // gets this setup only if a line for it is added to this list.
            lvAlignmentStations.SetLvCommonPropertiesAndColors();
            lvAlignmentDesignSubEntities.SetLvCommonPropertiesAndColors();
            lvAlignmentDesignPIs.SetLvCommonPropertiesAndColors();

            lvProfileDesignEntities.SetLvCommonPropertiesAndColors();
            lvProfileDesignPVIs.SetLvCommonPropertiesAndColors();
            lvSuperelevation.SetLvCommonPropertiesAndColors();
            lvCantCurves.SetLvCommonPropertiesAndColors();

            lvSurfaces.SetLvCommonPropertiesAndColors();
            lvTriangles.SetLvCommonPropertiesAndColors();

            lvSiteFeaturelines.SetLvCommonPropertiesAndColors();
            lvSiteFeaturelinePoints.SetLvCommonPropertiesAndColors();

            lvParcels.SetLvCommonPropertiesAndColors();
            lvParcelSegments.SetLvCommonPropertiesAndColors();

            lvCatchments.SetLvCommonPropertiesAndColors();
            lvFlowPathSegments.SetLvCommonPropertiesAndColors();
            lvCatchmentBoundary.SetLvCommonPropertiesAndColors();

            // The pipe network group covers networks, structures, pipes and pipe runs, and the
            // pressure group that follows covers networks, pipes, fittings, appurtenances and pipe
            // run samples.
            lvPipeNetworks.SetLvCommonPropertiesAndColors();
            lvStructures.SetLvCommonPropertiesAndColors();
            lvPipes.SetLvCommonPropertiesAndColors();
            lvNetworkPipeRun.SetLvCommonPropertiesAndColors();

            lvPressureNetworks.SetLvCommonPropertiesAndColors();
            lvPressurePipes.SetLvCommonPropertiesAndColors();
            lvPressureFittings.SetLvCommonPropertiesAndColors();
            lvPressureAppurtenances.SetLvCommonPropertiesAndColors();
            lvPressurePipeRunSamples.SetLvCommonPropertiesAndColors();

            lvSampleLineGroups.SetLvCommonPropertiesAndColors();
            lvSampleLines.SetLvCommonPropertiesAndColors();
            lvSampleLinePoints.SetLvCommonPropertiesAndColors();

            lvPropertySetDefs.SetLvCommonPropertiesAndColors();
            lvPropertySetRefs.SetLvCommonPropertiesAndColors();
            lvPropertySets.SetLvCommonPropertiesAndColors();

            lvBlockTableRecords.SetLvCommonPropertiesAndColors();
            lvBlockReferences.SetLvCommonPropertiesAndColors();
            lvBlockAttributes.SetLvCommonPropertiesAndColors();

            lvPointGroups.SetLvCommonPropertiesAndColors();
            lvCogoPoints.SetLvCommonPropertiesAndColors();

            lvAssemblies.SetLvCommonPropertiesAndColors();
            lvSubAssemblies.SetLvCommonPropertiesAndColors();
            lvSubAssemblyParams.SetLvCommonPropertiesAndColors();
            lvAssemblyCorridorRefs.SetLvCommonPropertiesAndColors();

            lvBaseSubassemblies.SetLvCommonPropertiesAndColors();
            lvBaseSubassemblyParams.SetLvCommonPropertiesAndColors();
            lvBaseSubassemblyRefs.SetLvCommonPropertiesAndColors();

            lvCorridors.SetLvCommonPropertiesAndColors();
            lvCorridorRegions.SetLvCommonPropertiesAndColors();
            lvCorridorLines.SetLvCommonPropertiesAndColors();
            lvCorridorPoints.SetLvCommonPropertiesAndColors();

            // The object set list views close the list, after the assemblies, base subassemblies
            // and corridors groups.
            lvObjectSets.SetLvCommonPropertiesAndColors();
            lvObjectSetItems.SetLvCommonPropertiesAndColors();
            lvObjectSetItemDetails.SetLvCommonPropertiesAndColors();

            // Explorer Quick Report and Quick Table from preferences
            quickReport_OutputFileName = preferencesStyle.QuickReportFileName;
            // The quick report and quick table settings are copied into form fields each time this
            // method runs. A new value assigned to these preference properties later reaches the
            // fields only when the preferences are applied again.
            quickReport_FileType = preferencesStyle.QuickReportFileType;
            quickReport_TitleCellText = preferencesStyle.QuickReportTitleCellText;
            quickTable_TitleCellText = preferencesStyle.QuickTableTitleCellText;
        }
    }
}
