/*
 * Handles editing in the traverse data grid. It places picker buttons in the current cell, turns
 * each edited cell into values on its TraverseSide, and derives missing arc values. It also runs
 * the row commands from the context menu and the clipboard copy. CurrentCellDirtyStateChanged
 * commits edits and sets g_cellChanged for visible columns other than the side column, whose
 * dropdown it applies at once. CellValidated later parses the flagged cell, calls RecomputeArc or
 * ComputePointsFromLocation, styles the row, clears g_cellChanged and calls ProcessTraverse. Row
 * enter and leave redraw transient graphics through m_TraverseSideMgr.TransientDrawer, and delete
 * and move leave the first and last rows in place.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AeccDb = Autodesk.Civil.DatabaseServices;
using AeccApp = Autodesk.Civil.ApplicationServices;
using AeccTraverseEditor.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using WForms = System.Windows.Forms;

using EditorPick = AeccTraverseEditor.EditorPick;

using static AeccTraverseEditor.Utilities;




namespace AeccTraverseEditor
{
    /// <summary>
    /// A UserControl containing the grid where raw data can be entered by the user.
    /// It also includes support for data grid maintenance and user prompting.
    /// </summary>
    public partial class DataGridPage : UserControl
    {
        //
        // whenever a row is entered then populate grid buttons that are needed.
        //
        private void dataEntryGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // If the grid has no current row or cell yet, reading CurrentRow.Index throws. The
            // catch below logs that, and no button is placed.
            try
            {
                // Buttons are placed only while the cell being painted is the current cell, so the
                // single set of picker buttons follows the cursor as the grid repaints.
                if (e.RowIndex == dataEntryGrid.CurrentRow.Index && e.ColumnIndex == dataEntryGrid.CurrentCell.ColumnIndex)
                {
                    Rectangle rect = new Rectangle();
                    // A null tSide skips the point-row filter, so such a row is offered every
                    // picker its column supports.
                    TraverseSide tSide = m_TraverseSideMgr.GetTraverseSide(e.RowIndex);
                    // Point rows get fewer pickers. Row 0 keeps location and angle, and later
                    // point rows keep only location. Any other cell of a point row returns before
                    // a button is moved.
                    if (tSide != null && tSide.Side == SideType.ePoint)
                    {
                        // don't process these for point rows
                        if (e.RowIndex == 0)
                        {
                            if (e.ColumnIndex != DataGridPageConstants.COL_LOCATION && e.ColumnIndex != DataGridPageConstants.COL_ANGLE)
                                return;
                        }
                        else
                        {
                            if (e.ColumnIndex != DataGridPageConstants.COL_LOCATION)
                                return;
                        }
                    }

                    // The button is a square whose side is the cell height minus 2, set one pixel
                    // below the top and flush with the right edge. For example, a cell at Top 40,
                    // Right 300, Height 22 gives h = w = 20, t = 41 and l = 280. The true argument
                    // returns only the displayed part of the cell.
                    rect = dataEntryGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    var h = rect.Height - 2;
                    var w = h;
                    var t = rect.Top + 1;
                    var l = rect.Right - h;

                    // Each picker column has its own button. Columns without a case here, such as
                    // side, delta and length, get none.
                    switch (e.ColumnIndex)
                    {
                        case DataGridPageConstants.COL_ANGLE:
                            AnglePickerButton.Height = h;
                            AnglePickerButton.Width = w;
                            AnglePickerButton.Top = t;
                            AnglePickerButton.Left = l;
                            AnglePickerButton.Show();
                            // Invalidate makes the button repaint at its new position over the
                            // freshly painted cell.
                            AnglePickerButton.Invalidate();
                            break;
                        case DataGridPageConstants.COL_DISTANCE:
                            rect = dataEntryGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                            DistancePickerButton.Height = h;
                            DistancePickerButton.Width = w;
                            DistancePickerButton.Top = t;
                            DistancePickerButton.Left = l;
                            DistancePickerButton.Show();
                            DistancePickerButton.Invalidate();
                            break;
                        case DataGridPageConstants.COL_LOCATION:
                            rect = dataEntryGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                            LocationPickerButton.Height = h;
                            LocationPickerButton.Width = w;
                            LocationPickerButton.Top = t;
                            LocationPickerButton.Left = l;
                            LocationPickerButton.Show();
                            LocationPickerButton.Invalidate();
                            break;
                        case DataGridPageConstants.COL_RADIAL:
                            rect = dataEntryGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                            RadialPickerButton.Height = h;
                            RadialPickerButton.Width = w;
                            RadialPickerButton.Top = t;
                            RadialPickerButton.Left = l;
                            RadialPickerButton.Show();
                            RadialPickerButton.Invalidate();
                            break;
                        case DataGridPageConstants.COL_RADIUS:
                            rect = dataEntryGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                            RadiusPickerButton.Height = h;
                            RadiusPickerButton.Width = w;
                            RadiusPickerButton.Top = t;
                            RadiusPickerButton.Left = l;
                            RadiusPickerButton.Show();
                            RadiusPickerButton.Invalidate();
                            break;
                    }
                }
                else if (e.RowIndex == 0 && e.ColumnIndex == DataGridPageConstants.COL_SIDE)
                {
                    // When row 0's side cell is repainted outside the current-cell case, the point
                    // of beginning label is hidden.
                    SetPOBCell();
                }
            }
            catch (Exception ex)
            {
                // Paint errors are logged instead of thrown, so the grid's paint cycle goes on.
                Utils.WriteDebugLog(ex);
            }
        }

        // Work-around for the point of beginning cell.
        // causes (workaround): border color of active cell to turn from red to that odd color when row deselected
        private void SetPOBCell()
        {
            // Only the label's visibility changes here.
            POBLabel.Visible = false;
        }

        /// <summary>
        /// Runs when a cell is left. It moves the cell's text into the row's TraverseSide,
        /// recomputes dependent arc or point values and styles the result. It then recomputes the
        /// traverse from this row.
        /// </summary>
        private void dataEntryGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only CurrentCellDirtyStateChanged sets g_cellChanged, and only for visible columns
            // other than the side column. Cells left without an edit, and side dropdown changes,
            // return here. A true b_processing also skips the handler.
            if (!g_cellChanged || b_processing)
                return;
            
            // While EditorPick reports IsQuiescent the handler returns before clearing
            // g_cellChanged, so the pending edit stays flagged.
            if (EditorPick.IsQuiescent)
                return;

            // bCellValid records whether the value parsed. bConsistentData becomes false when a
            // related arc cell in the row is still red, which holds off RecomputeArc.
            bool bCellValid = false, bConsistentData = true;
            // The null-conditional makes an empty cell yield null instead of throwing. Trimming
            // sends whitespace-only input down the empty branch.
            string userInput = dataEntryGrid.CurrentCell.Value?.ToString().Trim();

            // The edited cell is formatted with FormatCell(..., false) before parsing, and the
            // outcome block below applies the final style.
            Utilities.FormatCell(dataEntryGrid.CurrentCell, false);

            if (!string.IsNullOrEmpty(userInput))
            {
                // valid cell contents so store it in TraverseSide class
                TraverseSide tSide = GetTraverseSideByRowIndex(e.RowIndex);
                Debug.WriteLine($"Row:{e.RowIndex}  Col:{e.ColumnIndex} Side:{tSide.Side}  Input:{userInput}  RowCount:{dataEntryGrid.RowCount}");

                switch (e.ColumnIndex)
                {
                    case DataGridPageConstants.COL_SIDE: // column index 0 is the side type
                        // After the type is stored, enableRowCells updates the row's cells for the
                        // new side type.
                        tSide.SetSideType(userInput);
                        enableRowCells(dataEntryGrid.CurrentRow);
                        break;
                    case DataGridPageConstants.COL_ANGLE: // 2
                        bCellValid = tSide.SetDirection(userInput);
                        break;
                    case DataGridPageConstants.COL_DISTANCE:
                        // For a chord arc, a new chord distance is followed by RecomputeArc, which
                        // derives delta and arc length from chord and radius. This only happens
                        // when neither the angle nor the radius cell is red.
                        bCellValid = tSide.SetDistance(userInput);

                        // for chord arc we need to re-compute since distance may be bad and need to enter delta or chordlength
                        // and only when the red is there
                        if (tSide.Side == SideType.eChordArc)
                        {
                            if (dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_ANGLE].Style.ForeColor == Color.Red ||
                                dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_RADIUS].Style.ForeColor == Color.Red)
                            {
                                bConsistentData = false; // wait for the red to go away before calling RecomputeArc
                            }

                            if (bCellValid && bConsistentData && tSide.Side == SideType.eChordArc)
                            {
                                bCellValid = RecomputeArc(dataEntryGrid.CurrentRow, true, true, false, false);
                            }
                        }
                        break;
                    case DataGridPageConstants.COL_LOCATION: // 1
                        // A location that parses sets the fore point and fills angle, distance and
                        // coordinates from it. A COGO point location also gets a reactor. A failed
                        // location blanks angle and distance, so values derived from an earlier
                        // location are not left in the row.
                        bCellValid = tSide.SetLocation(userInput);
                        if (bCellValid)
                        {
                            ComputePointsFromLocation(tSide.RowIndex);
                            if (tSide.LocationCgPtId != ObjectId.Null)
                                SetReferencedReactor(tSide.LocationCgPtId);
                        }
                        else
                        {
                            clearAngleDistance(dataEntryGrid.CurrentRow);
                        }
                        break;
                    case DataGridPageConstants.COL_RADIAL:
                        bCellValid = tSide.SetRadialDirection(userInput);
                        break;
                    case DataGridPageConstants.COL_RADIUS:
                            // The new radius goes to RecomputeArc, which derives delta and arc
                            // length, unless one of the arc's other defining cells is red. For
                            // radial arcs those are radial direction or delta; for chord arcs,
                            // angle or distance.
                            bCellValid = tSide.SetRadius(userInput);
                        // for radial arc we need to re-compute since radius may be bad and need to enter delta or chordlength
                        // and only when the red is there
                        if ((tSide.Side == SideType.eRadialArc && (dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_RADIAL].Style.ForeColor == Color.Red 
                            || dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_DELTA].Style.ForeColor == Color.Red))
                            ||
                            (tSide.Side == SideType.eChordArc 
                                && (dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_ANGLE].Style.ForeColor == Color.Red 
                                    || dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_DISTANCE].Style.ForeColor == Color.Red))
                            )
                            bConsistentData = false; // wait for the red to go away before calling RecomputeArc
                        if (bCellValid && bConsistentData)
                        {
                            bCellValid = RecomputeArc(dataEntryGrid.CurrentRow, true, true, false, false);
                        }

                        break;
                    case DataGridPageConstants.COL_DELTA://6
                        // Text containing "..." is refused without being parsed.
                        if (userInput.Contains("..."))
                        {
                            bCellValid = false;
                        }
                        else
                        {
                            // A parsed delta calls RecomputeArc with bComputedDelta false. A chord
                            // arc then derives radius and arc length from chord and delta, and a
                            // radial arc derives arc length from delta and radius.
                            bCellValid = tSide.SetDeltaAngle(userInput);
                            if ((tSide.Side == SideType.eRadialArc && (dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_RADIAL].Style.ForeColor == Color.Red
                                || dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_RADIUS].Style.ForeColor == Color.Red))
                                ||
                                 (tSide.Side == SideType.eChordArc 
                                    && (dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_ANGLE].Style.ForeColor == Color.Red 
                                    || dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_DISTANCE].Style.ForeColor == Color.Red))
                                )
                                bConsistentData = false; // wait for the red to go away before calling RecomputeArc
                            if (bCellValid && bConsistentData)
                            {
                                bCellValid = RecomputeArc(dataEntryGrid.CurrentRow, false, true, false, false);
                            }
                        }
                        break;
                    case DataGridPageConstants.COL_LENGTH: // 7
                        // A length that passes CheckLength always goes to RecomputeArc with
                        // bComputeArcLength false, so the length is read from its cell. Delta, or
                        // radius and delta for a chord arc, are then solved from it. Here
                        // bConsistentData only affects the styling chosen afterwards.
                        bCellValid = tSide.CheckLength(userInput);
                        if ((tSide.Side == SideType.eRadialArc 
                            && (dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_RADIAL].Style.ForeColor == Color.Red 
                                || dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_RADIUS].Style.ForeColor == Color.Red))
                            ||
                            (tSide.Side == SideType.eChordArc 
                                && (dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_ANGLE].Style.ForeColor == Color.Red 
                                    || dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_DISTANCE].Style.ForeColor == Color.Red))
                            )
                            bConsistentData = false; // wait for the red to go away before calling RecomputeArc
                        if (bCellValid)
                        {
                            bCellValid = RecomputeArc(dataEntryGrid.CurrentRow, true, false, false, false);
                        }
                        break;
                    case DataGridPageConstants.COL_POINTNUMBER:
                        // check if it is a cogo point number and get the handle from it. If it is not a cogo point, must be a straight number (not referencing a cgpoint)
                        ObjectId cogoPtId = CogoTools.GetCOGOPointFromString(userInput);
                        // If the text resolves to an existing COGO point and the row already owns
                        // a fore point, that owned point is renumbered or renamed to the typed
                        // value. Either way the cell counts as valid.
                        if (!cogoPtId.IsNull)
                        {
                            if (!tSide.ForePoint_CogoPtId.IsNull)
                            {
                                // if tSide.ForePoint_CogoPtId exists, then change it.
                                string updatedPointNumber = userInput;
                                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                                TransactionManager tm = doc.Database.TransactionManager;
                                // The database write from this UI event runs under the document
                                // lock, inside an open-close transaction.
                                using (doc.LockDocument())
                                {
                                    using (Transaction tr = tm.StartOpenCloseTransaction())
                                    {
                                        try
                                        {
                                            // Numeric text renumbers the point with
                                            // PointNumberResolveType.Resolve, and the number the
                                            // point ends up with is read back. Other text is
                                            // treated as a name: AppendPointName candidates with
                                            // counters 1 through 99999 are tried, and the first
                                            // available one is assigned.
                                            if (Utilities.IsPointNumber(userInput))
                                            {
                                                AeccDb.CogoPoint point = tr.GetObject(tSide.ForePoint_CogoPtId, OpenMode.ForWrite) as AeccDb.CogoPoint;
                                                point.Renumber(Convert.ToUInt32(userInput), AeccDb.PointNumberResolveType.Resolve);
                                                updatedPointNumber = point.PointNumber.ToString();
                                            }
                                            else
                                            {
                                                string pointName = updatedPointNumber;
                                                AeccDb.CogoPointCollection cogoPoints = AeccApp.CivilApplication.ActiveDocument.CogoPoints;
                                                for (int pointCtr = 1; pointCtr < 100000; ++pointCtr)
                                                {
                                                    pointName = Utilities.AppendPointName(userInput, pointCtr);
                                                    if (Utilities.IsPointNameAvailable(cogoPoints, pointName) == true)
                                                    {
                                                        AeccDb.CogoPoint point = tr.GetObject(tSide.ForePoint_CogoPtId, OpenMode.ForWrite) as AeccDb.CogoPoint;
                                                        point.PointName = pointName;
                                                        break;
                                                    }
                                                }
                                                updatedPointNumber = pointName;
                                            }

                                            // Commit runs only when nothing threw. On an exception
                                            // the error is logged and the transaction is disposed
                                            // uncommitted, but the regen below still runs.
                                            tr.Commit();
                                        }
                                        catch (System.Exception ex)
                                        {
                                            Utils.WriteDebugLog(ex);
                                        }
                                        Utilities.AcadRegen(m_TraverseSideMgr.TransientDrawer);
                                    }
                                }
                                // The cell is set to the number or name as stored, which can
                                // differ from what was typed.
                                dataEntryGrid.CurrentCell.Value = updatedPointNumber;
                            }
                            bCellValid = true;
                        }
                        else
                        {
                            // Here the text names no existing COGO point, so cogoPtId is null.
                            // This test holds only when the row has no fore point reference
                            // either. Otherwise ManagePoints updates the row's point, and the cell
                            // is valid only if a fore point id remains afterwards.
                            if (cogoPtId == tSide.ForePoint_CogoPtId)
                            {
                                bCellValid = true;
                            }
                            else
                            {
                                // if it exists, then it will remove the cg point reference
                                ManagePoints(tSide, dataEntryGrid.Rows[e.RowIndex]);
                                if (tSide.ForePoint_CogoPtId != ObjectId.Null)
                                    bCellValid = true;
                            }
                        }
                        break;
                    
                    case DataGridPageConstants.COL_ELEVATION:
                        // Elevation edits always go through ManagePoints and always count as
                        // valid.
                        ManagePoints(tSide, dataEntryGrid.Rows[e.RowIndex]);
                        bCellValid = true;
                        break;
                }

                // There are three outcomes. Valid and consistent input marks the whole row OK. A
                // failed parse marks the cell and sends Shift+Tab, which moves grid focus back one
                // cell. A valid value beside a red related cell is marked with
                // FormatCellError(..., true) and shows the no-solution message.
                if (bCellValid == true && bConsistentData)
                {
                    Utilities.FormatAllCellsOK(dataEntryGrid.CurrentRow);
                }
                else if (bCellValid == false)
                {
                    Utilities.FormatCellError(dataEntryGrid.CurrentCell, false);
                    System.Windows.Forms.SendKeys.Send("+{TAB}");
                }
                else
                {
                    // it is not valid, red it so user can see.
                    Utilities.FormatCellError(dataEntryGrid.CurrentCell, true);
                    MessageBox.Show(Resources.AECCCGP_STR_NO_SOLUTION_OTHER_INPUT_INVALID);
                }
            }
            else
            {
                // let is = String.empty to make them work
                if (e.RowIndex == 0 && e.ColumnIndex == DataGridPageConstants.COL_ANGLE)
                {
                    // Only row 0's angle has an empty-value path. Every other emptied cell leaves
                    // its TraverseSide untouched.
                    TraverseSide tSide = GetTraverseSideByRowIndex(e.RowIndex);
                    tSide.SetDirection(String.Empty);
                }
            }

            // mark that we have finished the cell processing
            g_cellChanged = false;

            // if we don't include this then CurrentCell value will be left null
            // if user enters valid value and not press enter (like pressing tab to move off cell)
            dataEntryGrid.NotifyCurrentCellDirty(false);

            // Recompute the traverse based upon the values entered
            ProcessTraverse(e.RowIndex);
        }

        /// <summary>
        /// Blanks the distance and angle cells with empty strings. The TraverseSide values
        /// themselves are not changed here.
        /// </summary>
        private void clearAngleDistance(DataGridViewRow dataGridViewRow)
        {
            dataGridViewRow.Cells[DataGridPageConstants.COL_DISTANCE].Value = "";
            dataGridViewRow.Cells[DataGridPageConstants.COL_ANGLE].Value = "";
        }
        //
        // To compute a point by having a location and figuring out the distance and angel from a previous point
        //
        private bool ComputePointsFromLocation(int iRow)
        {
            // For point rows after row 0, the occupied point is the fore point of the last
            // non-side-shot row above, found by getLastNonSideShotRow. Angle and distance run from
            // that point to the location. Row 0 only takes the location as its fore point, and any
            // other row returns false with nothing changed.
            TraverseSide tSide = GetTraverseSideByRowIndex(iRow);
            Point3d location = tSide.Location;

            if (tSide.RowIndex > 0 && tSide.Side == SideType.ePoint)
            {
                // find the previous row. I used to use iRow - 1 but it user may have deleted
                // all the lines.
                TraverseSide tSideNew = GetTraverseSideByRowIndex(getLastNonSideShotRow(tSide.RowIndex).Index);

                Point3d previousPoint = tSideNew.ForePoint;

                tSide.OccupiedPoint = previousPoint;
                tSide.ForePoint = location;

                // The distance is the length of the vector after Convert2d onto the plane xyz, so
                // it is a plan length. For example, a previous point (1000, 2000) and location
                // (1030, 2040) give 50.
                tSide.Angle = previousPoint.GetVectorTo(location).AngleOnPlane(xyz);
                tSide.Distance = previousPoint.GetVectorTo(location).Convert2d(xyz).Length;
                dataEntryGrid.Rows[iRow].Cells[DataGridPageConstants.COL_DISTANCE].Value = Utilities.DistanceToString(tSide.Distance);
                // The angle cell is written as a bearing. Northing and easting take the fore
                // point's Y and X in NE_FORMAT.
                dataEntryGrid.Rows[iRow].Cells[DataGridPageConstants.COL_ANGLE].Value = Utilities.AngleToString(tSide.Angle, AngleType.eBearing, true, true);
                dataEntryGrid.Rows[iRow].Cells[DataGridPageConstants.COL_NORTHING].Value = String.Format(Utilities.NE_FORMAT, tSide.ForePoint.Y);
                dataEntryGrid.Rows[iRow].Cells[DataGridPageConstants.COL_EASTING].Value = String.Format(Utilities.NE_FORMAT, tSide.ForePoint.X);

                return true;
            }
            else if (tSide.RowIndex == 0)
            {
                tSide.ForePoint = location;
                return true;
            }
            return false;
        }


        //
        // Recomputes the dependent arc values (delta, radius or arc length) of a row.
        //
        private bool RecomputeArc(DataGridViewRow row, bool bComputedDelta, bool bComputeArcLength, bool isForTrvxFile = false, bool isRadiusNegative = false)
        {
            // Fills the arc values the flags ask for. For radial arcs, bComputeArcLength chooses
            // length from delta and radius, or delta from length. For other arcs it chooses delta
            // and length from chord and radius when bComputedDelta is true, or radius and length
            // from chord and delta when false. When bComputeArcLength is false, radius and delta
            // are solved from chord and arc length. It returns false when the length cell cannot
            // be read or no solution exists.
            TraverseSide tSide = GetTraverseSideByRowIndex(row.Index);
            Arc thisArc = tSide.GraphicObject as Arc;
            double dArcLength = 0.0;
            double dRadius = tSide.Radius;
            double dDelta = tSide.DeltaAngle;
            double dChordLength = tSide.Distance;

            try
            {
                // The arc length is read from its cell only when it is an input. A null cell value
                // throws here, and the method logs it and returns false.
                if (!bComputeArcLength)
                {
                    string l = row.Cells[DataGridPageConstants.COL_LENGTH].Value.ToString();
                    Utilities.GetDistanceFromString(l, out dArcLength);
                }
            }
            catch (Exception e)
            {
                Utils.WriteDebugLog(e);
                return false;
            }

            // The stored delta's sign is kept: each branch that writes a new delta reapplies it to
            // the computed magnitude.
            bool isDeltaNegative = false;
            if (dDelta < 0)
                isDeltaNegative = true;


            if (tSide.Side == SideType.eRadialArc)
            {
                if (bComputeArcLength)
                {
                    // For example, delta 0.5 rad and radius 100 give arc length 50. The computed
                    // cell is formatted with true and the input cells with false, a pattern every
                    // branch follows.
                    dArcLength = Math.Abs(dDelta) * dRadius;
                    row.Cells[DataGridPageConstants.COL_LENGTH].Value = Utilities.DistanceToString(dArcLength);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_DELTA], false);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_RADIUS], false);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_LENGTH], true);
                }
                else
                {
                    // An arc cannot exceed its full circle. With radius 100, any length above
                    // 628.32 has no solution. Otherwise delta = length / radius; for example,
                    // 157.08 / 100 gives 1.5708 rad.
                    if (dArcLength > (Math.PI * Math.Abs(dRadius)) * 2)
                    {
                        MessageBox.Show(Resources.AECCCGP_STR_NO_SOLUTION_ARC_TOO_LONG);
                        return false;
                    }
                    dDelta = Math.Abs(dArcLength / dRadius);
                    if (isDeltaNegative)
                        dDelta *= -1;
                    tSide.DeltaAngle = dDelta;
                    row.Cells[DataGridPageConstants.COL_DELTA].Value = Utilities.AngleToString(tSide.DeltaAngle, AngleType.eUnknown, true, true);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_DELTA], true);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_RADIUS], false);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_LENGTH], false);
                }
            }
            else
            {
                if (bComputeArcLength)
                {
                    if (bComputedDelta)
                    {
                        // This uses the chord relation c = 2R·sin(Δ/2). For example, chord 100 and
                        // radius 100 give Δ = 2·asin(0.5) = 1.0472 rad (60°) and arc length
                        // 104.72. A chord longer than the diameter makes Asin return NaN, and then
                        // the delta and length cells are not written.
                        dDelta = 2 * Math.Asin(0.5 * Math.Abs(dChordLength) / dRadius);
                        if (isDeltaNegative)
                            dDelta *= -1;

                        // When both isForTrvxFile and isRadiusNegative are true, the sign of delta
                        // flips once more.
                        if (isForTrvxFile & isRadiusNegative)
                            dDelta *= -1;

                        tSide.DeltaAngle = dDelta;
                        dArcLength = Math.Abs(dDelta * dRadius);
                        if (!double.IsNaN(dDelta) && !double.IsNaN(dArcLength))
                        {
                            row.Cells[DataGridPageConstants.COL_DELTA].Value = Utilities.AngleToString(tSide.DeltaAngle, AngleType.eUnknown, true, true);
                            row.Cells[DataGridPageConstants.COL_LENGTH].Value = Utilities.DistanceToString(dArcLength);
                        }
                        Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_RADIUS], false);
                        Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_DELTA], true);
                        Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_LENGTH], true);
                    }
                    else
                    {
                        // This is the inverse chord relation, R = |(c / 2) / sin(Δ/2)|. For
                        // example, chord 100 and Δ 1.0472 rad give R = 100 and arc length 104.72.
                        dRadius = Math.Abs((dChordLength * 0.5) / Math.Sin(dDelta / 2));
                        dArcLength = Math.Abs(dDelta * dRadius);
                        tSide.Radius = dRadius;
                        row.Cells[DataGridPageConstants.COL_RADIUS].Value = Utilities.DistanceToString(dRadius);
                        row.Cells[DataGridPageConstants.COL_LENGTH].Value = Utilities.DistanceToString(dArcLength);
                        Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_RADIUS], true);
                        Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_DELTA], false);
                        Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_LENGTH], true);
                    }
                }
                else
                {
                    double dNewDelta = 0.0;
                    double dLastDelta = 0.0;
                    double dComputeDelta = 0.0;

                    // Solves for half the central angle x. From c = 2R·sin x and L = 2R·x, sin x /
                    // x = c / L. dComputeDelta holds that ratio k, and Newton's method iterates on
                    // f(x) = sin x − k·x, with derivative cos x − k, starting from π.
                    dComputeDelta = dChordLength / dArcLength;
                    dNewDelta = Math.PI;
                    
                    const int maxTrials = 10;
                    bool isConverged = false;
                    // There are at most 11 steps, counting 0 through 10. It has converged when two
                    // successive estimates agree to 8 decimal places. For example, c 100 and L
                    // 104.72 give k 0.95493, which converges to x 0.5236 (π/6).
                    for (int iTrials = 0; iTrials <= maxTrials; ++iTrials)
                    {
                        dLastDelta = dNewDelta - (Math.Sin(dNewDelta) - ((dComputeDelta) * dNewDelta)) / (Math.Cos(dNewDelta) - dComputeDelta);
                        if (Math.Round(dNewDelta, 8) == Math.Round(dLastDelta, 8))
                        {
                            isConverged = true;
                            break;
                        }
                        dNewDelta = dLastDelta;
                    }
                    // x = 0 is the trivial root of sin x = k·x and is what remains when the chord
                    // is not shorter than the arc. A zero root or no convergence is reported as
                    // arc too short.
                    if (!isConverged || Math.Round(dLastDelta, 8) == 0)
                    {
                        MessageBox.Show(Resources.AECCCGP_STR_NO_SOLUTION_ARC_TOO_SHORT);
                        return false;
                    }
                    // R = L / (2x) and Δ = 2x. In the example, R = 104.72 / 1.0472 = 100 and Δ =
                    // 1.0472 rad, with the stored delta's sign reapplied.
                    dRadius = dArcLength / (dLastDelta * 2);
                    dDelta = dLastDelta * 2;
                    if (isDeltaNegative)
                        dDelta *= -1;

                    tSide.Radius = dRadius;
                    tSide.DeltaAngle = dDelta;
                    row.Cells[DataGridPageConstants.COL_RADIUS].Value = Utilities.DistanceToString(dRadius);
                    row.Cells[DataGridPageConstants.COL_DELTA].Value = Utilities.AngleToString(tSide.DeltaAngle, AngleType.eUnknown, true, true);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_RADIUS], true);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_DELTA], true);
                    Utilities.FormatCell(row.Cells[DataGridPageConstants.COL_LENGTH], false);

                }
            }

            return true;
        }

        //
        // Handles the drop down boxes in the grid. It sets a global var to prcess in the CellValidated function.
        // Note that when this cell is left (if user presses enter or clicks on another cell) then CellValidated is called
        // But if the drop down list is left (by pressing esc say) then since g_cellChaged was never set we don't process the event.
        //
        private void dataEntryGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The event also fires when the cell turns clean again, and that case is ignored.
            if (!dataEntryGrid.IsCurrentCellDirty)
                return;

            DataGridViewCell activeCell = dataEntryGrid.CurrentCell;
            Debug.WriteLine($"dataEntryGrid_CurrentCellDirtyStateChanged: cell({activeCell.ColumnIndex},{activeCell.RowIndex})");
            // A side dropdown change is committed at once, so the new type applies without leaving
            // the cell. g_cellChanged stays unset, so CellValidated later skips this cell.
            if (activeCell.ColumnIndex == DataGridPageConstants.COL_SIDE)
            {
                string comboBoxValue = (string)activeCell.Value;

                // following commit call is necessary so any change is passed to the underlying data store and a dirty state event is raised.
                dataEntryGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);

                // must set the enable row cell before setting the N/E based upon Angle and length
                // or it might be disabled when trying to set dirty row
                enableRowCells(activeCell.OwningRow);

                // wasSideRad records whether the row was a radial arc before SetSideType
                // overwrites Side.
                bool wasSideRad = false;
                TraverseSide tSide = GetTraverseSideByRow(dataEntryGrid.CurrentRow);
                if (tSide.Side == SideType.eRadialArc)
                {
                    wasSideRad = true;
                }
                tSide.SetSideType(dataEntryGrid.CurrentCell.Value.ToString());
                if (wasSideRad == true)
                {
                    // Leaving radial arc clears the radial cell, and entering radial arc clears
                    // the angle and distance cells. ProcessTraverse then runs with those cells
                    // empty.
                    if (tSide.Side != SideType.eRadialArc)
                        dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_RADIAL].Value = null;//from radial to arc remove radial or arc
                }

                if (tSide.Side == SideType.eRadialArc)
                {
                    if (dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_ANGLE].Value != null) // switching to radial arc so remove angle if it exists
                    {
                        dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_ANGLE].Value = null;
                        dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_DISTANCE].Value = null;
                    }
                }

                // must do this again so it will chance the North East columns when line or arc
                ProcessTraverse(dataEntryGrid.CurrentRow.Index);

                // restore the radial to arc
                if (wasSideRad == true)
                {
                    // After that first ProcessTraverse, the cells are refilled from the
                    // TraverseSide. Angle and distance come back after leaving radial arc. Radial
                    // direction comes back when the row is now a radial arc and Angle is nonzero.
                    // The traverse is then processed again with the restored values.
                    if (tSide.Side != SideType.eRadialArc)
                    {
                        //from radial to arc remove radial or arc
                        dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_ANGLE].Value = Utilities.AngleToString(tSide.Angle, tSide.AngleType, true, true);
                        dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_DISTANCE].Value = Utilities.DistanceToString(tSide.Distance);
                    }
                }
                // restore the arc to radial
                if (tSide.Side == SideType.eRadialArc && !(tSide.Angle == 0.0))
                {
                    dataEntryGrid.CurrentRow.Cells[DataGridPageConstants.COL_RADIAL].Value = Utilities.AngleToString(tSide.RadialDirection, tSide.RadialAngleType, true, true);
                }

                ProcessTraverse(dataEntryGrid.CurrentRow.Index);
                return;
            }

            // if point name is changed don't try to remove the cell store the handle anymore
            else if (dataEntryGrid.Columns[activeCell.ColumnIndex].Visible == true)
            {
                // For other visible columns the edit is committed and flagged, so CellValidated
                // handles it when the cell is left. Edits in hidden columns are not flagged.
                dataEntryGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                g_cellChanged = true;
            }
        }

        //
        //    Draws the row number as in excel spreadsheet, but note that is not part of the row data
        //
        private void dataEntryGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var grid = sender as DataGridView;
            // Row numbers shown are 1-based. The text is right-aligned and vertically centred in a
            // box RowHeadersWidth wide at the row's left edge.
            string rowIdx = (e.RowIndex + 1).ToString();

            var centerFormat = new StringFormat()
            {
                // right align cells but center the text
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center
            };
            // for header cell
            var headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);

            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);
        }

        //
        // Draw the row when it is entered
        // 
        private void dataEntryGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Entering a row draws it with DrawRow(..., true), marks its occupied point,
                // regenerates the display and zooms to the row. Any failure is logged.
                DataGridViewRow dataGridViewRow = dataEntryGrid.Rows[e.RowIndex];

                TraverseSide tSide = GetTraverseSideByRowIndex(e.RowIndex);

                // draw the entire row when it is entered.
                TraverseTransientDrawer transientDrawer = m_TraverseSideMgr.TransientDrawer;
                DrawRow(dataGridViewRow, true);
                transientDrawer.DrawTransitOccupiedPoint(tSide.OccupiedPoint);
                Utilities.AcadRegen(m_TraverseSideMgr.TransientDrawer);
                ZoomTraverse(e.RowIndex);
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
        }


        //
        // undo the drawing if the row is left so that it won't look like it is still entered
        //
        private void dataEntryGrid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Leaving a row clears its side's transient graphics and redraws it with
                // DrawRow(..., false), the counterpart of RowEnter.
                DataGridViewRow dataGridViewRow = dataEntryGrid.Rows[e.RowIndex];

                // clear the temporary drawings
                TraverseSide tSide = GetTraverseSideByRowIndex(e.RowIndex);
                m_TraverseSideMgr.TransientDrawer.ClearDrawList(tSide.GraphicList);
                DrawRow(dataGridViewRow, false);
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
        }


        #region ContextMenus
        // 
        // Context menu methods
        //

        // insert rows
        private void insertRowBeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedRows = dataEntryGrid.SelectedRows;

            if (selectedRows.Count == 0)
                return;

            // The SortedList orders the selection by row index, so Keys.First() is the topmost
            // selected row. One empty row is inserted there, whatever the size of the selection,
            // and the traverse is recomputed from it.
            SortedList<int, DataGridViewRow> rowQueue = new SortedList<int, DataGridViewRow>();
            foreach (DataGridViewRow dataRow in selectedRows)
            {
                rowQueue.Add(dataRow.Index, dataRow);
            }
            int topInsertRow = rowQueue.Keys.First();

            // insert one row begore topRow
            dataEntryGrid.Rows.Insert(topInsertRow);
            ProcessTraverse(topInsertRow);
        }

        // inser rows after
        private void insertRowAfterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedRows = dataEntryGrid.SelectedRows;

            if (selectedRows.Count == 0)
                return;

            SortedList<int, DataGridViewRow> rowQueue = new SortedList<int, DataGridViewRow>();
            foreach (DataGridViewRow dataRow in selectedRows)
            {
                rowQueue.Add(dataRow.Index, dataRow);
            }
            // Keys.Last() is the lowest selected row. Nothing is inserted when it is one of the
            // last two rows. For example, with 10 rows, selecting row 8 or 9 does nothing, while
            // selecting row 7 inserts at 8.
            int topInsertRow = rowQueue.Keys.Last();

            int lastRowidx = dataEntryGrid.Rows.Count - 1;

            if (topInsertRow >= (lastRowidx - 1))
                return;

            // insert one row after the last selected row
            dataEntryGrid.Rows.Insert(topInsertRow + 1);
            ProcessTraverse(topInsertRow + 1);
        }

        // Delete row
        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedRows = dataEntryGrid.SelectedRows;

            if (selectedRows.Count == 0)
                return;

            // deleteSingleRow skips row 0 and the last row. After all deletions the whole traverse
            // is recomputed from row 0.
            foreach (DataGridViewRow dataRow in selectedRows)
            {
                deleteSingleRow(dataRow);
            }
            ProcessTraverse(0); // sorry for these, cleaner to clean up through all rows
        }

        // Move a row up
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedRows = dataEntryGrid.SelectedRows;

            // Rows are handled in ascending index order, so selected rows each move up one place
            // in turn. The first row that cannot move ends the whole loop and leaves later rows
            // where they are. That is the last row, or index 0 or 1, since row 0 must stay first.
            SortedList<int, DataGridViewRow> rowQueue = new SortedList<int, DataGridViewRow>();
            foreach (DataGridViewRow dataRow in selectedRows)
            {
                rowQueue.Add(dataRow.Index, dataRow);
            }

            foreach (int rowIdx in rowQueue.Keys)
            {
                // cannot move closing row
                if (rowIdx == dataEntryGrid.Rows.Count - 1)
                    return;

                if (rowIdx < 2)
                    return;
                swapRow(rowIdx - 1, rowIdx);
                ProcessTraverse(rowIdx - 1);
            }
        }

        // Move a row down
        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedRows = dataEntryGrid.SelectedRows;

            SortedList<int, DataGridViewRow> rowQueue = new SortedList<int, DataGridViewRow>();
            // Negating the index makes the ascending SortedList yield the highest row first, so a
            // lower row moves before the one above it needs its place. For example, selecting 3
            // and 5 gives keys −5 and −3: row 5 swaps with 6, then row 3 with 4.
            foreach (DataGridViewRow dataRow in selectedRows)
            {
                // descending row order
                rowQueue.Add(dataRow.Index * -1, dataRow);
            }

            foreach (int rowIdx in rowQueue.Keys)
            {
                if (rowIdx == 0) // can't move point base row
                    return;
                // Row 0, and rows at Count − 2 or later, stop the loop, so no row moves into or
                // past the last row. For example, with 10 rows, rows 8 and 9 cannot move down.
                if (Math.Abs(rowIdx) >= (dataEntryGrid.Rows.Count - 2))
                    return;
                swapRow(Math.Abs(rowIdx), Math.Abs(rowIdx) + 1);
                ProcessTraverse(Math.Abs(rowIdx));
            }
        }

        // helper methods
        private void deleteSingleRow(DataGridViewRow row)
        {
            // Row 0 and the last row are never deleted. For other rows, the side's transient
            // graphics are erased and any derived COGO point removed before the grid row goes,
            // while the side can still be looked up by the row's index.
            int rowIdx = row.Index;

            if (row.Index == 0 || row.Index == dataEntryGrid.Rows.Count - 1)
            {
                return;
            }
            else
            {
                // erase graphics shown for this closing side
                m_TraverseSideMgr.TransientDrawer.ClearDrawList(GetTraverseSideByRowIndex(row.Index).GraphicList);

                // see if we need to remove derived Cogo point
                cleanDerivedCogoPoint(row);
                dataEntryGrid.Rows.Remove(row);
            }
        }


        /// <summary>
        /// Reads the cell at column index 10 and resolves its text to a COGO point. The point is
        /// removed unless the cell is empty, nothing resolves, or the point is listed in
        /// m_ReferencedPoints.
        /// </summary>
        private void cleanDerivedCogoPoint(DataGridViewRow row)
        {
            // get the object
            var colVal = row.Cells[10].Value;
            if (colVal == null)
                return;

            string handleStr;
            handleStr = colVal.ToString();
            ObjectId cpObjId = CogoTools.GetCOGOPointFromString(handleStr);
            if (cpObjId.IsNull)
                return;

            if (m_ReferencedPoints.Contains(cpObjId))
                return;  // don't delete referenced point

            CogoTools.RemoveCogoPoint(cpObjId);
        }

        /// <summary>
        /// This method will swap traverse (TraverseSide object) rows and the grid view ones.
        /// </summary>
        /// <remarks>
        /// It will be called when either move up or down context menu option is executed.
        /// This solution has been implemented due to an existing issue with swapping rows and
        /// also with the undraw event that was interfering. 
        /// </remarks>
        /// <param name="r1">Source row</param>
        /// <param name="r2">Target row</param>
        private void swapRow(int r1, int r2)
        {
            // Putting r1 below r2 makes the removal order work. Removing r2 first leaves r1's
            // index unchanged, and inserting at r1 then at r2 swaps the two rows. For example,
            // with r1 3 and r2 4: remove 4, remove 3, insert old row 4 at 3, then old row 3 at 4.
            if (r1 > r2)
            {
                // switch to make sure r2 > r1
                int tempRow = r1;
                r1 = r2;
                r2 = tempRow;
            }
            var currCell = dataEntryGrid.CurrentCell;

            var gridRows = dataEntryGrid.Rows;
            var row1 = gridRows[r1];
            var row2 = gridRows[r2];

            // save in temporary locatin r1 and r2
            TraverseSide tsR1 = m_TraverseSideMgr.GetTraverseSide(r1);
            // The sides are fetched at both indexes before and after the grid change. Copy then
            // gives the side now at r1 the data of tsR2, and the side at r2 that of tsR1, so side
            // data follows the moved grid rows.
            TraverseSide tsR2 = m_TraverseSideMgr.GetTraverseSide(r2);

            // clear data grid from top to bottom
            gridRows.RemoveAt(r2);
            gridRows.RemoveAt(r1);

            // insert into data grid bottom to top
            gridRows.Insert(r1, row2);
            gridRows.Insert(r2, row1);

            TraverseSide tsNewR1 = m_TraverseSideMgr.GetTraverseSide(r1);
            TraverseSide tsNewR2 = m_TraverseSideMgr.GetTraverseSide(r2);

            // store TraverseSideData from temporary location into r1 and r2
            // this will string the switched TraverseSide data with the grid rows to keep everything syncronized.
            tsNewR1.Copy(tsR2);
            tsNewR2.Copy(tsR1);

            // set focus bact to current cell
            dataEntryGrid.CurrentCell = currCell;
        }
        #endregion

        #region Clipboard
        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies all rows except the last.
            WriteToClipboard(false);
        }

        private void copySelectedToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies only the selected rows.
            WriteToClipboard(true);
        }

        private void WriteToClipboard(bool bSelected)
        {
            // Builds tab-separated text: a header line of visible column headers, then one line
            // per row over columns 0 to MAX_VISIBLE_COL. Lines are separated by "\n". The last
            // grid row is skipped, and so are unselected rows when bSelected is true.
            string cliptext = "";
            for (var col = 0; col <= MAX_VISIBLE_COL; col++)
            {
                if (dataEntryGrid.Columns[col].Visible == true)
                {
                    if (col > 0)
                    {
                        cliptext += "\t";
                    }
                    cliptext += dataEntryGrid.Columns[col].HeaderText;
                }
            }

            foreach (DataGridViewRow row in dataEntryGrid.Rows)
            {
                if (bSelected == true && row.Selected == false) continue;

                if (row.Index == dataEntryGrid.RowCount - 1)
                    continue;

                cliptext += "\n";
                for (var col = 0; col <= MAX_VISIBLE_COL; col++)
                {
                    if (row.Cells[col].Visible == true)
                    {
                        if (col > 0) cliptext += "\t";

                        var cell = row.Cells[col];
                        // A null or empty cell adds no text, but its tab separator has already
                        // been added, so later values stay under their headers.
                        if (cell.Value == null || cell.Value.Equals(String.Empty))
                        {
                            cliptext += "";   // for units etc...
                        }
                        else
                        {
                            cliptext += row.Cells[col].Value.ToString();
                        }
                        
                    }
                }
            }

            // The built text replaces whatever the clipboard held.
            Clipboard.Clear();
            Clipboard.SetText(cliptext);
        }
        #endregion
    }
}
