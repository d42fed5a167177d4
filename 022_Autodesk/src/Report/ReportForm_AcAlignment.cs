/*
 * Runs a modal dialog that writes a station report for alignments the user checks in the active
 * drawing, saved to a chosen path in one of several formats. Load wraps the designer controls in
 * helper objects: two station boxes, an alignment list, a progress bar and a save-file picker.
 * Create Report reads the checked items, steps the progress bar once per alignment and writes
 * either plain text directly or a temporary HTML file that is then converted. Each alignment gets
 * a header block with its name, station range, description, drawing file and time, followed by
 * data from AcAlignment_ExtractData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using global::Autodesk.AECC.Interop.Land;
using global::Autodesk.AECC.Interop.UiLand;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Report
{
    /// <summary>
    /// The m_ctl helper fields stay null until Load runs, so every click handler that uses them
    /// assumes the form has already been shown.
    /// </summary>
    [DesignerGenerated()]
    internal class ReportForm_AcAlignment : Form
    {
        /// <summary>
        /// Station helpers for the start and end boxes; both are passed into the alignment list
        /// helper, which supplies per-item raw start and end stations when a report is written.
        /// </summary>
        private CtrlStationTextBox m_ctlStartStation;
        private CtrlStationTextBox m_ctlEndStation;
        /// <summary>
        /// Wraps m_lvAlignments; its CheckedItems decide which alignments are reported and how many
        /// progress steps there are, and each item's Tag is cast to AeccAlignment when written.
        /// </summary>
        private CtrlAlignmentListView m_ctlAlignmentListView;
        /// <summary>
        /// Drives ProgressBar_Creating inside GroupBox_Progress; Create Report brackets every run
        /// with ProgressBegin and ProgressEnd.
        /// </summary>
        private CtrlProgressBar m_ctlProgressBar;
        /// <summary>
        /// Supplies ReportFileType and SavePath at the moment Create Report is clicked, so the user
        /// can change either between runs.
        /// </summary>
        private CtrlSaveReportFile m_ctlSaveReport;

        /// <summary>
        /// Load and HelpRequested are attached before the designer code runs; Load fires only later
        /// when the form is shown, so the helpers exist before any click can arrive.
        /// </summary>
        public ReportForm_AcAlignment()
        {
            // Load must run before any button handler, because it creates every m_ctl helper those
            // handlers dereference.
            this.Load += ReportForm_AcAlignment_Load;
            this.HelpRequested += ReportForm_HelpRequested;
            InitializeComponent();
        }

        // Windows Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // component container throws.
            try
            {
                if ((disposing && components is not null))
                    {
                        components.Dispose();
                    }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm_AcAlignment));
            this.GroupBox_ReportDesc = new System.Windows.Forms.GroupBox();
            this.Label_ReportDesc = new System.Windows.Forms.Label();
            this.GroupBox_Alignments = new System.Windows.Forms.GroupBox();
            this.m_ts = new System.Windows.Forms.ToolStrip();
            this.m_btnCheckAll = new System.Windows.Forms.ToolStripButton();
            this.m_btnUncheckAll = new System.Windows.Forms.ToolStripButton();
            this.m_btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.m_lvAlignments = new System.Windows.Forms.ListView();
            this.GroupBox_Settings = new System.Windows.Forms.GroupBox();
            this.TextBox_EndStation = new System.Windows.Forms.TextBox();
            this.TextBox_StartStation = new System.Windows.Forms.TextBox();
            this.Label_EndStation = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Button_Save = new System.Windows.Forms.Button();
            this.TextBox_SaveReport = new System.Windows.Forms.TextBox();
            this.Label_SaveTo = new System.Windows.Forms.Label();
            this.Button_Done = new System.Windows.Forms.Button();
            this.Button_CreateReport = new System.Windows.Forms.Button();
            this.GroupBox_Progress = new System.Windows.Forms.GroupBox();
            this.ProgressBar_Creating = new System.Windows.Forms.ProgressBar();
            GroupBox_ReportDesc.SuspendLayout();
            GroupBox_Alignments.SuspendLayout();
            m_ts.SuspendLayout();
            GroupBox_Settings.SuspendLayout();
            GroupBox_Progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox_ReportDesc
            // 
            resources.ApplyResources(GroupBox_ReportDesc, "GroupBox_ReportDesc");
            GroupBox_ReportDesc.Controls.Add(Label_ReportDesc);
            this.GroupBox_ReportDesc.Name = "GroupBox_ReportDesc";
            this.GroupBox_ReportDesc.TabStop = false;
            // 
            // Label_ReportDesc
            // 
            resources.ApplyResources(Label_ReportDesc, "Label_ReportDesc");
            this.Label_ReportDesc.Name = "Label_ReportDesc";
            // 
            // GroupBox_Alignments
            // 
            resources.ApplyResources(GroupBox_Alignments, "GroupBox_Alignments");
            GroupBox_Alignments.Controls.Add(m_ts);
            GroupBox_Alignments.Controls.Add(m_lvAlignments);
            this.GroupBox_Alignments.Name = "GroupBox_Alignments";
            this.GroupBox_Alignments.TabStop = false;
            // 
            // m_ts
            // 
            resources.ApplyResources(m_ts, "m_ts");
            m_ts.Items.AddRange(new ToolStripItem[] { m_btnCheckAll, m_btnUncheckAll, m_btnRefresh });
            this.m_ts.Name = "m_ts";
            // 
            // m_btnCheckAll
            // 
            this.m_btnCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btnCheckAll.Image = Report.My.Resources.ProjectResources.png_generic_check_all;
            resources.ApplyResources(m_btnCheckAll, "m_btnCheckAll");
            this.m_btnCheckAll.Name = "m_btnCheckAll";
            // 
            // m_btnUncheckAll
            // 
            this.m_btnUncheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btnUncheckAll.Image = Report.My.Resources.ProjectResources.png_generic_uncheck_all;
            resources.ApplyResources(m_btnUncheckAll, "m_btnUncheckAll");
            this.m_btnUncheckAll.Name = "m_btnUncheckAll";
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btnRefresh.Image = Report.My.Resources.Resources.generic_refresh;
            resources.ApplyResources(m_btnRefresh, "m_btnRefresh");
            this.m_btnRefresh.Name = "m_btnRefresh";
            // 
            // m_lvAlignments
            // 
            resources.ApplyResources(m_lvAlignments, "m_lvAlignments");
            this.m_lvAlignments.Name = "m_lvAlignments";
            this.m_lvAlignments.UseCompatibleStateImageBehavior = false;
            // 
            // GroupBox_Settings
            // 
            resources.ApplyResources(GroupBox_Settings, "GroupBox_Settings");
            GroupBox_Settings.Controls.Add(TextBox_EndStation);
            GroupBox_Settings.Controls.Add(TextBox_StartStation);
            GroupBox_Settings.Controls.Add(Label_EndStation);
            GroupBox_Settings.Controls.Add(Label2);
            this.GroupBox_Settings.Name = "GroupBox_Settings";
            this.GroupBox_Settings.TabStop = false;
            // 
            // TextBox_EndStation
            // 
            resources.ApplyResources(TextBox_EndStation, "TextBox_EndStation");
            this.TextBox_EndStation.Name = "TextBox_EndStation";
            // 
            // TextBox_StartStation
            // 
            resources.ApplyResources(TextBox_StartStation, "TextBox_StartStation");
            this.TextBox_StartStation.Name = "TextBox_StartStation";
            // 
            // Label_EndStation
            // 
            resources.ApplyResources(Label_EndStation, "Label_EndStation");
            this.Label_EndStation.Name = "Label_EndStation";
            // 
            // Label2
            // 
            resources.ApplyResources(Label2, "Label2");
            this.Label2.Name = "Label2";
            // 
            // Button_Save
            // 
            resources.ApplyResources(Button_Save, "Button_Save");
            this.Button_Save.Name = "Button_Save";
            this.Button_Save.UseVisualStyleBackColor = true;
            // 
            // TextBox_SaveReport
            // 
            resources.ApplyResources(TextBox_SaveReport, "TextBox_SaveReport");
            this.TextBox_SaveReport.Name = "TextBox_SaveReport";
            // 
            // Label_SaveTo
            // 
            resources.ApplyResources(Label_SaveTo, "Label_SaveTo");
            this.Label_SaveTo.Name = "Label_SaveTo";
            // 
            // Button_Done
            // 
            resources.ApplyResources(Button_Done, "Button_Done");
            this.Button_Done.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Done.Name = "Button_Done";
            this.Button_Done.UseVisualStyleBackColor = true;
            // 
            // Button_CreateReport
            // 
            resources.ApplyResources(Button_CreateReport, "Button_CreateReport");
            this.Button_CreateReport.Name = "Button_CreateReport";
            this.Button_CreateReport.UseVisualStyleBackColor = true;
            // 
            // GroupBox_Progress
            // 
            resources.ApplyResources(GroupBox_Progress, "GroupBox_Progress");
            GroupBox_Progress.Controls.Add(ProgressBar_Creating);
            this.GroupBox_Progress.Name = "GroupBox_Progress";
            this.GroupBox_Progress.TabStop = false;
            // 
            // ProgressBar_Creating
            // 
            resources.ApplyResources(ProgressBar_Creating, "ProgressBar_Creating");
            this.ProgressBar_Creating.Name = "ProgressBar_Creating";
            this.ProgressBar_Creating.Step = 1;
            // 
            // ReportForm_AcAlignment
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = Button_Done;
            this.Controls.Add(Button_Save);
            this.Controls.Add(GroupBox_Progress);
            this.Controls.Add(TextBox_SaveReport);
            this.Controls.Add(Button_CreateReport);
            this.Controls.Add(Button_Done);
            this.Controls.Add(Label_SaveTo);
            this.Controls.Add(GroupBox_Settings);
            this.Controls.Add(GroupBox_Alignments);
            this.Controls.Add(GroupBox_ReportDesc);
            this.MinimizeBox = false;
            this.Name = "ReportForm_AcAlignment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            GroupBox_ReportDesc.ResumeLayout(false);
            GroupBox_Alignments.ResumeLayout(false);
            GroupBox_Alignments.PerformLayout();
            m_ts.ResumeLayout(false);
            m_ts.PerformLayout();
            GroupBox_Settings.ResumeLayout(false);
            GroupBox_Settings.PerformLayout();
            GroupBox_Progress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each designer control is stored behind a property whose setter holds the instance lock;
        /// controls with handlers rewire their events in the setter, the rest just store the value.
        /// </summary>
        internal GroupBox GroupBox_ReportDesc
        {
            get
            {
                return withEventsField_GroupBox_ReportDesc;
            }

            // Synchronized locks on the form instance for the duration of the set, so concurrent
            // assignments of the same control property are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_GroupBox_ReportDesc = value;
            }
        }

        private GroupBox withEventsField_GroupBox_ReportDesc;
        internal Label Label_ReportDesc
        {
            get
            {
                return withEventsField_Label_ReportDesc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label_ReportDesc = value;
            }
        }

        private Label withEventsField_Label_ReportDesc;
        internal GroupBox GroupBox_Alignments
        {
            get
            {
                return withEventsField_GroupBox_Alignments;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_GroupBox_Alignments = value;
            }
        }

        private GroupBox withEventsField_GroupBox_Alignments;
        internal ListView m_lvAlignments
        {
            get
            {
                return withEventsField_m_lvAlignments;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_m_lvAlignments = value;
            }
        }

        private ListView withEventsField_m_lvAlignments;
        internal GroupBox GroupBox_Settings
        {
            get
            {
                return withEventsField_GroupBox_Settings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_GroupBox_Settings = value;
            }
        }

        private GroupBox withEventsField_GroupBox_Settings;
        internal Button Button_Save
        {
            get
            {
                return withEventsField_Button_Save;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Button_Save = value;
            }
        }

        private Button withEventsField_Button_Save;
        internal TextBox TextBox_SaveReport
        {
            get
            {
                return withEventsField_TextBox_SaveReport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_TextBox_SaveReport = value;
            }
        }

        private TextBox withEventsField_TextBox_SaveReport;
        internal TextBox TextBox_EndStation
        {
            get
            {
                return withEventsField_TextBox_EndStation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_TextBox_EndStation = value;
            }
        }

        private TextBox withEventsField_TextBox_EndStation;
        internal TextBox TextBox_StartStation
        {
            get
            {
                return withEventsField_TextBox_StartStation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_TextBox_StartStation = value;
            }
        }

        private TextBox withEventsField_TextBox_StartStation;
        internal Label Label_SaveTo
        {
            get
            {
                return withEventsField_Label_SaveTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label_SaveTo = value;
            }
        }

        private Label withEventsField_Label_SaveTo;
        internal Label Label_EndStation
        {
            get
            {
                return withEventsField_Label_EndStation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label_EndStation = value;
            }
        }

        private Label withEventsField_Label_EndStation;
        internal Label Label2
        {
            get
            {
                return withEventsField_Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label2 = value;
            }
        }

        private Label withEventsField_Label2;
        internal Button Button_Done
        {
            get
            {
                return withEventsField_Button_Done;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is detached from the old button before the new one is stored and
                // attached, so reassigning the property never leaves two subscriptions; the
                // assignment in InitializeComponent is what wires Button_Done_Click.
                EventHandler handler = Button_Done_Click;
                var eventSource = withEventsField_Button_Done;
                if (eventSource is not null)
                {
                    eventSource.Click -= handler;
                }

                withEventsField_Button_Done = value;
                eventSource = withEventsField_Button_Done;
                if (eventSource is not null)
                {
                    eventSource.Click += handler;
                }
            }
        }

        private Button withEventsField_Button_Done;
        internal Button Button_CreateReport
        {
            get
            {
                return withEventsField_Button_CreateReport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach-then-attach pattern; assigning the button in InitializeComponent is
                // the only place Button_CreateReport_Click gets hooked up.
                EventHandler handler = Button_CreateReport_Click;
                var eventSource = withEventsField_Button_CreateReport;
                if (eventSource is not null)
                {
                    eventSource.Click -= handler;
                }

                withEventsField_Button_CreateReport = value;
                eventSource = withEventsField_Button_CreateReport;
                if (eventSource is not null)
                {
                    eventSource.Click += handler;
                }
            }
        }

        private Button withEventsField_Button_CreateReport;
        internal GroupBox GroupBox_Progress
        {
            get
            {
                return withEventsField_GroupBox_Progress;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_GroupBox_Progress = value;
            }
        }

        private GroupBox withEventsField_GroupBox_Progress;
        internal ProgressBar ProgressBar_Creating
        {
            get
            {
                return withEventsField_ProgressBar_Creating;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_ProgressBar_Creating = value;
            }
        }

        private ProgressBar withEventsField_ProgressBar_Creating;
        internal ToolStrip m_ts
        {
            get
            {
                return withEventsField_m_ts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_m_ts = value;
            }
        }

        private ToolStrip withEventsField_m_ts;
        internal ToolStripButton m_btnCheckAll
        {
            get
            {
                return withEventsField_m_btnCheckAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detach from the old button, store, then attach to the new one, so
                // m_btnCheckAll_Click runs once per click after any reassignment.
                EventHandler handler = m_btnCheckAll_Click;
                var eventSource = withEventsField_m_btnCheckAll;
                if (eventSource is not null)
                {
                    eventSource.Click -= handler;
                }

                withEventsField_m_btnCheckAll = value;
                eventSource = withEventsField_m_btnCheckAll;
                if (eventSource is not null)
                {
                    eventSource.Click += handler;
                }
            }
        }

        private ToolStripButton withEventsField_m_btnCheckAll;
        internal ToolStripButton m_btnUncheckAll
        {
            get
            {
                return withEventsField_m_btnUncheckAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same rewiring for m_btnUncheckAll_Click; passing null to the setter leaves the
                // handler detached.
                EventHandler handler = m_btnUncheckAll_Click;
                var eventSource = withEventsField_m_btnUncheckAll;
                if (eventSource is not null)
                {
                    eventSource.Click -= handler;
                }

                withEventsField_m_btnUncheckAll = value;
                eventSource = withEventsField_m_btnUncheckAll;
                if (eventSource is not null)
                {
                    eventSource.Click += handler;
                }
            }
        }

        private ToolStripButton withEventsField_m_btnUncheckAll;
        internal ToolStripButton m_btnRefresh
        {
            get
            {
                return withEventsField_m_btnRefresh;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same rewiring for m_btnRefresh_Click.
                EventHandler handler = m_btnRefresh_Click;
                var eventSource = withEventsField_m_btnRefresh;
                if (eventSource is not null)
                {
                    eventSource.Click -= handler;
                }

                withEventsField_m_btnRefresh = value;
                eventSource = withEventsField_m_btnRefresh;
                if (eventSource is not null)
                {
                    eventSource.Click += handler;
                }
            }
        }

        private ToolStripButton withEventsField_m_btnRefresh;

        #region  Current Drawing Function 
        /// <summary>
        /// Entry point: the dialog is built and shown modally only when GetAlignmentCount(true)
        /// returns more than zero; at zero nothing is shown and no message appears.
        /// </summary>
        public static void Run()
        {
            if ((CtrlAlignmentListView.GetAlignmentCount(true) > 0))
            {
                ReportUtilities.RunModalDialog(new ReportForm_AcAlignment());
            }
        }

        /// <summary>
        /// Order matters here: both station helpers must be created and initialized before the list
        /// helper, which takes them as arguments.
        /// </summary>
        private void ReportForm_AcAlignment_Load(object sender, EventArgs e)
        {
            m_ctlStartStation = new CtrlStationTextBox();
            m_ctlStartStation.Initialize(TextBox_StartStation);

            m_ctlEndStation = new CtrlStationTextBox();
            m_ctlEndStation.Initialize(TextBox_EndStation);

            m_ctlAlignmentListView = new CtrlAlignmentListView();
            m_ctlAlignmentListView.Initialize(m_lvAlignments, m_ctlStartStation, m_ctlEndStation);

            m_ctlProgressBar = new CtrlProgressBar();
            m_ctlProgressBar.Initialize(ProgressBar_Creating, GroupBox_Progress);

            // All five output formats are offered in the save helper; FileType.Text is the type
            // handed to its constructor.
            var is_html = true;
            var is_excel = true;
            var is_pdf = true;
            var is_word = true;
            var is_text = true;

            m_ctlSaveReport = new CtrlSaveReportFile(Button_Save, TextBox_SaveReport, ReportConverter.FileType.Text, is_html, is_excel, is_pdf, is_word, is_text);
        }

        /// <summary>
        /// Validates the selection, runs one report write for the chosen format, then opens the
        /// result; any exception is reported in a message box instead of propagating.
        /// </summary>
        private void Button_CreateReport_Click(object sender, EventArgs e)
        {
            // With nothing checked, a message is shown and nothing is written or opened, and the
            // progress bar is never started.
            if (m_ctlAlignmentListView.WinListView.CheckedItems.Count == 0)
            {
                ReportUtilities.ACADMsgBox(Report.My.Resources.ProjectResources.Alignment_Msg_SelectOneFirst, null, MsgBoxStyle.ApplicationModal);
                return;
            }

            // The maximum is the checked count, e.g. 3 checked alignments give ProgressBegin(3),
            // and each alignment that is written without an exception steps it once.
            m_ctlProgressBar.ProgressBegin(m_ctlAlignmentListView.WinListView.CheckedItems.Count);
            try
            {
                // Html, Doc, Excel and Pdf all write a temporary HTML file first and convert it
                // into SavePath; only Text writes straight to SavePath. A type outside these five
                // writes nothing but still reaches the open step below.
                switch (m_ctlSaveReport.ReportFileType)
                {
                    case ReportConverter.FileType.Html:
                        {
                            var tempFile = ReportConverter.GetRandomTempHtmlPath();
                            WriteReport_Html(tempFile);
                            ReportConverter.GenerateReportFileFromHTML(tempFile, m_ctlSaveReport.SavePath, ReportConverter.FileType.Html);
                            break;
                        }

                    case ReportConverter.FileType.Text:
                        {
                            WriteReport_Txt(m_ctlSaveReport.SavePath);
                            break;
                        }

                    case ReportConverter.FileType.Doc:
                        {
                            var tempFile = ReportConverter.GetRandomTempHtmlPath();
                            WriteReport_Html(tempFile);
                            ReportConverter.GenerateReportFileFromHTML(tempFile, m_ctlSaveReport.SavePath, ReportConverter.FileType.Doc);
                            break;
                        }

                    case ReportConverter.FileType.Excel:
                        {
                            var tempFile = ReportConverter.GetRandomTempHtmlPath();
                            WriteReport_Html(tempFile);
                            ReportConverter.GenerateReportFileFromHTML(tempFile, m_ctlSaveReport.SavePath, ReportConverter.FileType.Excel);
                            break;
                        }

                    case ReportConverter.FileType.Pdf:
                        {
                            var tempFile = ReportConverter.GetRandomTempHtmlPath();
                            WriteReport_Html(tempFile);
                            ReportConverter.GenerateReportFileFromHTML(tempFile, m_ctlSaveReport.SavePath, ReportConverter.FileType.Pdf);
                            break;
                        }
                }

                // Reached only when writing and conversion did not throw. Otherwise nothing is
                // opened.
                m_ctlProgressBar.ProgressEnd();
                // SavePath is opened with the default browser whatever the format, so the file
                // must already exist at that path by this point.
                ReportUtilities.OpenFileByDefaultBrowser(m_ctlSaveReport.SavePath);
            }
            catch (Exception ex)
            {
                // The progress bar is closed here as well, so a failed run does not leave it
                // showing; only the exception message reaches the user.
                m_ctlProgressBar.ProgressEnd();
                ReportUtilities.ACADMsgBox(ex.Message, null, MsgBoxStyle.ApplicationModal);
            }
        }

        /// <summary>
        /// Button_Done is also the form's CancelButton with DialogResult.Cancel, so pressing Esc
        /// routes through here too.
        /// </summary>
        private void Button_Done_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the title line, then one header block and data section per checked alignment, in
        /// list order, to a single text file.
        /// </summary>
        private void WriteReport_Txt(string fileName)
        {
            // The StreamWriter(path) constructor creates or overwrites the file; sw.Close at the
            // end flushes everything written to it.
            var sw = new StreamWriter(fileName);
            sw.WriteLine(Report.My.Resources.ProjectResources.AlignSta_Html_Title);

            foreach (ListViewItem item in m_ctlAlignmentListView.WinListView.CheckedItems)
            {
                // Raw station values for this item come from the list helper, which was
                // initialized with the start and end station helpers.
                var dStaStart = m_ctlAlignmentListView.StartRawStation(item);
                var dStaEnd = m_ctlAlignmentListView.EndRawStation(item);
                // An exception while writing one alignment is caught per item, so the loop moves
                // on to the next; that item's progress step is skipped, and the bar can finish
                // short of its maximum.
                try
                {
                    AppendReport_Txt((AeccAlignment)item.Tag, dStaStart, dStaEnd, sw);
                    m_ctlProgressBar.PerformStep();
                }
                catch (Exception ex)
                {
                }
            }

            sw.Close();
        }

        /// <summary>
        /// HTML counterpart of WriteReport_Txt: it opens the document, header and body, renders a
        /// centered level-1 title, user settings, date info and a blank line, then appends each
        /// checked alignment.
        /// </summary>
        private void WriteReport_Html(string fileName)
        {
            var rw = new ReportWriter(fileName);
            rw.HtmlBegin();
            rw.RenderHeader(Report.My.Resources.ProjectResources.AlignSta_Html_Title);
            rw.BodyBegin();
            rw.RenderH(Report.My.Resources.ProjectResources.AlignSta_Html_Title, 1, "center");
            rw.RenderUserSetting();
            rw.RenderDateInfo();
            rw.RenderLine("", false);

            foreach (ListViewItem item in m_ctlAlignmentListView.WinListView.CheckedItems)
            {
                var dStaStart = m_ctlAlignmentListView.StartRawStation(item);
                var dStaEnd = m_ctlAlignmentListView.EndRawStation(item);
                // Same per-item catch as the text path; a failing alignment leaves whatever
                // partial output it produced and skips its progress step.
                try
                {
                    AppendReport_Html((AeccAlignment)item.Tag, dStaStart, dStaEnd, rw);
                    m_ctlProgressBar.PerformStep();
                }
                catch (Exception ex)
                {
                }
            }

            // Body and document are closed in the reverse order of HtmlBegin and BodyBegin, so the
            // HTML passed to the converter is complete.
            rw.BodyEnd();
            rw.HtmlEnd();
        }

        /// <summary>
        /// Builds the same HTML frame as WriteReport_Html but fills it through AppendReport's
        /// station tables instead of ExtractData_Html, and renders no blank line before the first
        /// alignment.
        /// </summary>
        void WriteHtmlReport(string fileName)
        {
            ReportWriter rw = new ReportWriter(fileName);
            rw.HtmlBegin();
            rw.RenderHeader(Report.My.Resources.ProjectResources.AlignSta_Html_Title);
            rw.BodyBegin();

            rw.RenderH(Report.My.Resources.ProjectResources.AlignSta_Html_Title, 1, "center");
            rw.RenderUserSetting();
            rw.RenderDateInfo();

            foreach (ListViewItem item in m_ctlAlignmentListView.WinListView.CheckedItems)
            {
                double dStaStart = m_ctlAlignmentListView.StartRawStation(item);
                double dStaEnd = m_ctlAlignmentListView.EndRawStation(item);
                try
                {
                    AppendReport((AeccAlignment)item.Tag, dStaStart, dStaEnd, rw);
                    m_ctlProgressBar.PerformStep();
                }
                catch (Exception ex)
                {
                }
            }

            rw.BodyEnd();
            rw.HtmlEnd();
        }

        /// <summary>
        /// Writes a starred header block for one alignment, then hands the same writer to
        /// ExtractData_Txt for the data; a null alignment or writer makes it return without writing
        /// anything.
        /// </summary>
        private void AppendReport_Txt(AeccAlignment align, double dStaStart, double dStaEnd, StreamWriter sw)
        {
            if (align == null || sw == null)
                return;

            string strAlignName = "";
            string strDescriptName = "";
            string strStaRangeName = "";

            strAlignName = Report.My.Resources.ProjectResources.AlignSta_Html_Align_Name;
            strAlignName += " " + align.Name;

            // The description goes into the one-parameter description resource with a leading
            // space added.
            strDescriptName = string.Format(Report.My.Resources.ProjectResources.Common_Html_Description_One_Param, " " + align.Description);

            // Both ends are formatted by GetStationStringWithDerived for this alignment; only the
            // start value gets the extra leading space.
            strStaRangeName = string.Format(Report.My.Resources.ProjectResources.Alignment_Html_Station_Range, " " + ReportUtilities.GetStationStringWithDerived(align, dStaStart), ReportUtilities.GetStationStringWithDerived(align, dStaEnd));

            sw.WriteLine("");
            sw.WriteLine("*************************************************************************");
            // The drawing file name and DateTime.Now are written again in every alignment's block,
            // so the times printed can differ slightly from block to block.
            sw.WriteLine(Report.My.Resources.ProjectResources.Str_File + " " + global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.Filename);
            sw.WriteLine(Report.My.Resources.ProjectResources.Str_ReportDate + " " + Conversions.ToString(DateTime.Now));

            sw.WriteLine(strAlignName);
            sw.WriteLine(strStaRangeName);
            sw.WriteLine(strDescriptName);
            sw.WriteLine("*************************************************************************");

            // Data lines follow the header block in the same file, written by ExtractData_Txt with
            // the same station range.
            AcAlignment_ExtractData.ExtractData_Txt(align, dStaStart, dStaEnd, sw);
        }

        /// <summary>
        /// Same header block as AppendReport_Txt, emitted line by line through RenderLine with
        /// false, followed by ExtractData_Html data into the same writer.
        /// </summary>
        private void AppendReport_Html(AeccAlignment align, double dStaStart, double dStaEnd, ReportWriter rw)
        {
            if (align == null || rw == null)
                return;

            string strAlignName = "";
            string strDescriptName = "";
            string strStaRangeName = "";

            strAlignName = Report.My.Resources.ProjectResources.AlignSta_Html_Align_Name;
            strAlignName += " " + align.Name;

            strDescriptName = string.Format(Report.My.Resources.ProjectResources.Common_Html_Description_One_Param, " " + align.Description);

            strStaRangeName = string.Format(Report.My.Resources.ProjectResources.Alignment_Html_Station_Range, " " + ReportUtilities.GetStationStringWithDerived(align, dStaStart), ReportUtilities.GetStationStringWithDerived(align, dStaEnd));

            rw.RenderLine("", false);
            rw.RenderLine("*************************************************************************", false);
            // Reads the active document's database file name each time, so a different active
            // document at that moment changes what is printed.
            rw.RenderLine(Report.My.Resources.ProjectResources.Str_File + " " + global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.Filename, false);
            rw.RenderLine(Report.My.Resources.ProjectResources.Str_ReportDate + " " + Conversions.ToString(DateTime.Now), false);

            rw.RenderLine(strAlignName, false);
            rw.RenderLine(strStaRangeName, false);
            rw.RenderLine(strDescriptName, false);
            rw.RenderLine("*************************************************************************", false);

            // The data section uses the same raw start and end stations that were printed in the
            // range line above.
            AcAlignment_ExtractData.ExtractData_Html(align, dStaStart, dStaEnd, rw);
        }

        /// <summary>
        /// Renders one alignment as a horizontal rule, three header lines and a five-column table
        /// of station, northing, easting, distance and direction.
        /// </summary>
        private void AppendReport(AeccAlignment oAlign, double stationStart, double stationEnd, ReportWriter rw)
        {
            if (oAlign == null || rw == null)
                return;

            rw.RenderHr();

            string strAlignName = "";
            string strDescriptName = "";
            string strStaRangeName = "";

            strAlignName = Report.My.Resources.ProjectResources.AlignSta_Html_Align_Name;
            strAlignName += " " + oAlign.Name;
            rw.RenderLine(strAlignName, false);

            strDescriptName = string.Format(Report.My.Resources.ProjectResources.Common_Html_Description_One_Param, " " + oAlign.Description);
            rw.RenderLine(strDescriptName, false);

            strStaRangeName = string.Format(Report.My.Resources.ProjectResources.Alignment_Html_Station_Range, " " + ReportUtilities.GetStationStringWithDerived(oAlign, stationStart), ReportUtilities.GetStationStringWithDerived(oAlign, stationEnd));
            rw.RenderLine(strStaRangeName, false);

            rw.RenderBr();

            // The table starts with a bold header row; every later row fills either the first
            // three columns or the last two and pads the rest with placeholders.
            rw.TableBegin("1", "100%");

            rw.TrBegin();
            rw.RenderTd(Report.My.Resources.ProjectResources.AlignSta_Html_TblTitle_Sta, true, "left", null, null, null, null, null, null);
            rw.RenderTd(Report.My.Resources.ProjectResources.AlignSta_Html_TblTitle_Northing, true, "left", null, null, null, null, null, null);
            rw.RenderTd(Report.My.Resources.ProjectResources.AlignSta_Html_TblTitle_Easting, true, "left", null, null, null, null, null, null);
            rw.RenderTd(Report.My.Resources.ProjectResources.AlignSta_Html_TblTitle_Distance, true, "left", null, null, null, null, null, null);
            rw.RenderTd(Report.My.Resources.ProjectResources.AlignSta_Html_TblTitle_Direction, true, "left", null, null, null, null, null, null);
            rw.TrEnd();

            // The loop below reads AcAlignment_ExtractData.AlignDataArr, so the extraction for this
            // alignment and range has to run first.
            AcAlignment_ExtractData.ExtractData(oAlign, stationStart, stationEnd);

            // i only marks whether a station row has been written yet. With three tuples the rows
            // are S0, then the in-between row from tuple 1 and S1, then the in-between row from
            // tuple 2 and S2, five rows in all.
            var i = 0;
            foreach (object[] tuple in AcAlignment_ExtractData.AlignDataArr.Values)
            {
                // A null entry ends the table at that point; any values after it are not rendered.
                if ((tuple == null))
                    break;
                // From the second tuple on, its distance (index 3) and direction (index 4) go into
                // a row between the previous station and this one.
                if (i > 0)
                {
                    rw.TrBegin();
                    rw.RenderTd("&nbsp", false, "left", null, null, null, null, null, null);
                    rw.RenderTd("&nbsp", false, "left", null, null, null, null, null, null);
                    rw.RenderTd("&nbsp", false, "left", null, null, null, null, null, null);
                    rw.RenderTd(Conversions.ToString(tuple[3]), false, "left", null, null, null, null, null, null);
                    rw.RenderTd(Conversions.ToString(tuple[4]), false, "left", null, null, null, null, null, null);
                    rw.TrEnd();
                }
                
                i += 1;
                // The station row puts indices 0 to 2 under the station, northing and easting
                // headers and leaves distance and direction blank.
                rw.TrBegin();
                {
                    rw.RenderTd(Conversions.ToString(tuple[0]), false, "left", null, null, null, null, null, null);
                    rw.RenderTd(Conversions.ToString(tuple[1]), false, "left", null, null, null, null, null, null);
                    rw.RenderTd(Conversions.ToString(tuple[2]), false, "left", null, null, null, null, null, null);
                    rw.RenderTd("&nbsp", false, "left", null, null, null, null, null, null);
                    rw.RenderTd("&nbsp", false, "left", null, null, null, null, null, null);
                }
                rw.TrEnd();
            }
            rw.TableEnd();
            rw.RenderBr();
        }
        #endregion

        /// <summary>
        /// F1 or the help button on the form opens the help topic for this report.
        /// </summary>
        private void ReportForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            openHelp();
        }

        private void openHelp()
        {
            // The topic id is passed to ReportApplication.InvokeHelp as a fixed string.
            ReportApplication.InvokeHelp("IDH_AECC_REPORTS_CREATE_PI_STATION_REPORT");
        }

        /// <summary>
        /// Works on m_lvAlignments, the same control the list helper wraps, so the checks change
        /// which items CheckedItems returns.
        /// </summary>
        private void m_btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_lvAlignments.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Unchecking every item means the next Create Report stops at the select-one message.
        /// </summary>
        private void m_btnUncheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_lvAlignments.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Empties the list, clears the alignment on both station helpers, then re-initializes all
        /// three helpers on the same controls; the progress and save helpers are left untouched.
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            m_ctlAlignmentListView.WinListView.Focus();
            // ListView.Clear removes columns as well as items, so Initialize below has to rebuild
            // the list completely.
            m_ctlAlignmentListView.WinListView.Clear();

            // Clearing the alignment first stops the station helpers from keeping an alignment
            // that might no longer appear in the rebuilt list.
            m_ctlStartStation.Alignment = null;
            m_ctlEndStation.Alignment = null;

            m_ctlStartStation.Initialize(TextBox_StartStation);
            m_ctlEndStation.Initialize(TextBox_EndStation);
            m_ctlAlignmentListView.Initialize(m_lvAlignments, m_ctlStartStation, m_ctlEndStation);
        }
    }
}
