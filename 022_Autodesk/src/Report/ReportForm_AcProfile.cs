/*
 * Builds a profile design check report for the profiles the user checks in a list and saves it in
 * the chosen file format. Run shows the form only when ReadyToOpen finds at least one
 * finished-ground profile. The Load handler wraps the designer controls in helper objects, and the
 * click handlers use those helpers. Creating a report writes the HTML to a temporary file through
 * WriteHtmlReport and AppendReport, then converts that file to the chosen format. Word output goes
 * through ConvertToDoc, which drives Word automation to add page setup, header and footer before
 * saving. AppendReport reads each profile's rows from static data that
 * AcProfile_ExtractData.ExtractData fills, so that call must come first.
 */
using Autodesk.AECC.Interop.Land;
using Autodesk.AECC.Interop.UiLand;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.UI;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using AcRes = Report.My.Resources.ProjectResources;
using Word = Microsoft.Office.Interop.Word;

namespace Report
{
    /// <summary>
    /// Modal dialog whose designer controls are stored in virtual properties. Button and toolbar
    /// clicks are attached inside the property setters rather than in the constructor.
    /// </summary>
    [DesignerGenerated()]
    internal class ReportForm_AcProfile : Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally so the form's own resources are released even if
            // disposing the component container throws.
            try
            {
                if (disposing && components is not null)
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm_AcProfile));
            GroupBox_Progress = new GroupBox();
            ProgressBar_Creating = new ProgressBar();
            Button_CreateReport = new Button();
            Button_Done = new Button();
            GroupBox_Settings = new GroupBox();
            Label7 = new Label();
            Textbox_Author = new TextBox();
            Label_Route = new Label();
            Label_ContractNo = new Label();
            Label_CoRtePm = new Label();
            Label_Annotation = new Label();
            TextBox_Annotation = new TextBox();
            TextBox_Route = new TextBox();
            TextBox_CoRtePm = new TextBox();
            TextBox_ContractNo = new TextBox();
            TextBox_EndStation = new TextBox();
            TextBox_StartStation = new TextBox();
            Label_EndStation = new Label();
            Label2 = new Label();
            Button_Save = new Button();
            TextBox_SaveReport = new TextBox();
            Label_SaveTo = new Label();
            GroupBox_ReportDesc = new GroupBox();
            Label_ReportDesc = new Label();
            GroupBox1 = new GroupBox();
            m_ts = new ToolStrip();
            m_btnCheckAll = new ToolStripButton();
            m_btnUncheckAll = new ToolStripButton();
            m_btnRefresh = new ToolStripButton();
            m_lvProfiles = new ListView();
            GroupBox_Progress.SuspendLayout();
            GroupBox_Settings.SuspendLayout();
            GroupBox_ReportDesc.SuspendLayout();
            GroupBox1.SuspendLayout();
            m_ts.SuspendLayout();
            SuspendLayout();
            // 
            // GroupBox_Progress
            // 
            resources.ApplyResources(GroupBox_Progress, "GroupBox_Progress");
            GroupBox_Progress.Controls.Add(ProgressBar_Creating);
            GroupBox_Progress.Name = "GroupBox_Progress";
            GroupBox_Progress.TabStop = false;
            // 
            // ProgressBar_Creating
            // 
            resources.ApplyResources(ProgressBar_Creating, "ProgressBar_Creating");
            ProgressBar_Creating.Name = "ProgressBar_Creating";
            ProgressBar_Creating.Step = 1;
            // 
            // Button_CreateReport
            // 
            resources.ApplyResources(Button_CreateReport, "Button_CreateReport");
            Button_CreateReport.Name = "Button_CreateReport";
            _Button_CreateReport.UseVisualStyleBackColor = true;
            // 
            // Button_Done
            // 
            resources.ApplyResources(Button_Done, "Button_Done");
            _Button_Done.DialogResult = DialogResult.Cancel;
            Button_Done.Name = "Button_Done";
            _Button_Done.UseVisualStyleBackColor = true;
            // 
            // GroupBox_Settings
            // 
            resources.ApplyResources(GroupBox_Settings, "GroupBox_Settings");
            GroupBox_Settings.Controls.Add(Label7);
            GroupBox_Settings.Controls.Add(Textbox_Author);
            GroupBox_Settings.Controls.Add(Label_Route);
            GroupBox_Settings.Controls.Add(Label_ContractNo);
            GroupBox_Settings.Controls.Add(Label_CoRtePm);
            GroupBox_Settings.Controls.Add(Label_Annotation);
            GroupBox_Settings.Controls.Add(TextBox_Annotation);
            GroupBox_Settings.Controls.Add(TextBox_Route);
            GroupBox_Settings.Controls.Add(TextBox_CoRtePm);
            GroupBox_Settings.Controls.Add(TextBox_ContractNo);
            GroupBox_Settings.Controls.Add(TextBox_EndStation);
            GroupBox_Settings.Controls.Add(TextBox_StartStation);
            GroupBox_Settings.Controls.Add(Label_EndStation);
            GroupBox_Settings.Controls.Add(Label2);
            GroupBox_Settings.Name = "GroupBox_Settings";
            GroupBox_Settings.TabStop = false;
            // 
            // Label7
            // 
            resources.ApplyResources(Label7, "Label7");
            Label7.Name = "Label7";
            // 
            // Textbox_Author
            // 
            resources.ApplyResources(Textbox_Author, "Textbox_Author");
            Textbox_Author.Name = "Textbox_Author";
            // 
            // Label_Route
            // 
            resources.ApplyResources(Label_Route, "Label_Route");
            Label_Route.Name = "Label_Route";
            // 
            // Label_ContractNo
            // 
            resources.ApplyResources(Label_ContractNo, "Label_ContractNo");
            Label_ContractNo.Name = "Label_ContractNo";
            // 
            // Label_CoRtePm
            // 
            resources.ApplyResources(Label_CoRtePm, "Label_CoRtePm");
            Label_CoRtePm.Name = "Label_CoRtePm";
            // 
            // Label_Annotation
            // 
            resources.ApplyResources(Label_Annotation, "Label_Annotation");
            Label_Annotation.Name = "Label_Annotation";
            // 
            // TextBox_Annotation
            // 
            resources.ApplyResources(TextBox_Annotation, "TextBox_Annotation");
            TextBox_Annotation.Name = "TextBox_Annotation";
            // 
            // TextBox_Route
            // 
            resources.ApplyResources(TextBox_Route, "TextBox_Route");
            TextBox_Route.Name = "TextBox_Route";
            // 
            // TextBox_CoRtePm
            // 
            resources.ApplyResources(TextBox_CoRtePm, "TextBox_CoRtePm");
            TextBox_CoRtePm.Name = "TextBox_CoRtePm";
            // 
            // TextBox_ContractNo
            // 
            resources.ApplyResources(TextBox_ContractNo, "TextBox_ContractNo");
            TextBox_ContractNo.Name = "TextBox_ContractNo";
            // 
            // TextBox_EndStation
            // 
            resources.ApplyResources(TextBox_EndStation, "TextBox_EndStation");
            TextBox_EndStation.Name = "TextBox_EndStation";
            // 
            // TextBox_StartStation
            // 
            resources.ApplyResources(TextBox_StartStation, "TextBox_StartStation");
            TextBox_StartStation.Name = "TextBox_StartStation";
            // 
            // Label_EndStation
            // 
            resources.ApplyResources(Label_EndStation, "Label_EndStation");
            Label_EndStation.Name = "Label_EndStation";
            // 
            // Label2
            // 
            resources.ApplyResources(Label2, "Label2");
            Label2.Name = "Label2";
            // 
            // Button_Save
            // 
            resources.ApplyResources(Button_Save, "Button_Save");
            Button_Save.Name = "Button_Save";
            Button_Save.UseVisualStyleBackColor = true;
            // 
            // TextBox_SaveReport
            // 
            resources.ApplyResources(TextBox_SaveReport, "TextBox_SaveReport");
            TextBox_SaveReport.Name = "TextBox_SaveReport";
            // 
            // Label_SaveTo
            // 
            resources.ApplyResources(Label_SaveTo, "Label_SaveTo");
            Label_SaveTo.Name = "Label_SaveTo";
            // 
            // GroupBox_ReportDesc
            // 
            resources.ApplyResources(GroupBox_ReportDesc, "GroupBox_ReportDesc");
            GroupBox_ReportDesc.Controls.Add(Label_ReportDesc);
            GroupBox_ReportDesc.Name = "GroupBox_ReportDesc";
            GroupBox_ReportDesc.TabStop = false;
            // 
            // Label_ReportDesc
            // 
            resources.ApplyResources(Label_ReportDesc, "Label_ReportDesc");
            Label_ReportDesc.Name = "Label_ReportDesc";
            // 
            // GroupBox1
            // 
            resources.ApplyResources(GroupBox1, "GroupBox1");
            GroupBox1.Controls.Add(m_ts);
            GroupBox1.Controls.Add(m_lvProfiles);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.TabStop = false;
            // 
            // m_ts
            // 
            resources.ApplyResources(m_ts, "m_ts");
            m_ts.Items.AddRange(new ToolStripItem[] { m_btnCheckAll, m_btnUncheckAll, m_btnRefresh });
            m_ts.Name = "m_ts";
            // 
            // m_btnCheckAll
            // 
            m_btnCheckAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_btnCheckAll.Image = My.Resources.ProjectResources.png_generic_check_all;
            resources.ApplyResources(m_btnCheckAll, "m_btnCheckAll");
            m_btnCheckAll.Name = "m_btnCheckAll";
            // 
            // m_btnUncheckAll
            // 
            m_btnUncheckAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_btnUncheckAll.Image = My.Resources.ProjectResources.png_generic_uncheck_all;
            resources.ApplyResources(m_btnUncheckAll, "m_btnUncheckAll");
            m_btnUncheckAll.Name = "m_btnUncheckAll";
            // 
            // m_btnRefresh
            // 
            m_btnRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_btnRefresh.Image = My.Resources.Resources.generic_refresh;
            resources.ApplyResources(m_btnRefresh, "m_btnRefresh");
            m_btnRefresh.Name = "m_btnRefresh";
            // 
            // m_lvProfiles
            // 
            resources.ApplyResources(m_lvProfiles, "m_lvProfiles");
            m_lvProfiles.Name = "m_lvProfiles";
            m_lvProfiles.UseCompatibleStateImageBehavior = false;
            // 
            // ReportForm_AcProfile
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Button_Done;
            Controls.Add(GroupBox1);
            Controls.Add(GroupBox_Progress);
            Controls.Add(Button_CreateReport);
            Controls.Add(Button_Done);
            Controls.Add(GroupBox_Settings);
            Controls.Add(GroupBox_ReportDesc);
            Controls.Add(TextBox_SaveReport);
            Controls.Add(Label_SaveTo);
            Controls.Add(Button_Save);
            MinimizeBox = false;
            Name = "ReportForm_AcProfile";
            ShowIcon = false;
            ShowInTaskbar = false;
            GroupBox_Progress.ResumeLayout(false);
            GroupBox_Settings.ResumeLayout(false);
            GroupBox_Settings.PerformLayout();
            GroupBox_ReportDesc.ResumeLayout(false);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            m_ts.ResumeLayout(false);
            m_ts.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Plain designer properties have synchronized setters and no event wiring, so assigning
        /// them only stores the control.
        /// </summary>
        internal virtual GroupBox GroupBox_Progress { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual ProgressBar ProgressBar_Creating { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// Backing field for Button_CreateReport, kept separate so the setter can move the Click
        /// handler from the old button to the new one.
        /// </summary>
        private Button _Button_CreateReport;

        internal virtual Button Button_CreateReport
        {
            get
            {
                return _Button_CreateReport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is detached from the previous button before the swap and attached to
                // the new one, so it fires once per click. Assigning null leaves no handler
                // attached anywhere.
                EventHandler handler = Button_CreateReport_Click;
                if (_Button_CreateReport is not null)
                {
                    _Button_CreateReport.Click -= handler;
                }

                _Button_CreateReport = value;
                if (_Button_CreateReport is not null)
                {
                    _Button_CreateReport.Click += handler;
                }
            }
        }

        /// <summary>
        /// Backing field for Button_Done. It is written through the property in
        /// InitializeComponent, which also hooks its Click handler.
        /// </summary>
        private Button _Button_Done;

        internal virtual Button Button_Done
        {
            get
            {
                return _Button_Done;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern as Button_CreateReport. Because the designer also makes this
                // the CancelButton, pressing Escape and clicking both close the form.
                EventHandler handler = Button_Done_Click;
                if (_Button_Done is not null)
                {
                    _Button_Done.Click -= handler;
                }

                _Button_Done = value;
                if (_Button_Done is not null)
                {
                    _Button_Done.Click += handler;
                }
            }
        }

        internal virtual GroupBox GroupBox_Settings { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Button Button_Save { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_SaveReport { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_EndStation { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_StartStation { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label_SaveTo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label_EndStation { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual GroupBox GroupBox_ReportDesc { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label_ReportDesc { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// The group box, list view and toolbar have hand-written backing fields, but their setters
        /// store the value and subscribe to nothing.
        /// </summary>
        private GroupBox _GroupBox1;

        internal virtual GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        /// <summary>
        /// The list view that CtrlProfileListView is given in Load and Refresh. Check All and
        /// Uncheck All act on it directly.
        /// </summary>
        private ListView _m_lvProfiles;

        internal virtual ListView m_lvProfiles
        {
            get
            {
                return _m_lvProfiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _m_lvProfiles = value;
            }
        }

        internal virtual Label Label7 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox Textbox_Author { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label_Route { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label_ContractNo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label_CoRtePm { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label_Annotation { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_Annotation { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_Route { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_CoRtePm { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_ContractNo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private ToolStrip _m_ts;

        internal virtual ToolStrip m_ts
        {
            get
            {
                return _m_ts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _m_ts = value;
            }
        }

        /// <summary>
        /// The three toolbar buttons use the same detach-then-attach setter, so
        /// InitializeComponent's assignments connect them to their click handlers.
        /// </summary>
        private ToolStripButton _m_btnCheckAll;

        internal virtual ToolStripButton m_btnCheckAll
        {
            get
            {
                return _m_btnCheckAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is moved from the old toolbar button to the new one, so replacing
                // the button never leaves the method subscribed twice.
                EventHandler handler = m_btnCheckAll_Click;
                if (_m_btnCheckAll is not null)
                {
                    _m_btnCheckAll.Click -= handler;
                }

                _m_btnCheckAll = value;
                if (_m_btnCheckAll is not null)
                {
                    _m_btnCheckAll.Click += handler;
                }
            }
        }

        private ToolStripButton _m_btnUncheckAll;

        internal virtual ToolStripButton m_btnUncheckAll
        {
            get
            {
                return _m_btnUncheckAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same wiring as Check All, pointing at m_btnUncheckAll_Click.
                EventHandler handler = m_btnUncheckAll_Click;
                if (_m_btnUncheckAll is not null)
                {
                    _m_btnUncheckAll.Click -= handler;
                }

                _m_btnUncheckAll = value;
                if (_m_btnUncheckAll is not null)
                {
                    _m_btnUncheckAll.Click += handler;
                }
            }
        }

        private ToolStripButton _m_btnRefresh;

        internal virtual ToolStripButton m_btnRefresh
        {
            get
            {
                return _m_btnRefresh;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same wiring, pointing at m_btnRefresh_Click, which rebuilds the profile list.
                EventHandler handler = m_btnRefresh_Click;
                if (_m_btnRefresh is not null)
                {
                    _m_btnRefresh.Click -= handler;
                }

                _m_btnRefresh = value;
                if (_m_btnRefresh is not null)
                {
                    _m_btnRefresh.Click += handler;
                }
            }
        }

        /// <summary>
        /// Load and HelpRequested are subscribed before InitializeComponent runs. The helper
        /// objects are built only when Load fires, not here.
        /// </summary>
        public ReportForm_AcProfile()
        {
            Load += ReportForm_AcProfile_Load;
            HelpRequested += ReportForm_HelpRequested;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Entry point. The form is created, shown modally only if ReadyToOpen passes, and disposed
        /// in finally whether or not it was shown or an exception occurred.
        /// </summary>
        public static void Run()
        {
            ReportForm_AcProfile frm = new ReportForm_AcProfile();
            try
            {
                // When no finished-ground profile exists, the method returns silently without
                // showing the dialog.
                if (frm.ReadyToOpen())
                    ReportUtilities.RunModalDialog(frm);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                frm.Dispose();
            }
        }

        /// <summary>
        /// Helper objects created in the Load handler. They stay null until Load fires, and the
        /// click handlers below dereference them.
        /// </summary>
        CtrlSaveReportFile m_ctlSaveReport;
        CtrlProgressBar m_ctlProgressBar;
        CtrlProfileListView m_ctlProfileListView;
        CtrlStationTextBox m_ctlStartStation;
        CtrlStationTextBox m_ctlEndStation;

        /// <summary>
        /// The order of creation matters. Both station helpers must be initialized before the
        /// profile list helper, because the list helper receives them as arguments.
        /// </summary>
        private void ReportForm_AcProfile_Load(object sender, EventArgs e)
        {
            // Five true flags named for the formats are passed to the save-file helper along with
            // Html as the initial file type.
            bool XML = true, HTML = true, DOC = true, EXCEL = true, PDF = true;
            m_ctlSaveReport = new CtrlSaveReportFile(Button_Save, TextBox_SaveReport, ReportConverter.FileType.Html, XML, HTML, DOC, EXCEL, PDF);

            m_ctlProgressBar = new CtrlProgressBar();
            m_ctlProgressBar.Initialize(ProgressBar_Creating, GroupBox_Progress);

            m_ctlStartStation = new CtrlStationTextBox();
            m_ctlStartStation.Initialize(TextBox_StartStation);
            m_ctlEndStation = new CtrlStationTextBox();
            m_ctlEndStation.Initialize(TextBox_EndStation);

            m_ctlProfileListView = new CtrlProfileListView();
            m_ctlProfileListView.Initialize(m_lvProfiles, m_ctlStartStation, m_ctlEndStation);
        }

        /// <summary>
        /// Validates the selection, drives the progress bar, writes the HTML report and converts it
        /// to the format chosen in the save helper. It opens the result only on success.
        /// </summary>
        private void Button_CreateReport_Click(object sender, EventArgs e)
        {
            // With nothing checked, the user gets a message and the method returns before the
            // progress bar starts, so no ProgressEnd is needed.
            if (m_ctlProfileListView.WinListView.CheckedItems.Count == 0)
            {
                ReportUtilities.ACADMsgBox(My.Resources.ProjectResources.Profile_Msg_SelectOneFirst, null, MsgBoxStyle.ApplicationModal);
                return;
            }

            // The progress range equals the number of checked profiles, because WriteHtmlReport
            // calls PerformStep once per checked item. For example, three checked profiles give
            // three steps.
            m_ctlProgressBar.ProgressBegin(m_ctlProfileListView.WinListView.CheckedItems.Count);

            try
            {
                // The HTML is always written to a fresh temporary path first. Every output format
                // is derived from that one file.
                string tempFile = ReportConverter.GetRandomTempHtmlPath();

                WriteHtmlReport(tempFile);

                switch (m_ctlSaveReport.ReportFileType)
                {
                    case ReportConverter.FileType.Html:
                        {
                            ReportConverter.GenerateReportFileFromHTML(tempFile,
                                m_ctlSaveReport.SavePath,
                                ReportConverter.FileType.Html);
                        }
                        break;
                    case ReportConverter.FileType.Text:
                        {
                            ReportConverter.GenerateReportFileFromHTML(tempFile,
                                m_ctlSaveReport.SavePath,
                                ReportConverter.FileType.Text);
                        }
                        break;
                    case ReportConverter.FileType.Doc:
                        {
                            // Word output is produced here by ConvertToDoc, not by ReportConverter
                            // like the other formats. Exceptions from it reach the catch below
                            // because ConvertToDoc rethrows.
                            ConvertToDoc(tempFile, m_ctlSaveReport.SavePath);
                        }
                        break;
                    case ReportConverter.FileType.Excel:
                        {
                            ReportConverter.GenerateReportFileFromHTML(tempFile,
                                m_ctlSaveReport.SavePath,
                                ReportConverter.FileType.Excel);
                        }
                        break;
                    case ReportConverter.FileType.Pdf:
                        {
                            ReportConverter.GenerateReportFileFromHTML(tempFile,
                                m_ctlSaveReport.SavePath,
                                ReportConverter.FileType.Pdf);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure the progress bar is ended and the message shown, and the return skips
                // opening the output file.
                m_ctlProgressBar.ProgressEnd();
                ReportUtilities.ACADMsgBox(ex.Message, null, MsgBoxStyle.ApplicationModal);
                return;
            }

            // Reached only when writing and converting finished without throwing. The saved file
            // is then opened.
            m_ctlProgressBar.ProgressEnd();

            // 開啟報表
            ReportUtilities.OpenFileByDefaultBrowser(m_ctlSaveReport.SavePath);
        }

        private void ReportForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            openHelp();
        }

        /// <summary>
        /// Closes the form, which also ends the modal dialog shown by Run.
        /// </summary>
        private void Button_Done_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the report frame: the HTML start, a title, a 7-inch-wide div, an H1, the user
        /// settings and the date. One profile section follows for each checked list item, and then
        /// the body and document are closed.
        /// </summary>
        private void WriteHtmlReport(string fileName)
        {
            ReportWriter rw = new ReportWriter(fileName);
            rw.HtmlBegin();

            rw.RenderHeader(My.Resources.ProjectResources.ProfileCriVer_Html_Title);

            rw.Render("<div style=\"width:7in\">", false);

            rw.BodyBegin();
            rw.RenderH(My.Resources.ProjectResources.ProfileCriVer_Html_Header, 1, "center");
            rw.RenderUserSetting();
            rw.RenderBr();
            rw.RenderDateInfo();
            rw.RenderBr();

            // Each item's Tag is cast to AeccProfile, and its start and end stations come from the
            // list helper. The catch stops a failing profile from aborting the rest of the report.
            foreach (ListViewItem item in m_ctlProfileListView.WinListView.CheckedItems)
            {
                try
                {
                    AppendReport((AeccProfile)item.Tag, m_ctlProfileListView.StartRawStation(item), m_ctlProfileListView.EndRawStation(item), rw);
                }
                catch (Exception ex)
                {
                }

                // The progress bar steps after every item, whether it succeeded or not, so it
                // always reaches the count set in ProgressBegin.
                m_ctlProgressBar.PerformStep();
            }

            rw.BodyEnd();
            rw.HtmlEnd();
        }

        /// <summary>
        /// Writes one profile's section: its name, a ten-column table of PVI rows taken from
        /// AcProfile_ExtractData, and notes on the sight-distance settings read from the drawing.
        /// </summary>
        private void AppendReport(AeccProfile oProfile, double stationStart, double stationEnd, ReportWriter rw)
        {
            string sInfo;
            string sLine;

            // Uses the non-short-circuit | operator, so both null tests are evaluated. If either
            // argument is null, nothing is written for that profile.
            if (oProfile is null | rw is null)
            {
                return;
            }

            // The section opens with the resource label, a space and the profile name.
            sInfo = My.Resources.ProjectResources.ProfileCriVer_Html_ProfileNameLabel;
            sInfo = sInfo + " " + oProfile.Name;
            rw.RenderLine(sInfo, false);
            rw.RenderBr();

            // 擷取資料
            AcProfile_ExtractData.ExtractData(oProfile, stationStart, stationEnd);

            // The table is opened as raw markup and closed later by the raw "</Table><HR/>"
            // string, so the two must stay paired.
            sInfo = "<TABLE id=ID_ProfileTable border='1' width=\"100%\" >";
            rw.Render(sInfo, false);

            // 開始表格內容

            // 標題
            sLine = "<tbody";
            // The opening tbody tag is written in pieces, with an alignment attribute added
            // through the writer between the "<tbody" and ">" fragments.
            rw.WriteLine(ref sLine);
            rw.AddAttribute(HtmlTextWriterAttribute.Align, "Center");
            sLine = ">";
            rw.WriteLine(ref sLine);

            // The heading row has ten cells. The loop below writes ten cells per row in the same
            // order, so any column added here must be added there too.
            rw.TrBegin();
            sLine = "<td>Point</td>";
            rw.WriteLine(ref sLine);
            sLine = "<td>Station</td>";
            rw.WriteLine(ref sLine);
            sLine = "<td>Elevation</td>";
            rw.WriteLine(ref sLine);
            sLine = "<td>Grade<BR>Out<BR>(%)</td>";
            rw.WriteLine(ref sLine);
            sLine = "<td>Curve<BR>Length</td>";
            rw.WriteLine(ref sLine);
            sLine = "<td>Required<BR>Curve<BR>Length</td>";
            rw.WriteLine(ref sLine);

            sLine = "<td>Calculated<BR>SSD</td>";
            rw.WriteLine(ref sLine);
            sLine = "<td>Required<BR>SSD</td>";
            rw.WriteLine(ref sLine);
            sLine = "<td>Calculated<BR>PSD</td>";
            rw.WriteLine(ref sLine);
            sLine = "<td>Required<BR>PSD</td>";
            rw.WriteLine(ref sLine);
            rw.TrEnd();

            sLine = "</tbody>";
            rw.WriteLine(ref sLine);

            // 逐一填入數值

            foreach (object pviItem in AcProfile_ExtractData.pviList.Keys)
            {
                // Every pviList entry becomes one right-aligned row. Each value is concatenated
                // into its cell with default string conversion, so no unit formatting happens
                // here.
                var pviObj = (AcProfile_ExtractData.PVIData)AcProfile_ExtractData.pviList[pviItem];

                rw.AddAttribute(HtmlTextWriterAttribute.Align, "Right");
                rw.TrBegin();
                sLine = "<td>" + pviObj.pvi + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.station + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.elevation + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.gradeOut + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.curveLength + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.requredLength + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.calcSSD + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.reqSSD + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.calcPSD + "</td>";
                rw.WriteLine(ref sLine);
                sLine = "<td>" + pviObj.reqPSD + "</td>";
                rw.WriteLine(ref sLine);
                rw.TrEnd();
            }

            // The eye, object and headlight heights come from the active document's profile
            // creation settings, not from the profile itself.
            var stoppingEyeHeight = ReportApplication.AeccXDocument.Settings.ProfileSettings.CreationSettings.StoppingEyeHeight.Value;
            var stoppingObjectHeight = ReportApplication.AeccXDocument.Settings.ProfileSettings.CreationSettings.StoppingObjectHeight.Value;
            var passingEyeHeight = ReportApplication.AeccXDocument.Settings.ProfileSettings.CreationSettings.PassingEyeHeight.Value;
            var passingObjectHeight = ReportApplication.AeccXDocument.Settings.ProfileSettings.CreationSettings.PassingObjectHeight.Value;
            var headlightHeight = ReportApplication.AeccXDocument.Settings.ProfileSettings.CreationSettings.HeadlightHeight.Value;
            // The headlight angle is converted from radians to degrees with value × 180 / π,
            // formatted to one decimal place, and followed by the degree sign, code point 176. For
            // example, 0.01745 radians gives about 1.0 followed by the degree sign.
            var string_HeadlightAngle = ReportFormat.FormatDistance(
                Conversions.ToDouble(((double)ReportApplication.AeccXDocument.Settings.ProfileSettings.CreationSettings.HeadlightAngle.Value * 180 / Math.PI)),
                AeccCoordinateUnitType.aeccCoordinateUnitFoot, 1,
                AeccRoundingType.aeccRoundingNormal,
                AeccSignType.aeccSignNegative, false) + char.ConvertFromUtf32(176);

            rw.Render("</Table><HR/>", false);
            sLine = "<p>Minimum of HDM 204.4 (10V or 200'), SSD or PSD</p>";
            rw.WriteLine(ref sLine);

            // Both notes format their heights in feet to two decimal places through
            // ReportFormat.FormatDistance. The SSD note also lists the headlight height and angle.
            sLine = "<p> SSD Calculation based on: H<sub>eye</sub> = " +
                ReportFormat.FormatDistance(Conversions.ToDouble(stoppingEyeHeight), AeccCoordinateUnitType.aeccCoordinateUnitFoot, 2, AeccRoundingType.aeccRoundingNormal, AeccSignType.aeccSignNegative, true) + ", " +
                "H<sub>object</sub> = " +
                ReportFormat.FormatDistance(Conversions.ToDouble(stoppingObjectHeight), AeccCoordinateUnitType.aeccCoordinateUnitFoot, 2, AeccRoundingType.aeccRoundingNormal, AeccSignType.aeccSignNegative, true) + ", " +
                "H<sub>headlight</sub> = " +
                ReportFormat.FormatDistance(Conversions.ToDouble(headlightHeight), AeccCoordinateUnitType.aeccCoordinateUnitFoot, 2, AeccRoundingType.aeccRoundingNormal, AeccSignType.aeccSignNegative, true) + ", headlight angle =" +
                string_HeadlightAngle + "</p>";
            rw.WriteLine(ref sLine);

            sLine = "<p> PSD Calculation based on: H<sub>eye</sub> = " +
                ReportFormat.FormatDistance(Conversions.ToDouble(passingEyeHeight), AeccCoordinateUnitType.aeccCoordinateUnitFoot, 2, AeccRoundingType.aeccRoundingNormal, AeccSignType.aeccSignNegative, true) + ", " +
                "H<sub>object</sub> =" +
                ReportFormat.FormatDistance(Conversions.ToDouble(passingObjectHeight), AeccCoordinateUnitType.aeccCoordinateUnitFoot, 2, AeccRoundingType.aeccRoundingNormal, AeccSignType.aeccSignNegative, true) + "</p>";
            rw.WriteLine(ref sLine);

            rw.RenderBr();
        }

        /// <summary>
        /// Opens the HTML file read-only in a new Word instance, sets landscape page setup and
        /// margins, adds header and footer text, removes horizontal lines, marks the first two
        /// table rows as repeating headings and saves as a .doc file. Word is always closed in
        /// finally.
        /// </summary>
        private void ConvertToDoc(string fileFrom, string fileTo)
        {
            Word.Application appWord = null;
            Word.Document oDoc = null;
            object oMissing = System.Reflection.Missing.Value;

            try
            {
                appWord = new Word.Application();
                // Alerts are suppressed so Word shows no dialogs while it is driven from code.
                appWord.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;

                oDoc = appWord.Documents.Open(fileFrom, ReadOnly: true);
                oDoc.ActiveWindow.View.Type = Word.WdViewType.wdWebView;

                // Any existing target file is deleted first, so SaveAs writes a new file at that
                // path.
                if (File.Exists(fileTo))
                {
                    File.Delete(fileTo);
                }

                oDoc.PageSetup.Orientation = Word.WdOrientation.wdOrientLandscape;
                // 10 inches converted to points and rounded: 10 × 72 = 720. This value is used as
                // the position of the footer's right-aligned tab stop.
                int margin = Convert.ToInt32(Math.Round(appWord.InchesToPoints(10)));

                // The margins are applied to every section of the converted document, not only the
                // first.
                foreach (Word.Section oSection in oDoc.Sections)
                {
                    oSection.PageSetup.TopMargin = appWord.InchesToPoints((float)1);
                    oSection.PageSetup.RightMargin = appWord.InchesToPoints((float)0.5);
                    oSection.PageSetup.LeftMargin = appWord.InchesToPoints((float)0.5);
                    oSection.PageSetup.BottomMargin = appWord.InchesToPoints((float)0.5);
                    oSection.PageSetup.HeaderDistance = appWord.InchesToPoints((float)1);
                    oSection.PageSetup.FooterDistance = appWord.InchesToPoints((float)0.25);
                }

                string strPM, strRemark, strDesigner, strStreet, strId, strUnits, strFilename;
                strPM = TextBox_CoRtePm.Text;
                strRemark = TextBox_Annotation.Text;
                strDesigner = Textbox_Author.Text;
                strStreet = TextBox_Route.Text;
                strId = "";
                strId = TextBox_ContractNo.Text;

                strUnits = "";
                // The units label follows the drawing settings. Meters is chosen first. Otherwise
                // the foot-to-meter flag selects US Survey Feet or International Feet.
                var oZoneSettings = ReportApplication.AeccXDocument.Settings.DrawingSettings.UnitZoneSettings;
                if (oZoneSettings.DrawingUnits == AeccDrawingUnitType.aeccDrawingUnitMeters)
                {
                    strUnits = "Meters";
                }
                else
                {
                    if (oZoneSettings.FootToMeterConversionFlag == AeccFootToMeterConversionFlag.aeccUseUsSurveyFoot)
                    {
                        strUnits = "US Survey Feet";
                    }
                    else
                    {
                        strUnits = "International Feet";
                    }
                }

                strFilename = ReportApplication.ActiveDocument.Name.ToString();
                // Names longer than 70 characters are shortened by the shell path-compaction call.
                // Its limit counts the terminating null, so the result has at most 69 visible
                // characters, and the 71-character buffer leaves room for it.
                if (strFilename.Length > 70)
                {
                    var strOut = new StringBuilder(71);
                    PathCompactPathEx(strOut, strFilename, 70, 0);
                    strFilename = strOut.ToString();
                }

                Word.Range oRange;

                // HEADER                
                oRange = oDoc.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;

                // The header gets three tab stops: left at 0, centered at 5 inches and
                // right-aligned at 10 inches. The tab characters inserted below line up against
                // these.
                var tabStops = oRange.Paragraphs.TabStops;

                tabStops.ClearAll();
                tabStops.Add((float)0.0, Word.WdTabAlignment.wdAlignTabLeft, Word.WdTabLeader.wdTabLeaderSpaces);
                tabStops.Add((float)appWord.InchesToPoints(((float)5.0)), Word.WdTabAlignment.wdAlignTabCenter, Word.WdTabLeader.wdTabLeaderSpaces);
                tabStops.Add((float)appWord.InchesToPoints(((float)10.0)), Word.WdTabAlignment.wdAlignTabRight, Word.WdTabLeader.wdTabLeaderSpaces);

                oRange.Font.Size = 10;
                // Each InsertBefore prepends to the header range, so the text reads in the reverse
                // of these calls: "Id: …", tab, "Profile Report - Profile", tab, the route, a line
                // break, "Project Description: …", two tabs, then the post mile and a line break.
                oRange.InsertBefore(strPM + "\r\n");
                oRange.InsertBefore("Project Description: " + strRemark + "\t\t");
                oRange.InsertBefore(strStreet + "\r\n");
                oRange.InsertBefore("Profile Report - Profile\t");
                oRange.InsertBefore("Id: " + strId + "\t");

                oRange = oDoc.Sections[1].Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                oRange.Font.Size = 10;
                // The footer is also built back to front. The page-count field goes in first, then
                // " of ", and the range is collapsed to its start so the page field and the text
                // after it are inserted ahead of the count.
                oRange.Fields.Add(oRange, ref oMissing, "NumPages", false);
                oRange.InsertBefore(" of ");

                oRange.Collapse(Word.WdCollapseDirection.wdCollapseStart);
                oRange.Fields.Add(oRange, ref oMissing, "Page ", false);

                oRange.InsertBefore("\t");
                // The current local date and time is written using DateTime's default string
                // conversion.
                oRange.InsertBefore(DateTime.Now + "\r\n");

                oRange.InsertBefore("Project units: " + strUnits + "\t");
                oRange.InsertBefore("Generated by: " + strDesigner + "\r\n");
                oRange.InsertBefore("Filename: " + strFilename + "\t");

                // The footer's tab stops are set after its text is inserted: left at 0 and
                // right-aligned at the 720-point value computed above.
                var tabStopF = oRange.Paragraphs.TabStops;
                tabStopF.ClearAll();
                tabStopF.Add((float)0.0, Word.WdTabAlignment.wdAlignTabLeft, Word.WdTabLeader.wdTabLeaderSpaces);
                tabStopF.Add((float)margin, Word.WdTabAlignment.wdAlignTabRight, Word.WdTabLeader.wdTabLeaderSpaces);

                var oContent = oDoc.Content;

                // Horizontal-line inline shapes, such as those that can come from the HTML's HR
                // element, are deleted from the Word document.
                foreach (Word.InlineShape oShape in oDoc.InlineShapes)
                {
                    if (oShape.Type == Word.WdInlineShapeType.wdInlineShapeHorizontalLine)
                    {
                        oShape.Delete();
                    }
                }

                // Assumes the first table is the profile table and that it has at least two rows.
                // In Word's interop, -1 means true, so both rows repeat as headings on each page.
                var oTable = oDoc.Tables[1];
                oTable.Rows[1].HeadingFormat = -1;
                oTable.Rows[2].HeadingFormat = -1;
                oTable.Rows[2].Borders[Word.WdBorderType.wdBorderBottom].Visible = true;
                // The view is switched from web view back to normal view before saving.
                oDoc.ActiveWindow.View.Type = Word.WdViewType.wdNormalView;

                oDoc.SaveAs(fileTo, Word.WdSaveFormat.wdFormatDocument, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack, so the caller's catch reports the error. The
                // finally below still closes Word.
                throw;
            }
            finally
            {
                // Close and Quit are called through the _Document and _Application interfaces
                // because those method names clash with event names on the interop classes.
                // Quitting keeps a Word process from staying open after each conversion.
                if (oDoc is not null)
                {
                    ((Word._Document)oDoc).Close(oMissing, oMissing, oMissing);
                    oDoc = null;
                }

                if (appWord is not null)
                {
                    ((Word._Application)appWord).Quit(oMissing, oMissing, oMissing);
                    appWord = null;
                }
            }
        }

        /// <summary>
        /// Shell API that shortens a path string to fit a character count, writing the result into
        /// pszOut.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto, SetLastError = false)]
        static extern bool PathCompactPathEx(
                [Out] StringBuilder pszOut,
                string szPath,
                int cchMax,
                int dwFlags
                );

        /// <summary>
        /// The dialog opens only when CtrlProfileListView reports at least one finished-ground
        /// profile, counted with the true argument.
        /// </summary>
        private bool ReadyToOpen()
        {
            if (CtrlProfileListView.GetProfileCount(AeccProfileType.aeccFinishedGround, true) < 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the help topic for this report. It is called from the form's HelpRequested event.
        /// </summary>
        private void openHelp()
        {
            ReportApplication.InvokeHelp("IDH_AECC_REPORTS_CREATE_PROFILE_DESIGN_CRITERIA_VERIFICATION");
        }

        /// <summary>
        /// Checks every item in the profile list view. Create Report later reads the checked items
        /// through the list helper.
        /// </summary>
        private void m_btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_lvProfiles.Items)
                item.Checked = true;
        }

        /// <summary>
        /// Unchecks every item, which makes Create Report refuse to run until something is checked
        /// again.
        /// </summary>
        private void m_btnUncheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_lvProfiles.Items)
                item.Checked = false;
        }

        /// <summary>
        /// Clears the list and both station boxes' alignments, then repeats Load's initialization
        /// in the same order. The station helpers must come first because the list helper receives
        /// them.
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            m_ctlProfileListView.WinListView.Focus();
            m_ctlProfileListView.WinListView.Clear();
            m_ctlStartStation.Alignment = null;
            m_ctlEndStation.Alignment = null;
            m_ctlStartStation.Initialize(TextBox_StartStation);
            m_ctlEndStation.Initialize(TextBox_EndStation);
            m_ctlProfileListView.Initialize(m_lvProfiles, m_ctlStartStation, m_ctlEndStation);
        }
    }
}
