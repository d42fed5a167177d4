/*
 * Shows a dialog listing the report output history returned by
 * NetApi.ReadVersionDictionaryFromNOD, one row per record, with columns for file name, user, date,
 * version, revision, current file size, folder and object set. Each row's Tag holds the record's
 * index in that returned list. The context menu, double-click and remove handlers read the list
 * again and index it by that Tag, so the list order is what links rows to records. Removing one
 * record or clearing all of them writes the change back and then refills the list. Rows whose file
 * or folder no longer exists are marked through CvxListViewTools and show a warning tooltip on
 * hover.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;


namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Summary description for ReportVersionHistoryForm.
    /// </summary>
    internal class ReportVersionHistoryForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ListView lvReportHistory;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageList_16;
        private System.Windows.Forms.Button btnClearHistory;
        /// <summary>
        /// When highlightLatest is set, rows whose version (Key[0]) equals latestVer and whose
        /// revision (Key[2]) equals latestRev get image index 2 instead of 0.
        /// </summary>
        private bool highlightLatest;
        private int latestVer;
        private int latestRev;
        private ContextMenuStrip lvReportVersionMenu;
        private ToolTip tTipViolations;
        /// <summary>
        /// Last mouse position, handed to DisplayToolTip on every move and replaced with what it
        /// returns; it starts at (-1, -1).
        /// </summary>
        private Point mLastPos = new(-1, -1);
        /// <summary>
        /// Colour passed to ApplyViolationToListItem for rows with a missing file or folder; the
        /// constructor replaces this default.
        /// </summary>
        private Color warningColor = Color.Green;
        /// <summary>
        /// Column definitions built in Load and handed to both the initialize and finalize calls in
        /// fillReportHistoryListView, so they must exist before any fill.
        /// </summary>
        private readonly DataColumnCollection dataColumns = new();
        private readonly LayoutStyle lStyle;

        /// <summary>
        /// Stores the highlight, colour and layout settings before building the controls; they are
        /// read only later, when the form loads and fills the list.
        /// </summary>
        internal ReportVersionHistoryForm(Color myColor, bool highlightLatestEntries, int _latestVer, int _latestRev, LayoutStyle _lStyle)
        {
            warningColor = myColor;
            highlightLatest = highlightLatestEntries;
            latestVer = _latestVer;
            latestRev = _latestRev;
            lStyle = _lStyle;

            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, context menu and tooltip created in
            // InitializeComponent, so disposing it releases them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportVersionHistoryForm));
            this.lvReportHistory = new System.Windows.Forms.ListView();
            this.imageList_16 = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.lvReportVersionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tTipViolations = new ToolTip(this.components);

            this.SuspendLayout();

            //
            // lvReportHistory
            //
            this.lvReportHistory.AllowColumnReorder = true;
            this.lvReportHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lvReportHistory.BorderStyle = BorderStyle.FixedSingle;

            this.lvReportHistory.FullRowSelect = true;
            this.lvReportHistory.Location = new System.Drawing.Point(13, 13);
            this.lvReportHistory.Margin = new Padding(4);
            this.lvReportHistory.MultiSelect = false;
            this.lvReportHistory.Name = "lvReportHistory";
            this.lvReportHistory.Size = new System.Drawing.Size(858, 425);
            this.lvReportHistory.SmallImageList = this.imageList_16;
            this.lvReportHistory.TabIndex = 0;
            this.lvReportHistory.UseCompatibleStateImageBehavior = false;
            this.lvReportHistory.View = System.Windows.Forms.View.Details;
            this.lvReportHistory.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvReportHistory_ColumnClick);
            this.lvReportHistory.DoubleClick += new System.EventHandler(this.lvReportHistory_DoubleClick);
            this.lvReportHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvReportHistory_MouseClick);
            this.lvReportHistory.MouseLeave += new System.EventHandler(this.lvReportHistory_MouseLeave);
            this.lvReportHistory.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvReportHistory_MouseMove);

            //
            // imageList_16
            //
            this.imageList_16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_16.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_16.TransparentColor = System.Drawing.Color.Transparent;
            //
            // btnOk
            //
            this.btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(703, 446);
            this.btnOk.Margin = new Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

            //
            // btnCancel
            //
            this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(791, 446);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btn_Cancel);

            //
            // btnClearHistory
            //
            this.btnClearHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearHistory.Location = new System.Drawing.Point(13, 446);
            this.btnClearHistory.Margin = new Padding(4);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(128, 23);
            this.btnClearHistory.TabIndex = 1;
            this.btnClearHistory.Text = "CLEAR";
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);

            //
            // lvSampleLinePointsMenu
            //
            this.lvReportVersionMenu.Name = "lvSampleLinePointsMenu";
            this.lvReportVersionMenu.Size = new System.Drawing.Size(61, 4);
            this.lvReportVersionMenu.Opening += new CancelEventHandler(this.lvReportVersionMenu_Opening);

            //
            // tTipViolations
            //
            this.tTipViolations.AutomaticDelay = 1000;
            this.tTipViolations.AutoPopDelay = 5000;
            this.tTipViolations.InitialDelay = 1000;
            this.tTipViolations.ReshowDelay = 200;
            this.tTipViolations.ShowAlways = true;
            this.tTipViolations.ToolTipIcon = ToolTipIcon.Warning;
            this.tTipViolations.UseAnimation = false;
            this.tTipViolations.UseFading = false;

            //
            // ReportVersionHistoryForm
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(884, 482);
            this.Controls.Add(this.btnClearHistory);
            this.Controls.Add(this.lvReportHistory);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 240);
            this.MinimizeBox = false;
            this.Name = "ReportVersionHistoryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ReportVersionHistoryForm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Window event method
        /// </summary>
        private void ReportVersionHistoryForm_Load(object sender, EventArgs e)
        {
            var displayName = Localizer.GetString("UICaption_OutputHistory");
            // With no active document only the caption is set; the list fill, image loading and
            // button localization below are skipped.
            if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument == null)
            {
                Text = displayName;
                return;
            }
            else
            {
                // The caption combines the localized title with the current drawing's file name,
                // without its folder.
                this.Text = string.Format(Localizer.GetString("CSUI_Caption_With_FileName_0_1"), displayName, Path.GetFileName(NetApi.GetAcadDocumentName()));
            }

            CvxListViewTools.SetLvCommonPropertiesAndColors(this.lvReportHistory, BorderStyle.FixedSingle);


            // Clearing first keeps exactly these eight columns; their indices 0 to 7 match the
            // order in which fillReportHistoryListView adds the item text and subitems.
            dataColumns.Clear();
            dataColumns.AddRange(new[]
            {
                new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("VHUI_Output_File_Name")),
                new DataColumn(1, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("VHUI_User_Name")),
                new DataColumn(2, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, Localizer.GetString("VHUI_Date_Generated")),
                new DataColumn(3, HorizontalAlignment.Right, DataColumnValueType.StringValue, true, Localizer.GetString("VHUI_Report_Version")),
                new DataColumn(4, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, Localizer.GetString("VHUI_Revision")),
                new DataColumn(5, HorizontalAlignment.Right, DataColumnValueType.StringValue, true, Localizer.GetString("VHUI_Current_Size")),
                new DataColumn(6, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("VHUI_Output_Path")),
                new DataColumn(7, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("VHUI_Object_Set"))
            });


            this.fillReportHistoryListView();
            // Selects the last row and scrolls to it, but only when at least one record exists.
            if (lvReportHistory.Items.Count > 0)
            {
                lvReportHistory.Items[lvReportHistory.Items.Count - 1].Selected = true;
                lvReportHistory.Items[lvReportHistory.Items.Count - 1].EnsureVisible();
            }

            using (Graphics graphics = CreateGraphics())
            {
                var scaling = CvxUtilities.GetWindowsScalingFactor(graphics, out var imageSize);
                // The images are added in a fixed order, so index 0 is the report icon, 1 the
                // violation icon and 2 the icon used for highlighted rows; the file name of each
                // bitmap resource starts with the scaling factor.
                this.imageList_16.Images.Clear();
                this.imageList_16.ImageSize = imageSize;
                this.imageList_16.Images.Add(new Bitmap(GetType(), string.Format("{0}{1}", scaling, "report_16.png")));
                this.imageList_16.Images.Add(new Bitmap(GetType(), string.Format("{0}{1}", scaling, "report_violation_16.png")));
                this.imageList_16.Images.Add(new Bitmap(GetType(), string.Format("{0}{1}", scaling, "generate_cut_fill_report_16.png")));
            }

            localizeUI();
        }

        /// <summary>
        /// Replaces the designer placeholder texts of the three buttons with localized strings.
        /// </summary>
        private void localizeUI()
        {
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
            btnClearHistory.Text = Localizer.GetString("VHUI_Clear_History");
        }

        /// <summary>
        /// Methods to handle the ListViews used in the form.
        /// </summary>
        private void fillReportHistoryListView()
        {
            // Every fill runs between InitializeListViewContentUpdate and
            // FinalizeListViewContentUpdate and rebuilds all rows from the current history
            // records.
            CvxListViewTools.InitializeListViewContentUpdate(lvReportHistory, true, dataColumns, false, CvxListViewContentType.Null, false, null, lStyle, null);
            // In each record, Key holds the version [0], day count [1], revision [2], hour [3] and
            // minute [4]. Value holds the full file path [0], object set name [1] and user name
            // [2].
            List<KeyValuePair<int[], string[]>> dictVersionData = NetApi.ReadVersionDictionaryFromNOD();
            var items = new List<ListViewItem>();


            // Starts at -1 and is incremented at the top of the loop, so the first record gets Tag
            // 0 and each Tag equals the record's position in dictVersionData.
            int infoDictIndex = -1;
            foreach (KeyValuePair<int[], string[]> p in dictVersionData)
            {
                infoDictIndex++;
                // The version is an integer formatted with one decimal, so 3 becomes "3.0".
                string version = p.Key[0].ToString("F1", CultureInfo.InvariantCulture);
                string revision = CvxUtilities.RevisionIntegerToString(p.Key[2]);
                string fileAndPath = p.Value[0];
                string objectSetName = p.Value[1];
                string userName = p.Value[2];
                // The folder keeps a trailing backslash; for example, a file in C:\out gives
                // "C:\out\".
                string pathOnly = Path.GetDirectoryName(fileAndPath) + "\\";
                int daysSince0404 = p.Key[1];
                // The date is rebuilt by adding the day count to 1 January of year 1, then the
                // hours and minutes; Key[1]=1, Key[3]=13, Key[4]=5 gives 2 January, 13:05.
                DateTime dateTime = new DateTime(1, 1, 1); // arbitrary date as reference point.
                dateTime = dateTime.AddDays(daysSince0404);
                dateTime = dateTime.AddHours(p.Key[3]).AddMinutes(p.Key[4]);
                // The size stays "-" when the file is missing; otherwise GetBytesReadable formats
                // its length in bytes.
                string currentSize = "-"; // unknown
                if (File.Exists(fileAndPath))
                {
                    FileInfo fileInfo = new FileInfo(fileAndPath);
                    currentSize = fileInfo.Length.GetBytesReadable();
                }

                // The subitems below must follow the column order defined in Load: user, date,
                // version, revision, size, folder, object set.
                ListViewItem item = new ListViewItem(Path.GetFileName(fileAndPath));
                item.ImageIndex = 0;
                item.Tag = infoDictIndex;
                item.SubItems.Add(userName);
                // The value is of kind Unspecified, so ToLocalTime treats it as UTC and shows it
                // shifted to the local time zone.
                item.SubItems.Add(string.Format(Localizer.GetString("VHUI_Date_Time"), dateTime.ToLocalTime().ToLongDateString(), dateTime.ToLocalTime().ToShortTimeString()));
                item.SubItems.Add(version);
                item.SubItems.Add(revision);
                item.SubItems.Add(currentSize);
                item.SubItems.Add(pathOnly);
                item.SubItems.Add(objectSetName);

                if (highlightLatest == true && p.Key[0] == latestVer && p.Key[2] == latestRev)
                {
                    item.ImageIndex = 2;
                }

                // A row can collect both messages at once; an empty list is passed on as well.
                List<string> violationsToolTipList = new List<string>();

                if (File.Exists(fileAndPath) == false)
                {
                    violationsToolTipList.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("VHUI_file_no_longer_exists")));
                }

                if (Directory.Exists(pathOnly) == false)
                {
                    violationsToolTipList.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("VHUI_path_no_longer_exists")));
                }

                CvxListViewTools.ApplyViolationToListItem(violationsToolTipList.ToArray(), item, 1, warningColor, Path.GetFileName(fileAndPath));


                items.Add(item);
            }

            CvxListViewTools.FinalizeListViewContentUpdate(lvReportHistory,
                items, false, 0, true, new string[0],
                true, null, dataColumns, lStyle, null, null);


            // Clear History is disabled when no records are listed.
            this.btnClearHistory.Enabled = items.Count > 0;
        }

        /// <summary>
        /// Methods to handle the buttons used in the form.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // btnOk and btnCancel also set DialogResult in the designer, so the caller still gets
            // OK or Cancel after Close.
            this.Close();
        }
        private void btn_Cancel(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            // Only OK clears the whole history; the list is then refilled, which also disables the
            // Clear button.
            if (MessageBox.Show(
                    Localizer.GetString("WARN_ClearOutputHistory") + "\n\n" +
                    Localizer.GetString("WARN_QueryProceedAreYouSure"),
                    Localizer.GetString("AAA_ProductName"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1
                    ) == DialogResult.OK)
            {
                NetApi.ClearReportGenerationHistoryNOD();
                fillReportHistoryListView();
            }
        }

        private void lvReportVersionMenu_Opening(object sender, CancelEventArgs e)
        {
            ListView lv = lvReportHistory;
            // The menu is rebuilt on every opening, so it is cleared first to keep items from
            // piling up; without exactly one selected row with a Tag, it stays empty.
            this.lvReportVersionMenu.Items.Clear();

            if (lv.SelectedItems.Count != 1) { return; }
            if (lv.SelectedItems[0].Tag == null) { return; }

            // The history is read again and indexed by the row's Tag, which is the record's index
            // from the last fill.
            List<KeyValuePair<int[], string[]>> dictVersionData = NetApi.ReadVersionDictionaryFromNOD();
            KeyValuePair<int[], string[]> outputRecord = dictVersionData[(int)lv.SelectedItems[0].Tag];
            string fileAndPath = outputRecord.Value[0];
            string pathOnly = Path.GetDirectoryName(fileAndPath) + "\\";

            var open_out = new ToolStripMenuItem(Localizer.GetString("VHUI_Open_file"));
            open_out.Tag = fileAndPath;
            // Open is enabled only when canOpenOutputFile passes, so it stays disabled for missing
            // files and DWG files.
            open_out.Enabled = canOpenOutputFile(fileAndPath);
            open_out.Click += new EventHandler(this.OpenFileMenuItem_Click);
            this.lvReportVersionMenu.Items.Add(open_out);

            this.lvReportVersionMenu.Items.Add(new ToolStripSeparator());

            var rem_item_out = new ToolStripMenuItem(Localizer.GetString("VHUI_Remove_from_Output_History"));
            // Remove is always enabled; it carries the record index, not the path, so its handler
            // can delete by position.
            rem_item_out.Tag = (int)lv.SelectedItems[0].Tag;
            rem_item_out.Enabled = true;
            rem_item_out.Click += new EventHandler(RemItemMenuItem_Click);
            this.lvReportVersionMenu.Items.Add(rem_item_out);

            this.lvReportVersionMenu.Items.Add(new ToolStripSeparator());

            var open_path_out = new ToolStripMenuItem(Localizer.GetString("VHUI_Show_in_folder"));
            open_path_out.Tag = fileAndPath;
            // Show in folder is enabled only while the record's folder still exists.
            open_path_out.Enabled = Directory.Exists(pathOnly) && String.IsNullOrEmpty(pathOnly) == false;
            open_path_out.Click += new EventHandler(OpenPathMenuItem_Click);
            this.lvReportVersionMenu.Items.Add(open_path_out);

            e.Cancel = false;
        }

        private void RemItemMenuItem_Click(object sender, EventArgs e)
        {
            // The index comes from the menu item's Tag, set when the menu opened.
            int infoDictIndex = (int)(sender as ToolStripMenuItem).Tag;
            List<KeyValuePair<int[], string[]>> dictVersionData = NetApi.ReadVersionDictionaryFromNOD();

            // The index is bounds-checked because the history is read again here and may now hold
            // fewer records.
            if (infoDictIndex >= dictVersionData.Count) { return; }

            // Only Yes removes the record; No and Cancel both leave the history unchanged.
            if (CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, Localizer.GetString("WARN_QueryRemoveHistoryItem")) != DialogResult.Yes)
            {
                return;
            }
            // The whole list, minus the chosen record, is written back, and then the view is
            // rebuilt from it.
            dictVersionData.RemoveAt(infoDictIndex);
            NetApi.WriteVersionDictionaryToNOD(dictVersionData);

            this.fillReportHistoryListView();

            if (lvReportHistory.Items.Count == 0) { return; }

            ListViewItem newSelItem;
            // Keeps the selection near the removed row: with five rows, removing index 4 selects
            // the new last row (index 3), while removing index 1 selects the row now at index 1.
            if (infoDictIndex >= lvReportHistory.Items.Count)
            {
                newSelItem = lvReportHistory.Items[lvReportHistory.Items.Count - 1];
            }
            else
            {
                newSelItem = lvReportHistory.Items[infoDictIndex];
            }

            newSelItem.Selected = true;
            newSelItem.EnsureVisible();
        }

        private void OpenPathMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the folder of the path stored in the menu item's Tag.
            CvxFileHandlingExtensions.OpenFolder((string)((sender as ToolStripMenuItem).Tag));
        }

        private void OpenFileMenuItem_Click(object sender, EventArgs e)
        {
            openOutputFile((string)(sender as ToolStripMenuItem).Tag);
        }

        /// <summary>
        /// Returns true if the file name is set, the file exists and it is not an AutoCAD drawing file.
        /// </summary>
        static bool canOpenOutputFile(string fileAndPath)
        {
            // The open handler checks this again, because the file may disappear between opening
            // the menu and clicking the item.
            return string.IsNullOrEmpty(fileAndPath) == false &&
                    File.Exists(fileAndPath) &&
                    CvxFileHandlingExtensions.IsAutoCADDwgFile(fileAndPath) == false;
        }


        /// <summary>
        /// Does nothing when the path is empty, the file is missing or the file is a DWG; otherwise
        /// it passes the file to CvxFileHandlingExtensions.OpenOutputFile.
        /// </summary>
        static void openOutputFile(string fileAndPath)
        {
            if (canOpenOutputFile(fileAndPath) == false) { return; }

            CvxFileHandlingExtensions.OpenOutputFile(fileAndPath);
        }

        private void lvReportHistory_MouseClick(object sender, MouseEventArgs e)
        {
            ListView lv = lvReportHistory;

            // The menu is shown only for a right-click that lands inside the focused row's bounds,
            // and it appears at the cursor.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            if (lv.FocusedItem == null || !lv.FocusedItem.Bounds.Contains(e.Location))
            {
                return;
            }

            this.lvReportVersionMenu.Tag = lv;
            this.lvReportVersionMenu.Show(Cursor.Position);
        }

        private void lvReportHistory_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting reorders the rows, but each row keeps its Tag, so the record lookups in the
            // menu and double-click handlers stay valid.
            CvxListViewTools.SortLvByColumnIndex(lvReportHistory, e.Column, false);
        }

        private void lvReportHistory_MouseMove(object sender, MouseEventArgs e)
        {
            // DisplayToolTip gets the previous position and returns the new one, which is kept for
            // the next move event.
            mLastPos = CvxListViewTools.DisplayToolTip(mLastPos, this.tTipViolations, e, sender as ListView);
        }

        private void lvReportHistory_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the list sets the tooltip text to empty.
            this.tTipViolations.SetToolTip(sender as ListView, string.Empty);
        }

        private void lvReportHistory_DoubleClick(object sender, EventArgs e)
        {
            var lv = lvReportHistory;
            if (lv.SelectedItems.Count != 1) { return; }
            // Reads the history again and opens the file of the record whose index the selected
            // row holds in its Tag, subject to the same checks as the Open menu item.
            List<KeyValuePair<int[], string[]>> infoDict = NetApi.ReadVersionDictionaryFromNOD();
            string fileAndPath = infoDict[(int)lv.SelectedItems[0].Tag].Value[0];
            
            openOutputFile(fileAndPath);
        }
    }
}
