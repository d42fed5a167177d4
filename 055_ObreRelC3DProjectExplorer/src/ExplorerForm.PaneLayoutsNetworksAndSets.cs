/*
 * Arranges the panes and toolbar items of the Pipe Networks, Pressure Networks, Sample Lines,
 * Blocks and Object Sets tabs for a chosen layout value, and handles the layout drop-downs of the
 * Alignments and Assemblies tabs. Each tab method can first record an AdpWaypoint with the layout
 * index, then reads the outer SplitContainer's current size and applies the case for that layout.
 * The three network and sample-line methods hand the splitter work to a shared helper and only
 * switch toolbar items themselves. The Blocks and Object Sets methods set orientation, collapse
 * state and splitter distances directly. The drop-down handlers store the pick in
 * preferencesStyle, apply the layout, then re-zoom and redraw their viewer.
 */
using Autodesk.Civil;
using Autodesk.Civil.Internal;
using System;
using System.Drawing;
using System.Windows.Forms;
using ObreRel.C3D.ProjectExplorer.CvxUiLayouts;

namespace ObreRel.C3D.ProjectExplorer {
    internal partial class ExplorerForm : Form {
        #region UI PANE LAYOUT METHODS

        /// <summary>
        /// Sets the Pipe Networks tab to the given layout; collectADP is true when the call should
        /// also be recorded as a waypoint, as from a user's drop-down pick.
        /// </summary>
        private void setPaneLayoutForPipeNetworksTab(PipeNetworksPanesLayout myLayout, bool collectADP) {

            // Recording happens before any control changes, so the waypoint is created even if a
            // later layout step throws.
            if (collectADP) collectAdpForSetPaneLayout((Int32)myLayout);

            // Called with false before any splitter is moved and with true as the method's last
            // step, so every pane change below falls between the two calls.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);
            // Width and height are read from the outer container once, before the helper
            // rearranges it, so each case passes the size the tab had on entry.
            Int32 myWidth = splPipeNetworks1.Size.Width;
            Int32 myHeight = splPipeNetworks1.Size.Height;

            // The first four cases show the same toolbar items and make the same helper call; the
            // layouts differ only through the integer value handed to the helper, so splitter
            // behaviour for a new layout belongs in that helper rather than here.
            switch (myLayout) {
                case PipeNetworksPanesLayout.ViewWithPipeNetworksAndParts:
                    btnEditPipeRun.Visible = true;
                    toolStripSeparator26.Visible = true;
                    ddStartStructure.Visible = true;
                    btnPickStartStructure.Visible = true;
                    toolStripSeparator27.Visible = true;
                    ddEndStructure.Visible = true;
                    btnPickEndStructure.Visible = true;
                    toolStripSeparator35.Visible = true;
                    cbLockToSelectedPipe.Visible = true;
                    toolStripSeparator52.Visible = true;
                    lbNetworkCompareTo.Visible = true;
                    ddNetworkCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPipeNetworks1, splPipeNetworks2, ssNetworkView);
                    break;
                case PipeNetworksPanesLayout.ViewWithPipeNetworksAndPartsAlt:
                    btnEditPipeRun.Visible = true;
                    toolStripSeparator26.Visible = true;
                    ddStartStructure.Visible = true;
                    btnPickStartStructure.Visible = true;
                    toolStripSeparator27.Visible = true;
                    ddEndStructure.Visible = true;
                    btnPickEndStructure.Visible = true;
                    toolStripSeparator35.Visible = true;
                    cbLockToSelectedPipe.Visible = true;
                    toolStripSeparator52.Visible = true;
                    lbNetworkCompareTo.Visible = true;
                    ddNetworkCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPipeNetworks1, splPipeNetworks2, ssNetworkView);
                    break;
                case PipeNetworksPanesLayout.ViewWithPipeNetworksOnly:
                    btnEditPipeRun.Visible = true;
                    toolStripSeparator26.Visible = true;
                    ddStartStructure.Visible = true;
                    btnPickStartStructure.Visible = true;
                    toolStripSeparator27.Visible = true;
                    ddEndStructure.Visible = true;
                    btnPickEndStructure.Visible = true;
                    toolStripSeparator35.Visible = true;
                    cbLockToSelectedPipe.Visible = true;
                    toolStripSeparator52.Visible = true;
                    lbNetworkCompareTo.Visible = true;
                    ddNetworkCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPipeNetworks1, splPipeNetworks2, ssNetworkView);
                    break;
                case PipeNetworksPanesLayout.PipeNetworksAndPartsOnly:
                    btnEditPipeRun.Visible = true;
                    toolStripSeparator26.Visible = true;
                    ddStartStructure.Visible = true;
                    btnPickStartStructure.Visible = true;
                    toolStripSeparator27.Visible = true;
                    ddEndStructure.Visible = true;
                    btnPickEndStructure.Visible = true;
                    toolStripSeparator35.Visible = true;
                    cbLockToSelectedPipe.Visible = true;
                    toolStripSeparator52.Visible = true;
                    lbNetworkCompareTo.Visible = true;
                    ddNetworkCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPipeNetworks1, splPipeNetworks2, ssNetworkView);
                    break;
                // The list-only layout hides the pipe-run editing, start and end structure
                // pickers, the lock check box and the Compare To selector, with their separators.
                case PipeNetworksPanesLayout.PipeNetworksOnly:
                    btnEditPipeRun.Visible = false;
                    toolStripSeparator26.Visible = false;
                    ddStartStructure.Visible = false;
                    btnPickStartStructure.Visible = false;
                    toolStripSeparator27.Visible = false;
                    ddEndStructure.Visible = false;
                    btnPickEndStructure.Visible = false;
                    toolStripSeparator35.Visible = false;
                    cbLockToSelectedPipe.Visible = false;
                    toolStripSeparator52.Visible = false;
                    lbNetworkCompareTo.Visible = false;
                    ddNetworkCompareTo.Visible = false;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPipeNetworks1, splPipeNetworks2, ssNetworkView);
                    break;
            }

            // Runs after the switch because it reads splPipeNetworks2's Panel2Collapsed, which the
            // layout step may have changed; the property-sets pane follows the
            // ShowPipeNetworkPropertySets preference.
            ShowHideSubObjectPropertySetsPane(splPipeNetworks3, preferencesStyle.ShowPipeNetworkPropertySets, splPipeNetworks2);

            ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
        }

        /// <summary>
        /// Same pattern as the Pipe Networks method, with the pressure pipe-run and Compare To
        /// items. btnEditPipeRun is also toggled by the Pipe Networks method, so its visibility is
        /// whatever the most recently run of the two set.
        /// </summary>
        private void setPaneLayoutForPressureNetworksTab(PressureNetworksPanesLayout myLayout, bool collectADP) {

            if (collectADP) collectAdpForSetPaneLayout((Int32)myLayout);

            ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);
            Int32 myWidth = splPressureNetworks1.Size.Width;
            Int32 myHeight = splPressureNetworks1.Size.Height;

            switch (myLayout) {
                case PressureNetworksPanesLayout.ViewWithPressureNetworksAndParts:
                    btnEditPipeRun.Visible = true;
                    toolStripSeparator85.Visible = true;
                    lbPressurePipeRun.Visible = true;
                    ddPressurePipeRun.Visible = true;
                    toolStripSeparator87.Visible = true;
                    lbPressureNetworkCompareTo.Visible = true;
                    ddPressureNetworkCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPressureNetworks1, splPressureNetworks2, ssPressureView);
                    break;
                case PressureNetworksPanesLayout.ViewWithPressureNetworksAndPartsAlt:
                    btnEditPipeRun.Visible = true;
                    toolStripSeparator85.Visible = true;
                    lbPressurePipeRun.Visible = true;
                    ddPressurePipeRun.Visible = true;
                    toolStripSeparator87.Visible = true;
                    lbPressureNetworkCompareTo.Visible = true;
                    ddPressureNetworkCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPressureNetworks1, splPressureNetworks2, ssPressureView);
                    break;
                case PressureNetworksPanesLayout.ViewWithPressureNetworksOnly:
                    btnEditPipeRun.Visible = true;
                    toolStripSeparator85.Visible = true;
                    lbPressurePipeRun.Visible = true;
                    ddPressurePipeRun.Visible = true;
                    toolStripSeparator87.Visible = true;
                    lbPressureNetworkCompareTo.Visible = true;
                    ddPressureNetworkCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPressureNetworks1, splPressureNetworks2, ssPressureView);
                    break;
                case PressureNetworksPanesLayout.PressureNetworksAndPartsOnly:
                    btnEditPipeRun.Visible = true;
                    toolStripSeparator85.Visible = true;
                    lbPressurePipeRun.Visible = true;
                    ddPressurePipeRun.Visible = true;
                    toolStripSeparator87.Visible = true;
                    lbPressureNetworkCompareTo.Visible = true;
                    ddPressureNetworkCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPressureNetworks1, splPressureNetworks2, ssPressureView);
                    break;
                // Hides the pipe-run and Compare To items together with their separators for the
                // networks-only layout.
                case PressureNetworksPanesLayout.PressureNetworksOnly:
                    btnEditPipeRun.Visible = false;
                    toolStripSeparator85.Visible = false;
                    lbPressurePipeRun.Visible = false;
                    ddPressurePipeRun.Visible = false;
                    toolStripSeparator87.Visible = false;
                    lbPressureNetworkCompareTo.Visible = false;
                    ddPressureNetworkCompareTo.Visible = false;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splPressureNetworks1, splPressureNetworks2, ssPressureView);
                    break;
            }

            // Like the pipe tab, sized against splPressureNetworks2 after the layout step and
            // driven by ShowPressureNetworkPropertySets.
            ShowHideSubObjectPropertySetsPane(splPressureNetworks3, preferencesStyle.ShowPressureNetworkPropertySets, splPressureNetworks2);

            ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
        }

        /// <summary>
        /// Same pattern for the Sample Lines tab; the station navigation buttons, the station list
        /// and the primary-section selector are shown in four layouts and hidden in the groups-only
        /// layout. This tab has no property-sets pane to adjust.
        /// </summary>
        private void setPaneLayoutForSampleLinesTab(SampleLinesPanesLayout myLayout, bool collectADP) {

            if (collectADP) collectAdpForSetPaneLayout((Int32)myLayout);

            ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);
            Int32 myWidth = splSampleLineGroups1.Size.Width;
            Int32 myHeight = splSampleLineGroups1.Size.Height;

            switch (myLayout) {
                case SampleLinesPanesLayout.ViewWithSampleLineGroupsAndLines:
                    lbSampleLineCompareTo.Visible = true;
                    ddSampleLineCompareTo.Visible = true;
                    btnSvMoveToStartStation.Visible = true;
                    btnSvMoveToPreviousStation.Visible = true;
                    cbSvStationList.Visible = true;
                    btnSvMoveToNextStation.Visible = true;
                    btnSvMoveToEndStation.Visible = true;
                    toolStripSeparator39.Visible = true;
                    lblSvPrimaryLine.Visible = true;
                    ddSvPrimarySection.Visible = true;
                    toolStripSeparator18.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splSampleLineGroups1, splSampleLineGroups2, ssSectionView);
                    break;
                case SampleLinesPanesLayout.ViewWithSampleLineGroupsAndLinesAlt:
                    lbSampleLineCompareTo.Visible = true;
                    ddSampleLineCompareTo.Visible = true;
                    btnSvMoveToStartStation.Visible = true;
                    btnSvMoveToPreviousStation.Visible = true;
                    cbSvStationList.Visible = true;
                    btnSvMoveToNextStation.Visible = true;
                    btnSvMoveToEndStation.Visible = true;
                    toolStripSeparator39.Visible = true;
                    lblSvPrimaryLine.Visible = true;
                    ddSvPrimarySection.Visible = true;
                    toolStripSeparator18.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splSampleLineGroups1, splSampleLineGroups2, ssSectionView);
                    break;
                case SampleLinesPanesLayout.ViewWithSampleLineGroupsOnly:
                    lbSampleLineCompareTo.Visible = true;
                    ddSampleLineCompareTo.Visible = true;
                    btnSvMoveToStartStation.Visible = true;
                    btnSvMoveToPreviousStation.Visible = true;
                    cbSvStationList.Visible = true;
                    btnSvMoveToNextStation.Visible = true;
                    btnSvMoveToEndStation.Visible = true;
                    toolStripSeparator39.Visible = true;
                    lblSvPrimaryLine.Visible = true;
                    ddSvPrimarySection.Visible = true;
                    toolStripSeparator18.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splSampleLineGroups1, splSampleLineGroups2, ssSectionView);
                    break;
                case SampleLinesPanesLayout.SampleLineGroupsAndLinesOnly:
                    lbSampleLineCompareTo.Visible = true;
                    ddSampleLineCompareTo.Visible = true;
                    btnSvMoveToStartStation.Visible = true;
                    btnSvMoveToPreviousStation.Visible = true;
                    cbSvStationList.Visible = true;
                    btnSvMoveToNextStation.Visible = true;
                    btnSvMoveToEndStation.Visible = true;
                    toolStripSeparator39.Visible = true;
                    lblSvPrimaryLine.Visible = true;
                    ddSvPrimarySection.Visible = true;
                    toolStripSeparator18.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splSampleLineGroups1, splSampleLineGroups2, ssSectionView);
                    break;
                case SampleLinesPanesLayout.SampleLineGroupsOnly:
                    lbSampleLineCompareTo.Visible = false;
                    ddSampleLineCompareTo.Visible = false;
                    btnSvMoveToStartStation.Visible = false;
                    btnSvMoveToPreviousStation.Visible = false;
                    cbSvStationList.Visible = false;
                    btnSvMoveToNextStation.Visible = false;
                    btnSvMoveToEndStation.Visible = false;
                    toolStripSeparator39.Visible = false;
                    lblSvPrimaryLine.Visible = false;
                    ddSvPrimarySection.Visible = false;
                    toolStripSeparator18.Visible = false;
                    setSplitterContainerLayoutForTabsWithViewPane(myWidth, myHeight, (Int32)myLayout, splSampleLineGroups1, splSampleLineGroups2, ssSectionView);
                    break;
            }

            ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
        }

        /// <summary>
        /// Unlike the tabs above, this method does not call
        /// ApplyOrRemoveUiControlEventsSensitiveToFormResize and sets the two splitters itself. Any
        /// layout value not listed in the switch leaves the splitters as they were and only
        /// reapplies the padding rule below.
        /// </summary>
        private void setPaneLayoutForBlocksTab(BlocksPanesLayout myLayout, bool collectADP) {

            if (collectADP) collectAdpForSetPaneLayout((Int32)myLayout);

            Int32 myWidth = splBlocks1.Size.Width;
            Int32 myHeight = splBlocks1.Size.Height;

            switch (myLayout) {

                //Blocks/Refs/Attribs - Top->Bottom layout, Compare To selection enabled
                case BlocksPanesLayout.BlocksRefsAttribs:
                    lbBlockRefCompareTo.Visible = true;
                    ddBlockRefCompareTo.Visible = true;
                    splBlocks1.Panel2Collapsed = false;
                    splBlocks2.Panel2Collapsed = false;
                    // Orientation is assigned before SplitterDistance, so the distance is measured
                    // along the new axis: from the top for Horizontal, from the left for Vertical.
                    splBlocks1.Orientation = Orientation.Horizontal;
                    // The top pane gets a third of the outer height; with a height of 600 the
                    // splitter sits at 200.
                    splBlocks1.SplitterDistance = myHeight / 3;
                    // The inner splitter is halved by its own height, not the outer one, because
                    // it occupies only the outer container's second panel.
                    splBlocks2.SplitterDistance = splBlocks2.Height / 2;
                    break;
                //Blocks/Refs/Attribs - Left->Right layout, Compare To selection enabled
                case BlocksPanesLayout.BlocksRefsAttribsAlt:
                    lbBlockRefCompareTo.Visible = true;
                    ddBlockRefCompareTo.Visible = true;
                    splBlocks1.Panel2Collapsed = false;
                    splBlocks2.Panel2Collapsed = false;
                    splBlocks1.Orientation = Orientation.Vertical;
                    splBlocks1.SplitterDistance = myWidth / 3;
                    splBlocks2.SplitterDistance = splBlocks2.Height / 2;
                    break;
                //Blocks/Refs/Attribs - Blocks only layout, Compare To selection disabled
                case BlocksPanesLayout.BlocksOnly:
                    lbBlockRefCompareTo.Visible = false;
                    ddBlockRefCompareTo.Visible = false;
                    // Both second panels are collapsed, leaving only the block list; the
                    // orientation and distances are still set so they are in place when another
                    // layout expands the panels.
                    splBlocks1.Panel2Collapsed = true;
                    splBlocks2.Panel2Collapsed = true;
                    splBlocks1.Orientation = Orientation.Vertical;
                    splBlocks1.SplitterDistance = myWidth / 3;
                    splBlocks2.SplitterDistance = splBlocks2.Height / 2;
                    break;
            }

            // With a horizontal split the lower panel has no padding; with a vertical split its
            // top gets 3 pixels of padding.
            if (splBlocks1.Orientation == Orientation.Horizontal) splBlocks1.Panel2.Padding = new Padding(0, 0, 0, 0);
            else splBlocks1.Panel2.Padding = new Padding(0, 3, 0, 0);
        }

        /// <summary>
        /// Object Sets tab layouts; every case keeps the outer split horizontal with the top pane
        /// at a quarter of the outer height, e.g. 800 gives 200.
        /// </summary>
        private void setPaneLayoutForObjectSetsTab(ObjectSetsPanesLayout myLayout, bool collectADP) {

            if (collectADP) collectAdpForSetPaneLayout((Int32)myLayout);

            Int32 myWidth = splObjectSets1.Size.Width;
            Int32 myHeight = splObjectSets1.Size.Height;

            switch (myLayout) {
                case ObjectSetsPanesLayout.ObjectSetsContentAndDetail:
                    splObjectSets1.Panel2Collapsed = false;
                    splObjectSets2.Panel2Collapsed = false;
                    splObjectSets1.Orientation = Orientation.Horizontal;
                    splObjectSets2.Orientation = Orientation.Horizontal;
                    splObjectSets1.SplitterDistance = myHeight / 4;
                    // The detail split is halved by the inner container's own height.
                    splObjectSets2.SplitterDistance = splObjectSets2.Height / 2;
                    break;
                case ObjectSetsPanesLayout.ObjectSetsAndContentOnly:
                    splObjectSets1.Panel2Collapsed = false;
                    splObjectSets2.Panel2Collapsed = true;
                    splObjectSets1.Orientation = Orientation.Horizontal;
                    splObjectSets2.Orientation = Orientation.Horizontal;
                    splObjectSets1.SplitterDistance = myHeight / 4;
                    // Here the inner distance is taken from the outer height, a quarter, even
                    // though the inner detail panel is collapsed.
                    splObjectSets2.SplitterDistance = myHeight / 4;
                    break;
                case ObjectSetsPanesLayout.ObjectSetsOnly:
                    splObjectSets1.Panel2Collapsed = true;
                    splObjectSets2.Panel2Collapsed = true;
                    splObjectSets1.Orientation = Orientation.Horizontal;
                    // In the sets-only layout the inner container turns vertical, so its distance
                    // of a quarter of the outer width, e.g. 1000 gives 250, is measured from the
                    // left.
                    splObjectSets2.Orientation = Orientation.Vertical;
                    splObjectSets1.SplitterDistance = myHeight / 4;
                    splObjectSets2.SplitterDistance = myWidth / 4;
                    break;
            }

            // All three cases leave splObjectSets1 horizontal, so its second panel ends up with
            // zero padding after any listed layout.
            if (splObjectSets1.Orientation == Orientation.Horizontal) splObjectSets1.Panel2.Padding = new Padding(0, 0, 0, 0);
            else splObjectSets1.Panel2.Padding = new Padding(0, 3, 0, 0);
        }

        /// <summary>
        /// Picks the drop-down image for a layout index. An index at or beyond the image count
        /// falls back to image 0; with 5 images, index 7 returns image 0. The list must hold at
        /// least one image for that fallback to succeed.
        /// </summary>
        private static Image setPaneLayoutDropDownImage(ImageList imageList, Int32 imageIndex) {
            //If the requested index is within the available range, return that image from the image list.
            if (imageIndex < imageList.Images.Count) return imageList.Images[imageIndex];
            //Else, return the first image in the available list.
            else return imageList.Images[0];
        }

        /// <summary>
        /// Builds a new AdpWaypoint named "CIV3D.PE.PaneLayout" on each call, adds the selected
        /// tab's control Name as ObjectCategoryType and the layout integer as LayoutTypeIndex, then
        /// calls reached(). The tab name comes from tCtrlExplorerForm at call time, so the tab
        /// whose layout is being set must be the selected tab for the attribute to match it.
        /// </summary>
        private void collectAdpForSetPaneLayout(Int32 selectedPaneLayoutIndex) {
            AdpWaypoint ADP = new AdpWaypoint("CIV3D.PE.PaneLayout");
            ADP.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name, false);
            ADP.addAttribute("LayoutTypeIndex", selectedPaneLayoutIndex);
            ADP.reached();
        }

        /// <summary>
        /// Collapses the property-sets pane when isVisible is false and expands it when true. The
        /// splitter is only resized when the parent's second panel is showing; then it goes to half
        /// that panel's height, e.g. 400 gives 200. The distance is set even when the pane itself
        /// has just been collapsed.
        /// </summary>
        private void ShowHideSubObjectPropertySetsPane(SplitContainer pSetSplContainer, Boolean isVisible, SplitContainer parentSplContainer) {
            //Toggle the visibility of the sub-object property sets pane, based on current application settings.
            pSetSplContainer.Panel2Collapsed = !isVisible;
            //If the parent SplitContainer is collapsed, move along.
            if (parentSplContainer.Panel2Collapsed)
                return;
            //Else, set the pane's height to half the Panel 2 height area.
            pSetSplContainer.SplitterDistance = parentSplContainer.Panel2.Height / 2;
        }

        /// <summary>
        /// Alignments layout drop-down handler: shows the clicked item's image on the button, saves
        /// the layout to preferencesStyle, applies it with recording on, then resets the profile
        /// viewer to zoom extents and redraws it.
        /// </summary>
        private void ddAlignmentsTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            ((ToolStripDropDownButton)sender).Image = e.ClickedItem.Image;
            // The item's Tag must hold a boxed Int32; unboxing it to Int32 before the enum cast
            // throws InvalidCastException for any other boxed type, including the enum itself.
            preferencesStyle.UiPaneLayoutAlignments = (AlignmentsPanesLayout)(Int32)e.ClickedItem.Tag;
            //Set the Alignments tab UI pane layout.
            setPaneLayoutForAlignmentsTab((AlignmentsPanesLayout)(Int32)e.ClickedItem.Tag, true);
            //Calling UI pane layout routine only refreshes the data viewers.
            //Because this is a user request, we must also set any viewers with zoom extent parameters.
            CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxProfileView,
                preferencesStyle.ProfileViewScaleExaggeration,
                profileView_AlignmentLength, 100,
                profileView_MinElevation, profileView_MaxElevation,
                ref profileView_HorizontalScale, ref profileView_VerticalScale);
            // The drag origin is reset to the viewer's centre, computed from the picture box's
            // current size after the layout change, so the redraw starts from the freshly zoomed
            // view.
            profileView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxProfileView.Width, pBoxProfileView.Height);
            //Second call to redraw the viewer, aligning the roadway's BVOE with the center (x-axis).
            redrawProfileView(profileView_DragCoords, false);
        }

        /// <summary>
        /// Assemblies layout drop-down handler, following the Alignments sequence. The horizontal
        /// extent passed to the zoom is the offset span, e.g. offsets from -12 to 15 give 27.
        /// </summary>
        private void ddAssembliesTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            ((ToolStripDropDownButton)sender).Image = e.ClickedItem.Image;
            // Same Tag rule as the Alignments handler: a boxed Int32 is required.
            preferencesStyle.UiPaneLayoutAssemblies = (AssembliesPanesLayout)(Int32)e.ClickedItem.Tag;
            //Set the Assemblies tab UI pane layout.
            setPaneLayoutForAssembliesTab((AssembliesPanesLayout)(Int32)e.ClickedItem.Tag, true);
            //Calling UI pane layout routine only refreshes the data viewers.
            //Because this is a user request, we must also set any viewers with zoom extent parameters.
            CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(false, pBoxAssemblyView,
                preferencesStyle.AssemblyViewScaleExaggeration,
                assemblyView_MaxOffset - assemblyView_MinOffset, 100,
                assemblyView_MinElevation, assemblyView_MaxElevation,
                ref assemblyView_HorizontalScale, ref assemblyView_VerticalScale);
            // Recentres the drag origin on the resized picture box before the redraw below.
            assemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxAssemblyView.Width, pBoxAssemblyView.Height);
            //Second call to redraw the viewer, aligning the roadway's BVOE with the center (y-axis).
            redrawAssemblyView(assemblyView_DragCoords, false);
        }

        #endregion
    }
}
