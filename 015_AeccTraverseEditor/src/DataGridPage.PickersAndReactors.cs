/*
 * Lets the user fill traverse grid cells by picking in the drawing, keeps the grid in step with
 * the COGO points it uses, and handles the grid's menus, tooltips and column modes. The picker
 * buttons capture the current row, pass a start point to the drawing view, then write the picked
 * value as formatted text into a cell. Each write follows the same sequence: mark the cell dirty,
 * set the value, end the edit, then send TAB. Reactor subscriptions on referenced points
 * (Modified, Erased) and added points (ObjectClosed) rerun the traverse or rewrite point number
 * and description cells. m_lastCell and m_lastValue, recorded on cell entry, let the
 * circular-reference dialog revert or restore an edit. b_fixingCircular and b_processing stop
 * those handlers from re-entering themselves.
 */
#pragma warning disable CA1416
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using AeccTraverseEditor.Properties;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using CogoPoint = Autodesk.Civil.DatabaseServices.CogoPoint;

namespace AeccTraverseEditor
{
    public partial class DataGridPage : UserControl
    {
        #region Button Functionality
        // Gets the default distance from a point that was selected on screen.
        private void DistancePickerButton_Click(object sender, EventArgs e)
        {
            // bLockFocus stays true while the drawing view has focus for the pick. It is cleared
            // before the control takes focus back, both on success and at the end.
            bLockFocus = true;
            // The row index is read before focus moves to the drawing, so the picked value lands
            // in the row that was current when the button was clicked.
            int iRow = dataEntryGrid.CurrentRow!.Index;
            DataGridViewRow currentRow = dataEntryGrid.CurrentRow;

            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();

            // The first row passes this fixed start point to the picker unchanged; every later row
            // replaces it with a fore point.
            Point3d startPoint = new Point3d(-99999999.0, 0.0, 0.0);
            if (iRow > 0)
            {
                // The start point comes from the side of the row that getLastNonSideShotRow
                // returns for this row, not simply from the row above.
                DataGridViewRow lastNonSideShotRow = getLastNonSideShotRow(iRow);
                startPoint = GetTraverseSideByRowIndex(lastNonSideShotRow.Index).ForePoint;
            }

            double distance = double.NaN;
            // When the pick is not completed, the grid is left untouched, but focus is still
            // restored and ProcessTraverse still runs below.
            if (EditorPick.GetDistance(startPoint, ref distance))
            {
                bLockFocus = false;
                base.Focus();
                // The cell is marked dirty before its value is set and EndEdit commits it.
                // Clearing the dirty flag afterward leaves the grid with no pending edit.
                dataEntryGrid.NotifyCurrentCellDirty(true);
                dataEntryGrid.Rows[iRow].Cells[RowValue.eDistance].Value = Utilities.DistanceToString(distance);
                // click apply button
                dataEntryGrid.EndEdit();
                dataEntryGrid.NotifyCurrentCellDirty(false);
                // The TAB keystroke moves the grid to the next cell, just as if the user had
                // tabbed out after typing.
                SendKeys.Send("{TAB}");
            }
            bLockFocus = false;
            base.Focus();

            // The traverse is reprocessed from the edited row whether or not a distance was
            // picked.
            ProcessTraverse(iRow);
        }

        // Gets the location from a selected point on screen.
        private void LocationPickerButton_Click(object sender, EventArgs e)
        {
            bLockFocus = true;
            int iRow = dataEntryGrid.CurrentRow!.Index;
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            DataGridViewRow currentRow = dataEntryGrid.CurrentRow;

            Point3d startPoint = new Point3d(-99999999.0, 0.0, 0.0);
            if (iRow > 0)
            {
                DataGridViewRow lastNonSideShotRow = getLastNonSideShotRow(iRow);
                startPoint = GetTraverseSideByRowIndex(lastNonSideShotRow.Index).ForePoint;
            }

            Point3d newLocation;
            string newPointName;
            // The picker returns both a location and a point name. A non-empty name is written in
            // preference to the coordinates.
            if (EditorPick.GetPoint(startPoint, out newLocation, out newPointName))
            {
                bLockFocus = false;
                base.Focus();
                // If there was a point name then update the point
                if (newPointName != "")
                {
                    dataEntryGrid.NotifyCurrentCellDirty(true);
                    dataEntryGrid.Rows[iRow].Cells[RowValue.ePoint].Value = newPointName;
                    dataEntryGrid.EndEdit();
                    dataEntryGrid.NotifyCurrentCellDirty(false);
                }
                else
                {
                    dataEntryGrid.NotifyCurrentCellDirty(true);
                    // With no point name, the picked X and Y are written using
                    // Utilities.POINT_FORMAT, so the cell holds text that the point column can
                    // parse as a location. Unlike the distance and angle pickers, this handler
                    // does not call ProcessTraverse.
                    dataEntryGrid.Rows[iRow].Cells[RowValue.ePoint].Value = string.Format(Utilities.POINT_FORMAT, newLocation.X, newLocation.Y);
                    dataEntryGrid.EndEdit();
                    dataEntryGrid.NotifyCurrentCellDirty(false);
                }
                SendKeys.Send("{TAB}");
            }
            bLockFocus = false;
            base.Focus();
        }

        // Gets the angle and distance from the last point to selected point on screen.
        private void AnglePickerButton_Click(object sender, EventArgs e)
        {
            bLockFocus = true;
            DataGridViewRow currentRow = dataEntryGrid.CurrentRow;
            // Without a current row there is no cell to fill, so the handler returns before the
            // drawing view takes focus.
            if (currentRow == null)
                return;
            int iRow = dataEntryGrid.CurrentRow!.Index;
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            Point3d startPoint = new Point3d(-99999999.0, 0.0, 0.0);

            // Column 0 holds the localized side type. When the row above is a side shot, the start
            // point must come from the side before the run of side shots. For example, if iRow is
            // 5 and rows 4 and 3 are side shots but row 2 is not, index goes 4, then 3, then
            // stops, and the start point is the fore point of row 2.
            if (iRow > 1 && dataEntryGrid.Rows[iRow - 1].Cells[0].Value.ToString()
                == ExtensionClass.ToLocalSide("Side Shot"))
            {
                // if there are multiple side shots keep looking back until we go outside the Side Shot rows
                int index = iRow - 1;
                while (index >= 1)
                {
                    if (dataEntryGrid.Rows[index - 1].Cells[0].Value.ToString()
                        == ExtensionClass.ToLocalSide("Side Shot")) index -= 1;
                    else break;
                }
                // now go back one more row to find the relevant side
                startPoint = GetTraverseSideByRowIndex(index - 1).ForePoint;
            }
            else if (iRow > 0)
            {
                // When the previous row is not a side shot, the previous side's fore point is the
                // start.
                startPoint = GetTraverseSideByRowIndex(iRow - 1).ForePoint;
            }
            else if (iRow == 0)
            {
                // On the first row, the start point is parsed from the row's own point cell. If
                // that cell is empty or does not parse, the fixed start point above is kept.
                ObjectId pointId = ObjectId.Null;
                if (dataEntryGrid.Rows[iRow] != null && dataEntryGrid.Rows[iRow].Cells[RowValue.ePoint] != null
                    && dataEntryGrid.Rows[iRow].Cells[RowValue.ePoint].Value != null)
                    Utilities.GetLocationFromString(dataEntryGrid.Rows[iRow].Cells[RowValue.ePoint].Value.ToString()!, ref startPoint, ref pointId);
            }

            double distance = double.NaN;
            double bearing = double.NaN;
            // Both ref values start as NaN and are only read when the picker reports success.
            if (EditorPick.GetAngleDistance(startPoint, ref distance, ref bearing))
            {
                bLockFocus = false;
                base.Focus();

                dataEntryGrid.NotifyCurrentCellDirty(true);
                dataEntryGrid.Rows[iRow].Cells[RowValue.eBearing].Value = Utilities.AngleToString(distance, AngleType.eBearing, true, true);
                // Try to push focus off the distance cell so that the validation occurs.
                dataEntryGrid.EndEdit();
                dataEntryGrid.NotifyCurrentCellDirty(false);
                SendKeys.Send("{TAB}");

                // The distance cell is filled only for rows after the first and only while it is
                // still empty, so a distance the user has already entered is never overwritten.
                if (iRow != 0 && string.IsNullOrEmpty((string?)(dataEntryGrid.Rows[iRow].Cells[RowValue.eDistance].Value)))
                {
                    bLockFocus = false;
                    base.Focus();
                    // Making the distance cell current first means the following EndEdit and TAB
                    // act on that cell rather than on the bearing cell.
                    dataEntryGrid.CurrentCell = dataEntryGrid.Rows[iRow].Cells[RowValue.eDistance];
                    dataEntryGrid.NotifyCurrentCellDirty(true);
                    dataEntryGrid.Rows[iRow].Cells[RowValue.eDistance].Value = Utilities.DistanceToString(bearing);
                    // click apply button
                    dataEntryGrid.EndEdit();
                    dataEntryGrid.NotifyCurrentCellDirty(false);
                    SendKeys.Send("{TAB}");
                }
            }
            bLockFocus = false;
            base.Focus();

            // As with the distance picker, the traverse is reprocessed even after a cancelled
            // pick.
            ProcessTraverse(iRow);
        }
        #endregion

        #region Grid Events
        /// <summary>
        /// Handling DataError with an empty body stops DataGridView from showing its default error
        /// dialog when a cell value cannot be converted.
        /// </summary>
        private void dataEntryGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Reparents the five picker buttons into the control that raised Enter, so their positions
        /// are relative to the grid. Failures are only logged.
        /// </summary>
        private void dataEntryGrid_Enter(object sender, EventArgs e)
        {
            try
            {
                AnglePickerButton.Parent = (Control)sender;
                DistancePickerButton.Parent = (Control)sender;
                LocationPickerButton.Parent = (Control)sender;
                RadialPickerButton.Parent = (Control)sender;
                RadiusPickerButton.Parent = (Control)sender;
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
        }

        /// <summary>
        /// Every picker button is hidden when any cell loses focus. iLastColumn records the column
        /// being left.
        /// </summary>
        private void dataEntryGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DistancePickerButton.Hide();
            LocationPickerButton.Hide();
            AnglePickerButton.Hide();
            RadialPickerButton.Hide();
            RadiusPickerButton.Hide();
            iLastColumn = e.ColumnIndex;
        }
        #endregion

        /// <summary>
        /// Renumbers the fore COGO points of the selected rows, starting from a number the user
        /// types at the command line.
        /// </summary>
        private void renumberPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keyed by row index, so the points are renumbered from top to bottom whatever order
            // the cells were selected in. Cells whose back color equals the grid background are
            // left out.
            SortedList<int, int> indicies = new SortedList<int, int>();

            foreach (DataGridViewCell selectedCell in dataEntryGrid.SelectedCells)
            {
                if (selectedCell.Style.BackColor != dataEntryGrid.BackgroundColor)
                {
                    indicies.Add(selectedCell.RowIndex, selectedCell.RowIndex);
                }
            }

            Autodesk.AutoCAD.EditorInput.Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            var opts = new Autodesk.AutoCAD.EditorInput.PromptStringOptions("First point number:");
            int key = indicies.Values[0];
            // The prompt defaults to the point number already shown in the topmost selected row,
            // so pressing Enter keeps that row's number and renumbers the rest from it.
            string defaultValue = (string)dataEntryGrid.Rows[key].Cells[RowValue.ePointNumber].Value;
            opts.DefaultValue = defaultValue;
            opts.UseDefaultValue = true;
            Autodesk.AutoCAD.EditorInput.PromptResult res = editor.GetString(opts);
            if (res.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                defaultValue = res.StringResult;
                // Each row's fore point gets the current string, and the string is then advanced
                // with IncrementString for the next row.
                foreach (int i in indicies.Keys)
                {
                    TraverseSide side = GetTraverseSideByRowIndex(i);
                    CogoTools.EditPoint(side.ForePoint_CogoPtId, side.ForePoint, ref defaultValue, null);
                    defaultValue = Utilities.IncrementString(defaultValue);
                }
            }
        }

        /// <summary>
        /// Enables the row menu items according to whether the current row, or any row of a
        /// multi-row selection, is at the top or bottom of the grid.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs? e)
        {
            int iRow = dataEntryGrid.CurrentCell.RowIndex;
            bool bFirstRow = iRow == 0;
            bool bSecondRow = iRow == 1;
            // As an example, with RowCount 10, selecting rows 1 and 8 sets bSecondRow and
            // bNextToLastRow, which disables items 4 and 5 but leaves items 0, 1 and 2 enabled.
            bool bNextToLastRow = iRow == (dataEntryGrid.RowCount - 2);
            bool bLastRow = iRow == (dataEntryGrid.RowCount - 1);
            DataGridViewSelectedRowCollection selectedRows = dataEntryGrid.SelectedRows;
            // For a multi-row selection, the flags are ORed across every selected row on top of
            // the current cell's row.
            if (selectedRows != null && selectedRows.Count > 1)
            {
                foreach (DataGridViewRow row in selectedRows)
                {
                    iRow = row.Index;
                    bFirstRow = bFirstRow || iRow == 0;
                    bSecondRow = bSecondRow || iRow == 1;
                    bNextToLastRow = bNextToLastRow || iRow == (dataEntryGrid.RowCount - 2);
                    bLastRow = bLastRow || iRow == (dataEntryGrid.RowCount - 1);
                }
            }
            contextMenuStrip1.Items[0].Enabled = !bFirstRow;
            contextMenuStrip1.Items[1].Enabled = !bLastRow;
            contextMenuStrip1.Items[2].Enabled = !(bFirstRow || bLastRow);
            // Item 4 is also disabled on the second row, and item 5 on the next-to-last row. Item
            // 3 is not changed here.
            contextMenuStrip1.Items[4].Enabled = !(bFirstRow || bLastRow || bSecondRow);
            contextMenuStrip1.Items[5].Enabled = !(bFirstRow || bLastRow || bNextToLastRow);
            // Items 6 and 7 start hidden. They are shown only if no selected cell lies outside the
            // point-number column, which includes the case where no cell is selected. The first
            // cell in another column returns early and leaves them hidden.
            contextMenuStrip1.Items[6].Visible = false;
            contextMenuStrip1.Items[7].Visible = false;
            try
            {
                DataGridViewSelectedCellCollection selectedCells = dataEntryGrid.SelectedCells;
                foreach (DataGridViewCell cell in selectedCells)
                {
                    if (cell.ColumnIndex != RowValue.ePointNumber)
                        return;
                }
                contextMenuStrip1.Items[6].Visible = true;
                contextMenuStrip1.Items[7].Visible = true;
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
        }

        /// <summary>
        /// b_traverseChanged is set for every change, including header cells with a negative index,
        /// before those are filtered out.
        /// </summary>
        private void dataEntryGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            b_traverseChanged = true;
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            // A change to column 0 (the side type) clears the cells the new type does not use.
            // Point rows clear columns 4 to 7; line and side-shot rows also clear the point cell;
            // arc rows clear only the point cell.
            if (e.ColumnIndex == 0)
            {
                DataGridViewRow row = dataEntryGrid.Rows[e.RowIndex];
                string? val = (string?)row.Cells[0].Value;
                if (val == SIDE_POINT)
                {
                    row.Cells[4].Value = string.Empty;
                    row.Cells[5].Value = string.Empty;
                    row.Cells[6].Value = string.Empty;
                    row.Cells[7].Value = string.Empty;
                }
                else if (val == SIDE_LINE || val == SIDE_SIDE_SHOT)
                {
                    row.Cells[RowValue.ePoint].Value = string.Empty;
                    row.Cells[4].Value = string.Empty;
                    row.Cells[5].Value = string.Empty;
                    row.Cells[6].Value = string.Empty;
                    row.Cells[7].Value = string.Empty;
                }
                else if (val == SIDE_RADIAL_ARC || val == SIDE_CHORD_ARC)
                    row.Cells[RowValue.ePoint].Value = string.Empty;

                // Every type other than a point row gets a COGO point at its fore point if its
                // side is valid and has none yet. The new id replaces LocationCgPtId, and the new
                // number is shown in the point-number cell.
                if (val != SIDE_POINT)
                {
                    TraverseSide side = GetTraverseSideByRowIndex(row.Index);
                    if (side.Valid && side.ForePoint_CogoPtId.IsNull)
                    {
                        var result = CogoTools.AddPointToLocation(side.ForePoint);
                        if (result != null)
                        {
                            side.ForePoint_CogoPtId = result.Item1;
                            side.LocationCgPtId = ObjectId.Null;
                            row.Cells[RowValue.ePointNumber].Value = result.Item2.ToString();
                        }
                    }
                }
            }
        }

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
            Commands.AeccTrveOption();
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "IDH_AECC_COGO_TRAVERSE_EDITOR_DLG");
        }

        private void toolStripButtonSpeak_Click(object sender, EventArgs e)
        {
        }

        #region Reactors

        /// <summary>
        /// Called with an object id the traverse refers to. If the id is one of the points this
        /// editor added, it checks for a circular reference. Otherwise it subscribes once to the
        /// object's Modified and Erased events.
        /// </summary>
        public void SetReferencedReactor(ObjectId oId)
        {
            // While FixCircularReference is running, calls are ignored, so the edits made while
            // fixing cannot start another fix.
            if (!b_fixingCircular)
            {
                Document document = Application.DocumentManager.MdiActiveDocument;
                Database db = document.Database;
                using (Transaction tr = db.TransactionManager.StartOpenCloseTransaction())
                {
                    try
                    {
                        // m_AddedPoints maps grid row to added point id, so the row that owns the
                        // point is found by the position of its value.
                        if (m_AddedPoints.ContainsValue(oId))
                        {
                            int iIndex = m_AddedPoints.IndexOfValue(oId);
                            int key = m_AddedPoints.Keys[iIndex];
                            CogoPoint cogoPt = tr.GetObject(oId, OpenMode.ForRead) as CogoPoint;
                            if (dataEntryGrid.Rows[key].Cells[10].Value != null)
                            {
                                string sPointAllocated = dataEntryGrid.Rows[key].Cells[10].Value.ToString();
                                // A circular reference is reported only when the owning row lies
                                // below the current row and its cell 10 names the same point, by
                                // name or by number.
                                if (key > dataEntryGrid.CurrentRow!.Index
                                    && (string.Equals(sPointAllocated, cogoPt.PointName)
                                    | string.Equals(sPointAllocated, cogoPt.PointNumber.ToString())))
                                {
                                    b_fixingCircular = true;
                                    FixCircularReference(oId, key);
                                    b_fixingCircular = false;
                                }
                            }
                        }
                        else if (!m_ReferencedPoints.Contains(oId))
                        {
                            Entity entity = tr.GetObject(oId, OpenMode.ForRead) as Entity;
                            entity!.Modified += new EventHandler(ReferenedPoint_Modified);
                            entity.Erased += new ObjectErasedEventHandler(ReferenedPoint_Erased);
                            m_ReferencedPoints.Add(oId);
                            tr.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                }
            }
        }

        #region Circular references


        /// <summary>
        /// Shows the circular-reference dialog for the current cell, then restores the cell last
        /// entered with either its earlier text or a normalized form of the current text.
        /// </summary>
        private void FixCircularReference(ObjectId oId, int iRow)
        {
            Document document = Application.DocumentManager.MdiActiveDocument;
            Database db = document.Database;
            using (Transaction tr = db.TransactionManager.StartOpenCloseTransaction())
            {
                try
                {
                    CogoPoint cogoPt = (CogoPoint)tr.GetObject(oId, OpenMode.ForRead);
                    string sCircular = dataEntryGrid.CurrentCell.Value.ToString();
                    string sPt = cogoPt.PointNumber.ToString();
                    // The message names the point by its PointName when that is not empty,
                    // otherwise by its number. The row is shown 1-based.
                    if (cogoPt.PointName != "") sPt = cogoPt.PointName;
                    string sMessage = string.Format(AeccTraverseEditor.Properties.Resources.AECCGP_STR_CIRCULAR_REFERENCE_ERROR, sCircular, sPt, iRow + 1);
                    List<string> buttonLabels = new List<string> { AeccTraverseEditor.Properties.Resources.AECCGP_STR_REVERT_EDIT, AeccTraverseEditor.Properties.Resources.AECCGP_STR_USE_CURRENT_VALUE };
                    // The returned choice is the index into buttonLabels: 0 is revert and 1 is use
                    // current. Any other value leaves the cell as it is.
                    int choice = Utilities.ShowTaskDialog(AeccTraverseEditor.Properties.Resources.AECCGP_STR_CIRCULAR_REFERENCE, sMessage, buttonLabels);

                    // The current cell goes back to m_lastCell, recorded by
                    // dataEntryGrid_CellEnter, so the choice applies to the cell whose edit caused
                    // the reference.
                    dataEntryGrid.CurrentCell = m_lastCell;
                    TraverseSide traverseSide = GetTraverseSideByRowIndex(m_lastCell.RowIndex);
                    switch (choice)
                    {
                        case 0: // Revert
                            dataEntryGrid.CurrentCell.Value = m_lastValue;
                            break;

                        case 1: // Use Current
                            // Use current rewrites the cell in canonical form. For column 1 that
                            // means the COGO point's own coordinates. For columns 2 and 3,
                            // sCircular is reparsed and reformatted as a bearing or a distance.
                            switch (dataEntryGrid.CurrentCell.ColumnIndex)
                            {
                                case 1: // point (just change it back)
                                    dataEntryGrid.CurrentCell.Value = string.Format(Utilities.POINT_FORMAT, cogoPt.Location.X, cogoPt.Location.Y);
                                    break;

                                case 2: // bearing
                                    double bearing = 0.0;
                                    AngleType angleType = AngleType.eBearing;
                                    Utilities.GetAngleFromString(sCircular, ref bearing, ref angleType);
                                    dataEntryGrid.CurrentCell.Value = Utilities.AngleToString(bearing, AngleType.eBearing, true, true);
                                    break;

                                case 3: // distance
                                    double distance = 0.0;
                                    Utilities.GetDistanceFromString(sCircular, out distance);
                                    dataEntryGrid.CurrentCell.Value = Utilities.DistanceToString(distance);
                                    break;
                            }
                            break;

                        case 2: // Cancel
                            break;
                        default:
                            break;
                    }
                    // The edit is committed, then the current cell moves one column to the right
                    // in the same row.
                    dataEntryGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    dataEntryGrid.CurrentCell = dataEntryGrid.Rows[m_lastCell.RowIndex].Cells[m_lastCell.ColumnIndex + 1];
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    Utils.WriteDebugLog(ex);
                }
            }
        }

        /// <summary>
        /// Runs on any change to a referenced point. It revalidates and refreshes every row,
        /// reprocesses the whole traverse from row 0, then redraws only the current row's transient
        /// graphics.
        /// </summary>
        private void ReferenedPoint_Updated()
        {
            ValidateRows();
            RefreshRows();

            ProcessTraverse(0);
            DataGridViewRow currentRow = dataEntryGrid.CurrentRow;
            TraverseSide side = GetTraverseSideByRowIndex(currentRow.Index);
            if (side == null)
                return;

            TraverseTransientDrawer transientDrawer = m_TraverseSideMgr.TransientDrawer;
            // The current side's old transient graphics are cleared before DrawRow adds new ones,
            // so nothing is drawn twice. A regen then shows the result.
            transientDrawer.ClearDrawList(side.GraphicList);

            DrawRow(currentRow, true);

            transientDrawer.DrawTransitOccupiedPoint(side.OccupiedPoint);
            Utilities.AcadRegen(m_TraverseSideMgr.TransientDrawer);
        }

        private void ReferenedPoint_Erased(object? sender, ObjectErasedEventArgs e)
        {
            ReferenedPoint_Updated();
        }

        private void ReferenedPoint_Modified(object? sender, EventArgs e)
        {
            ReferenedPoint_Updated();
        }

        /// <summary>
        /// Removes the Modified and Erased handlers from every referenced point. An id that cannot
        /// be opened is logged and skipped, so the rest are still unsubscribed.
        /// </summary>
        private void CleanReferencedPointsList()
        {
            Autodesk.AutoCAD.ApplicationServices.Document document = Application.DocumentManager.MdiActiveDocument;
            // The document is locked around the transaction that opens each point.
            using (document.LockDocument())
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartOpenCloseTransaction())
                {
                    foreach (ObjectId id in m_ReferencedPoints)
                    {
                        try
                        {
                            Entity oPoints = tr.GetObject(id, OpenMode.ForRead) as Entity;
                            oPoints!.Modified -= new EventHandler(ReferenedPoint_Modified);
                            oPoints.Erased -= new ObjectErasedEventHandler(ReferenedPoint_Erased);
                        }
                        catch (Exception ex)
                        {
                            Utils.WriteDebugLog(ex);
                            continue;
                        }
                    }
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Subscribes to ObjectClosed on a point, so that later edits to it can be copied into the
        /// grid. Invalid ids are ignored.
        /// </summary>
        public void SetAddReactor(ObjectId oId)
        {
            if (!oId.IsValid)
                return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartOpenCloseTransaction())
            {
                try
                {
                    if (!m_ReferencedPoints.Contains(oId))
                    {
                        Entity entity = tr.GetObject(oId, OpenMode.ForRead) as Entity;
                        entity!.ObjectClosed += new ObjectClosedEventHandler(AddPoint_Closed);
                        tr.Commit();
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteDebugLog(ex);
                }
            }
        }

        /// <summary>
        /// b_processing makes the handler ignore closes that arrive while an earlier close is still
        /// being handled, and it is cleared once the handler is done.
        /// </summary>
        private void AddPoint_Closed(object? sender, ObjectClosedEventArgs e)
        {
            if (!b_processing)
            {
                b_processing = true;
                Document document = Application.DocumentManager.MdiActiveDocument;
                Database db = document.Database;
                using (document.LockDocument())
                {
                    using (Transaction tr = db.TransactionManager.StartOpenCloseTransaction())
                    {
                        try
                        {
                            // The point is opened with openErased set to true, so an erased point
                            // can still be read to detect the erasure.
                            CogoPoint cogoPt = (CogoPoint)tr.GetObject(e.Id, OpenMode.ForRead, true);
                            int iIndex = m_AddedPoints.IndexOfValue(cogoPt.ObjectId);
                            int key = m_AddedPoints.Keys[iIndex];
                            TraverseSide traverseSide = GetTraverseSideByRowIndex(key);
                            Point3d oldLocation = traverseSide.ForePoint;
                            // An erased point clears the row's number and description and drops
                            // its id. A moved point only writes a message and leaves the grid as
                            // it is.
                            if (cogoPt.IsErased)
                            {
                                document.Editor.WriteMessage("\n" + AeccTraverseEditor.Properties.Resources.AECCGP_STR_ERASED);
                                dataEntryGrid.Rows[key].Cells[RowValue.ePointNumber].Value = string.Empty;
                                dataEntryGrid.Rows[key].Cells[RowValue.eDesc].Value = string.Empty;
                                traverseSide.ForePoint_CogoPtId = ObjectId.Null;
                            }
                            else if (oldLocation != cogoPt.Location)
                            {
                                document.Editor.WriteMessage("\n" + AeccTraverseEditor.Properties.Resources.AECCGP_STR_MOVED);
                            }
                            else
                            {
                                int iCurrentColumn = dataEntryGrid.CurrentCell.ColumnIndex;
                                string sOldPointNumberOrName = dataEntryGrid.Rows[key].Cells[RowValue.ePointNumber].Value.ToString();
                                // The number cell is rewritten only when it matches neither the
                                // point's name nor its number. A non-empty name is shown in
                                // preference to the number.
                                if (sOldPointNumberOrName != cogoPt.PointName && sOldPointNumberOrName != cogoPt.PointNumber.ToString())
                                {
                                    if (cogoPt.PointName == "")
                                        dataEntryGrid.Rows[key].Cells[RowValue.ePointNumber].Value = cogoPt.PointNumber.ToString();
                                    else
                                        dataEntryGrid.Rows[key].Cells[RowValue.ePointNumber].Value = cogoPt.PointName;
                                }

                                if (dataEntryGrid.Rows[key].Cells[RowValue.eDesc].Value == null || dataEntryGrid.Rows[key].Cells[RowValue.eDesc].Value.ToString() != cogoPt.RawDescription)
                                {
                                    // Before the description cell is overwritten, the current cell
                                    // is moved off it. If the current column was 11, the
                                    // description cell becomes current afterward.
                                    if (iCurrentColumn == RowValue.eDesc)
                                        dataEntryGrid.CurrentCell = dataEntryGrid.Rows[key].Cells[RowValue.ePointNumber];

                                    dataEntryGrid.Rows[key].Cells[RowValue.eDesc].Value = cogoPt.RawDescription;
                                    if (iCurrentColumn == 11)
                                        dataEntryGrid.CurrentCell = dataEntryGrid.Rows[key].Cells[RowValue.eDesc];
                                }
                            }
                            tr.Commit();
                        }
                        catch (Exception ex)
                        {
                            Utils.WriteDebugLog(ex);
                        }
                    }
                }
                b_processing = false;
            }
        }

        /// <summary>
        /// Removes the ObjectClosed handler from every added point, logging and skipping any id
        /// that cannot be opened.
        /// </summary>
        private void CleanAddPointsList()
        {
            Autodesk.AutoCAD.ApplicationServices.Document document = Application.DocumentManager.MdiActiveDocument;
            using (document.LockDocument())
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartOpenCloseTransaction())
                {
                    foreach (KeyValuePair<int, ObjectId> pair in m_AddedPoints)
                    {
                        try
                        {
                            Entity oCogoPoint = tr.GetObject(pair.Value, OpenMode.ForRead) as Entity;
                            oCogoPoint!.ObjectClosed -= new ObjectClosedEventHandler(AddPoint_Closed);
                        }
                        catch (Exception ex)
                        {
                            Utils.WriteDebugLog(ex);
                            continue;
                        }
                    }
                    tr.Commit();
                }
            }
        }

        #endregion

        #endregion

        #region ButtonLines
        /// <summary>
        /// Shows the arc image that matches the current theme.
        /// </summary>
        private void SetButtonLinesAndArcsImageByTheme_LinesAndArcs()
        {
            if (g_theme == THEME_DARK_OR_LIGHT.THEME_DARK)
                ButtonLinesAndArcs.Image = Resources.dark_arc;
            else
                ButtonLinesAndArcs.Image = Resources.light_arc;
        }

        /// <summary>
        /// Lines-and-arcs mode shows columns 4 to 7, the same columns
        /// dataEntryGrid_CellValueChanged clears for point and line rows. The choice is saved in
        /// the user settings.
        /// </summary>
        private void linesAndArcsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetButtonLinesAndArcsImageByTheme_LinesAndArcs();
            ButtonLinesAndArcs.Text = linesAndArcsToolStripMenuItem.Text;
            dataEntryGrid.Columns[4].Visible = true;
            dataEntryGrid.Columns[5].Visible = true;
            dataEntryGrid.Columns[6].Visible = true;
            dataEntryGrid.Columns[7].Visible = true;
            Properties.Settings.Default.LineAndArcs = true;
            Properties.Settings.Default.Save();
        }

        private void SetButtonLinesAndArcsImageByTheme_Lines()
        {
            if (g_theme == THEME_DARK_OR_LIGHT.THEME_DARK)
                ButtonLinesAndArcs.Image = Resources.dark_line;
            else
                ButtonLinesAndArcs.Image = Resources.light_line;
        }

        /// <summary>
        /// Lines-only mode hides columns 4 to 7 and saves LineAndArcs as false. The cell values are
        /// kept.
        /// </summary>
        private void linesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SetButtonLinesAndArcsImageByTheme_Lines();
            ButtonLinesAndArcs.Text = linesToolStripMenuItem11.Text;
            dataEntryGrid.Columns[4].Visible = false;
            dataEntryGrid.Columns[5].Visible = false;
            dataEntryGrid.Columns[6].Visible = false;
            dataEntryGrid.Columns[7].Visible = false;
            Properties.Settings.Default.LineAndArcs = false;
            Properties.Settings.Default.Save();
        }



        /// <summary>
        /// Only the bearing cell of the first row gets a tooltip, the initial-backsight text.
        /// </summary>
        private void dataEntryGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex == 0 && e.ColumnIndex == 2)
            {
                DataGridViewCell cell = dataEntryGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = AeccTraverseEditor.Properties.Resources.AECCCGP_STR_TT_INITIAL_BACKSIGHT;
            }
        }

        private void renumberPointsToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The tooltip resource is formatted with the row and column indexes as arguments 0 and 1.
        /// </summary>
        private void dataEntryGrid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = string.Format(AeccTraverseEditor.Properties.Resources.AECCGP_STR_DATA_GRID_CELL_TOOLTIP, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Records the cell being entered and its text, so FixCircularReference can return to that
        /// cell and revert it. A null value leaves the previous m_lastValue unchanged.
        /// </summary>
        private void dataEntryGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataEntryGrid.CurrentCell != null)
                {
                    m_lastCell = dataEntryGrid.CurrentCell;
                    if (dataEntryGrid.CurrentCell.Value != null)
                        m_lastValue = dataEntryGrid.CurrentCell.Value.ToString()!;
                }
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
        }
        #endregion
    }
}
#pragma warning restore CA1416
