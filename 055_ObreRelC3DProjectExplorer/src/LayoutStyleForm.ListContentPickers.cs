/*
 * Connects the list-content combo boxes of a layout style dialog to the column collections held in
 * layoutStyle. Each category pairs a combo with a list view. Pressing a mouse button or a key on
 * the combo first writes the list view's rows back into the collection that is still selected.
 * SelectedIndexChanged then records the new index and refills the list view from the newly chosen
 * collection. The file also keeps three alignment interval spinners in step while a lock box is
 * checked, rebuilds right-click menus for the code list views each time they open, tests selected
 * column rows before group or total settings are allowed, and refills the alignment combo when the
 * station mode changes.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : Form
    {



        // Handlers for ComboBoxes ////////////////////////////////////////////////////////////////

        // Corridor ComboBox Handlers ------------------

        private void cbCorridorListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example after the items are
            // cleared, so the handler stops there instead of recording -1 or repopulating.
            if (cbCorridorListContent.SelectedIndex < 0) return;

            // The last valid choice is kept in a form field, so the index survives after this
            // handler returns.
            cbCorridorListContentSelectedIndex = cbCorridorListContent.SelectedIndex;

            // Each index maps to one collection: 0 corridors, 1 regions, 2 lines, 3 points. Any
            // other index leaves the list view as it was.
            if (cbCorridorListContent.SelectedIndex == 0) populateOptionsLv(lvCorridorColumnOrder, layoutStyle.CorridorDataColumns);
            if (cbCorridorListContent.SelectedIndex == 1) populateOptionsLv(lvCorridorColumnOrder, layoutStyle.CorridorRegionDataColumns);
            if (cbCorridorListContent.SelectedIndex == 2) populateOptionsLv(lvCorridorColumnOrder, layoutStyle.CorridorLineDataColumns);
            if (cbCorridorListContent.SelectedIndex == 3) populateOptionsLv(lvCorridorColumnOrder, layoutStyle.CorridorPointDataColumns);
        }

        /// <summary>
        /// MouseDown fires before the drop-down changes the selection, so SelectedIndex still names
        /// the collection the list view is showing, and its current column order is saved before
        /// SelectedIndexChanged overwrites the list view.
        /// </summary>
        private void cbCorridorListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyCorridorRelatedListViewSelections(cbCorridorListContent, lvCorridorColumnOrder);
        }
        /// <summary>
        /// The KeyDown path does the same save for keyboard changes, because KeyDown runs before an
        /// arrow key moves the selection.
        /// </summary>
        private void cbCorridorListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyCorridorRelatedListViewSelections(cbCorridorListContent, lvCorridorColumnOrder);
        }
        /// <summary>
        /// Copies the list view rows into the collection chosen by the combo's current index, using
        /// the same index mapping as the SelectedIndexChanged handler. An index of -1 or above 3
        /// falls to default and saves nothing.
        /// </summary>
        private void applyCorridorRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.CorridorDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.CorridorRegionDataColumns.GetFromListViewItems(lv.Items); break;
                case 2: layoutStyle.CorridorLineDataColumns.GetFromListViewItems(lv.Items); break;
                case 3: layoutStyle.CorridorPointDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch
        }


        // Network ComboBox Handlers -------------------

        private void cbNetworkListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same guard and bookkeeping as the corridor combo, here for the network category.
            if (cbNetworkListContent.SelectedIndex < 0) return;

            cbNetworkListContentSelectedIndex = cbNetworkListContent.SelectedIndex;

            // Index mapping: 0 pipe network, 1 structures, 2 gravity pipes, 3 gravity pipe runs.
            // All four share lvNetworkColumnOrder.
            if (cbNetworkListContent.SelectedIndex == 0) populateOptionsLv(lvNetworkColumnOrder, layoutStyle.PipeNetworkDataColumns);
            if (cbNetworkListContent.SelectedIndex == 1) populateOptionsLv(lvNetworkColumnOrder, layoutStyle.StructureDataColumns);
            if (cbNetworkListContent.SelectedIndex == 2) populateOptionsLv(lvNetworkColumnOrder, layoutStyle.GravityPipeDataColumns);
            if (cbNetworkListContent.SelectedIndex == 3) populateOptionsLv(lvNetworkColumnOrder, layoutStyle.GravityPipeRunDataColumns);
        }
        /// <summary>
        /// Saves the shown network columns before the combo's selection can move on.
        /// </summary>
        private void cbNetworkListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyNetworkRelatedListViewSelections(cbNetworkListContent, lvNetworkColumnOrder);
        }
        private void cbNetworkListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyNetworkRelatedListViewSelections(cbNetworkListContent, lvNetworkColumnOrder);
        }
        /// <summary>
        /// Must keep the same index-to-collection mapping as
        /// cbNetworkListContent_SelectedIndexChanged, or rows from one collection would be written
        /// into another.
        /// </summary>
        private void applyNetworkRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.PipeNetworkDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.StructureDataColumns.GetFromListViewItems(lv.Items); break;
                case 2: layoutStyle.GravityPipeDataColumns.GetFromListViewItems(lv.Items); break;
                case 3: layoutStyle.GravityPipeRunDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch
        }


        // Pressure ComboBox Handlers ------------------

        private void cbPressureListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pressure combo has five entries, one more than the corridor and network combos.
            if (cbPressureListContent.SelectedIndex < 0)
                return;

            cbPressureListContentSelectedIndex = cbPressureListContent.SelectedIndex;

            // Index mapping: 0 network, 1 pipes, 2 fittings, 3 appurtenances, 4 pipe runs.
            if (cbPressureListContent.SelectedIndex == 0) populateOptionsLv(lvPressureColumnOrder, layoutStyle.PressureNetworkDataColumns);
            if (cbPressureListContent.SelectedIndex == 1) populateOptionsLv(lvPressureColumnOrder, layoutStyle.PressurePipeDataColumns);
            if (cbPressureListContent.SelectedIndex == 2) populateOptionsLv(lvPressureColumnOrder, layoutStyle.PressureFittingDataColumns);
            if (cbPressureListContent.SelectedIndex == 3) populateOptionsLv(lvPressureColumnOrder, layoutStyle.PressureAppurtenanceDataColumns);
            if (cbPressureListContent.SelectedIndex == 4) populateOptionsLv(lvPressureColumnOrder, layoutStyle.PressurePipeRunDataColumns);

        }
        /// <summary>
        /// Runs before the selection changes, so index 4, for example, still saves into the pipe
        /// run columns.
        /// </summary>
        private void cbPressureListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyPressureRelatedListViewSelections(cbPressureListContent, lvPressureColumnOrder);
        }
        private void cbPressureListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyPressureRelatedListViewSelections(cbPressureListContent, lvPressureColumnOrder);
        }
        /// <summary>
        /// There is no default branch, so for -1 or an index above 4 no case matches and nothing is
        /// written.
        /// </summary>
        private void applyPressureRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.PressureNetworkDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.PressurePipeDataColumns.GetFromListViewItems(lv.Items); break;
                case 2: layoutStyle.PressureFittingDataColumns.GetFromListViewItems(lv.Items); break;
                case 3: layoutStyle.PressureAppurtenanceDataColumns.GetFromListViewItems(lv.Items); break;
                case 4: layoutStyle.PressurePipeRunDataColumns.GetFromListViewItems(lv.Items); break;

            }//switch
        }

        // Surface ComboBox Handlers -------------------

        private void cbSurfaceListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The surface combo has three entries, so its valid indices are 0 to 2.
            if (cbSurfaceListContent.SelectedIndex < 0) return;

            cbSurfaceListContentSelectedIndex = cbSurfaceListContent.SelectedIndex;

            // Index mapping: 0 surfaces, 1 triangles, 2 cells.
            if (cbSurfaceListContent.SelectedIndex == 0) populateOptionsLv(lvSurfaceColumnOrder, layoutStyle.SurfaceDataColumns);
            if (cbSurfaceListContent.SelectedIndex == 1) populateOptionsLv(lvSurfaceColumnOrder, layoutStyle.SurfaceTriangleDataColumns);
            if (cbSurfaceListContent.SelectedIndex == 2) populateOptionsLv(lvSurfaceColumnOrder, layoutStyle.SurfaceCellDataColumns);

        }
        /// <summary>
        /// Saves the surface list view into its collection before the dropdown opens.
        /// </summary>
        private void cbSurfaceListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applySurfaceRelatedListViewSelections(cbSurfaceListContent, lvSurfaceColumnOrder);
        }
        private void cbSurfaceListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applySurfaceRelatedListViewSelections(cbSurfaceListContent, lvSurfaceColumnOrder);
        }
        /// <summary>
        /// Writes back into the surface, triangle or cell collection that matches the index still
        /// selected.
        /// </summary>
        private void applySurfaceRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.SurfaceDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.SurfaceTriangleDataColumns.GetFromListViewItems(lv.Items); break;
                case 2: layoutStyle.SurfaceCellDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch
        }

        // Block ComboBox Handlers ---------------------

        private void cbBlockListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The block category uses lvBlockTableColumnChooser instead of a list view named
            // ColumnOrder, and all three block collections load into it.
            if (cbBlockListContent.SelectedIndex < 0) return;

            cbBlockListContentSelectedIndex = cbBlockListContent.SelectedIndex;

            // Index mapping: 0 block table, 1 block references, 2 block attributes.
            if (cbBlockListContent.SelectedIndex == 0) populateOptionsLv(lvBlockTableColumnChooser, layoutStyle.BlockTableDataColumns);
            if (cbBlockListContent.SelectedIndex == 1) populateOptionsLv(lvBlockTableColumnChooser, layoutStyle.BlockReferenceDataColumns);
            if (cbBlockListContent.SelectedIndex == 2) populateOptionsLv(lvBlockTableColumnChooser, layoutStyle.BlockAttributeDataColumns);

        }
        private void cbBlockListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyBlockRelatedListViewSelections(cbBlockListContent, lvBlockTableColumnChooser);
        }
        private void cbBlockListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyBlockRelatedListViewSelections(cbBlockListContent, lvBlockTableColumnChooser);
        }
        /// <summary>
        /// Saves lvBlockTableColumnChooser into the block collection that matches the current
        /// index.
        /// </summary>
        private void applyBlockRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.BlockTableDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.BlockReferenceDataColumns.GetFromListViewItems(lv.Items); break;
                case 2: layoutStyle.BlockAttributeDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch
        }

        // Sample Line Group ComboBox Handlers ---------

        private void cbSampleLineGroupListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sample line group choices are recorded in cbSampleLineGroupListContentSelectedIndex.
            if (cbSampleLineGroupListContent.SelectedIndex < 0) return;

            cbSampleLineGroupListContentSelectedIndex = cbSampleLineGroupListContent.SelectedIndex;

            // Index mapping: 0 sample line groups, 1 sample lines, 2 sample line points.
            if (cbSampleLineGroupListContent.SelectedIndex == 0) populateOptionsLv(lvSampleLineGroupColumnOrder, layoutStyle.SampleLineGroupDataColumns);
            if (cbSampleLineGroupListContent.SelectedIndex == 1) populateOptionsLv(lvSampleLineGroupColumnOrder, layoutStyle.SampleLineDataColumns);
            if (cbSampleLineGroupListContent.SelectedIndex == 2) populateOptionsLv(lvSampleLineGroupColumnOrder, layoutStyle.SampleLinePointDataColumns);

        }
        private void cbSampleLineGroupListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applySampleLineGroupRelatedListViewSelections(cbSampleLineGroupListContent, lvSampleLineGroupColumnOrder);
        }
        private void cbSampleLineGroupListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applySampleLineGroupRelatedListViewSelections(cbSampleLineGroupListContent, lvSampleLineGroupColumnOrder);
        }
        /// <summary>
        /// Saves the sample line list view with the same three-way mapping.
        /// </summary>
        private void applySampleLineGroupRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.SampleLineGroupDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.SampleLineDataColumns.GetFromListViewItems(lv.Items); break;
                case 2: layoutStyle.SampleLinePointDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch
        }

        // Property Set Def ComboBox Handlers ----------

        private void cbPropSetDefListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The property set category keeps its index in cbPropSetDefListContentSelectedIndex.
            if (cbPropSetDefListContent.SelectedIndex < 0) return;

            cbPropSetDefListContentSelectedIndex = cbPropSetDefListContent.SelectedIndex;

            // Index mapping: 0 definitions, 1 references, 2 property set data.
            if (cbPropSetDefListContent.SelectedIndex == 0) populateOptionsLv(lvPropSetDefColumnOrder, layoutStyle.PropertySetDefinitionDataColumns);
            if (cbPropSetDefListContent.SelectedIndex == 1) populateOptionsLv(lvPropSetDefColumnOrder, layoutStyle.PropertySetReferenceDataColumns);
            if (cbPropSetDefListContent.SelectedIndex == 2) populateOptionsLv(lvPropSetDefColumnOrder, layoutStyle.PropertySetDataColumns);

        }
        private void cbPropSetDefListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyPropSetDefRelatedListViewSelections(cbPropSetDefListContent, lvPropSetDefColumnOrder);
        }
        private void cbPropSetDefListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyPropSetDefRelatedListViewSelections(cbPropSetDefListContent, lvPropSetDefColumnOrder);
        }
        /// <summary>
        /// Saves lvPropSetDefColumnOrder back into the property set collection at the current
        /// index.
        /// </summary>
        private void applyPropSetDefRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.PropertySetDefinitionDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.PropertySetReferenceDataColumns.GetFromListViewItems(lv.Items); break;
                case 2: layoutStyle.PropertySetDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch
        }

        // Site / Feature Line ComboBox Handlers -------

        private void cbSiteListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler reads cbFeatureLineListContent and fills lvFeatureLinesColumnOrder:
            // index 0 gives feature lines and 1 gives feature line points.
            if (cbFeatureLineListContent.SelectedIndex < 0) return;

            cbFeatureLineListContentSelectedIndex = cbFeatureLineListContent.SelectedIndex;

            if (cbFeatureLineListContent.SelectedIndex == 0) populateOptionsLv(lvFeatureLinesColumnOrder, layoutStyle.SiteFeatureLineDataColumns);
            if (cbFeatureLineListContent.SelectedIndex == 1) populateOptionsLv(lvFeatureLinesColumnOrder, layoutStyle.SiteFeatureLinePointDataColumns);

        }
        /// <summary>
        /// Saves the feature line columns through applyFeatureLineRelatedListViewSelections,
        /// defined further down.
        /// </summary>
        private void cbSiteListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyFeatureLineRelatedListViewSelections(cbFeatureLineListContent, lvFeatureLinesColumnOrder);
        }
        /// <summary>
        /// The key path of the feature line save, calling the same method with the same controls.
        /// </summary>
        private void cbSiteListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyFeatureLineRelatedListViewSelections(cbFeatureLineListContent, lvFeatureLinesColumnOrder);
        }


        // Parcels ComboBox Handlers -------------------

        private void cbParcelListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parcels have two entries, so only indices 0 and 1 load anything.
            if (cbParcelListContent.SelectedIndex < 0) return;

            cbParcelListContentSelectedIndex = cbParcelListContent.SelectedIndex;

            // Index mapping: 0 parcels, 1 parcel segments.
            if (cbParcelListContent.SelectedIndex == 0) populateOptionsLv(lvParcelsColumnOrder, layoutStyle.ParcelDataColumns);
            if (cbParcelListContent.SelectedIndex == 1) populateOptionsLv(lvParcelsColumnOrder, layoutStyle.ParcelSegmentDataColumns);


        }
        /// <summary>
        /// The key and mouse handlers for parcels come in the reverse order of the other
        /// categories, but both do the same save.
        /// </summary>
        private void cbParcelListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyParcelRelatedListViewSelections(cbParcelListContent, lvParcelsColumnOrder);
        }

        /// <summary>
        /// The mouse path of the parcel save, run before the selection changes.
        /// </summary>
        private void cbParcelListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyParcelRelatedListViewSelections(cbParcelListContent, lvParcelsColumnOrder);
        }


        /// <summary>
        /// Stores feature line or feature line point columns. Any index other than 0 or 1 saves
        /// nothing.
        /// </summary>
        private void applyFeatureLineRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.SiteFeatureLineDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.SiteFeatureLinePointDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch
        }

        /// <summary>
        /// Stores parcel or parcel segment columns under the same two-index rule.
        /// </summary>
        private void applyParcelRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.ParcelDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.ParcelSegmentDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch
        }

        // Catchment ComboBox Handlers -----------------

        private void cbCatchmentListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Catchments have three entries.
            if (cbCatchmentListContent.SelectedIndex < 0) return;

            cbCatchmentListContentSelectedIndex = cbCatchmentListContent.SelectedIndex;

            // Index mapping: 0 catchments, 1 flow segments, 2 boundaries.
            if (cbCatchmentListContent.SelectedIndex == 0) populateOptionsLv(lvCatchmentsColumnOrder, layoutStyle.CatchmentDataColumns);
            if (cbCatchmentListContent.SelectedIndex == 1) populateOptionsLv(lvCatchmentsColumnOrder, layoutStyle.CatchmentFlowSegmentDataColumns);
            if (cbCatchmentListContent.SelectedIndex == 2) populateOptionsLv(lvCatchmentsColumnOrder, layoutStyle.CatchmentBoundaryDataColumns);

        }
        /// <summary>
        /// Saves the catchment columns before a key moves the selection.
        /// </summary>
        private void cbCatchmentListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyCatchmentRelatedListViewSelections(cbCatchmentListContent, lvCatchmentsColumnOrder);
        }

        /// <summary>
        /// Saves the catchment columns before a click opens the drop-down.
        /// </summary>
        private void cbCatchmentListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyCatchmentRelatedListViewSelections(cbCatchmentListContent, lvCatchmentsColumnOrder);
        }

        /// <summary>
        /// Writes lvCatchmentsColumnOrder back with the same three-way mapping as the load.
        /// </summary>
        private void applyCatchmentRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {

            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.CatchmentDataColumns.GetFromListViewItems(lv.Items); break;
                case 1: layoutStyle.CatchmentFlowSegmentDataColumns.GetFromListViewItems(lv.Items); break;
                case 2: layoutStyle.CatchmentBoundaryDataColumns.GetFromListViewItems(lv.Items); break;
                default: break;
            }//switch

        }


        /// <summary>
        /// Updates the lock checkbox image (image list indices 12 and 11), then applies the new
        /// lock state to the three spinners.
        /// </summary>
        private void cbUseAlignmentIntervalLock_CheckedChanged(object sender, EventArgs e)
        {
            CvxUtilities.SetCheckBoxLockImage(cbUseAlignmentIntervalLock, imageList16, 12, 11);
            updateAlignmentCurveAndSpiralIntervalsByLockStatus(cbUseAlignmentIntervalLock.Checked);
        }

        /// <summary>
        /// When locked, the tangent interval becomes the shared value. When unlocked, curves and
        /// spirals go back to the values stored in layoutStyle, while tangents keep their current
        /// value. For example, with tangents 20, stored curve 10 and stored spiral 5, locking gives
        /// 20/20/20 and unlocking gives 20/10/5.
        /// </summary>
        private void updateAlignmentCurveAndSpiralIntervalsByLockStatus(bool isLocked)
        {
            if (isLocked)
            {
                // Setting Value raises nmIntervalCurves_ValueChanged, which copies the same value
                // back. NumericUpDown raises ValueChanged only when the value actually differs, so
                // the chain stops after one round.
                nmIntervalCurves.Value = nmIntervalTangents.Value;
                nmIntervalSpirals.Value = nmIntervalTangents.Value;
            }
            else
            {
                // The stored doubles are cast to decimal. NumericUpDown throws if the value lies
                // outside its Minimum to Maximum range.
                nmIntervalCurves.Value = (decimal)layoutStyle.AlignmentIntervalCurve;
                nmIntervalSpirals.Value = (decimal)layoutStyle.AlignmentIntervalSpiral;
            }
        }

        /// <summary>
        /// While locked, editing any one spinner pushes its value to the other two. Unlocked, each
        /// spinner is independent.
        /// </summary>
        private void nmIntervalTangents_ValueChanged(object sender, EventArgs e)
        {
            if (cbUseAlignmentIntervalLock.Checked)
            {
                nmIntervalCurves.Value = nmIntervalTangents.Value;
                nmIntervalSpirals.Value = nmIntervalTangents.Value;
            }
        }

        /// <summary>
        /// The same mirroring starts from the curve spinner. The writes back to the other spinners
        /// settle because the values no longer differ.
        /// </summary>
        private void nmIntervalCurves_ValueChanged(object sender, EventArgs e)
        {
            if (cbUseAlignmentIntervalLock.Checked)
            {
                nmIntervalTangents.Value = nmIntervalCurves.Value;
                nmIntervalSpirals.Value = nmIntervalCurves.Value;
            }
        }

        /// <summary>
        /// The spiral spinner's version of the mirroring. Whichever spinner the user edits last
        /// sets the shared value.
        /// </summary>
        private void nmIntervalSpirals_ValueChanged(object sender, EventArgs e)
        {
            if (cbUseAlignmentIntervalLock.Checked)
            {
                nmIntervalTangents.Value = nmIntervalSpirals.Value;
                nmIntervalCurves.Value = nmIntervalSpirals.Value;
            }
        }

        // List view label / copy format popup handlers //////////////////////////////////////////

        private void nmGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the event and its sender straight to CvxNumericUpDownTools, so one handler
            // can serve whichever control raised the event.
            CvxNumericUpDownTools.nmGeneric_KeyDown(sender, e);
        }

        /// <summary>
        /// Key release is forwarded to the shared helper as well.
        /// </summary>
        private void nmGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_KeyUp(sender, e);
        }

        /// <summary>
        /// Click is forwarded to the shared helper with its sender.
        /// </summary>
        private void nmGeneric_Click(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Click(sender, e);
        }

        /// <summary>
        /// Focus entry is forwarded to the shared helper.
        /// </summary>
        private void nmGeneric_Enter(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Enter(sender, e);
        }

        /// <summary>
        /// Only a right click that lands inside the focused item's bounds opens the menu. A right
        /// click on empty space shows nothing.
        /// </summary>
        private void lvProfileCodes_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (lvProfileCodes.FocusedItem.Bounds.Contains(e.Location))
                {

                    // Cursor.Position is in screen coordinates, which is what
                    // ContextMenuStrip.Show(Point) expects here, rather than the list-relative
                    // e.Location.
                    myProfileCodesMenu.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// The same right-click rule for the alignment codes list.
        /// </summary>
        private void lvAlignmentCodes_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (lvAlignmentCodes.FocusedItem.Bounds.Contains(e.Location))
                {
                    myAlignmentCodesMenu.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// The same right-click rule for the cant codes list, opening lvCantCodesMenu.
        /// </summary>
        private void lvCantCodes_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (lvCantCodes.FocusedItem.Bounds.Contains(e.Location))
                {
                    lvCantCodesMenu.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// The menu is rebuilt on every opening, so its rename and copy items are always created
        /// for lvProfileCodes at the moment the menu appears.
        /// </summary>
        private void myProfileCodesMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

            var senderStrip = sender as ContextMenuStrip;
            // Clearing first keeps items from piling up across openings.
            senderStrip.Items.Clear();

            senderStrip.Items.Add(addGenericMenuItem_Rename(lvProfileCodes));
            senderStrip.Items.Add(new ToolStripSeparator());
            senderStrip.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvProfileCodes));

            // Cancel is set to false explicitly so the freshly filled strip goes on to open.
            e.Cancel = false;
        }
        /// <summary>
        /// Same rebuild as the profile menu, bound to lvAlignmentCodes.
        /// </summary>
        private void myAlignmentCodesMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

            var senderStrip = sender as ContextMenuStrip;
            senderStrip.Items.Clear();

            senderStrip.Items.Add(addGenericMenuItem_Rename(lvAlignmentCodes));
            senderStrip.Items.Add(new ToolStripSeparator());
            senderStrip.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvAlignmentCodes));

            e.Cancel = false;
        }

        /// <summary>
        /// Same rebuild, bound to lvCantCodes.
        /// </summary>
        private void lvCantCodesMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

            var senderStrip = sender as ContextMenuStrip;
            senderStrip.Items.Clear();

            senderStrip.Items.Add(addGenericMenuItem_Rename(lvCantCodes));
            senderStrip.Items.Add(new ToolStripSeparator());
            senderStrip.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvCantCodes));

            e.Cancel = false;
        }

        /// <summary>
        /// The same right-click rule for the generic codes list.
        /// </summary>
        private void lvGenericCodes_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (lvGenericCodes.FocusedItem.Bounds.Contains(e.Location))
                {
                    myGenericCodesMenu.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Rebuilds the generic codes menu: rename, a separator, then copy to clipboard.
        /// </summary>
        private void myGenericCodesMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var senderStrip = sender as ContextMenuStrip;
            senderStrip.Items.Clear();


            senderStrip.Items.Add(addGenericMenuItem_Rename(lvGenericCodes));
            senderStrip.Items.Add(new ToolStripSeparator());
            senderStrip.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvGenericCodes));

            e.Cancel = false;
        }


        // Support Methods for Context Menu Handlers

        private static bool canSetNewColumnGroupProperties(ListView listView)
        {
            // An empty selection returns false, so the group settings are offered only when at
            // least one row is selected.
            if (listView.SelectedItems.Count == 0) return false;

            foreach (ListViewItem item in listView.SelectedItems)
            {
                // Every selected row's fourth subitem Tag must be StartNewHeaderGroup. For
                // example, if two of three selected rows qualify, the result is false.
                if (((DataColumnGroupMode)item.SubItems[3].Tag) != DataColumnGroupMode.StartNewHeaderGroup) return false;
            }

            return true;
        }

        /// <summary>
        /// Total row mode needs a non-empty selection in which every row carries a Tag on its third
        /// subitem. A single null Tag returns false.
        /// </summary>
        private static bool canSetTotalRowModeProperty(ListView listView)
        {
            if (listView.SelectedItems.Count == 0) return false;

            foreach (ListViewItem item in listView.SelectedItems)
            {
                if (item.SubItems[2].Tag == null) return false;
            }

            return true;
        }

        /// <summary>
        /// Toggling station mode rebuilds the alignment combo's entries.
        /// </summary>
        private void cbStationsMode_CheckedChanged(object sender, EventArgs e)
        {
            RepopulateAlignmentsColumnChooserComboBox(cbStationsMode.Checked);
        }

        /// <summary>
        /// Rebuilds cbAlignmentListContent from one of two name lists and tries to keep the entry
        /// that was chosen before, matching by text rather than by index.
        /// </summary>
        private void RepopulateAlignmentsColumnChooserComboBox(bool isIndependentStationsMode)
        {
            cbAlignmentListContent.Items.Clear();

            List<string> items;

            // Checked selects alignmentColumnsByType, and unchecked selects
            // alignmentColumnsCombined.
            var columnNames = isIndependentStationsMode ? alignmentColumnsByType : alignmentColumnsCombined;

            // The names are copied into a List<string> so that FindIndex can be used.
            items = [..columnNames];

            cbAlignmentListContent.Items.AddRange([.. items]);

            // If the previous text exists in the new list, its position there is selected, even
            // when that differs from its old index.
            if (items.Contains(cbAlignmentListContentSelectedText))
            {
                cbAlignmentListContent.SelectedIndex = items.FindIndex(x => x == cbAlignmentListContentSelectedText);
            }
            else
            {
                // Otherwise the second entry (index 1) is selected.
                cbAlignmentListContent.SelectedIndex = 1;
            }
            // The chosen text is stored, so the next rebuild can find it again.
            cbAlignmentListContentSelectedText = items[cbAlignmentListContent.SelectedIndex];

        }

        /// <summary>
        /// These station mode handlers save lvAlignmentColumnOrder through cbAlignmentListContent's
        /// current index, the same way the category combos save their list views before a change.
        /// </summary>
        private void cbStationMode_KeyDown(object sender, KeyEventArgs e)
        {
            applyAlignmentRelatedListViewSelections(cbAlignmentListContent, lvAlignmentColumnOrder);
        }
        /// <summary>
        /// The mouse path of the same alignment save.
        /// </summary>
        private void cbStationMode_MouseDown(object sender, MouseEventArgs e)
        {
            applyAlignmentRelatedListViewSelections(cbAlignmentListContent, lvAlignmentColumnOrder);
        }



        /// <summary>
        /// Disposes the form's components container only on an explicit dispose, not during
        /// finalization, and then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }   // End Class LayoutStyleForm

}   // End Name Space
