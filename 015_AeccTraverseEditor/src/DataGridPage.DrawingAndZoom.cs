/*
 * Draws the transient graphics for each traverse row and handles the toolbar settings for draw
 * mode and zoom mode. Rows are drawn through the transient drawer. Each drawing's list of
 * drawables is stored back on the row's TraverseSide so that the next redraw can clear it and the
 * zoom can measure it. The menu handlers store the chosen mode in a field and in Settings, refresh
 * the button image and text, and set which cells can be edited before redrawing or zooming. The
 * grid row events keep a TraverseSide for each row and draw the grouped column headers.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.EditorInput;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AeccTraverseEditor.Properties;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace AeccTraverseEditor
{
    public partial class DataGridPage : System.Windows.Forms.UserControl
    {
        // -------------------------------------
        //
        private void DrawRow(DataGridViewRow row, bool bCurrent = false)
        {
            TraverseSide side = GetTraverseSideByRow(row);
            bool bDrawLengthLabelFirstSegPoint = false;

            if (null == side.GraphicObject)
                return;

            bool bDrawLengthLabelAtStart = false;     // Only draw a length label for the first segment of selected lines/arcs

            // Every Draw call appends its drawables here. The list becomes the row's new
            // GraphicList, which getTraverseExtents later reads for zoom-to-object.
            List<Drawable> drawnList = new List<Drawable>();

            TraverseTransientDrawer drawer = m_TraverseSideMgr.TransientDrawer;

            // First need to clear old drawings
            drawer.ClearDrawList(side.GraphicList);


            switch (side.Side)
            {
                case SideType.ePoint:
                    {
                        if (null != side.GraphicObject)
                        {
                            // Row 0 draws its line with the first three flags on and no angle.
                            // Later point rows also draw an angle measured from side.BackSight.
                            if (side.RowIndex == 0)             // First line in traverse
                            {
                                // If there is a label in the first row, should draw the length label on the first line in the traverse
                                if ( row.Cells[2].Value != null )
                                    drawer.DrawLine(side.GraphicObject as Line, bCurrent, true, true, true, TraverseTransientDrawer.eLabel.eMiddle, ref drawnList);
                                else
                                    drawer.DrawLine(side.GraphicObject as Line, bCurrent, true, true, false, TraverseTransientDrawer.eLabel.eMiddle, ref drawnList);
                            }
                            else
                            {
                                drawer.DrawLine(side.GraphicObject as Line, bCurrent, false, false, true, TraverseTransientDrawer.eLabel.eMiddle, ref drawnList);
                                drawer.DrawAngle(side.GraphicObject as Line, side.BackSight, side.AngleType, bCurrent, false, ref drawnList);
                            }
                        }
                    }
                    break;
                case SideType.eLine:
                case SideType.eSideShot:
                    {
                        bool bHasSetupShot = false;
                        int iRowsSinceLastNonSideShot = 0;

                        // For a side shot the angle call needs to know how far back its setup row
                        // is. For example, if row 3 is a line and rows 4 and 5 are side shots, row
                        // 5 gets 5 - 3 = 2.
                        if (side.Side == SideType.eSideShot)
                        {
                            bHasSetupShot = true;
                            iRowsSinceLastNonSideShot = side.RowIndex - getLastNonSideShotRow(side.RowIndex).Index;

                        }

                        // The line is drawn with both length-label flags false, and it is skipped
                        // for the grid's last row.
                        if (side.RowIndex < dataEntryGrid.Rows.Count - 1)   // Not Last line in traverse
                            drawer.DrawLine(side.GraphicObject as Line, bCurrent, bDrawLengthLabelFirstSegPoint, bDrawLengthLabelAtStart, true, TraverseTransientDrawer.eLabel.eMiddle, ref drawnList, bHasSetupShot);

                        // The cell is cast to string, so both null and "" on row 0 suppress the
                        // angle for row 1.
                        if (side.RowIndex > 1 || ( side.RowIndex == 1 && ( (string)dataEntryGrid.Rows[0].Cells[2].Value != "" && (string)dataEntryGrid.Rows[0].Cells[2].Value != null ) ) )  // Always show angle if more than one line, otherwise only show if there is a label on the first row
                            drawer.DrawAngle(side.GraphicObject as Line, side.BackSight, side.AngleType, bCurrent, bHasSetupShot, ref drawnList, null, iRowsSinceLastNonSideShot);
                    }
                    break;
                case SideType.eChordArc:
                    {
                        drawer.DrawArc(side.GraphicObject as Arc, false, false, ref drawnList);
                        // A chord arc draws the arc plus its chord. The chord carries the length
                        // and the angle from the backsight.
                        Line line = side.ChordLine();
                        drawer.DrawLine(line, bCurrent, true, false, true, TraverseTransientDrawer.eLabel.eMiddle, ref drawnList);             // Show length on arc chord line
                        drawer.DrawAngle(line, side.BackSight, side.AngleType, false, false, ref drawnList);            // Show angle on chord line from arc to previous line
                        break;
                    }
                case SideType.eRadialArc:
                    {
                        try
                        {
                            drawer.DrawArc(side.GraphicObject as Arc, false, false, ref drawnList);
                            Arc arc = side.GraphicObject as Arc;
                            if (null != arc)
                            {
                                // A radial arc draws two radius lines, one from the occupied point
                                // to the centre and one from the centre to the fore point. Each
                                // gets a length and an angle.
                                Line line1 = new Line(side.OccupiedPoint, arc.Center);
                                Line line2 = new Line(arc.Center, side.ForePoint);
                                drawer.DrawLine(line1, bCurrent, true, false, true, TraverseTransientDrawer.eLabel.eMiddle, ref drawnList);
                                drawer.DrawAngle(line1, side.BackSight, side.RadialAngleType, false, false, ref drawnList);
                                drawer.DrawLine(line2, bCurrent, true, false, true, TraverseTransientDrawer.eLabel.eMiddle, ref drawnList);
                                // The reference direction is line1.Angle - π, which points from
                                // the centre back to the occupied point. The angle at the centre
                                // is therefore measured from the first radius to the second, as a
                                // bearing tied to the arc.
                                drawer.DrawAngle(line2, line1.Angle - Math.PI, AngleType.eBearing, false, false, ref drawnList, arc);

                            }
                        }
                        catch (System.Exception ex)
                        {
                            // The error is logged and the switch exits. Drawables added before the
                            // failure still become the row's GraphicList.
                            Utils.WriteDebugLog(ex);
                        }
                        break;
                    }
            }

            side.GraphicList = drawnList;
        }

        // ------------------------------------
        void ZoomTraverse(int iRow)
        {
            if (dataEntryGrid.Rows.Count < 3)
                return;
            if (m_zoomType != ZoomType.eZoomNone)
            {
                Extents3d extents = getTraverseExtents(iRow);
                // Extents with identical corners would make a zero-size window, so the view is
                // left unchanged.
                if (!extents.MinPoint.Equals(extents.MaxPoint))
                {
                    Utilities.ZoomWindow(extents);
                }
            }
        }

        /// <summary>
        /// Builds the extents to zoom to. Zoom-object mode uses only the current row's drawables.
        /// Any other mode uses every drawable the transient drawer holds in m_drawn.
        /// </summary>
        Extents3d getTraverseExtents(int iRow)
        {
            Extents3d ext = new Extents3d();


            try
            {

                if (m_zoomType == ZoomType.eZoomObject)
                {
                    TraverseSide side = GetTraverseSideByRow(dataEntryGrid.Rows[iRow]);
                    Point3d currentPoint = side.OccupiedPoint;
                    // A row whose side is not yet valid has nothing useful drawn. Its previous
                    // row's drawables are used instead.
                    if (!side.Valid)
                    {
                        side = GetTraverseSideByRowIndex(iRow - 1);
                        currentPoint = side.ForePoint;
                    }

                    foreach (Drawable drawable in (List<Drawable>)(side.GraphicList))
                    {
                        Extents3d rect = (Extents3d)drawable.Bounds;
                        ext.AddExtents(rect);

                    }
                }
                else
                {
                    foreach (Drawable drawable in (List<Drawable>)m_TraverseSideMgr.TransientDrawer.m_drawn)
                    {
                        // Bounds is nullable and casting a null value throws. A drawable without
                        // bounds is logged and skipped, and the rest still count.
                        try
                        {
                            Extents3d rect = (Extents3d)drawable.Bounds;
                            ext.AddExtents(rect);
                        }
                        catch( System.Exception ex)
                        {
                            Utils.WriteDebugLog(ex);
                            continue;
                        }

                    }
                }
            }
            catch( System.Exception ex)
            {
                // In object mode any failure ends the loop. Whatever extents were gathered so far
                // are returned.
                Utils.WriteDebugLog(ex);
            }

            return ext;
        }

        // -----------------------------------
        DataGridViewRow getLastNonSideShotRow(int rowIndex)
        {
            int iCurrentIndex = rowIndex - 1;

            while (iCurrentIndex >= 0)
            {
                DataGridViewRow currentRow = dataEntryGrid.Rows[iCurrentIndex];

                if (currentRow.Cells[0].Value.Equals(Resources.AECCCGP_STR_SIDE_SIDE_SHOT))
                {
                    iCurrentIndex += -1;
                    continue;
                }
                return currentRow;
            }
            return null;
        }

        // -----------------------------------
        void enableRowCells(DataGridViewRow row)
        {
            try
            {
                Color TraverseCellColor = row.DefaultCellStyle.BackColor;
                Color noEditableCellColor = dataEntryGrid.BackgroundColor;
                string pattern = null;
                string sType = row.Cells[0].Value.ToString();
                // The first ten characters depend on the row type. For example, a Point row in
                // points-and-lines mode gets "1100000000" + "110", so columns 0, 1, 10 and 11 are
                // editable.
                if (sType == SIDE_POINT)
                    pattern = "1100000000";
                else if (sType == SIDE_CHORD_ARC)
                {
                    pattern = "1011011100";
                    // Choosing an arc type also switches the lines/arcs toggle to lines-and-arcs.
                    linesAndArcsToolStripMenuItem_Click(null, null);
                }
                else if (sType == SIDE_RADIAL_ARC)
                {
                    pattern = "1000111100";
                    linesAndArcsToolStripMenuItem_Click(null, null);
                }
                else
                {
                    pattern = "1011000000";
                }

                // Columns 10 and 11 are the ones the header paint groups under the COGO point
                // title. They are editable in every draw mode except lines only.
                if (m_objectDraw != ObjectDrawType.eLines)
                    pattern += "110";
                else
                    pattern += "000";

                // The pattern must hold at least MAX_VISIBLE_COL + 1 characters, or indexing it
                // throws. That exception is caught and logged below, leaving the remaining cells
                // unchanged.
                for (int i = 0; i <= MAX_VISIBLE_COL; i++)
                {
                    bool enable = (pattern[i] == '1');
                    row.Cells[i].Style.BackColor = (enable) ? TraverseCellColor : noEditableCellColor;
                    row.Cells[i].ReadOnly = !enable;
                }

                // The first row's type cannot be changed. Its column 2 is editable whatever the
                // pattern says, which lets row 0 carry the value DrawRow checks to decide on the
                // first length label and angle.
                if (row.Index == 0)
                {
                    row.Cells[0].ReadOnly = true;
                    row.Cells[2].Style.BackColor = TraverseCellColor;
                    row.Cells[2].ReadOnly = false;
                }
                else
                    row.Cells[0].ReadOnly = false;
            }
            catch( System.Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
        }

        // ------------------------------------
        void CogoPointEnable()
        {

            foreach (DataGridViewRow row in dataEntryGrid.Rows)
            {
                enableRowCells(row);
            }
        }

        // ----------------------
        void SetButtonDrawImageByTheme_PointAndLine()
        {
            if( g_theme == THEME_DARK_OR_LIGHT.THEME_DARK)
                ButtonDraw.Image = Resources.dark_points_and_lines;                // higlight the selected icon
            else
                ButtonDraw.Image = Resources.light_points_and_lines;                // higlight the selected icon
        }

        /// <summary>
        /// Selects points-and-lines drawing and does nothing while EditorPick.IsQuiescent is true.
        /// DrawIndex 0 is the value SettingsFromSettings and SetButtonImagesByTheme map back to
        /// this mode.
        /// </summary>
        private void pointsAndLinesToolStripMenuItem_Click(object sender, EventArgs e)      // both
        {
            if (EditorPick.IsQuiescent)
                return;
            m_objectDraw = ObjectDrawType.ePointsAndLines;
            SetButtonDrawImageByTheme_PointAndLine();
            ButtonDraw.Text = PointsAndLinesMenuItem.Text;
            Settings.Default.DrawIndex = 0;
            Settings.Default.Save();
            // Any pending edit is committed and the current cell cleared before the cells'
            // read-only states change and ProcessTraverse(0) runs.
            dataEntryGrid.EndEdit();
            dataEntryGrid.CurrentCell = null;
            CogoPointEnable();
            ProcessTraverse(0);
        }

        // ----------------------
        void SetButtonDrawImageByTheme_Point()
        {
            if (g_theme == THEME_DARK_OR_LIGHT.THEME_DARK)
                ButtonDraw.Image = Resources.dark_points;                // higlight the selected icon
            else
                ButtonDraw.Image = Resources.light_point;                // higlight the selected icon
        }

        /// <summary>
        /// Selects points-only drawing, stored as DrawIndex 1. It follows the same order of steps
        /// and the same IsQuiescent guard as the points-and-lines handler.
        /// </summary>
        private void pointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditorPick.IsQuiescent)
                return;
            m_objectDraw = ObjectDrawType.ePoints;
            SetButtonDrawImageByTheme_Point();
            ButtonDraw.Text = PointsMenuItem.Text;
            Settings.Default.DrawIndex = 1;
            Settings.Default.Save();
            dataEntryGrid.EndEdit();
            dataEntryGrid.CurrentCell = null;
            CogoPointEnable();
            ProcessTraverse(0);
        }

        // ----------------------
        void SetButtonDrawImageByTheme_Line()
        {
            if (g_theme == THEME_DARK_OR_LIGHT.THEME_DARK)
                ButtonDraw.Image = Resources.dark_polyline;                // higlight the selected icon
            else
                ButtonDraw.Image = Resources.light_polyline;                // higlight the selected icon
        }

        /// <summary>
        /// Selects lines-only drawing, stored as DrawIndex 2. In this mode enableRowCells makes
        /// columns 10 to 12 read-only.
        /// </summary>
        private void linesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditorPick.IsQuiescent)
                return;
            m_objectDraw = ObjectDrawType.eLines;
            SetButtonDrawImageByTheme_Line();
            ButtonDraw.Text = LinesMenuItem.Text;
            Settings.Default.DrawIndex = 2;
            Settings.Default.Save();
            dataEntryGrid.EndEdit();
            dataEntryGrid.CurrentCell = null;
            CogoPointEnable();
            ProcessTraverse(0);
        }


        // ----------------------
        void SetButtonZoomImageByTheme_ZoomExtents()
        {
            if (g_theme == THEME_DARK_OR_LIGHT.THEME_DARK)
                ButtonZoom.Image = Resources.dark_zoom_realtime;                // higlight the selected icon
            else
                ButtonZoom.Image = Resources.light_zoom_realtime;                // higlight the selected icon
        }

        /// <summary>
        /// Selects zoom-to-extents, stored as ZoomIndex 0. It zooms right away when the grid has a
        /// current row.
        /// </summary>
        private void zoomExtentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_zoomType = ZoomType.eZoomExtents;
            SetButtonZoomImageByTheme_ZoomExtents();
            ButtonZoom.Text = zoomExtentsToolStripMenuItem.Text;
            Settings.Default.ZoomIndex = 0;
            Settings.Default.Save();
            if(dataEntryGrid.CurrentRow != null )
                ZoomTraverse(dataEntryGrid.CurrentRow.Index);
        }


        // ----------------------
        void SetButtonZoomImageByTheme_ZoomObject()
        {
            if (g_theme == THEME_DARK_OR_LIGHT.THEME_DARK)
                ButtonZoom.Image = Resources.dark_zoom_object;                // higlight the selected icon
            else
                ButtonZoom.Image = Resources.light_zoom_object;                // higlight the selected icon
        }
        /// <summary>
        /// Selects zoom-to-current-row, stored as ZoomIndex 1. ZoomTraverse then bounds only the
        /// current row's drawables.
        /// </summary>
        private void zoomCurrentRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_zoomType = ZoomType.eZoomObject;
            SetButtonZoomImageByTheme_ZoomObject();
            ButtonZoom.Text = zoomCurrentRowToolStripMenuItem.Text;
            Settings.Default.ZoomIndex = 1;
            Settings.Default.Save();
            if (dataEntryGrid.CurrentRow != null)
                ZoomTraverse(dataEntryGrid.CurrentRow.Index);
        }

        // ----------------------
        void SetButtonZoomImageByTheme_ZoomNone()
        {
            ButtonZoom.Image = noZoomToolStripMenuItem.Image;
            ButtonZoom.Text = noZoomToolStripMenuItem.Text;
        }
        /// <summary>
        /// Selects no zoom, stored as ZoomIndex 2. No view change happens here, and ZoomTraverse
        /// returns early from now on.
        /// </summary>
        private void noZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_zoomType = ZoomType.eZoomNone;
            SetButtonZoomImageByTheme_ZoomNone();
            Settings.Default.ZoomIndex = 2;
            Settings.Default.Save();
        }

        /// <summary>
        /// Refreshes only the button images from the stored indexes, for example after a theme
        /// change, without changing modes or redrawing. An index outside 0 to 2 leaves that
        /// button's image as it is.
        /// </summary>
        void SetButtonImagesByTheme()
        {
            int iDrawIndex = Settings.Default.DrawIndex;

            switch (iDrawIndex)
            {
                case 0:
                    SetButtonDrawImageByTheme_PointAndLine();
                    break;
                case 1:
                    SetButtonDrawImageByTheme_Point();
                    break;
                case 2:
                    SetButtonDrawImageByTheme_Line();
                    break;
            }

            int iZoomIndex = Settings.Default.ZoomIndex;

            switch (iZoomIndex)
            {
                case 0:
                    SetButtonZoomImageByTheme_ZoomExtents();
                    break;
                case 1:
                    SetButtonZoomImageByTheme_ZoomObject();
                    break;
                case 2:
                    SetButtonZoomImageByTheme_ZoomNone();
                    break;
            }

            if (Settings.Default.LineAndArcs)
                SetButtonLinesAndArcsImageByTheme_LinesAndArcs();
            else
                SetButtonLinesAndArcsImageByTheme_Lines();
        }

        /// <summary>
        /// Restores the modes by replaying the menu handlers for the stored indexes. This also
        /// saves the settings again, reapplies the cell patterns and redraws or zooms. The
        /// draw-mode handlers still return early while EditorPick.IsQuiescent is true.
        /// </summary>
        void SettingsFromSettings()
        {
            int iDrawIndex = Settings.Default.DrawIndex;

            switch (iDrawIndex)
            {
                case 0:
                    pointsAndLinesToolStripMenuItem_Click(null, null);
                    break;
                case 1:
                    pointsToolStripMenuItem_Click(null, null);
                    break;
                case 2:
                    linesToolStripMenuItem_Click(null, null);
                    break;
            }

            int iZoomIndex = Settings.Default.ZoomIndex;

            switch (iZoomIndex)
            {
                case 0:
                    zoomExtentsToolStripMenuItem_Click(null, null);
                    break;
                case 1:
                    zoomCurrentRowToolStripMenuItem_Click(null, null);
                    break;
                case 2:
                    noZoomToolStripMenuItem_Click(null, null);
                    break;
            }

            if (Settings.Default.LineAndArcs)
                linesAndArcsToolStripMenuItem_Click(null, null);
            else
                linesToolStripMenuItem1_Click(null, null);
        }


        /// <summary>
        /// Event handlers that set and clear bLockFocus.
        /// </summary>
        void LockFocus(object sender, EventArgs e)
        {
            bLockFocus = true;
        }

        void UnLockFocus(object sender, EventArgs e)
        {
            bLockFocus = false;
        }

        /// <summary>
        /// Returns the previous row's foresight as this row's reference direction. Row 0 has no
        /// previous row and gets 1.5π.
        /// </summary>
        double GetBacksight(int iRow)
        {
            double dBack = 0.0;

            if (iRow > 0)
            {
                TraverseSide TS = GetTraverseSideByRowIndex(iRow - 1);
                dBack = TS.ForeSight;
            }
            else
                dBack = 1.5 * Math.PI;

            return dBack;
        }


        /// <summary>
        /// The traverse is marked changed and the side at the removed index is dropped, keeping
        /// TraverseSideList in step with the grid rows.
        /// </summary>
        private void dataEntryGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            b_traverseChanged = true;
            m_TraverseSideMgr.DeleteRow(e.RowIndex);
            // Every row keeps its side: a new row a clear leaves in place gets its side back.
            if (dataEntryGrid.Rows.Count > m_TraverseSideMgr.TraverseSideList.Count)
                dataEntryGrid_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(dataEntryGrid.Rows.Count - 1, 1));
        }

        // ----------------------
        private void dataEntryGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowCount > 1) return;             // Only called for single rows

            DataGridViewRow row = dataEntryGrid.Rows[e.RowIndex];
            DataGridViewCell cell = row.Cells[0];
            TraverseSide side = m_TraverseSideMgr.CreateTraverseSide(e.RowIndex);
            // A new side is not valid until processed. getTraverseExtents then falls back to the
            // previous row for it.
            side.Valid = false;

            if (cell.Value == null || cell.Value.Equals(string.Empty))
            {
                if (e.RowIndex == 0)
                {
                    cell.Value = Resources.AECCCGP_STR_SIDE_POINT;                // Initialize fist row to Point
                    side.Side = SideType.ePoint;
                    // The first row becomes a Point, and SetPOBCell is called for it.
                    SetPOBCell();

                }
                else
                {
                    cell.Value = Resources.AECCCGP_STR_SIDE_LINE;                 // Initialize all subsequent  rows to Line.
                    side.Side = SideType.eLine;
                }
            }
            // The stored backsight is the reversed reference direction. For example, row 0 gets
            // 1.5π + π = 2.5π, and a row after one with foresight 0.25π gets 1.25π.
            side.BackSight = GetBacksight(row.Index) + Math.PI; 

            enableRowCells(row);
        }

        // ----------------------
        private void dataEntryGrid_Paint(object sender, PaintEventArgs e)       // Deals with paint of the header text based upon the column widths give the >2000 canvas
        {
            Rectangle rect = new Rectangle();
            for (int i = 1; i <= MAX_VISIBLE_COL; i++)
            {
                Rectangle colRec = dataEntryGrid.GetCellDisplayRectangle(i, -1, true);

                if (i == 2 || i == 4 || i == 8 || i == 10)
                {
                    rect.Location = colRec.Location;
                    rect.Width = colRec.Width;
                    // Every group box is a fixed 20 pixels high after PixelFix scaling, whatever
                    // the header row height.
                    rect.Height = PixelFix(20, vertical: true);
                }
                else if (dataEntryGrid.Columns[i].Visible)
                {
                    rect.Width += colRec.Width;
                }

                if (i == 3 || i == 7 || i == 9 || i == 11)
                {
                    // The box moves one pixel left, while the clip is the same size shifted one
                    // pixel right and down. This hides the top and left edges of the gray border.
                    rect.X -= 1;
                    Rectangle brightrec = rect;
                    brightrec.X += 1;
                    brightrec.Y += 1;
                    e.Graphics.SetClip(brightrec);
                    e.Graphics.FillRectangle(new SolidBrush(dataEntryGrid.ColumnHeadersDefaultCellStyle.BackColor), rect);
                    e.Graphics.DrawRectangle(Pens.Gray, rect);

                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Far;

                    string sTitle = "";
                    switch (i)
                    {
                        case 3:
                            sTitle = Properties.Resources.AECCCGP_STR_HEADER_POINT_LINE_CHORD;
                            break;
                        case 7:
                            sTitle = Properties.Resources.AECCCGP_STR_HEADER_ARC;
                            break;
                        case 9:
                            sTitle = Properties.Resources.AECCCGP_STR_HEADER_COORDINATE;
                            break;
                        case 11:
                            sTitle = Properties.Resources.AECCCGP_STR_HEADER_COGO_POINT;
                            break;
                    }
                    e.Graphics.DrawString(sTitle, dataEntryGrid.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(dataEntryGrid.ColumnHeadersDefaultCellStyle.ForeColor), rect, format);
                    // The clip is reset after each group so that later groups and the rest of the
                    // grid paint unclipped.
                    e.Graphics.ResetClip();
                }
            }
        }
    }
}
