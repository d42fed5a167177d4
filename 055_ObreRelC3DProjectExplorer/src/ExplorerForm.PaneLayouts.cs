/*
 * Switches each explorer tab between its named pane layouts by showing or hiding toolbar controls
 * and resizing that tab's splitter containers. Every method takes the same path. When collectADP
 * is true, the layout's integer value first goes to collectAdpForSetPaneLayout. The method then
 * reads the size of the tab's outermost splitter and passes it, with the integer layout value, to
 * a shared helper that sets the splitter proportions. The three tabs that have a view pane (base
 * subassemblies, corridors and feature lines) use setSplitterContainerLayoutForTabsWithViewPane,
 * and they detach the resize-sensitive event handlers before any change and reattach them at the
 * end. The other tabs use setSplitterContainerLayoutForTabsWithoutViewPane and leave those
 * handlers in place.
 */
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Applies a base subassemblies layout. Every named layout makes the same helper call with
        /// the two nested splitters and the view control, so only the integer layout value tells
        /// the helper which arrangement to build.
        /// </summary>
        private void setPaneLayoutForBaseSubassembliesTab(CvxUiLayouts.BaseSubassembliesPanesLayout layout, bool collectADP)
        {
            // This runs before any control changes, so collectAdpForSetPaneLayout sees the layout
            // value the same way whether or not the switch below matches a case.
            if (collectADP == true) { collectAdpForSetPaneLayout((int)layout); }

            // Resize-sensitive handlers are detached here and reattached at the end, so they do
            // not react to the splitter moves the helper makes in between.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);

            // The size is read once from the outer splitter and passed to the helper. The helper
            // gets these values rather than the inner splitter's size, because resizing the outer
            // splitter can change the inner one.
            int controlWidth = this.splBaseSubassemblies1.Size.Width;
            int controlHeight = this.splBaseSubassemblies1.Size.Height;

            // Each case passes (int)layout unchanged, so adding a layout means adding a case here
            // and making sure the helper handles its integer value.
            switch (layout)
            {
                case CvxUiLayouts.BaseSubassembliesPanesLayout.ViewWithSubassembliesAndParams:
                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)layout, this.splBaseSubassemblies1, this.splBaseSubassemblies2, this.ssSubassemblyView);
                    break;

                case CvxUiLayouts.BaseSubassembliesPanesLayout.ViewWithSubassembliesAndParamsAlt:
                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)layout, this.splBaseSubassemblies1, this.splBaseSubassemblies2, this.ssSubassemblyView);
                    break;

                case CvxUiLayouts.BaseSubassembliesPanesLayout.ViewWithSubassembliesOnly:
                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)layout, this.splBaseSubassemblies1, this.splBaseSubassemblies2, this.ssSubassemblyView);
                    break;

                case CvxUiLayouts.BaseSubassembliesPanesLayout.SubassembliesAndParamsOnly:
                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)layout, this.splBaseSubassemblies1, this.splBaseSubassemblies2, this.ssSubassemblyView);
                    break;

                case CvxUiLayouts.BaseSubassembliesPanesLayout.SubassembliesOnly:
                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)layout, this.splBaseSubassemblies1, this.splBaseSubassemblies2, this.ssSubassemblyView);
                    break;

                // A value outside the named layouts changes no splitter, but the handlers are
                // still reattached below.
                default:
                    break;
            }

            // This runs on every path, the default included, so the handlers detached above are
            // never left off when the method returns normally.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
        }

        /// <summary>
        /// Applies a corridors layout. Each layout sets the visibility of three toolstrip groups:
        /// the station navigation buttons and list, the search-by controls, and the compare-to
        /// controls. It then sizes splCorridors1 and splCorridors2 around ssCorridorView and splits
        /// splCorridors3 evenly.
        /// </summary>
        private void setPaneLayoutForCorridorsTab(CvxUiLayouts.CorridorsPanesLayout myLayout, bool collectADP)
        {
            if (collectADP == true) { collectAdpForSetPaneLayout((int)myLayout); }

            // This matches the base subassemblies method: the handlers stay detached while
            // visibility and splitter distances change.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);

            int controlWidth = this.splCorridors1.Size.Width;
            int controlHeight = this.splCorridors1.Size.Height;

            // The first three layouts show every toolbar group. CorridorsAndLinesOnly keeps only
            // the compare-to label and dropdown, and CorridorsOnly hides all of them, so the
            // toolbar matches the panes that are left.
            switch (myLayout)
            {
                // Station navigation and search are shown in every layout whose name contains
                // View.
                case CvxUiLayouts.CorridorsPanesLayout.ViewWithCorridorsAndLines:
                    this.btnCvMoveToStartStation.Visible = true;
                    this.btnCvMoveToPreviousStation.Visible = true;
                    this.cbCvStationList.Visible = true;
                    this.btnCvMoveToNextStation.Visible = true;
                    this.btnCvMoveToEndStation.Visible = true;
                    this.toolStripSeparator51.Visible = true;

                    this.lbCvSearchBy.Visible = true;
                    this.ddCvSearchBy.Visible = true;
                    this.cbCvSearchList.Visible = true;

                    this.toolStripSeparator77.Visible = true;
                    this.lbCorridorCompareTo.Visible = true;
                    this.ddCorridorCompareTo.Visible = true;

                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)myLayout, this.splCorridors1, this.splCorridors2, this.ssCorridorView);

                    // splCorridors3 is not passed to the helper, so it is reset here on every
                    // layout. The integer division rounds down: a height of 601 gives a splitter
                    // distance of 300.
                    this.splCorridors3.SplitterDistance = this.splCorridors3.Height / 2;
                    break;

                case CvxUiLayouts.CorridorsPanesLayout.ViewWithCorridorsAndLinesAlt:
                    this.btnCvMoveToStartStation.Visible = true;
                    this.btnCvMoveToPreviousStation.Visible = true;
                    this.cbCvStationList.Visible = true;
                    this.btnCvMoveToNextStation.Visible = true;
                    this.btnCvMoveToEndStation.Visible = true;
                    this.toolStripSeparator51.Visible = true;

                    this.lbCvSearchBy.Visible = true;
                    this.ddCvSearchBy.Visible = true;
                    this.cbCvSearchList.Visible = true;

                    this.toolStripSeparator77.Visible = true;
                    this.lbCorridorCompareTo.Visible = true;
                    this.ddCorridorCompareTo.Visible = true;

                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)myLayout, this.splCorridors1, this.splCorridors2, this.ssCorridorView);

                    this.splCorridors3.SplitterDistance = this.splCorridors3.Height / 2;
                    break;

                case CvxUiLayouts.CorridorsPanesLayout.ViewAndCorridorsOnly:
                    this.btnCvMoveToStartStation.Visible = true;
                    this.btnCvMoveToPreviousStation.Visible = true;
                    this.cbCvStationList.Visible = true;
                    this.btnCvMoveToNextStation.Visible = true;
                    this.btnCvMoveToEndStation.Visible = true;
                    this.toolStripSeparator51.Visible = true;

                    this.lbCvSearchBy.Visible = true;
                    this.ddCvSearchBy.Visible = true;
                    this.cbCvSearchList.Visible = true;

                    this.toolStripSeparator77.Visible = true;
                    this.lbCorridorCompareTo.Visible = true;
                    this.ddCorridorCompareTo.Visible = true;

                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)myLayout, this.splCorridors1, this.splCorridors2, this.ssCorridorView);

                    this.splCorridors3.SplitterDistance = this.splCorridors3.Height / 2;
                    break;

                // In this layout the station navigation and search groups, with their separators,
                // are hidden.
                case CvxUiLayouts.CorridorsPanesLayout.CorridorsAndLinesOnly:
                    this.btnCvMoveToStartStation.Visible = false;
                    this.btnCvMoveToPreviousStation.Visible = false;
                    this.cbCvStationList.Visible = false;
                    this.btnCvMoveToNextStation.Visible = false;
                    this.btnCvMoveToEndStation.Visible = false;
                    this.toolStripSeparator51.Visible = false;

                    this.lbCvSearchBy.Visible = false;
                    this.ddCvSearchBy.Visible = false;
                    this.cbCvSearchList.Visible = false;

                    this.toolStripSeparator77.Visible = false;
                    // The compare-to controls stay visible here, although toolStripSeparator77
                    // before them is hidden.
                    this.lbCorridorCompareTo.Visible = true;
                    this.ddCorridorCompareTo.Visible = true;

                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)myLayout, this.splCorridors1, this.splCorridors2, this.ssCorridorView);

                    this.splCorridors3.SplitterDistance = this.splCorridors3.Height / 2;
                    break;

                // No toolbar extras stay visible in this layout, but the same splitter calls still
                // run so the panes are sized the same way.
                case CvxUiLayouts.CorridorsPanesLayout.CorridorsOnly:
                    this.btnCvMoveToStartStation.Visible = false;
                    this.btnCvMoveToPreviousStation.Visible = false;
                    this.cbCvStationList.Visible = false;
                    this.btnCvMoveToNextStation.Visible = false;
                    this.btnCvMoveToEndStation.Visible = false;
                    this.toolStripSeparator51.Visible = false;

                    this.lbCvSearchBy.Visible = false;
                    this.ddCvSearchBy.Visible = false;
                    this.cbCvSearchList.Visible = false;

                    this.toolStripSeparator77.Visible = false;
                    this.lbCorridorCompareTo.Visible = false;
                    this.ddCorridorCompareTo.Visible = false;

                    setSplitterContainerLayoutForTabsWithViewPane(controlWidth, controlHeight,
                       (int)myLayout, this.splCorridors1, this.splCorridors2, this.ssCorridorView);

                    this.splCorridors3.SplitterDistance = this.splCorridors3.Height / 2;
                    break;

                default:
                    break;
            }

            // The handlers are reattached after splCorridors3 is adjusted, so the even split is
            // also made while the handlers are off.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
        }

        /// <summary>
        /// Applies a point groups layout through the helper for tabs without a view pane. Unlike
        /// the view-pane tabs, it does not detach the resize-sensitive handlers.
        /// </summary>
        private void setPaneLayoutForPointGroupsTab(CvxUiLayouts.PointGroupsPanesLayout myLayout, bool collectADP)
        {
            if (collectADP == true) { collectAdpForSetPaneLayout((int)myLayout); }

            // Only splPointGroups1 is measured and passed. The property set pane in
            // splPointGroups2 is handled after the switch.
            int controlWidth = this.splPointGroups1.Size.Width;
            int controlHeight = this.splPointGroups1.Size.Height;

            switch (myLayout)
            {
                // The filter buttons and compare-to controls are shown in both layouts that
                // include the points pane, and hidden only in PointGroupsOnly.
                case CvxUiLayouts.PointGroupsPanesLayout.PointGroupsAndPoints:
                    this.btnApplyPointFilter.Visible = true;
                    this.btnRemovePointFilter.Visible = true;
                    this.toolStripSeparator8.Visible = true;
                    this.lbPointGroupCompareTo.Visible = true;
                    this.ddPointGroupCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithoutViewPane(
                        controlWidth, controlHeight, (int)myLayout, this.splPointGroups1);
                    break;

                case CvxUiLayouts.PointGroupsPanesLayout.PointGroupsAndPointsAlt:
                    this.btnApplyPointFilter.Visible = true;
                    this.btnRemovePointFilter.Visible = true;
                    this.toolStripSeparator8.Visible = true;
                    this.lbPointGroupCompareTo.Visible = true;
                    this.ddPointGroupCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithoutViewPane(
                        controlWidth, controlHeight, (int)myLayout, this.splPointGroups1);
                    break;

                // With the points pane gone, the buttons that act on it are hidden along with
                // their separator.
                case CvxUiLayouts.PointGroupsPanesLayout.PointGroupsOnly:
                    this.btnApplyPointFilter.Visible = false;
                    this.btnRemovePointFilter.Visible = false;
                    this.toolStripSeparator8.Visible = false;
                    this.lbPointGroupCompareTo.Visible = false;
                    this.ddPointGroupCompareTo.Visible = false;
                    setSplitterContainerLayoutForTabsWithoutViewPane(
                        controlWidth, controlHeight, (int)myLayout, this.splPointGroups1);
                    break;

                default:
                    break;
            }

            // This sits outside the switch, so it runs for every layout value, even one that
            // matches no case. The property set pane's visibility follows the
            // ShowPointGroupPropertySets preference, whatever layout was chosen.
            ShowHideSubObjectPropertySetsPane(this.splPointGroups2, this.preferencesStyle.ShowPointGroupPropertySets, this.splPointGroups1);
        }

        /// <summary>
        /// Applies a surfaces layout. Only the triangle filter buttons and their separator change
        /// with the layout. The splitter work is a single call on splSurfaces1.
        /// </summary>
        private void setPaneLayoutForSurfacesTab(CvxUiLayouts.SurfacesPanesLayout myLayout, bool collectADP)
        {
            if (collectADP == true) { collectAdpForSetPaneLayout((int)myLayout); }

            int controlWidth = this.splSurfaces1.Size.Width;
            int controlHeight = this.splSurfaces1.Size.Height;

            switch (myLayout)
            {
                // Both layouts that keep the triangles pane show the triangle filter buttons.
                case CvxUiLayouts.SurfacesPanesLayout.SurfacesAndTriangles:
                    {
                        this.btnApplyTriangleFilter.Visible = true;
                        this.btnRemoveTriangleFilter.Visible = true;
                        this.toolStripSeparator6.Visible = true;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splSurfaces1);
                        break;
                    }
                case CvxUiLayouts.SurfacesPanesLayout.SurfacesAndTrianglesAlt:
                    {
                        this.btnApplyTriangleFilter.Visible = true;
                        this.btnRemoveTriangleFilter.Visible = true;
                        this.toolStripSeparator6.Visible = true;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splSurfaces1);
                        break;
                    }
                // Hiding the triangle filter buttons keeps the toolbar in step with the missing
                // triangles pane.
                case CvxUiLayouts.SurfacesPanesLayout.SurfacesOnly:
                    {
                        this.btnApplyTriangleFilter.Visible = false;
                        this.btnRemoveTriangleFilter.Visible = false;
                        this.toolStripSeparator6.Visible = false;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splSurfaces1);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies a parcels layout. Its only toolbar change is the compare-to label and dropdown,
        /// which are shown in both segment layouts and hidden in ParcelsOnly.
        /// </summary>
        private void setPaneLayoutForParcelsTab(CvxUiLayouts.ParcelsPanesLayout myLayout, bool collectADP)
        {
            if (collectADP == true) { collectAdpForSetPaneLayout((int)myLayout); }

            int controlWidth = this.splParcels1.Size.Width;
            int controlHeight = this.splParcels1.Size.Height;

            switch (myLayout)
            {
                // The plain and Alt layouts set the same controls. They differ only in the integer
                // value the helper receives.
                case CvxUiLayouts.ParcelsPanesLayout.ParcelsAndSegments:
                    {
                        this.lbSiteParcelCompareTo.Visible = true;
                        this.ddSiteParcelCompareTo.Visible = true;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splParcels1);
                        break;
                    }
                case CvxUiLayouts.ParcelsPanesLayout.ParcelsAndSegmentsAlt:
                    {
                        this.lbSiteParcelCompareTo.Visible = true;
                        this.ddSiteParcelCompareTo.Visible = true;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splParcels1);
                        break;
                    }
                // Hiding the compare-to controls here leaves only the parcels list and its
                // splitter settings.
                case CvxUiLayouts.ParcelsPanesLayout.ParcelsOnly:
                    {
                        this.lbSiteParcelCompareTo.Visible = false;
                        this.ddSiteParcelCompareTo.Visible = false;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splParcels1);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies a catchments layout in the same way as the parcels method. splCatchments is both
        /// the container that is measured and the one that is laid out.
        /// </summary>
        private void setPaneLayoutForCatchmentsTab(CvxUiLayouts.CatchmentsPanesLayout myLayout, bool collectADP)
        {
            if (collectADP == true) { collectAdpForSetPaneLayout((int)myLayout); }

            // Unlike most of the other tabs, the measured container has no numeric suffix, so this
            // tab relies on a single splitter.
            int controlWidth = this.splCatchments.Size.Width;
            int controlHeight = this.splCatchments.Size.Height;

            switch (myLayout)
            {
                // In both segment layouts the compare-to pair is shown, and the helper gets the
                // layout's integer value.
                case CvxUiLayouts.CatchmentsPanesLayout.CatchmentsAndSegments:
                    {
                        this.lbSiteParcelCompareTo.Visible = true;
                        this.ddSiteParcelCompareTo.Visible = true;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splCatchments);
                        break;
                    }
                case CvxUiLayouts.CatchmentsPanesLayout.CatchmentsAndSegmentsAlt:
                    {
                        this.lbSiteParcelCompareTo.Visible = true;
                        this.ddSiteParcelCompareTo.Visible = true;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splCatchments);
                        break;
                    }
                // In the list-only layout the same pair is hidden, and the helper still runs to
                // collapse the segments pane.
                case CvxUiLayouts.CatchmentsPanesLayout.CatchmentsOnly:
                    {
                        this.lbSiteParcelCompareTo.Visible = false;
                        this.ddSiteParcelCompareTo.Visible = false;
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splCatchments);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies a property set definitions layout. After the helper sizes splPropertySetDefs1,
        /// the method also sets the orientation of the inner splPropertySetRefs splitter and
        /// centres it.
        /// </summary>
        private void setPaneLayoutForPropertySetDefsTab(CvxUiLayouts.PropertySetDefsPanesLayout myLayout, bool collectADP)
        {
            if (collectADP == true) { collectAdpForSetPaneLayout((int)myLayout); }

            int controlWidth = this.splPropertySetDefs1.Size.Width;
            int controlHeight = this.splPropertySetDefs1.Size.Height;

            // No toolbar control changes visibility on this tab. The layouts differ only in the
            // helper's integer value and in the orientation of splPropertySetRefs.
            switch (myLayout)
            {
                // The default layout places the two reference panes side by side.
                case CvxUiLayouts.PropertySetDefsPanesLayout.PropertySetDefsAndAppliedObjects:
                    {
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splPropertySetDefs1);
                        // Orientation is set before SplitterDistance, so the distance is measured
                        // along the new axis.
                        this.splPropertySetRefs.Orientation = Orientation.Vertical;
                        // With a vertical orientation the splitter runs along the width, so half
                        // the width centres it. For example, a width of 801 gives 400.
                        this.splPropertySetRefs.SplitterDistance = this.splPropertySetRefs.Width / 2;
                        break;
                    }
                // The Alt layout stacks the reference panes one above the other.
                case CvxUiLayouts.PropertySetDefsPanesLayout.PropertySetDefsAndAppliedObjectsAlt:
                    {
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splPropertySetDefs1);
                        // In horizontal orientation the divider runs across, so the distance below
                        // is taken from the height.
                        this.splPropertySetRefs.Orientation = Orientation.Horizontal;
                        // Half the height centres the stacked panes. A height of 500 gives 250.
                        this.splPropertySetRefs.SplitterDistance = this.splPropertySetRefs.Height / 2;
                        break;
                    }
                // This layout still resets splPropertySetRefs to vertical and centred, so
                // switching back to a layout with both panes finds it in the default arrangement.
                case CvxUiLayouts.PropertySetDefsPanesLayout.PropertySetDefsOnly:
                    {
                        setSplitterContainerLayoutForTabsWithoutViewPane(
                            controlWidth, controlHeight, (int)myLayout, this.splPropertySetDefs1);
                        this.splPropertySetRefs.Orientation = Orientation.Vertical;
                        this.splPropertySetRefs.SplitterDistance = this.splPropertySetRefs.Width / 2;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies a feature lines layout through the view-pane helper, with splFeatureLines1,
        /// splFeatureLines2 and ssFeatureLineView. The only toolbar change is the compare-to pair.
        /// </summary>
        private void setPaneLayoutForFeatureLinesTab(CvxUiLayouts.FeatureLinesPanesLayout myLayout, bool collectADP)
        {
            if (collectADP == true) { collectAdpForSetPaneLayout((int)myLayout); }

            // This is the same handler detachment used by the other view-pane tabs. It is undone
            // at the end of the method.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);

            int controlWidth = this.splFeatureLines1.Size.Width;
            int controlHeight = this.splFeatureLines1.Size.Height;

            // Every case makes the same helper call. The visibility flags differ only in
            // FeatureLinesOnly.
            switch (myLayout)
            {
                // The compare-to controls stay visible in every layout that keeps the points pane
                // or the view.
                case CvxUiLayouts.FeatureLinesPanesLayout.ViewWithFeatureLinesAndPoints:
                    this.lbSiteFeatureLineCompareTo.Visible = true;
                    this.ddSiteFeatureLineCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(
                        controlWidth, controlHeight, (int)myLayout, this.splFeatureLines1, this.splFeatureLines2, this.ssFeatureLineView);
                    break;

                case CvxUiLayouts.FeatureLinesPanesLayout.ViewWithFeatureLinesAndPointsAlt:
                    this.lbSiteFeatureLineCompareTo.Visible = true;
                    this.ddSiteFeatureLineCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(
                        controlWidth, controlHeight, (int)myLayout, this.splFeatureLines1, this.splFeatureLines2, this.ssFeatureLineView);
                    break;

                case CvxUiLayouts.FeatureLinesPanesLayout.ViewWithFeatureLinesOnly:
                    this.lbSiteFeatureLineCompareTo.Visible = true;
                    this.ddSiteFeatureLineCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(
                        controlWidth, controlHeight, (int)myLayout, this.splFeatureLines1, this.splFeatureLines2, this.ssFeatureLineView);
                    break;

                // This layout drops the view but keeps the points pane, and it still uses the
                // view-pane helper.
                case CvxUiLayouts.FeatureLinesPanesLayout.FeatureLinesAndPointsOnly:
                    this.lbSiteFeatureLineCompareTo.Visible = true;
                    this.ddSiteFeatureLineCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(
                        controlWidth, controlHeight, (int)myLayout, this.splFeatureLines1, this.splFeatureLines2, this.ssFeatureLineView);
                    break;

                // FeatureLinesOnly is the only layout that hides the compare-to label and
                // dropdown.
                case CvxUiLayouts.FeatureLinesPanesLayout.FeatureLinesOnly:
                    this.lbSiteFeatureLineCompareTo.Visible = false;
                    this.ddSiteFeatureLineCompareTo.Visible = false;
                    setSplitterContainerLayoutForTabsWithViewPane(
                        controlWidth, controlHeight, (int)myLayout, this.splFeatureLines1, this.splFeatureLines2, this.ssFeatureLineView);
                    break;

                default:
                    break;
            }

            // Reattaching after the switch restores the resize-sensitive handlers on every path,
            // the default included.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
        }
    }
}
