/*
 * Handles the pane-layout dropdown buttons on the explorer's tabs and a set of menu items that
 * start drawing commands. Each layout handler shows the clicked item's image on its button, stores
 * the item's Tag as that tab's layout in preferencesStyle, and applies it through the tab's
 * setPaneLayout method. For tabs with a graphic viewer, the handler then recomputes
 * zoom-to-extents, recentres the drag point and redraws. Two static helpers turn a layout number
 * into SplitContainer settings, one for a single splitter and one for a pair. A third helper fills
 * a dropdown button with image-only items whose Tag and ImageIndex both hold the layout key that
 * the click handlers later read back. The creation menu handlers each pass a tab's list view and a
 * command-name string to createObjectInAutoCAD, and the corridor rebuild button refills the
 * corridor list afterwards.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ObreRel.C3D.ProjectExplorer;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Applies the base-subassemblies layout picked from the dropdown, then refits the
        /// subassembly viewer. The steps run in a fixed order: store the preference, rearrange the
        /// panes, recompute zoom-to-extents for the picture box in its new layout, move the drag
        /// point to the box's centre, and only then redraw. This way the drawing uses the new
        /// scales and centre rather than those from before the change.
        /// </summary>
        private void ddBaseSubassembliesTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripDropDownButton dropDownButton = (ToolStripDropDownButton)sender;
            dropDownButton.Image = e.ClickedItem.Image;
            // Tag holds a boxed int written by populate_TabLayoutButtonDropDownItems, so it is
            // unboxed to int and then cast to the enum. A Tag of any other type would throw
            // InvalidCastException. The enum value equals the dictionary key, so key 1 gives
            // layout value 1.
            this.preferencesStyle.UiPaneLayoutBaseSubassemblies = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.BaseSubassembliesPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForBaseSubassembliesTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.BaseSubassembliesPanesLayout)(int)e.ClickedItem.Tag, true);
            // The horizontal extent given to the zoom is the offset span, e.g. offsets from -12.5
            // to 7.5 give 20. The elevation range and scale exaggeration are passed separately,
            // and both scale fields are replaced in place through ref.
            ObreRel.C3D.ProjectExplorer.CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(
                false,
                this.pBoxSubassemblyView,
                this.preferencesStyle.SubassemblyViewScaleExaggeration,
                this.subassemblyView_MaxOffset - this.subassemblyView_MinOffset,
                100,
                this.subassemblyView_MinElevation,
                this.subassemblyView_MaxElevation,
                ref this.subassemblyView_HorizontalScale,
                ref this.subassemblyView_VerticalScale
            );
            // The drag point is reset to the centre computed from the picture box's current width
            // and height, so a pan position from the old layout does not carry into the new one.
            this.subassemblyView_DragCoords = ObreRel.C3D.ProjectExplorer.CvxViewerTools.GetViewerCenterPoint(this.pBoxSubassemblyView.Width, this.pBoxSubassemblyView.Height);
            this.redrawSubassemblyView(this.subassemblyView_DragCoords, false);
        }

        /// <summary>
        /// Follows the same sequence as the base-subassemblies handler, for the corridor viewer.
        /// The redraw also reuses the last elevation datum and the text currently in
        /// cbCvSearchList, so changing the layout keeps those choices.
        /// </summary>
        private void ddCorridorsTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            (sender as ToolStripDropDownButton).Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutCorridors = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.CorridorsPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForCorridorsTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.CorridorsPanesLayout)(int)e.ClickedItem.Tag, true);
            ObreRel.C3D.ProjectExplorer.CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(
                false,
                this.pBoxCorridorView,
                this.preferencesStyle.CorridorViewScaleExaggeration,
                this.corridorView_MaxOffset - this.corridorView_MinOffset,
                100,
                this.corridorView_MinElevation,
                this.corridorView_MaxElevation,
                ref this.corridorView_HorizontalScale,
                ref this.corridorView_VerticalScale
            );
            this.corridorView_DragCoords = ObreRel.C3D.ProjectExplorer.CvxViewerTools.GetViewerCenterPoint(this.pBoxCorridorView.Width, this.pBoxCorridorView.Height);
            this.redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, this.cbCvSearchList.Text);
        }

        /// <summary>
        /// Point groups have no viewer refit here, so the handler only updates the button image,
        /// stores the layout and applies it.
        /// </summary>
        private void ddPointGroupsTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            dropDown.Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutPointGroups = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PointGroupsPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForPointGroupsTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PointGroupsPanesLayout)(int)e.ClickedItem.Tag, true);
        }

        /// <summary>
        /// Surfaces follow the same short pattern: image, preference, then layout, with no redraw.
        /// </summary>
        private void ddSurfacesTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            dropDown.Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutSurfaces = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SurfacesPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForSurfacesTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SurfacesPanesLayout)(int)e.ClickedItem.Tag, true);
        }

        /// <summary>
        /// The layout is stored and applied as the feature-lines layout. Unlike the corridor and
        /// subassembly handlers there is no zoom-to-extents step: only the drag point is recentred
        /// before the redraw, so the existing scales carry over to the new pane sizes.
        /// </summary>
        private void ddSitesTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            (sender as ToolStripDropDownButton).Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutFeatureLines = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.FeatureLinesPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForFeatureLinesTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.FeatureLinesPanesLayout)(int)e.ClickedItem.Tag, true);
            this.featureLineView_DragCoords = ObreRel.C3D.ProjectExplorer.CvxViewerTools.GetViewerCenterPoint(this.pBoxFeatureLineView.Width, this.pBoxFeatureLineView.Height);
            this.redrawFeatureLineView(this.featureLineView_DragCoords, false);
        }

        /// <summary>
        /// Parcels, like catchments below, only store and apply the layout.
        /// </summary>
        private void ddParcelsTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            dropDown.Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutParcels = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.ParcelsPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForParcelsTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.ParcelsPanesLayout)(int)e.ClickedItem.Tag, true);
        }

        private void ddCatchmentsTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            dropDown.Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutCatchments = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.CatchmentsPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForCatchmentsTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.CatchmentsPanesLayout)(int)e.ClickedItem.Tag, true);
        }

        /// <summary>
        /// The pipe-network viewer is fitted with the profile variant of zoom-to-extents. It takes
        /// the network's length as the horizontal extent instead of an offset span; the rest
        /// matches the section-viewer handlers.
        /// </summary>
        private void ddPipeNetworksTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            (sender as ToolStripDropDownButton).Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutPipeNetworks = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PipeNetworksPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForPipeNetworksTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PipeNetworksPanesLayout)(int)e.ClickedItem.Tag, true);
            ObreRel.C3D.ProjectExplorer.CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(this.pBoxNetworkView, this.preferencesStyle.NetworkViewScaleExaggeration, this.networkView_Length, 100, this.networkView_MinElevation, this.networkView_MaxElevation, ref this.networkView_HorizontalScale, ref this.networkView_VerticalScale);
            this.networkView_DragCoords = ObreRel.C3D.ProjectExplorer.CvxViewerTools.GetViewerCenterPoint(this.pBoxNetworkView.Width, this.pBoxNetworkView.Height);
            this.redrawNetworkView(this.networkView_DragCoords, false);
        }

        /// <summary>
        /// Mirrors the pipe-network handler for the pressure viewer, with its own length, elevation
        /// range and exaggeration.
        /// </summary>
        private void ddPressureNetworksTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            (sender as ToolStripDropDownButton).Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutPressureNetworks = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PressureNetworksPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForPressureNetworksTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PressureNetworksPanesLayout)(int)e.ClickedItem.Tag, true);
            ObreRel.C3D.ProjectExplorer.CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(this.pBoxPressureView, this.preferencesStyle.PressureViewScaleExaggeration, this.pressureView_Length, 100, this.pressureView_MinElevation, this.pressureView_MaxElevation, ref this.pressureView_HorizontalScale, ref this.pressureView_VerticalScale);
            this.pressureView_DragCoords = ObreRel.C3D.ProjectExplorer.CvxViewerTools.GetViewerCenterPoint(this.pBoxPressureView.Width, this.pBoxPressureView.Height);
            this.redrawPressureView(this.pressureView_DragCoords, false);
        }

        /// <summary>
        /// The section viewer is fitted with true as the first argument, where the corridor and
        /// subassembly viewers pass false. The redraw then reuses sectionView_LastSectionIndex and
        /// the last elevation datum, so the same section stays on screen after the layout changes.
        /// </summary>
        private void ddSampleLinesTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            dropDown.Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutSampleLines = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SampleLinesPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForSampleLinesTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SampleLinesPanesLayout)(int)e.ClickedItem.Tag, true);
            ObreRel.C3D.ProjectExplorer.CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(
                true,
                this.pBoxSectionView,
                this.preferencesStyle.SectionViewScaleExaggeration,
                this.sectionView_MaxOffset - this.sectionView_MinOffset,
                100,
                this.sectionView_MinElevation,
                this.sectionView_MaxElevation,
                ref this.sectionView_HorizontalScale,
                ref this.sectionView_VerticalScale
            );
            this.sectionView_DragCoords = ObreRel.C3D.ProjectExplorer.CvxViewerTools.GetViewerCenterPoint(this.pBoxSectionView.Width, this.pBoxSectionView.Height);
            this.RedrawSectionView(this.sectionView_DragCoords, this.sectionView_LastSectionIndex, this.sectionView_LastElevationDatum, false);
        }

        /// <summary>
        /// Property set definitions, blocks and object sets have no viewer, so their handlers end
        /// after applying the layout.
        /// </summary>
        private void ddPropertySetDefsTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            (sender as ToolStripDropDownButton).Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutPropertySetDefs = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PropertySetDefsPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForPropertySetDefsTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.PropertySetDefsPanesLayout)(int)e.ClickedItem.Tag, true);
        }

        private void ddBlocksTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            dropDown.Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutBlocks = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.BlocksPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForBlocksTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.BlocksPanesLayout)(int)e.ClickedItem.Tag, true);
        }

        private void ddObjectSetsTabLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            dropDown.Image = e.ClickedItem.Image;
            this.preferencesStyle.UiPaneLayoutObjectSets = (ObreRel.C3D.ProjectExplorer.CvxUiLayouts.ObjectSetsPanesLayout)(int)e.ClickedItem.Tag;
            this.setPaneLayoutForObjectSetsTab((ObreRel.C3D.ProjectExplorer.CvxUiLayouts.ObjectSetsPanesLayout)(int)e.ClickedItem.Tag, true);
        }

        /// <summary>
        /// Maps a layout number onto one two-panel SplitContainer. Layout 1 shows both panels side
        /// by side with the splitter at a third of the width. Layout 2 hides Panel2. Layout 0 and
        /// any unknown number, such as -1 or 7, fall to the default: both panels stacked with the
        /// splitter at a third of the height.
        /// </summary>
        private static void setSplitterContainerLayoutForTabsWithoutViewPane(int width, int height, int paneLayout, SplitContainer spl1)
        {
            switch (paneLayout)
            {
                case 1:
                    spl1.Panel2Collapsed = false;
                    // SplitterDistance is measured from the left edge under vertical orientation
                    // and from the top under horizontal. That is why width is used here and height
                    // elsewhere, and why the orientation is set first in every branch, so the
                    // distance lands on the right axis. A 900 px wide container gives 300.
                    spl1.Orientation = Orientation.Vertical;
                    spl1.SplitterDistance = width / 3;
                    break;
                case 2:
                    spl1.Panel2Collapsed = true;
                    spl1.Orientation = Orientation.Horizontal;
                    spl1.SplitterDistance = height / 3;
                    break;
                case 0:
                default:
                    spl1.Panel2Collapsed = false;
                    spl1.Orientation = Orientation.Horizontal;
                    // The integer division truncates, so a height of 500 gives 166.
                    // SplitterDistance must also stay within the panels' minimum sizes, which a
                    // very small container may not allow.
                    spl1.SplitterDistance = height / 3;
                    break;
            }
            // The padding follows the resulting orientation, not the case number. A vertical split
            // gets a 3 px top margin on Panel2 and a horizontal one gets none, so layout 1 is the
            // only case that pads.
            if (spl1.Orientation == Orientation.Horizontal)
                spl1.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            else
                spl1.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        }

        /// <summary>
        /// Maps a layout number onto two SplitContainers. In layouts 0 and 1 every panel this
        /// method controls stays visible; layout 2 hides spl2.Panel2, layout 3 hides spl1.Panel1,
        /// and layout 4 hides both. Any other number falls to the default.
        /// </summary>
        private static void setSplitterContainerLayoutForTabsWithViewPane(int width, int height, int paneLayout, SplitContainer spl1, SplitContainer spl2, StatusStrip ss)
        {
            // Panel1 of spl1 is kept at least twice the status strip's height, e.g. a 22 px strip
            // gives 44 px. It is set before the splitter distances so they are held to the new
            // minimum.
            spl1.Panel1MinSize = ss.Height * 2;
            switch (paneLayout)
            {
                case 1:
                    spl1.Panel1Collapsed = false;
                    spl2.Panel2Collapsed = false;
                    spl2.Orientation = Orientation.Vertical;
                    spl1.SplitterDistance = height / 3;
                    // In layout 1, spl2 is split vertically and measured across the width (900 →
                    // 300), while spl1 still uses height / 3.
                    spl2.SplitterDistance = width / 3;
                    break;
                case 2:
                    spl1.Panel1Collapsed = false;
                    spl2.Panel2Collapsed = true;
                    spl2.Orientation = Orientation.Horizontal;
                    spl1.SplitterDistance = height / 3;
                    spl2.SplitterDistance = height / 3;
                    break;
                case 3:
                    spl1.Panel1Collapsed = true;
                    spl2.Panel2Collapsed = false;
                    spl2.Orientation = Orientation.Horizontal;
                    spl1.SplitterDistance = height / 3;
                    spl2.SplitterDistance = height / 3;
                    break;
                case 4:
                    spl1.Panel1Collapsed = true;
                    spl2.Panel2Collapsed = true;
                    spl2.Orientation = Orientation.Horizontal;
                    spl1.SplitterDistance = height / 3;
                    spl2.SplitterDistance = height / 3;
                    break;
                case 0:
                default:
                    spl1.Panel1Collapsed = false;
                    spl2.Panel2Collapsed = false;
                    spl2.Orientation = Orientation.Horizontal;
                    spl1.SplitterDistance = height / 3;
                    // Only the default layout places spl2's splitter at a quarter of the height
                    // rather than a third. With a height of 600, spl1 goes to 200 and spl2 to 150.
                    spl2.SplitterDistance = height / 4;
                    break;
            }
            // When spl1.Panel1 is hidden (layouts 3 and 4), spl1.Panel2 gets a 3 px top margin; in
            // the other layouts it has no padding.
            if (spl1.Panel1Collapsed == true)
                spl1.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            else
                spl1.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
        }

        /// <summary>
        /// Rebuilds a layout dropdown from a dictionary of layout numbers. Each key becomes both
        /// the item's Tag, read back by the click handlers, and its ImageIndex into imageList. The
        /// images must therefore be ordered by layout number: key 2 shows image 2, and clicking it
        /// stores layout 2. Items have no text and appear in the dictionary's enumeration order; an
        /// empty dictionary leaves the dropdown empty.
        /// </summary>
        private static void populate_TabLayoutButtonDropDownItems(ToolStripDropDownButton ddBtn, System.Collections.Generic.Dictionary<int,string> paramsDict, System.Windows.Forms.ImageList imageList)
        {
            // Clearing first lets the method run again for the same button without doubling its
            // items.
            ddBtn.DropDownItems.Clear();
            ddBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ddBtn.DropDown.AutoSize = true;
            ((ToolStripDropDown)ddBtn.DropDown).ImageList = imageList;
            ddBtn.DropDown.Width = ddBtn.Width;
            foreach (KeyValuePair<int, string> kv in paramsDict)
            {
                // Tag is boxed as an int here, the type the click handlers unbox.
                ToolStripMenuItem item = new ToolStripMenuItem(String.Empty)
                {
                    Tag = kv.Key,
                    DisplayStyle = ToolStripItemDisplayStyle.Image,
                    AutoSize = true,
                    ImageIndex = kv.Key
                };
                ddBtn.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Each creation menu handler from here on passes the list view of its tab and a
        /// command-name string to createObjectInAutoCAD. Only those two arguments differ between
        /// handlers.
        /// </summary>
        private void mnAlignCreateTools_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateAlignmentLayout");
        }

        private void mnAlignBestFit_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "CreateBestFitAlignment");
        }

        private void mnAlignFromObjects_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateAlignmentEntities");
        }

        private void mnAlignFromCorridor_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateAlignfromCorridor");
        }

        private void mnAlignFromNetwork_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateAlignFromNetwork");
        }

        private void mnAlignFromPressureNetwork_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateAlignFromPressureNW");
        }

        private void mnAlignFromExisting_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateAlignFromExisting");
        }

        private void mnAlignOffset_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateOffsetAlignment");
        }

        private void mnAlignWidening_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccAddWidening");
        }

        /// <summary>
        /// Profile creation items pass lvAlignments, the same list view as the alignment commands.
        /// </summary>
        private void mnCreateProfileFromCorridor_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateProfileFromCorridor");
        }

        private void mnCreateProfileFromSurface_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateProfileFromSurface");
        }

        private void mnCreateProfileFromFile_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvAlignments, "_AeccCreateProfileFromFile");
        }

        /// <summary>
        /// Point commands, including the one that converts points, all go through lvPointGroups.
        /// </summary>
        private void mnCreatePoints_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvPointGroups, "_AeccCreatePoints");
        }

        private void mnCreatePointGroup_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvPointGroups, "_AeccCreatePointGroup");
        }

        private void mnCOGOfromCorridor_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvPointGroups, "_AeccCreatePointsFromCorridor");
        }

        private void mnCreateBlocksFromPoints_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvPointGroups, "_AeccConvertPointsToSdskPoints");
        }

        /// <summary>
        /// Surface commands pass lvSurfaces whatever source they start from.
        /// </summary>
        private void mnCreateSurface_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSurfaces, "_AeccCreateSurface");
        }

        private void mnCreateSurfaceFromDEM_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSurfaces, "_AeccCreateSurfaceGridFromDEM");
        }

        private void mnCreateSurfaceFromCloud_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSurfaces, "_AeccSurfaceFromPointCloud");
        }

        private void mnCreateSurfaceFromTIN_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSurfaces, "_AeccCreateSurfaceFromTIN");
        }

        private void mnCreateSurfaceFromGIS_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSurfaces, "_AeccCreateSurfaceFromGISData");
        }

        private void mnCreateSurfaceFromGrading_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSurfaces, "_AeccCreateDetachedGradingSurf");
        }

        private void mnCreateSurfaceFromCorridor_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSurfaces, "_AeccCorridorExtractSurfaces");
        }

        private void mnCreateCroppedSurface_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSurfaces, "_AeccCreateCropSurface");
        }

        /// <summary>
        /// Feature-line commands use lvSiteFeaturelines.
        /// </summary>
        private void mnCreateFeatureLine_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSiteFeaturelines, "_AeccDrawFeatureLine");
        }

        private void mnCreateFeatureLineFromObjects_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSiteFeaturelines, "_AeccCreateFeatureLines");
        }

        private void mnCreateFeatureLineFromAlignment_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSiteFeaturelines, "_AeccCreateFeatureLineFromAlign");
        }

        private void mnCreateFeatureLineFromCorridor_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSiteFeaturelines, "_AeccFeatureLinesFromCorridor");
        }

        private void mnCreateFeatureLineFromOffset_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvSiteFeaturelines, "_AeccOffsetFeature");
        }

        /// <summary>
        /// Parcel commands, including the right-of-way one, use lvParcels.
        /// </summary>
        private void mnCreateParcels_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvParcels, "_AeccCreateParcelByLayout");
        }

        private void mnCreateParcelFromObjects_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvParcels, "_AeccCreateParcelFromObjects");
        }

        private void mnCreateRightOfWay_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvParcels, "_AeccCreateParcelROW");
        }

        /// <summary>
        /// Both catchment commands use lvCatchments.
        /// </summary>
        private void mnCreateCatchmentFromSurface_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvCatchments, "_AeccCreateCatchmentFromSurface");
        }

        private void mnCreateCatchmentFromObject_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvCatchments, "_AeccCreateCatchmentFromObject");
        }

        private void mnCreatePipeNetwork_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvPipeNetworks, "_AeccCreateNetwork");
        }

        /// <summary>
        /// The pressure-network command passes lvPressureNetworks, while both pipe-network
        /// commands, including creation from objects, pass lvPipeNetworks.
        /// </summary>
        private void mnCreatePressureNetwork_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvPressureNetworks, "_AeccCreatePrNetworkByPath");
        }

        private void mnCreateNetworkFromObjects_Click(object sender, EventArgs e)
        {
            this.createObjectInAutoCAD(this.lvPipeNetworks, "_AeccCreateNetworkFromObject");
        }

        /// <summary>
        /// Rebuilds every corridor through NetApi, then refills the corridor list view. The refill
        /// gets the tab control and status strip, the current layout style, the editable-parameters
        /// preference, and the names of the items that were selected. Those names are gathered as
        /// an argument, before fillCorridorsListView runs, while the old selection still exists.
        /// </summary>
        private void btnRebuildCorridors_Click(object sender, EventArgs e)
        {
            NetApi.RebuildAllCorridors();
            this.fillCorridorsListView(false, lvCorridors, tCtrlCorridors, ssCorridors, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvCorridors), this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
        }

        /// <summary>
        /// Select gives the combo box focus again once its list closes, so keyboard input returns
        /// to it.
        /// </summary>
        private void cbCvStationList_DropDownClosed(object sender, EventArgs e)
        {
            this.cbCvStationList.Select();
        }
    }
}
