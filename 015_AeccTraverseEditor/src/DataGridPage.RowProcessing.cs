/*
 * Connects the traverse grid to its TraverseSide objects, the COGO points and the drawn polyline.
 * Loading polyline data, refreshing, or editing fills grid cells. setRowData and RefreshRows copy
 * the cell text into the side at the same index in m_TraverseSideMgr. ProcessTraverse then walks
 * the rows in order, carrying the last fore point and foresight from side to side. ManagePoints
 * creates or edits COGO points and updates the polyline, and drawTraverse redraws the transients.
 * Validation marks bad cells red, and IsValidRow later treats any red cell as an invalid row, so
 * validation must run before processing or saving decisions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Acad = Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;


using AeccTraverseEditor.Properties;

namespace AeccTraverseEditor
{
    public partial class DataGridPage : UserControl
    {
        /// <summary>
        /// Returns false and shows a warning naming the first invalid row. A trailing Line row with
        /// both direction and distance empty is not counted, so a blank entry row at the end does
        /// not block the check.
        /// </summary>
        private bool CheckAllRowsIsValid()
        {
            int iFirstInvalidRow = -1;

            // Recolors the cells first, because IsValidRow rejects any row with a red cell and
            // would otherwise read stale colors.
            ValidateRows();

            for (int iRow = 0; iRow < dataEntryGrid.Rows.Count; iRow++)
            {
                DataGridViewRow row = dataEntryGrid.Rows[iRow];
                if (!IsValidRow(row))
                {
                    iFirstInvalidRow = iRow;
                    break;
                }
            }

            // if first invalid row is the last row & is a Line type with
            // both direction/distance empty, ignore this row.
            if (iFirstInvalidRow == dataEntryGrid.Rows.Count - 1)
            {
                DataGridViewRow lastRow = dataEntryGrid.Rows[dataEntryGrid.Rows.Count - 1];
                // The side name is compared in its localized form, matching what the grid shows in
                // the current UI language.
                if ((string)lastRow.Cells[0].Value == ExtensionClass.ToLocalSide("Line"))
                {
                    string sDirection = lastRow.Cells[2].Value as string;
                    string sDistance = lastRow.Cells[3].Value as string;
                    if (sDirection.isNullOrEmpty() && sDistance.isNullOrEmpty())
                        iFirstInvalidRow = -1;
                }
            }

            if (iFirstInvalidRow >= 0)
            {
                string sMessage;

                // The row number in the message is one-based: if the grid row at index 4 is the
                // first bad one, the user sees row 5 together with that row's side type.
                sMessage = string.Format(Resources.AECCGP_STR_INVALID_ROW,
                    iFirstInvalidRow + 1, dataEntryGrid.Rows[iFirstInvalidRow].Cells[0].Value);
                MessageBox.Show(sMessage, Resources.AECCCGP_STR_COGO_EDITOR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Imports polyline data as traverse rows. The order is: confirm or save unsaved data,
        /// optionally erase the old graphics, start a new traverse, import, clear the grid and side
        /// list, fill the rows, fix the last side type, then process the whole traverse.
        /// </summary>
        private void ButtonLoadFrom_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a load is already running or while EditorPick.IsQuiescent
            // is true. The finally block always clears _running, even on an early return or an
            // exception.
            if (_running) return;
            if (EditorPick.IsQuiescent) return;
            _running = true;
            try
            {
                // A false result means the user cancelled or the save failed, so the current data
                // is left as it is.
                if (!checkAndPromptDataSave())
                    return;

                erasePreviousTraverseGraphics(Settings.Default.Option_EraseOnLoading);

                NewTraverse();
                bLockFocus = true;
                List<string[]> listPolyData = ImportGraphics.ImportPolylineData();
                bLockFocus = false;

                // A null result means nothing was imported. The grid keeps its state from after
                // NewTraverse.
                if (listPolyData == null)
                    return;

                // The side list and rows are cleared together so row indices and side indices stay
                // aligned. The empty file name detaches the imported data from any saved file.
                m_TraverseSideMgr.Clear();
                dataEntryGrid.Rows.Clear();
                setCurrentFile("");

                foreach (string[] rowValues in listPolyData)
                {
                    int rowIndex = 0;
                    // The first record is written into the existing row at index 0, and each later
                    // record appends a new row.
                    if (dataEntryGrid.Rows.Count > 0)
                    {
                        rowIndex = dataEntryGrid.Rows.Add();
                    }
                    DataGridViewRow row = dataEntryGrid.Rows[rowIndex];

                    setRowData(row, rowValues);
                    enableRowCells(row);
                }

                // Whatever type the last imported record had, the final row is turned into a Line,
                // or into a Point when it is the only row.
                FixLastSideType();

                ProcessTraverse(0);
                setCurrentFile("");
                ProcessTraverse(0);
            }
            catch (Exception exc)
            {
                Utils.WriteDebugLog(exc);
            }
            finally
            {
                _running = false;
            }
        }

        /// <summary>
        /// Hands the current traverse file to the external balance command. It needs at least three
        /// sides, saves unsaved changes first, writes the file path to a text file in the roaming
        /// application data folder, loads the balance assembly, invokes its command by reflection,
        /// and hides the palette.
        /// </summary>
        private void LoadBalanceTool_Click(object sender, EventArgs e)
        {
            int count = m_TraverseSideMgr.TraverseSideList.Count;
            // A last side without a fore COGO point is not counted. For example, four sides whose
            // last one has no point count as three, which is still enough.
            if (m_TraverseSideMgr.TraverseSideList[count - 1].ForePoint_CogoPtId.IsNull)
                count--;

            if (count < 3)
            {
                MessageBox.Show(Resources.AECCGP_STR_LESS_POINTS, Resources.AECCGP_STR_CAPTION_INVOKE_BALANCE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Unsaved changes go through Save As. If that returns false, the balance tool is
                // not started.
                if (b_traverseChanged)
                {
                    if (!SaveAsTraverseFile())
                        return;
                }

                if (strCurrentFile != string.Empty)
                {
                    string appDataLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // The tool reads the traverse path from this fixed file name, so the file is
                    // rewritten each time the tool is invoked.
                    string strFilePath = appDataLocation + "\\tmp_traverseFileLocation.txt";

                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(strFilePath))
                    {
                        file.WriteLine(strCurrentFile);
                    }

                    // Get the assembly and load it.
                    System.Reflection.Assembly asm = null;
                    bool alreadyLoaded = false;
                    // Walk through each assembly in the current app domain and see 
                    // the assemblies are already loaded.
                    System.Reflection.Assembly[] loadedAssemblies =
                                         System.AppDomain.CurrentDomain.GetAssemblies();
                    // An assembly already loaded in the AppDomain is reused before any attempt is
                    // made to load it again.
                    foreach (System.Reflection.Assembly assem in loadedAssemblies)
                    {
                        if (assem.GetName().Name == "AeccTraverseBalance")
                        {
                            asm = assem;
                            break;
                        }
                    }

                    if (asm == null)
                    {
                        try
                        {
                            // Three loading attempts run in turn, each only if the previous one
                            // failed: by assembly name, by the name with a .dll suffix, and
                            // finally from the folder that holds this assembly.
                            asm = System.Reflection.Assembly.Load("AeccTraverseBalance");
                        }
                        catch
                        { }
                    }

                    if (asm == null)
                    {
                        try
                        {
                            asm = System.Reflection.Assembly.Load(string.Format("{0}.dll", "AeccTraverseBalance"));
                        }
                        catch (Exception exc)
                        {
                            Utils.WriteDebugLog(exc);
                        }
                    }

                    if (asm == null)
                    {
                        // try to load assembly from the folder of this assembly
                        string strAssembly = System.Reflection.Assembly.GetExecutingAssembly().Location.ToString();
                        string path = System.IO.Path.GetDirectoryName(strAssembly) + string.Format(@"\{0}.dll", "AeccTraverseBalance");

                        try
                        {
                            asm = System.Reflection.Assembly.LoadFrom(path);
                        }
                        catch
                        { }
                    }

                    // If every load attempt fails, the method returns with no message and the
                    // palette stays visible.
                    if (asm == null)
                    {
                        return;
                    }
                    // load balance tool class
                    Type balanceEntryType = asm.GetType("Autodesk.Civil.UiCogo.TraverseAdjustmentCommands");

                    // Get the method information using the method info class
                    System.Reflection.MethodInfo mi = balanceEntryType.GetMethod("AeccTraverseAdjustmentWithTraverseFile");

                    // Now create an instance you want to call the method on it
                    object obj = asm.CreateInstance("Autodesk.Civil.UiCogo.TraverseAdjustmentCommands");

                    // Invoke the AeccTraverseAdjustmentWithTraverseFile method 
                    mi.Invoke(obj, null);

                    // hide task pane
                    TraverseDocsMgr traverseDocMgr = TraverseDocsMgr.Instance();
                    // ForceChangePaletteStatus is true only while Visible is being set to false.
                    // It is reset right after, so later palette visibility changes run without the
                    // flag.
                    TraverseDocsMgr.ForceChangePaletteStatus = true;
                    traverseDocMgr.GetPaletteSet(Application.DocumentManager.MdiActiveDocument).Visible = false;
                    TraverseDocsMgr.ForceChangePaletteStatus = false;
                }
                else
                {
                    // Reached when no file is current, for example right after loading from a
                    // polyline, because that clears the file name.
                    MessageBox.Show(Resources.AECCCGP_STR_NO_TRAVERSE_FILE_EXISTS,
                        Resources.AECCGP_STR_CAPTION_INVOKE_BALANCE);
                }
            }
        }

        /// <summary>
        /// Rows and sides share an index. Row n maps to the side that m_TraverseSideMgr keeps at
        /// position n.
        /// </summary>
        public TraverseSide GetTraverseSideByRow(DataGridViewRow row)
        {
            return GetTraverseSideByRowIndex(row.Index);
        }

        public TraverseSide GetTraverseSideByRowIndex(int rowIndex)
        {
            return m_TraverseSideMgr.GetTraverseSide(rowIndex);
        }

        /// <summary>
        /// Copies one imported record into a row and its side. The record needs at least 13
        /// elements, because index 12 is read as a marker, and the loop stops before the element at
        /// GetUpperBound, so the last element is never written to a cell.
        /// </summary>
        private void setRowData(DataGridViewRow row, string[] values)
        {
            TraverseSide side = GetTraverseSideByRow(row);
            bool makePositive = false;
            // Records carrying the FromTrvxFile marker are handled in trvx mode for the delta
            // angle and radius. The marker is then blanked so it is not treated as data.
            bool importFromTrvx = values[12] != null ? values[12].Contains(@"FromTrvxFile") : false;
            if (importFromTrvx)
                values[12] = string.Empty;

            for (int colIndex = 0; colIndex < values.GetUpperBound(0); colIndex++)
            {
                // Null or empty values are skipped, so the cell and the side keep what they held
                // before.
                if (values[colIndex] == null || values[colIndex].Equals(string.Empty))
                    continue;

                row.Cells[colIndex].Value = values[colIndex];

                // Columns are handled in increasing order. Column 0 sets the side type before the
                // radius in column 5 checks for a chord arc, and the radius is set before the
                // delta angle in column 6 recomputes the arc.
                switch (colIndex)
                {
                    case 0:
                        side.SetSideType(values[colIndex]);
                        break;
                    case 2:
                        side.SetDirection(values[colIndex]);
                        break;
                    case 3:
                        side.SetDistance(values[colIndex]);
                        break;
                    case 1:
                        string stringPoint = values[colIndex];
                        // change the "tab" to "," 
                        stringPoint = stringPoint.Replace("\t", ",");
                        side.SetLocation(stringPoint);

                        // When the location resolved to an existing COGO point, a reactor is
                        // attached to that point.
                        if (side.LocationCgPtId.IsNull == false)
                        {
                            SetReferencedReactor(side.LocationCgPtId);
                        }
                        break;
                    case 4:
                        side.SetRadialDirection(values[colIndex]);
                        break;
                    case 6: // delta angle
                        if (importFromTrvx)
                        {
                            // In trvx mode the delta angle is taken as stored and the arc is
                            // recomputed at once, with no cell restoring.
                            side.SetDeltaAngle(values[colIndex]);
                            RecomputeArc(row, false, true, true, false);
                        }
                        else
                        {
                            // saves the previously entered values in cells
                            string prevRadius = GetCellValue(row, 5);
                            // Cell 5 was written earlier in this loop and cell 6 just above, so
                            // the saved radius and delta are the imported strings. Cell 7 still
                            // holds whatever the row had before, since column 7 is handled later.
                            string prevDeltaAngle = GetCellValue(row, 6);
                            string prevDirection = GetCellValue(row, 7);

                            // Due to the code flow of user editing the cell (1) recalculates the arc, then (2) triggers
                            // pushing the angle value back into the cell with a incorrect direction (radial to deflection)
                            // and then (3) subsequently recalculates when the full code path is completed.
                            // In order to prevent the recalculation with unwanted direction changes
                            // delta angle (value) is imported before recalculation here to allow further down process
                            // to calculate the correct delta with max abs 2PI.

                            side.SetDeltaAngle(values[colIndex]);

                            // Correctly recalculate the arc going direction 
                            // +/- delta has a direction meaning:
                            // Left + -> go forward (counter-clockwise)
                            // Left - -> go backward (clockwise)
                            // Right + -> go backward (clockwise)
                            // Right - -> go forward (counter-clockwise)
                            double dAngle = side.DeltaAngle % (2 * Math.PI);
                            // C# % keeps the sign of the dividend. A delta of 4 rad gives 4, above
                            // pi, so the first flag is false. A delta of 1 rad takes the true
                            // branch, and -4 rad gives -4, below -pi, so it takes the false
                            // branch.
                            if (dAngle > Math.PI || dAngle < -Math.PI)
                                RecomputeArc(row, false, true, false, false);
                            else
                                RecomputeArc(row, true, true, false, false);

                            // check and restore previously entered values
                            // since direction and distance type are not modified
                            // by above setter methods
                            if (string.IsNullOrEmpty(prevDirection) == false)
                            {
                                // RecomputeArc may rewrite these cells. Any non-empty value saved
                                // before the recompute is put back.
                                row.Cells[7].Value = prevDirection;
                            }

                            if (string.IsNullOrEmpty(prevDeltaAngle) == false)
                            {
                                row.Cells[6].Value = prevDeltaAngle;
                            }

                            if (string.IsNullOrEmpty(prevRadius) == false)
                            {
                                row.Cells[5].Value = prevRadius;
                            }
                        }
                        break;
                    case 5:
                        // radius
                        if (importFromTrvx == false)
                        {
                            side.SetRadius(values[colIndex]);
                        }
                        else
                        {
                            // A leading minus in a trvx radius is removed. The positive text goes
                            // into both the cell and the side, and the sign is passed on as the
                            // last argument of RecomputeArc.
                            makePositive = false;
                            if (values[colIndex].StartsWith("-", StringComparison.Ordinal))
                            {
                                makePositive = true;
                                string s = Utilities.negateValueInString(values[colIndex]);
                                row.Cells[colIndex].Value = s;
                                side.SetRadius(s);
                            }
                            else
                                side.SetRadius(values[colIndex]);
                            // Only chord arcs are recomputed here. That works because column 0 has
                            // already set the side type earlier in the same loop.
                            if (side.Side == SideType.eChordArc)
                                RecomputeArc(row, true, true, true, !makePositive);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// A null cell gives an empty string, so callers can test the result with
        /// string.IsNullOrEmpty.
        /// </summary>
        private static string GetCellValue(DataGridViewRow row, int colIndex)
        {
            object value = row.Cells[colIndex].Value;
            string sCellContent = (value != null) ? value.ToString() : string.Empty;
            return sCellContent;
        }

        /// <summary>
        /// A single row becomes a Point. Otherwise the last row becomes a Line, and its side is set
        /// to eLine to match, so the cell and the side agree.
        /// </summary>
        private void FixLastSideType()
        {
            int rowIndex = dataEntryGrid.Rows.Count - 1;
            DataGridViewRow lastRow = dataEntryGrid.Rows[rowIndex];
            if (rowIndex == 0)
                lastRow.Cells[0].Value = Resources.AECCCGP_STR_SIDE_POINT;
            else
            {
                lastRow.Cells[0].Value = Resources.AECCCGP_STR_SIDE_LINE;
                TraverseSide side = GetTraverseSideByRowIndex(rowIndex);
                side.Side = SideType.eLine;
            }
            enableRowCells(lastRow);
        }

        /// <summary>
        /// Erases the polyline, every fore-point COGO point and every side-shot object of the
        /// current traverse. It does nothing unless the option is on and there is more than one
        /// row. It returns true in every case.
        /// </summary>
        private bool erasePreviousTraverseGraphics(bool shouldErase)
        {
            if (shouldErase == true && dataEntryGrid.Rows.Count > 1)
            {
                List<ObjectId> ids = new List<ObjectId>();
                if (!m_PolylineId.IsNull)
                {
                    ids.Add(m_PolylineId);
                    // The field is reset to ObjectId.Null so the next processing does not keep the
                    // id of the erased polyline.
                    m_PolylineId = ObjectId.Null;
                }

                foreach (TraverseSide item in m_TraverseSideMgr.TraverseSideList)
                {
                    if (!item.ForePoint_CogoPtId.IsNull)
                        ids.Add(item.ForePoint_CogoPtId);
                    if (!item.SideShotId.IsNull)
                        ids.Add(item.SideShotId);
                }

                // The active document is locked before erasing because the call comes from the
                // palette rather than from a command.
                using (Acad.DocumentLock docLock = Application.DocumentManager.MdiActiveDocument.LockDocument())
                {
                    Utilities.EraseEntities(ids);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns -1 when no prompt is needed. Otherwise it returns the chosen index, with the
        /// options listed in the reverse order of checkAndPromptDataSave.
        /// </summary>
        private int GetOptionOfDataSavePrompt()
        {
            if (dataEntryGrid.Rows.Count > 1 &&
                b_traverseChanged)
            {
                Editor acadEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                string stringMsg = Resources.AECCCGP_STR_EXISTING_DATA_LOST + Environment.NewLine +
                            Resources.AECCCGP_STR_DO_YOU_CONTINUE;
                return Utilities.ShowTaskDialog(Resources.AECCCGP_STR_TITLE_UNSAVED_CHANGES,
                        Resources.AECCCGP_STR_UNSAVED_MAIN_INSTRUCTION,
                        new List<string> { Resources.AECCCGP_STR_UNSAVED_OPTION0,
                                            Resources.AECCCGP_STR_UNSAVED_OPTION1,
                                            Resources.AECCCGP_STR_UNSAVED_OPTION2});
            }
            return -1;
        }

        /// <summary>
        /// Returns true when work may go on. That is the case when no prompt is needed, when the
        /// user chose not to save, or when the user chose to save and SaveTraverseFile succeeded.
        /// Any other choice returns false.
        /// </summary>
        private bool checkAndPromptDataSave()
        {
            if (dataEntryGrid.Rows.Count > 1 &&
                b_traverseChanged)
            {
                Editor acadEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                string stringMsg = Resources.AECCCGP_STR_EXISTING_DATA_LOST + Environment.NewLine +
                            Resources.AECCCGP_STR_DO_YOU_CONTINUE;
                int iOption = Utilities.ShowTaskDialog(Resources.AECCCGP_STR_TITLE_UNSAVED_CHANGES,
                        Resources.AECCCGP_STR_UNSAVED_MAIN_INSTRUCTION,
                        new List<string> { Resources.AECCCGP_STR_UNSAVED_OPTION2,
                                            Resources.AECCCGP_STR_UNSAVED_OPTION1,
                                            Resources.AECCCGP_STR_UNSAVED_OPTION0});
                // Because the options are listed as OPTION2, OPTION1, OPTION0, index 0 here is the
                // third resource string and leads to a save.
                if (iOption == 0) // choose save
                {
                    return SaveTraverseFile();
                }
                else if (iOption == 1) // choose don't save
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// The text box and strCurrentFile are always set together. An empty string means no file,
        /// which LoadBalanceTool_Click checks.
        /// </summary>
        private void setCurrentFile(string sFile)
        {
            FileName.Text = sFile;
            strCurrentFile = sFile;
        }

        /// <summary>
        /// Writes the rows and the side list to the given file with Trv2FileExporter, then marks
        /// the traverse as unchanged so the unsaved-data prompts stop appearing.
        /// </summary>
        private void doSaveData(string sFile)
        {
            System.IO.FileInfo file = new System.IO.FileInfo(sFile);

            Trv2FileExporter exportTool = new Trv2FileExporter();

            exportTool.Export(sFile, dataEntryGrid.Rows, m_TraverseSideMgr.TraverseSideList);

            b_traverseChanged = false;
        }

        /// <summary>
        /// Sets precision, reloads every side from its cells, reprocesses from row 0, then
        /// regenerates through the transient drawer, in that order, so the graphics reflect the
        /// reloaded sides.
        /// </summary>
        internal void RefreshTraverse()
        {
            Utilities.SetPrecision();

            RefreshRows();
            ProcessTraverse(0);

            Utilities.AcadRegen(m_TraverseSideMgr.TransientDrawer);
        }

        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            if (EditorPick.IsQuiescent) return;
            RefreshTraverse();
        }

        /// <summary>
        /// Colors cells red when the COGO points they name do not exist. In column 1, text without
        /// a comma is taken as a point number, and text with a comma as coordinates. In columns 2
        /// and 3, only text containing "..." is checked.
        /// </summary>
        private void ValidateRow(DataGridViewRow row)
        {
            // Validate Cogo points existence
            // If direction or distance has cogo points, validate whether the cogo point exists already
            DataGridViewCell cell = row.Cells[1];
            if (cell.Value != null)
            {
                string cogoPtNumber = cell.Value.ToString();
                if (!string.IsNullOrEmpty(cogoPtNumber) && !cogoPtNumber.Contains(","))
                {
                    bool exists = Utilities.CogoPointExists(cogoPtNumber);
                    cell.Style.ForeColor = exists ? Color.Black : Color.Red;
                }
            }

            cell = row.Cells[2];
            if (cell.Value != null)
            {
                string direction = cell.Value.ToString();
                if (direction.Contains("..."))
                {
                    // For example, "12...15" splits into "12" and "15", and both points must
                    // exist. "12..." gives one entry and is marked red.
                    string[] sPoints = direction.Split(new string[] { "..." }, StringSplitOptions.RemoveEmptyEntries);
                    bool isValidOfsetCogoPoint = sPoints.Count() == 2;
                    if (isValidOfsetCogoPoint)
                    {
                        Point3d pt = Point3d.Origin;
                        ObjectId id = ObjectId.Null;

                        if (!Utilities.CogoPointExists(sPoints.First()))
                            isValidOfsetCogoPoint = false;

                        if (!Utilities.CogoPointExists(sPoints.Last()))
                            isValidOfsetCogoPoint = false;
                    }
                    cell.Style.ForeColor = isValidOfsetCogoPoint ? Color.Black : Color.Red;
                }
            }

            cell = row.Cells[3];
            if (cell.Value != null)
            {
                string distance = cell.Value.ToString();
                if (distance.Contains("..."))
                {
                    string[] sPoints = distance.Split(new string[] { "..." }, StringSplitOptions.RemoveEmptyEntries);
                    bool isValidOfsetCogoPoint = sPoints.Count() == 2;
                    if (isValidOfsetCogoPoint)
                    {
                        Point3d pt = Point3d.Origin;
                        ObjectId id = ObjectId.Null;

                        if (!Utilities.CogoPointExists(sPoints.First()))
                            isValidOfsetCogoPoint = false;

                        if (!Utilities.CogoPointExists(sPoints.Last()))
                            isValidOfsetCogoPoint = false;
                    }
                    cell.Style.ForeColor = isValidOfsetCogoPoint ? Color.Black : Color.Red;
                }
            }
        }

        /// <summary>
        /// Runs ValidateRow on every row, including the last one.
        /// </summary>
        public void ValidateRows()
        {
            foreach (DataGridViewRow row in dataEntryGrid.Rows)
            {
                ValidateRow(row);
            }
        }

        /// <summary>
        /// Copies the cell text back into each side by its English side name. Rows of any other
        /// type leave their side unchanged.
        /// </summary>
        public void RefreshRows()
        {
            foreach (DataGridViewRow row in dataEntryGrid.Rows)
            {
                TraverseSide side = GetTraverseSideByRowIndex(row.Index);
                switch (ExtensionClass.ToEnglishSide((string)row.Cells[0].Value))
                {
                    // Point
                    case "Point":
                        side.SetLocation((string)row.Cells[1].Value);
                        break;

                    // Line or Side Shot
                    case "Line":
                    case "Side Shot":
                        side.SetDirection((string)row.Cells[2].Value);
                        side.SetDistance((string)row.Cells[3].Value);
                        break;

                    // Radial Arc
                    case "Radial Arc":
                        side.SetRadialDirection((string)row.Cells[4].Value);
                        side.SetRadius((string)row.Cells[5].Value);
                        // Not include Delta-angle section
                        break;

                    // Chord Arc
                    case "Chord Arc":
                        side.SetDirection((string)row.Cells[2].Value);
                        side.SetDistance((string)row.Cells[3].Value);
                        side.SetRadius((string)row.Cells[5].Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Computes sides from iRow to the end of the grid and then redraws. With iRow 0, the first
        /// row is computed from the origin with vertex index 0, and the loop starts at row 1.
        /// Otherwise the start state comes from the row that getLastNonSideShotRow returns for
        /// iRow. b_processing is true only while this runs.
        /// </summary>
        private void ProcessTraverse(int iRow)
        {
            b_processing = true;
            Point3d lastPoint = new Point3d();

            // default traverse starting point is South || state plane northing/easting:North, east
            double lastForeSight = 3 * (Math.PI / 2);

            int _z = iRow;
            int vIndex = 0;
            // Row 0 is processed only when its side is already Valid. Its northing (Y) goes into
            // column 8 and its easting (X) into column 9.
            if (iRow == 0)
            {
                TraverseSide traverseSide = GetTraverseSideByRow(dataEntryGrid.Rows[0]);

                _z = 1;
                if (traverseSide.Valid == true)
                {
                    traverseSide.IsValidSide(lastPoint, lastForeSight, m_TraverseSideMgr.TransientDrawer);
                    traverseSide.VertexIndex = 0; // zero based

                    lastForeSight = traverseSide.ForeSight;
                    lastPoint = traverseSide.ForePoint;

                    dataEntryGrid.Rows[0].Cells[8].Value = string.Format(Utilities.NE_FORMAT, traverseSide.ForePoint.Y);
                    dataEntryGrid.Rows[0].Cells[9].Value = string.Format(Utilities.NE_FORMAT, traverseSide.ForePoint.X);

                    ManagePoints(traverseSide, dataEntryGrid.Rows[0]);
                }
            }
            else // iRow > 0
            {
                // The fore point, foresight and vertex index carry on from that earlier row, so
                // only the rows from iRow onward are recomputed.
                DataGridViewRow lastNonSideShotRow = getLastNonSideShotRow(_z);
                TraverseSide lastSide = GetTraverseSideByRow(lastNonSideShotRow);
                lastPoint = lastSide.ForePoint;
                lastForeSight = lastSide.ForeSight;
                vIndex = lastSide.VertexIndex;
            }

            for (int iCurrentRow = _z; iCurrentRow < dataEntryGrid.Rows.Count; iCurrentRow++)
            {
                DataGridViewRow row = dataEntryGrid.Rows[iCurrentRow];
                if (IsValidRow(row))
                {
                    TraverseSide side = GetTraverseSideByRow(row);
                    side.IsValidSide(lastPoint, lastForeSight, m_TraverseSideMgr.TransientDrawer);
                    // Side shots do not move the occupied point or use a vertex. For Point, Line,
                    // Side Shot, Line the vertex indices are 0, 1, unchanged, 2.
                    if (side.Side != SideType.eSideShot)
                    {
                        lastPoint = side.ForePoint;
                        lastForeSight = side.ForeSight;
                        side.VertexIndex = vIndex + 1;
                        vIndex = side.VertexIndex;
                    }

                    if (side.Side == SideType.eChordArc)
                    {
                        SetChordArcInformation(side);
                    }

                    if (side.Side == SideType.eRadialArc)
                    {
                        SetRadialArcInformation(side);
                    }

                    // The final grid row is computed and drawn, but it gets no COGO point or
                    // polyline update from ManagePoints.
                    if (iCurrentRow != dataEntryGrid.Rows.Count - 1)
                    {
                        ManagePoints(side, row);
                    }
                }
                else // invalid (if last row is empty, vIndex count one more)
                {
                    // An invalid final row still adds one to the vertex count passed to
                    // CheckPolyline.
                    if (iCurrentRow == dataEntryGrid.Rows.Count - 1)
                        vIndex++;
                }
            }

            // The polyline is checked against the vertex count only when a polyline id is held.
            if (m_PolylineId.IsValid)
                CogoTools.CheckPolyline(m_PolylineId, vIndex);

            // finally traverse
            drawTraverse(iRow);

            b_processing = false;
        }

        /// <summary>
        /// Stores the bearing and straight distance from the occupied point to the fore point of a
        /// valid radial arc, measured on the plane Utilities.xyz. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void SetRadialArcInformation(TraverseSide side)
        {
            try
            {
                if (side.Valid)
                {
                    double angle = side.OccupiedPoint.GetVectorTo(side.ForePoint).AngleOnPlane(Utilities.xyz);
                    double distance = side.OccupiedPoint.DistanceTo(side.ForePoint);

                    side.Distance = distance;
                    side.Angle = angle;
                    side.AngleType = AngleType.eBearing;
                }
            }
            catch (Exception exc)
            {
                Utils.WriteDebugLog(exc);
            }
        }

        /// <summary>
        /// Stores the bearing from the occupied point to the arc center as the radial direction.
        /// This happens only when the side's graphic is an Arc, and errors are logged.
        /// </summary>
        private void SetChordArcInformation(TraverseSide side)
        {
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Arc arc = side.GraphicObject as Autodesk.AutoCAD.DatabaseServices.Arc;
                if (arc != null)
                {
                    double angle = side.OccupiedPoint.GetVectorTo(arc.Center).AngleOnPlane(Utilities.xyz);
                    side.RadialDirection = angle;
                    side.RadialAngleType = AngleType.eBearing;
                }
            }
            catch (Exception exc)
            {
                Utils.WriteDebugLog(exc);
            }
        }

        /// <summary>
        /// A row is invalid if any of its cells is red or if a cell its type requires is empty.
        /// Point needs column 1. Line and Side Shot need 2 and 3. Chord Arc needs 2, 3, 5 and 7.
        /// Radial Arc needs 4, 5, 6 and 7.
        /// </summary>
        private bool IsValidRow(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Style.ForeColor == Color.Red)
                    return false;
            }

            // A null or unknown side type matches no case, so such a row passes when none of its
            // cells is red.
            string sSide = row.Cells[0].Value as string;

            switch (ExtensionClass.ToEnglishSide(sSide))
            {
                case "Point":
                    string cellValue = row.Cells[1].Value as string;
                    if (string.IsNullOrEmpty(cellValue))
                        return false;
                    break;
                case "Side Shot":
                case "Line":
                    {
                        string sDirection = row.Cells[2].Value as string;
                        string sDistance = row.Cells[3].Value as string;

                        if (sDirection.isNullOrEmpty() ||
                            sDistance.isNullOrEmpty())
                            return false;
                    }
                    break;
                case "Chord Arc":
                    {
                        string sDirection = row.Cells[2].Value as string;
                        string sDistance = row.Cells[3].Value as string;

                        if (sDirection.isNullOrEmpty() ||
                            sDistance.isNullOrEmpty())
                            return false;

                        string sRadius = row.Cells[5].Value as string;
                        string sAngleDirection = row.Cells[7].Value as string;

                        if (sRadius.isNullOrEmpty() ||
                            sAngleDirection.isNullOrEmpty())
                            return false;
                    }
                    break;
                case "Radial Arc":
                    {
                        string sRadialDir = row.Cells[4].Value as string;
                        string sRadius = row.Cells[5].Value as string;
                        string sAngle = row.Cells[6].Value as string;
                        string sAngleDirection = row.Cells[7].Value as string;

                        if (sRadialDir.isNullOrEmpty() ||
                            sRadius.isNullOrEmpty() ||
                            sAngle.isNullOrEmpty() ||
                            sAngleDirection.isNullOrEmpty())
                            return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Syncs a computed side with the drawing. Unless only lines are drawn, it creates or edits
        /// the COGO point at the fore point of a valid side whose location is not a COGO point. A
        /// Point side that sits on a COGO point copies that point into its cells. Unless only
        /// points are drawn, it updates the polyline or the side-shot graphic.
        /// </summary>
        private void ManagePoints(TraverseSide side, DataGridViewRow row)
        {
            if (m_objectDraw != ObjectDrawType.eLines) // points visible
            {
                // create the cogo
                if (side.Valid)
                    if (side.LocationCgPtId == ObjectId.Null)
                    {
                        row.Cells[8].Value = string.Format(Utilities.NE_FORMAT, side.ForePoint.Y);
                        row.Cells[9].Value = string.Format(Utilities.NE_FORMAT, side.ForePoint.X);

                        string description = "";
                        string nameFormat = "";

                        // Here description holds the text of column 10 and nameFormat the text of
                        // column 11.
                        object format = dataEntryGrid.Rows[row.Index].Cells[10].Value;
                        object desc = dataEntryGrid.Rows[row.Index].Cells[11].Value;
                        if (format != null) description = format.ToString();
                        if (desc != null) nameFormat = desc.ToString();

                        // add new
                        if (side.ForePoint_CogoPtId.IsNull)
                        {
                            string prevFormat = "";
                            // The previous row's column 10 is used only for rows at index 2 and
                            // above.
                            if (row.Index > 1)
                            {
                                object oPrevFormat = dataEntryGrid.Rows[row.Index - 1].Cells[10].Value;
                                if (oPrevFormat != null)
                                    prevFormat = oPrevFormat.ToString();
                            }

                            string resultFormat = string.Empty;
                            // AddPoint returns the new id and fills resultFormat, which is written
                            // back to column 10.
                            side.ForePoint_CogoPtId = CogoTools.AddPoint(side.ForePoint, prevFormat, description, ref resultFormat, nameFormat);

                            // Each row index is recorded once, so the reactor is added only on the
                            // first creation for that row.
                            if (!m_AddedPoints.ContainsKey(side.RowIndex))
                            {
                                m_AddedPoints.Add(side.RowIndex, side.ForePoint_CogoPtId);
                                SetAddReactor(side.ForePoint_CogoPtId);
                            }

                            row.Cells[10].Value = resultFormat;
                        }
                        // edit
                        else
                        {
                            // point number format info from a cogo-point (whether this cogo point in the dwg drawing or in the
                            // point number text box than a user entered )
                            string prevPtNumFormat = description;

                            // Generate the point's northing & easting from the description(point number format)
                            Point3d p3d = new Point3d();
                            // Column 10 is resolved both to a COGO point id and to its position.
                            ObjectId pOId = CogoTools.GetCOGOPointFromString(description);
                            CogoTools.GetPoint3DFromString(description, ref p3d);

                            // an existing cogo point other than the current one is referenced
                            if ((!pOId.IsNull) && (side.ForePoint_CogoPtId != pOId))
                            {
                                // When column 10 names a different existing point, the side snaps
                                // to it. Its bearing and distance are recomputed from the occupied
                                // point and written into cells 2 and 3, and the coordinates into
                                // cells 8 and 9.
                                side.ForePoint = p3d;
                                side.ForePoint_CogoPtId = pOId;
                                side.Location = p3d;

                                double angle = side.OccupiedPoint.GetVectorTo(side.ForePoint).AngleOnPlane(Utilities.xyz);
                                side.Angle = angle;
                                side.AngleType = AngleType.eBearing;

                                double distance = side.OccupiedPoint.DistanceTo(side.ForePoint);
                                side.Distance = distance;

                                m_AddedPoints[side.RowIndex] = side.ForePoint_CogoPtId;

                                SetAddReactor(side.ForePoint_CogoPtId);

                                row.Cells[2].Value = Utilities.AngleToString(angle, AngleType.eBearing, false, true);
                                row.Cells[3].Value = Utilities.DistanceToString(distance);
                                row.Cells[8].Value = string.Format(Utilities.NE_FORMAT, side.ForePoint.Y);
                                row.Cells[9].Value = string.Format(Utilities.NE_FORMAT, side.ForePoint.X);

                                // Change the traverse starting point?
                                if (row.Index == 0)
                                {
                                    // if set this point as starting point, need to move location
                                    // to the direction as well.
                                    side.LocationCgPtId = pOId;
                                    // On the first row the chosen point also becomes the location,
                                    // and column 1 copies column 10.
                                    row.Cells[1].Value = row.Cells[10].Value;
                                }
                            }
                            else
                                // edit the current point
                                CogoTools.EditPoint(side.ForePoint_CogoPtId, side.ForePoint,
                                    ref description, nameFormat);

                            // check if point number format has changed?
                            if (prevPtNumFormat != description)
                                row.Cells[10].Value = description;
                        }
                    }
            }

            // side is point
            if (!side.LocationCgPtId.IsNull && (side.Side == SideType.ePoint))
            {
                // change the cell to existing cogo description
                row.Cells[10].Value = row.Cells[1].Value;

                // Change the traverse starting point?
                if (row.Index != 0)
                {
                    // Rows after the first also show the bearing and distance the side already
                    // holds.
                    row.Cells[2].Value = Utilities.AngleToString(side.Angle, side.AngleType, false, true);
                    row.Cells[3].Value = Utilities.DistanceToString(side.Distance);
                }

                row.Cells[8].Value = string.Format(Utilities.NE_FORMAT, side.ForePoint.Y);
                row.Cells[9].Value = string.Format(Utilities.NE_FORMAT, side.ForePoint.X);
            }

            // In every mode except points only, valid non-side-shot sides extend the polyline
            // through m_PolylineId, and side shots update their own graphic.
            if (m_objectDraw != ObjectDrawType.ePoints)
            {
                if (side.Valid)
                {
                    if (side.Side != SideType.eSideShot)
                        CogoTools.UpdatePolyline(ref m_PolylineId, row, side);
                    else
                        CogoTools.UpdateSideshot(ref side);
                }
            }
        }

        /// <summary>
        /// a snippet of processTravese, draws a Traverse with respect to an index
        /// </summary>
        /// <param name="iRow">0 to process whole grid view rows, else process only row i</param>
        private void drawTraverse(int iRow)
        {
            // Every row from iRow to the last is drawn. After that the view zooms from iRow and
            // the transients are regenerated.
            DataGridViewRow tmpRow = dataEntryGrid.Rows[iRow];

            for (int _y = iRow; _y < dataEntryGrid.Rows.Count; _y++)
            {
                DataGridViewRow row = dataEntryGrid.Rows[_y];

                DrawRow(row, false);
            }

            ZoomTraverse(iRow);
            Utilities.AcadRegen(m_TraverseSideMgr.TransientDrawer);
        }
    }
}
