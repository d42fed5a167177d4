/*
 * Builds and styles the WinForms name/value grids whose value column is an editable drop-down of
 * brace-wrapped placeholders, and supplies file helpers for lock checks, opening output files,
 * readable byte sizes and showing a path in Explorer. A grid is meant to be set up with
 * SetDataGridColumns before AddDataGridViewRows fills it, because each row is built with exactly
 * two cells that line up with the name column and the value column. The placeholder lists all come
 * from enum member names, so adding a member to one of those enums adds a choice in the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Drawing;

using acApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static class CvxDataGridTools
    {
        /// <summary>
        /// Rebuilds the grid from scratch: any existing columns are dropped, then a fixed-width
        /// text column and a fixed-width combo column are added in that order. The combo column's
        /// list is seeded with myVariables.
        /// </summary>
        internal static void SetDataGridColumns(DataGridView myDataGridView, string[] myVariables)
        {
            myDataGridView.Columns.Clear();

            var FieldNameCol = new DataGridViewTextBoxColumn();
            FieldNameCol.HeaderText = Localizer.GetString("OUI_DataGridColumnHeader_FieldName");
            FieldNameCol.Width = 144;
            FieldNameCol.Name = "NameColumn";
            FieldNameCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;         
            
            //Editable drop down Versions
            var DropDownCol = new DataGridViewComboBoxColumn();
            DropDownCol.HeaderText = Localizer.GetString("OUI_DataGridColumnHeader_FieldValue");
            DropDownCol.Width = 220;
            DropDownCol.Name = "ValueColumn";
            DropDownCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            DropDownCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            DropDownCol.FlatStyle = FlatStyle.Flat;
            DropDownCol.Items.AddRange(myVariables);  //Set Drop Down List Contents

            myDataGridView.Columns.Add(FieldNameCol);
            myDataGridView.Columns.Add(DropDownCol);
        }

        /// <summary>
        /// Meant to be called while a combo cell is being edited; the current cell must sit in a
        /// DataGridViewComboBoxColumn for the cast to yield a column. Typed text is added to the
        /// editing control's list every time. It is added to the column's shared list only if it is
        /// not already there, so repeated entries do not pile up. The cell value is set last, once
        /// the text is a valid item.
        /// </summary>
        internal static void AddTextToDataGridViewDropDownMenu(DataGridView myDataGridView, DataGridViewComboBoxEditingControl  myCombo)
        {
            //Get a reference to the data grid view combo cell
            var myDropDownMenu = (myDataGridView.Columns[myDataGridView.CurrentCell.ColumnIndex] as DataGridViewComboBoxColumn);

            //Add the user-entered Text ot the List of Drop-Down Choices
            myCombo.Items.Add(myCombo.Text);
            if (!myDropDownMenu.Items.Contains(myCombo.Text))
            {
                myDropDownMenu.Items.Add(myCombo.Text);
            }
            myDataGridView.CurrentCell.Value = myCombo.Text;
        }

        /// <summary>
        /// Turns each enum member name into a placeholder, e.g. a member named Title becomes
        /// "{Title}". The order follows Enum.GetNames.
        /// </summary>
        internal static string[] GetReportVariablesEnumAsStrings()
        {

            var reportVariableList = new List<string>();
            foreach (var reportVariable in Enum.GetNames(typeof(ReportVariables)))
            {
                reportVariableList.Add("{" + reportVariable + "}");
            }

            return reportVariableList.ToArray();
        }

        /// <summary>
        /// Same brace-wrapping pattern as above, each method reading a different enum so every grid
        /// offers only its own placeholders.
        /// </summary>
        internal static string[] GetFileNameVariablesForObjectSetsAsStrings()
        {
            var reportVariableList = new List<string>();
            foreach (var reportVariable in Enum.GetNames(typeof(FileNameVariablesForObjectSets)))
            {
                reportVariableList.Add("{" + reportVariable + "}");
            }
            return reportVariableList.ToArray();
        }

        internal static string[] GetTitleCellVariablesForObjectSetsAsStrings()
        {
            var reportVariableList = new List<string>();
            foreach (var reportVariable in Enum.GetNames(typeof(TitleCellVariableForObjectSets)))
            {
                reportVariableList.Add("{" + reportVariable + "}");
            }
            return reportVariableList.ToArray();
        }

        internal static string[] GetFileNameVariablesForQuickReportsAsStrings()
        {
            var reportVariableList = new List<string>();
            foreach (var reportVariable in Enum.GetNames(typeof(FileNameVariablesForQuickReports)))
            {
                reportVariableList.Add("{" + reportVariable + "}");
            }
            return reportVariableList.ToArray();
        }

        internal static string[] GetTitleCellVariablesForQuickTablesAsStrings()
        {
            var reportVariableList = new List<string>();
            foreach (var reportVariable in Enum.GetNames(typeof(TitleCellVariablesForQuickTables)))
            {
                reportVariableList.Add("{" + reportVariable + "}");
            }
            return reportVariableList.ToArray();
        }

        internal static string[] GetPageHeaderAndFooterVariablesEnumAsStrings()
        {
            var reportVariableList = new List<string>();
            foreach (var reportVariable in Enum.GetNames(typeof(PageHeaderAndFooterVariables)))
            {
                reportVariableList.Add("{" + reportVariable + "}");
            }
            return reportVariableList.ToArray();
        }

        /// <summary>
        /// Reads a flat list as name/value pairs: even indexes are names and the next item is the
        /// value, so ["A","{X}","B","Y"] gives two rows. The list must hold an even count. Every
        /// value cell offers the report variables, whatever list SetDataGridColumns put on the
        /// column.
        /// </summary>
        internal static void AddDataGridViewRows(DataGridView myDataGridView, Collection<string> myStringPairList)
        {
            myDataGridView.Rows.Clear();
            
            var reportVariableStrings = GetReportVariablesEnumAsStrings();

            for (var i = 0; i < myStringPairList.Count; i += 2)
            {
                var myNameColumnText = myStringPairList[i];
                var myValueColumnText = myStringPairList[i + 1];

                var dataGridViewRow1 = NewDataGridViewRow(reportVariableStrings, myNameColumnText, myValueColumnText);

                myDataGridView.Rows.Add(dataGridViewRow1);
            }
        }

        /// <summary>
        /// Builds a free-standing two-cell row, name text first and combo value second, to match
        /// the column order set by SetDataGridColumns.
        /// </summary>
        internal static DataGridViewRow NewDataGridViewRow(string[] myStandardVariables, string myNameColumnText, string myValueColumnText)
        {
            var row = new DataGridViewRow();
            var nameCell = new DataGridViewTextBoxCell();
            nameCell.Value = myNameColumnText;

            var valueCell = new DataGridViewComboBoxCell();
            valueCell.FlatStyle = FlatStyle.Flat;
            valueCell.Items.AddRange(myStandardVariables);
            // A combo cell's Value has to be one of its Items, or the DataGridView raises a
            // DataError when the cell is shown. A custom value is therefore appended to this
            // cell's own list before it is assigned.
            if (!valueCell.Items.Contains(myValueColumnText))
            {
                valueCell.Items.Add(myValueColumnText);
            }
            valueCell.Value = myValueColumnText;

            row.Cells.Add(nameCell);
            row.Cells.Add(valueCell);

            return row;

        }

        /// <summary>
        /// Disabling a DataGridView does not grey it out by itself, so the grid, cell and header
        /// colours are set by hand. Re-enabling restores the system window colours.
        /// </summary>
        internal static void EnableOrDisableDataGridView(DataGridView myDataGridView, bool myEnableFlag, Color myGreyedOutColor)
        {

            myDataGridView.Enabled = myEnableFlag;

            if (myEnableFlag)
            {
                myDataGridView.ForeColor = SystemColors.WindowText;
                myDataGridView.BackgroundColor = SystemColors.Window;
                myDataGridView.DefaultCellStyle.BackColor = SystemColors.Window;
                myDataGridView.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                myDataGridView.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
                myDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
            }
            else
            {
                myDataGridView.ForeColor = myGreyedOutColor;
                myDataGridView.BackgroundColor = SystemColors.Control;
                myDataGridView.DefaultCellStyle.BackColor = SystemColors.Control;
                myDataGridView.DefaultCellStyle.ForeColor = myGreyedOutColor;
                myDataGridView.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                myDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = myGreyedOutColor;

            }

        }

    }

    static class CvxFileHandlingExtensions
    {
        /// <summary>
        /// Returns false for a missing file and true for a read-only one without opening it.
        /// Otherwise it tries an exclusive read/write open, and an IOException means another
        /// process or handle holds the file. Exceptions other than IOException are not caught here.
        /// </summary>
        internal static bool IsFileLocked(System.IO.FileInfo file)
        {
            if (!file.Exists) return false;
            if (file.IsReadOnly) return true;

            System.IO.FileStream stream = null;

            try
            {
                stream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (System.IO.IOException)
            {
                return true; //the file is unavailable because it is: still being written to or being processed by another thread -or- does not exist (has already been processed)
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }

            return false;
        }

        /// <summary>
        /// Extension method on a path string: DWG files open inside the running AutoCAD session and
        /// anything else goes to the operating system's default handler.
        /// </summary>
        internal static void OpenOutputFile(this string fileAndPath)
        {
            //if this is a DWG file we set the current AutoCAD drawing with the Document Manager
            if (IsAutoCADDwgFile(fileAndPath) == true)
            {
                OpenAcadDrawingInCurrentSession(fileAndPath);

            }
            else
            {
                //Normal Relative File: Excel, NotePad, Word, Rich Text - Open with default shell for non-cad drawings
                OpenNonAcadFileInNewProcess(fileAndPath);
            }
        }

        /// <summary>
        /// The match is on the ".dwg" suffix only and ignores case, so "plan.DWG" counts; a null
        /// path returns false.
        /// </summary>
        internal static bool IsAutoCADDwgFile(string fileAndPath)
        {
            if (fileAndPath == null) return false;

            if (fileAndPath.EndsWith(".dwg", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// A path that does not exist on disk is skipped without any message.
        /// </summary>
        internal static void OpenAcadDrawingInCurrentSession(string fileAndPath)
        {
            if (!System.IO.File.Exists(fileAndPath)) return;

            //if this is a DWG file we set the current AutoCAD drawing with the Document Manager
            acApp.DocumentManager.AppContextOpenDocument(fileAndPath);
        }

        /// <summary>
        /// With UseShellExecute the OS opens the file with its associated application. ErrorDialog
        /// lets Windows show its own error dialog when no application is associated. Any exception
        /// is swallowed, so a failed open leaves no trace here.
        /// </summary>
        internal static void OpenNonAcadFileInNewProcess(string fileAndPath)
        {
            if (!System.IO.File.Exists(fileAndPath)) return;

            //Normal Relative File: Excel, NotePad, Word, Rich Text - Open with default shell for non-cad drawings
            try
            {
                var startInfo = new System.Diagnostics.ProcessStartInfo(fileAndPath, string.Empty)
                {
                    Verb = string.Empty,
                    UseShellExecute = true,
                    ErrorDialog = true,

                };

                var process = new System.Diagnostics.Process
                {
                    StartInfo = startInfo
                };

                process.Start();

            }
            catch { }
        }


        /// <summary>
        /// Each threshold is a power of two: 0x400 = 2^10 for kilobytes up to 0x1000000000000000 =
        /// 2^60 for exabytes. Each tier shifts by ten bits less than its unit, and the shared
        /// division by 1024 below keeps the last fraction. Example: 1,572,864 bytes passes
        /// 0x100000, shifts right 10 to 1536, then 1536/1024 = 1.5, giving "1.5" and the megabyte
        /// unit. The shift works on i rather than the absolute value, so negative sizes keep their
        /// sign.
        /// </summary>
        internal static string GetBytesReadable(this long i)
        {
            // Get absolute value
            var absolute_i = (i < 0 ? -i : i);
            // Determine the suffix and readable value

            string suffix;
            double readable;

            if (absolute_i >= 0x1000000000000000) // Exabyte
            {
                suffix = Localizer.GetString("EXUI_Exabyte_Unit");
                readable = (i >> 50);
            }
            else if (absolute_i >= 0x4000000000000) // Petabyte
            {
                suffix = Localizer.GetString("EXUI_Petabyte_Unit");
                readable = (i >> 40);
            }
            else if (absolute_i >= 0x10000000000) // Terabyte
            {
                suffix = Localizer.GetString("EXUI_Terabyte_Unit");
                readable = (i >> 30);
            }
            else if (absolute_i >= 0x40000000) // Gigabyte
            {
                suffix = Localizer.GetString("EXUI_Gigabyte_Unit");
                readable = (i >> 20);
            }
            else if (absolute_i >= 0x100000) // Megabyte
            {
                suffix = Localizer.GetString("EXUI_Megabyte_Unit");
                readable = (i >> 10);
            }
            else if (absolute_i >= 0x400) // Kilobyte
            {
                suffix = Localizer.GetString("EXUI_Kilobyte_Unit");
                readable = (i );
            }
            else
            {
                // Values under 1024 are formatted as whole bytes, with the localized unit placed
                // inside the custom format string.
                return i.ToString(string.Format("0 {0}", Localizer.GetString("EXUI_Byte_Unit"))); // Byte
            }
            // Divide by 1024 to get fractional value
            readable = (readable / 1024d);
            // Return formatted number with suffix

            if (absolute_i >= 0x100000)
            {
                return readable.ToString("0.### ") + suffix;
            }
            else
            {
                return readable.ToString("0 ") + suffix;
                        
            }
        }

        /// <summary>
        /// Accepts a file or a folder and shows an error box when neither exists. A folder is
        /// opened directly, while a file is opened with /select so Explorer highlights it in its
        /// folder. The path is quoted so that spaces survive on the command line.
        /// </summary>
        internal static void OpenFolder(string filePath)
        {
            if (!System.IO.File.Exists(filePath) && !System.IO.Directory.Exists(filePath))
            {
                CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Error, Localizer.GetString("C3D_FileNotFound")); //("File not found on disk");
                return;
            }

            // The path is made absolute first, so a relative input reaches Explorer as a full
            // path.
            filePath = System.IO.Path.GetFullPath(filePath);
            System.IO.FileAttributes attr = System.IO.File.GetAttributes(filePath);
            //detect whether its a directory or file
            if (attr.HasFlag(System.IO.FileAttributes.Directory))
            {
                System.Diagnostics.Process.Start("explorer.exe", string.Format("\"{0}\"", filePath));
            }
            else
            {
                System.Diagnostics.Process.Start("explorer.exe", string.Format("/select,\"{0}\"", filePath));
            }
        }
    }
}
