/*
 * Event handlers for the corridors tab that drive a corridor cross-section viewer from its station
 * list, search list and context menu. Each handler updates shared view state (drag coordinates,
 * scales, the selected station) and then calls redrawCorridorView, which repaints the picture box
 * using that state and the current search text. Station changes also load the content at the new
 * index first, and record the choice for the selected corridor.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.Json;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer
{
    // CORRIDORS TAB PAGE
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Loads the section content at the newly selected station before redrawing, so the redraw
        /// works with that station's content.
        /// </summary>
        private void cbCvStationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            getCorridorViewContentAtStationIndex(cbCvSearchList.Text, cbCvStationList.SelectedIndex, false, (ObjectId)ddCorridorCompareTo.Tag);
            redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
            // remember the station index for this corridor
            var corridorObjectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvCorridors);
            // Only the baseline index is kept from this call; the region index and the two
            // discarded outputs are not used here.
            getBaselineAndRegionIndexesFromRegionListViewItem(out int baselineIndex, out int regionIndex, out _, out _);
            // For example, baseline 0 with station index 5 is stored as the pair (0, 5) under the
            // selected corridor's ObjectId in corridor_StationFilters.
            var keyval = new KeyValuePair<int, int>(baselineIndex, cbCvStationList.SelectedIndex);
            corridor_StationFilters[corridorObjectId] = keyval;
        }

        /// <summary>
        /// Redraws on every key release so the view follows the search text as it is typed.
        /// </summary>
        private void cbCvSearchList_KeyUp(object sender, KeyEventArgs e)
        {
            redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }


        /// <summary>
        /// Does nothing on an empty list or at the last station; setting SelectedIndex raises
        /// SelectedIndexChanged, which does the loading and redrawing.
        /// </summary>
        private void btnCvMoveToNextStation_Click(object sender, EventArgs e)
        {
            if (cbCvStationList.Items.Count == 0)
            { return; }

            if (cbCvStationList.SelectedIndex < cbCvStationList.Items.Count - 1)
            { cbCvStationList.SelectedIndex += 1; }
        }

        private void btnCvMoveToEndStation_Click(object sender, EventArgs e)
        {
            if (cbCvStationList.Items.Count == 0)
            { return; }
            // With 12 stations this selects index 11.
            cbCvStationList.SelectedIndex = cbCvStationList.Items.Count - 1;
        }

        /// <summary>
        /// Redraws using the chosen item's display text, read from the selected item rather than
        /// from the control's Text property.
        /// </summary>
        private void cbCvSearchList_DropDownClosed(object sender, EventArgs e)
        {
            var selectedText = cbCvSearchList.ComboBox.GetItemText(cbCvSearchList.ComboBox.SelectedItem);
            redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, selectedText);
        }

        private void ddCvSearchBy_ItemClicked(object sender, EventArgs e)
        {
            CvxUtilities.SetDropDownButtonFromSelectedItem(ddCvSearchBy, sender as ToolStripMenuItem, imageList_16);

            // The search list is cleared and refilled for the newly chosen search mode, with its
            // text updated, before the redraw reads cbCvSearchList.Text.
            cbCvSearchList.Items.Clear();
            populate_cbCvSearchList(updateText: true);
            redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }

        /// <summary>
        /// Redraws with true, copies the resulting image to the clipboard if there is one, clears
        /// it, then redraws normally with false.
        /// </summary>
        private void mnCvCopy_Click(object sender, EventArgs e)
        {
            redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, true, cbCvSearchList.Text);

            if (pBoxCorridorView.Image != null)
            {
                Clipboard.SetImage(pBoxCorridorView.Image);
                pBoxCorridorView.Image = null;
            }

            redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }

        private void mnCvZoomToExtents_Click(object sender, EventArgs e)
        {
            // Recomputes both scales, passed by ref, to fit the content; the width range is max
            // minus min offset, so offsets of -20 and 30 give 50.
            CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(false,
            pBoxCorridorView,
            preferencesStyle.CorridorViewScaleExaggeration,
            corridorView_MaxOffset - corridorView_MinOffset, 100, corridorView_MinElevation, corridorView_MaxElevation,
            ref corridorView_HorizontalScale, ref corridorView_VerticalScale);

            // pan the viewer to center
            corridorView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxCorridorView.Width, pBoxCorridorView.Height);

            // redraw the content
            redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }

        /// <summary>
        /// Keeps the current scales and only resets the drag coordinates to the viewer's center.
        /// </summary>
        private void mnCvPanToCenter_Click(object sender, EventArgs e)
        {
            // pan the viewer to center
            corridorView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxCorridorView.Width, pBoxCorridorView.Height);

            // redraw the content
            redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }

        private void mnCvOptions_Click(object sender, EventArgs e)
        {
            // Opens preferences on the corridors page; the style objects are passed by ref so the
            // form can replace them.
            showPreferencesForm("tPageCorridors", ref preferencesStyle, ref reportStyle_objectSetsGlobal, ref tableStyle_objectSetsGlobal);
        }
    }
}
