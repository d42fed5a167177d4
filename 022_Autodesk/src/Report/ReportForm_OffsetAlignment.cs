/*
 * Shows a modal dialog that compares two alignments of the active drawing and writes an offset
 * report between them. Run opens it only when the drawing has more than one alignment. Load wires
 * helper controllers to the list views and station boxes, selects default alignments in the two
 * lists and fills each profile combo. The selection handlers keep each list's check marks equal to
 * its selection, refill the matching profile combo and disable Create Report when both lists name
 * the same alignment. Create Report writes HTML through ReportWriter from data that
 * AlignOffset_ExtractData gathers into static members, converts the file to Word or another
 * format, and opens it.
 */
using System.ComponentModel;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Civil.ApplicationServices;
using Alignment = Autodesk.Civil.DatabaseServices.Alignment;
using Profile = Autodesk.Civil.DatabaseServices.Profile;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using AeccXLand = Autodesk.AECC.Interop.Land;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using static Report.ReportUtilities;

namespace Report
{
    /// <summary>
    /// Form that collects two alignments, their profiles, a station range and increment, header
    /// text fields and an output path, and turns them into the offset report.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class ReportForm_OffsetAlignment : Form
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing fields for the control properties below. InitializeComponent assigns each
        /// control through its property, so the setters that wire event handlers also run for the
        /// initial controls.
        /// </summary>
        private Button _Button_CreateReport;
        private Button _Button_Done;
        private GroupBox _GroupBox_ReportDesc;
        private Label _Label_ReportDesc;
        private Label _Label1;
        private Label _Label2;
        private GroupBox _GroupBox1;
        private Label _Label5;
        private Label _Label4;
        private Label _Label_SaveTo;
        private TextBox _TextBox_StartStation;
        private TextBox _TextBox_EndStation;
        private Label _Label_StationInc;
        private NumericUpDown _NumericUpDown_StationInc;
        private Button _Button_Save;
        private GroupBox _GroupBox_Settings;
        private TextBox _TextBox_SaveReport;
        private GroupBox _GroupBox_Progress;
        private ProgressBar _ProgressBar_Creating;
        private Label _Label6;
        private Label _Label3;
        private ComboBox _Combo_OffsetProfile;
        private ComboBox _Combo_Profile;
        private Label _Label7;
        private TextBox _Textbox_Author;
        private Label _Label_Route;
        private Label _Label_ContractNo;
        private Label _Label_CoRtePm;
        private Label _Label_Annotation;
        private TextBox _TextBox_Annotation;
        private TextBox _TextBox_Route;
        private TextBox _TextBox_CoRtePm;
        private TextBox _TextBox_ContractNo;
        private CheckBox _CheckBoxGeometryPoints;
        private ListView _m_lvMain;
        private ListView _m_lvOffset;
        private GroupBox _GroupBox2;
        private GroupBox _GroupBox3;

        /// <summary>
        /// Handlers are attached before InitializeComponent, and the station settings are read from
        /// the drawing's ambient station settings before any control exists; the delimiter code
        /// among them is turned into a delimiter string when the form loads.
        /// </summary>
        public ReportForm_OffsetAlignment()
        {
            Load += ReportForm_OffsetAlignment_Load;
            HelpRequested += ReportForm_HelpRequested;

            // Each setting is read through its Value and cast to int, so these fields hold raw
            // enumeration codes rather than enum values.
            m_iStaUnit = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Unit.Value;
            m_iStaPrec = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Precision.Value;
            m_iStaRounding = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Rounding.Value;
            m_iStaSign = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Sign.Value;
            m_iStaDelimChar = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.StationDelimiterCharacter.Value;
            // Station strings start empty, station values start at zero and the delimiter starts
            // empty; the delimiter gets its real value in ReportForm_OffsetAlignment_Load.
            m_bStaUnitIndicator = true;
            m_sStartSta = "";
            m_sEndSta = "";
            m_sStaDelim = "";
            m_dStartSta = 0.0;
            m_dEndSta = 0.0;

            // This call is required by the designer.
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base Form is disposed even if disposing the
            // components throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the layout. A description group sits at the top. A large group holds the main
        /// alignment section (list, profile combo, start and end station) above the offset
        /// alignment section (list and profile combo). A settings group holds the increment, the
        /// geometry points option, the header fields and the save path. A progress group sits
        /// beside the Create Report and Done buttons. Layout is suspended while controls are added
        /// and resumed at the end, so sizes and anchors are applied once. Done is also the form's
        /// CancelButton.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm_OffsetAlignment));
            Button_CreateReport = new Button();
            Button_Done = new Button();
            GroupBox_ReportDesc = new GroupBox();
            Label_ReportDesc = new Label();
            Label1 = new Label();
            Label2 = new Label();
            GroupBox1 = new GroupBox();
            GroupBox2 = new GroupBox();
            m_lvMain = new ListView();
            Label5 = new Label();
            Combo_Profile = new ComboBox();
            TextBox_StartStation = new TextBox();
            Label6 = new Label();
            Label4 = new Label();
            TextBox_EndStation = new TextBox();
            GroupBox3 = new GroupBox();
            m_lvOffset = new ListView();
            Combo_OffsetProfile = new ComboBox();
            Label3 = new Label();
            Label_SaveTo = new Label();
            Label_StationInc = new Label();
            NumericUpDown_StationInc = new NumericUpDown();
            Button_Save = new Button();
            GroupBox_Settings = new GroupBox();
            CheckBoxGeometryPoints = new CheckBox();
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
            TextBox_SaveReport = new TextBox();
            GroupBox_Progress = new GroupBox();
            ProgressBar_Creating = new ProgressBar();
            GroupBox_ReportDesc.SuspendLayout();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NumericUpDown_StationInc).BeginInit();
            GroupBox_Settings.SuspendLayout();
            GroupBox_Progress.SuspendLayout();
            SuspendLayout();
            // 
            // Button_CreateReport
            // 
            Button_CreateReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Button_CreateReport.ImeMode = ImeMode.NoControl;
            Button_CreateReport.Location = new Point(466, 730);
            Button_CreateReport.Name = "Button_CreateReport";
            Button_CreateReport.Size = new Size(125, 23);
            Button_CreateReport.TabIndex = 4;
            Button_CreateReport.Text = "Create Report";
            Button_CreateReport.UseVisualStyleBackColor = true;
            // 
            // Button_Done
            // 
            Button_Done.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Button_Done.DialogResult = DialogResult.Cancel;
            Button_Done.ImeMode = ImeMode.NoControl;
            Button_Done.Location = new Point(597, 730);
            Button_Done.Name = "Button_Done";
            Button_Done.Size = new Size(75, 23);
            Button_Done.TabIndex = 5;
            Button_Done.Text = "Done";
            Button_Done.UseVisualStyleBackColor = true;
            // 
            // GroupBox_ReportDesc
            // 
            GroupBox_ReportDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox_ReportDesc.Controls.Add(Label_ReportDesc);
            GroupBox_ReportDesc.Location = new Point(12, 12);
            GroupBox_ReportDesc.Name = "GroupBox_ReportDesc";
            GroupBox_ReportDesc.Size = new Size(660, 70);
            GroupBox_ReportDesc.TabIndex = 0;
            GroupBox_ReportDesc.TabStop = false;
            GroupBox_ReportDesc.Text = "Alignment Offset Report";
            // 
            // Label_ReportDesc
            // 
            Label_ReportDesc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Label_ReportDesc.ImeMode = ImeMode.NoControl;
            Label_ReportDesc.Location = new Point(7, 16);
            Label_ReportDesc.Name = "Label_ReportDesc";
            Label_ReportDesc.Size = new Size(647, 47);
            Label_ReportDesc.TabIndex = 0;
            Label_ReportDesc.Text = resources.GetString("Label_ReportDesc.Text");
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.ImeMode = ImeMode.NoControl;
            Label1.Location = new Point(6, 16);
            Label1.Name = "Label1";
            Label1.Size = new Size(88, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Select alignment:";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.ImeMode = ImeMode.NoControl;
            Label2.Location = new Point(6, 16);
            Label2.Name = "Label2";
            Label2.Size = new Size(117, 13);
            Label2.TabIndex = 0;
            Label2.Text = "Select offset alignment:";
            // 
            // GroupBox1
            // 
            GroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox1.Controls.Add(GroupBox2);
            GroupBox1.Controls.Add(GroupBox3);
            GroupBox1.Location = new Point(12, 88);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(660, 435);
            GroupBox1.TabIndex = 1;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Select report components";
            // 
            // GroupBox2
            // 
            GroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox2.Controls.Add(m_lvMain);
            GroupBox2.Controls.Add(Label1);
            GroupBox2.Controls.Add(Label5);
            GroupBox2.Controls.Add(Combo_Profile);
            GroupBox2.Controls.Add(TextBox_StartStation);
            GroupBox2.Controls.Add(Label6);
            GroupBox2.Controls.Add(Label4);
            GroupBox2.Controls.Add(TextBox_EndStation);
            GroupBox2.Location = new Point(10, 19);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(644, 215);
            GroupBox2.TabIndex = 0;
            GroupBox2.TabStop = false;
            // 
            // m_lvMain
            // 
            m_lvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_lvMain.Location = new Point(6, 32);
            m_lvMain.MultiSelect = false;
            m_lvMain.Name = "m_lvMain";
            m_lvMain.Size = new Size(632, 101);
            m_lvMain.TabIndex = 1;
            m_lvMain.UseCompatibleStateImageBehavior = false;
            // 
            // Label5
            // 
            Label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label5.AutoSize = true;
            Label5.ImeMode = ImeMode.NoControl;
            Label5.Location = new Point(6, 187);
            Label5.Name = "Label5";
            Label5.Size = new Size(66, 13);
            Label5.TabIndex = 4;
            Label5.Text = "Start station:";
            // 
            // Combo_Profile
            // 
            Combo_Profile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Combo_Profile.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            Combo_Profile.AutoCompleteSource = AutoCompleteSource.ListItems;
            Combo_Profile.DropDownStyle = ComboBoxStyle.DropDownList;
            Combo_Profile.FormattingEnabled = true;
            Combo_Profile.Location = new Point(6, 157);
            Combo_Profile.Name = "Combo_Profile";
            Combo_Profile.Size = new Size(632, 21);
            Combo_Profile.TabIndex = 3;
            // 
            // TextBox_StartStation
            // 
            TextBox_StartStation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            TextBox_StartStation.Location = new Point(78, 184);
            TextBox_StartStation.Name = "TextBox_StartStation";
            TextBox_StartStation.Size = new Size(200, 20);
            TextBox_StartStation.TabIndex = 5;
            // 
            // Label6
            // 
            Label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label6.AutoSize = true;
            Label6.ImeMode = ImeMode.NoControl;
            Label6.Location = new Point(6, 141);
            Label6.Name = "Label6";
            Label6.Size = new Size(71, 13);
            Label6.TabIndex = 2;
            Label6.Text = "Select profile:";
            // 
            // Label4
            // 
            Label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Label4.AutoSize = true;
            Label4.ImeMode = ImeMode.NoControl;
            Label4.Location = new Point(369, 187);
            Label4.Name = "Label4";
            Label4.Size = new Size(63, 13);
            Label4.TabIndex = 6;
            Label4.Text = "End station:";
            // 
            // TextBox_EndStation
            // 
            TextBox_EndStation.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            TextBox_EndStation.Location = new Point(438, 184);
            TextBox_EndStation.Name = "TextBox_EndStation";
            TextBox_EndStation.Size = new Size(200, 20);
            TextBox_EndStation.TabIndex = 7;
            // 
            // GroupBox3
            // 
            GroupBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox3.Controls.Add(m_lvOffset);
            GroupBox3.Controls.Add(Combo_OffsetProfile);
            GroupBox3.Controls.Add(Label2);
            GroupBox3.Controls.Add(Label3);
            GroupBox3.Location = new Point(10, 240);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new Size(644, 189);
            GroupBox3.TabIndex = 1;
            GroupBox3.TabStop = false;
            // 
            // m_lvOffset
            // 
            m_lvOffset.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_lvOffset.Location = new Point(6, 32);
            m_lvOffset.MultiSelect = false;
            m_lvOffset.Name = "m_lvOffset";
            m_lvOffset.Size = new Size(632, 100);
            m_lvOffset.TabIndex = 1;
            m_lvOffset.UseCompatibleStateImageBehavior = false;
            // 
            // Combo_OffsetProfile
            // 
            Combo_OffsetProfile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Combo_OffsetProfile.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            Combo_OffsetProfile.AutoCompleteSource = AutoCompleteSource.ListItems;
            Combo_OffsetProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            Combo_OffsetProfile.FormattingEnabled = true;
            Combo_OffsetProfile.Location = new Point(6, 156);
            Combo_OffsetProfile.Name = "Combo_OffsetProfile";
            Combo_OffsetProfile.Size = new Size(632, 21);
            Combo_OffsetProfile.TabIndex = 3;
            // 
            // Label3
            // 
            Label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label3.AutoSize = true;
            Label3.ImeMode = ImeMode.NoControl;
            Label3.Location = new Point(6, 140);
            Label3.Name = "Label3";
            Label3.Size = new Size(100, 13);
            Label3.TabIndex = 2;
            Label3.Text = "Select offset profile:";
            // 
            // Label_SaveTo
            // 
            Label_SaveTo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label_SaveTo.AutoSize = true;
            Label_SaveTo.ImeMode = ImeMode.NoControl;
            Label_SaveTo.Location = new Point(21, 157);
            Label_SaveTo.Name = "Label_SaveTo";
            Label_SaveTo.Size = new Size(77, 13);
            Label_SaveTo.TabIndex = 14;
            Label_SaveTo.Text = "Save report to:";
            // 
            // Label_StationInc
            // 
            Label_StationInc.AutoSize = true;
            Label_StationInc.ImeMode = ImeMode.NoControl;
            Label_StationInc.Location = new Point(6, 28);
            Label_StationInc.Name = "Label_StationInc";
            Label_StationInc.Size = new Size(92, 13);
            Label_StationInc.TabIndex = 1;
            Label_StationInc.Text = "Station increment:";
            // 
            // NumericUpDown_StationInc
            // 
            NumericUpDown_StationInc.DecimalPlaces = 2;
            NumericUpDown_StationInc.Location = new Point(104, 26);
            NumericUpDown_StationInc.Name = "NumericUpDown_StationInc";
            NumericUpDown_StationInc.Size = new Size(77, 20);
            NumericUpDown_StationInc.TabIndex = 2;
            // 
            // Button_Save
            // 
            Button_Save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Button_Save.ImeMode = ImeMode.NoControl;
            Button_Save.Location = new Point(631, 152);
            Button_Save.Name = "Button_Save";
            Button_Save.Size = new Size(23, 23);
            Button_Save.TabIndex = 0;
            Button_Save.UseVisualStyleBackColor = true;
            // 
            // GroupBox_Settings
            // 
            GroupBox_Settings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox_Settings.Controls.Add(CheckBoxGeometryPoints);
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
            GroupBox_Settings.Controls.Add(Button_Save);
            GroupBox_Settings.Controls.Add(NumericUpDown_StationInc);
            GroupBox_Settings.Controls.Add(Label_StationInc);
            GroupBox_Settings.Controls.Add(TextBox_SaveReport);
            GroupBox_Settings.Controls.Add(Label_SaveTo);
            GroupBox_Settings.Location = new Point(12, 529);
            GroupBox_Settings.Name = "GroupBox_Settings";
            GroupBox_Settings.Size = new Size(660, 184);
            GroupBox_Settings.TabIndex = 2;
            GroupBox_Settings.TabStop = false;
            GroupBox_Settings.Text = "Report settings";
            // 
            // CheckBoxGeometryPoints
            // 
            CheckBoxGeometryPoints.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CheckBoxGeometryPoints.AutoSize = true;
            CheckBoxGeometryPoints.Location = new Point(370, 29);
            CheckBoxGeometryPoints.Name = "CheckBoxGeometryPoints";
            CheckBoxGeometryPoints.Size = new Size(141, 17);
            CheckBoxGeometryPoints.TabIndex = 3;
            CheckBoxGeometryPoints.Text = "Include Geometry Points";
            CheckBoxGeometryPoints.UseVisualStyleBackColor = true;
            // 
            // Label7
            // 
            Label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label7.AutoSize = true;
            Label7.ImeMode = ImeMode.NoControl;
            Label7.Location = new Point(57, 122);
            Label7.Name = "Label7";
            Label7.Size = new Size(41, 13);
            Label7.TabIndex = 12;
            Label7.Text = "Author:";
            // 
            // Textbox_Author
            // 
            Textbox_Author.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Textbox_Author.Location = new Point(104, 119);
            Textbox_Author.MaxLength = 200;
            Textbox_Author.Name = "Textbox_Author";
            Textbox_Author.Size = new Size(200, 20);
            Textbox_Author.TabIndex = 13;
            // 
            // Label_Route
            // 
            Label_Route.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Label_Route.AutoSize = true;
            Label_Route.ImeMode = ImeMode.NoControl;
            Label_Route.Location = new Point(367, 70);
            Label_Route.Name = "Label_Route";
            Label_Route.Size = new Size(81, 13);
            Label_Route.TabIndex = 6;
            Label_Route.Text = "County - Route:";
            // 
            // Label_ContractNo
            // 
            Label_ContractNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label_ContractNo.AutoSize = true;
            Label_ContractNo.ImeMode = ImeMode.NoControl;
            Label_ContractNo.Location = new Point(60, 70);
            Label_ContractNo.Name = "Label_ContractNo";
            Label_ContractNo.Size = new Size(38, 13);
            Label_ContractNo.TabIndex = 4;
            Label_ContractNo.Text = "ID No:";
            // 
            // Label_CoRtePm
            // 
            Label_CoRtePm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Label_CoRtePm.AutoSize = true;
            Label_CoRtePm.ImeMode = ImeMode.NoControl;
            Label_CoRtePm.Location = new Point(422, 93);
            Label_CoRtePm.Name = "Label_CoRtePm";
            Label_CoRtePm.Size = new Size(26, 13);
            Label_CoRtePm.TabIndex = 10;
            Label_CoRtePm.Text = "PM:";
            // 
            // Label_Annotation
            // 
            Label_Annotation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label_Annotation.AutoSize = true;
            Label_Annotation.ImeMode = ImeMode.NoControl;
            Label_Annotation.Location = new Point(35, 96);
            Label_Annotation.Name = "Label_Annotation";
            Label_Annotation.Size = new Size(63, 13);
            Label_Annotation.TabIndex = 8;
            Label_Annotation.Text = "Description:";
            // 
            // TextBox_Annotation
            // 
            TextBox_Annotation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            TextBox_Annotation.Location = new Point(104, 93);
            TextBox_Annotation.MaxLength = 200;
            TextBox_Annotation.Name = "TextBox_Annotation";
            TextBox_Annotation.Size = new Size(200, 20);
            TextBox_Annotation.TabIndex = 9;
            // 
            // TextBox_Route
            // 
            TextBox_Route.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            TextBox_Route.Location = new Point(454, 67);
            TextBox_Route.MaxLength = 50;
            TextBox_Route.Name = "TextBox_Route";
            TextBox_Route.Size = new Size(200, 20);
            TextBox_Route.TabIndex = 7;
            // 
            // TextBox_CoRtePm
            // 
            TextBox_CoRtePm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            TextBox_CoRtePm.Location = new Point(454, 93);
            TextBox_CoRtePm.MaxLength = 50;
            TextBox_CoRtePm.Name = "TextBox_CoRtePm";
            TextBox_CoRtePm.Size = new Size(200, 20);
            TextBox_CoRtePm.TabIndex = 11;
            // 
            // TextBox_ContractNo
            // 
            TextBox_ContractNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            TextBox_ContractNo.Location = new Point(104, 67);
            TextBox_ContractNo.MaxLength = 30;
            TextBox_ContractNo.Name = "TextBox_ContractNo";
            TextBox_ContractNo.Size = new Size(200, 20);
            TextBox_ContractNo.TabIndex = 5;
            // 
            // TextBox_SaveReport
            // 
            TextBox_SaveReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TextBox_SaveReport.Location = new Point(104, 154);
            TextBox_SaveReport.Name = "TextBox_SaveReport";
            TextBox_SaveReport.Size = new Size(521, 20);
            TextBox_SaveReport.TabIndex = 15;
            // 
            // GroupBox_Progress
            // 
            GroupBox_Progress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox_Progress.Controls.Add(ProgressBar_Creating);
            GroupBox_Progress.Location = new Point(12, 716);
            GroupBox_Progress.Name = "GroupBox_Progress";
            GroupBox_Progress.Size = new Size(364, 37);
            GroupBox_Progress.TabIndex = 0;
            GroupBox_Progress.TabStop = false;
            GroupBox_Progress.Text = "Creating report";
            // 
            // ProgressBar_Creating
            // 
            ProgressBar_Creating.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProgressBar_Creating.ImeMode = ImeMode.NoControl;
            ProgressBar_Creating.Location = new Point(6, 19);
            ProgressBar_Creating.Name = "ProgressBar_Creating";
            ProgressBar_Creating.Size = new Size(352, 12);
            ProgressBar_Creating.Step = 1;
            ProgressBar_Creating.TabIndex = 0;
            // 
            // ReportForm_OffsetAlignment
            // 
            AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Button_Done;
            ClientSize = new Size(684, 762);
            Controls.Add(GroupBox_Progress);
            Controls.Add(GroupBox1);
            Controls.Add(GroupBox_Settings);
            Controls.Add(GroupBox_ReportDesc);
            Controls.Add(Button_CreateReport);
            Controls.Add(Button_Done);
            MinimumSize = new Size(700, 800);
            Name = "ReportForm_OffsetAlignment";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Alignment Relation Report";
            GroupBox_ReportDesc.ResumeLayout(false);
            GroupBox1.ResumeLayout(false);
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NumericUpDown_StationInc).EndInit();
            GroupBox_Settings.ResumeLayout(false);
            GroupBox_Settings.PerformLayout();
            GroupBox_Progress.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Setting this property moves the Click handler: it is removed from the previous button,
        /// if there is one, and added to the new one, so replacing the control never leaves two
        /// buttons calling Button_CreateReport_Click. The setter is synchronized, so it locks on
        /// the form instance.
        /// </summary>
        internal virtual Button Button_CreateReport
        {
            get
            {
                return _Button_CreateReport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button_CreateReport_Click;
                Button obj = _Button_CreateReport;
                if(obj is not null)
                {
                    obj.Click -= EventHandler;
                }

                _Button_CreateReport = value;
                obj = _Button_CreateReport;
                if(obj is not null)
                {
                    obj.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// Same handler-moving setter as Button_CreateReport, here wiring Button_Done_Click.
        /// </summary>
        internal virtual Button Button_Done
        {
            get
            {
                return _Button_Done;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button_Done_Click;
                Button obj = _Button_Done;
                if(obj is not null)
                {
                    obj.Click -= EventHandler;
                }

                _Button_Done = value;
                obj = _Button_Done;
                if(obj is not null)
                {
                    obj.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// Plain control property; this one and the similar ones below hold no handlers and only
        /// replace the backing field.
        /// </summary>
        internal virtual GroupBox GroupBox_ReportDesc
        {
            get
            {
                return _GroupBox_ReportDesc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox_ReportDesc = value;
            }
        }

        internal virtual Label Label_ReportDesc
        {
            get
            {
                return _Label_ReportDesc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_ReportDesc = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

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

        internal virtual Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual Label Label_SaveTo
        {
            get
            {
                return _Label_SaveTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_SaveTo = value;
            }
        }

        internal virtual TextBox TextBox_StartStation
        {
            get
            {
                return _TextBox_StartStation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_StartStation = value;
            }
        }

        internal virtual TextBox TextBox_EndStation
        {
            get
            {
                return _TextBox_EndStation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_EndStation = value;
            }
        }

        internal virtual Label Label_StationInc
        {
            get
            {
                return _Label_StationInc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_StationInc = value;
            }
        }

        internal virtual NumericUpDown NumericUpDown_StationInc
        {
            get
            {
                return _NumericUpDown_StationInc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NumericUpDown_StationInc = value;
            }
        }

        internal virtual Button Button_Save
        {
            get
            {
                return _Button_Save;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Button_Save = value;
            }
        }

        internal virtual GroupBox GroupBox_Settings
        {
            get
            {
                return _GroupBox_Settings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox_Settings = value;
            }
        }

        internal virtual TextBox TextBox_SaveReport
        {
            get
            {
                return _TextBox_SaveReport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_SaveReport = value;
            }
        }

        internal virtual GroupBox GroupBox_Progress
        {
            get
            {
                return _GroupBox_Progress;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox_Progress = value;
            }
        }

        internal virtual ProgressBar ProgressBar_Creating
        {
            get
            {
                return _ProgressBar_Creating;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ProgressBar_Creating = value;
            }
        }

        internal virtual Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual ComboBox Combo_OffsetProfile
        {
            get
            {
                return _Combo_OffsetProfile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Combo_OffsetProfile = value;
            }
        }

        internal virtual ComboBox Combo_Profile
        {
            get
            {
                return _Combo_Profile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Combo_Profile = value;
            }
        }

        internal virtual Label Label7
        {
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        internal virtual TextBox Textbox_Author
        {
            get
            {
                return _Textbox_Author;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Textbox_Author = value;
            }
        }

        internal virtual Label Label_Route
        {
            get
            {
                return _Label_Route;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_Route = value;
            }
        }

        internal virtual Label Label_ContractNo
        {
            get
            {
                return _Label_ContractNo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_ContractNo = value;
            }
        }

        internal virtual Label Label_CoRtePm
        {
            get
            {
                return _Label_CoRtePm;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_CoRtePm = value;
            }
        }

        internal virtual Label Label_Annotation
        {
            get
            {
                return _Label_Annotation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_Annotation = value;
            }
        }

        internal virtual TextBox TextBox_Annotation
        {
            get
            {
                return _TextBox_Annotation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_Annotation = value;
            }
        }

        internal virtual TextBox TextBox_Route
        {
            get
            {
                return _TextBox_Route;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_Route = value;
            }
        }

        internal virtual TextBox TextBox_CoRtePm
        {
            get
            {
                return _TextBox_CoRtePm;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_CoRtePm = value;
            }
        }

        internal virtual TextBox TextBox_ContractNo
        {
            get
            {
                return _TextBox_ContractNo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_ContractNo = value;
            }
        }

        internal virtual CheckBox CheckBoxGeometryPoints
        {
            get
            {
                return _CheckBoxGeometryPoints;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CheckBoxGeometryPoints = value;
            }
        }

        /// <summary>
        /// The setter moves both the SelectedIndexChanged and the ItemChecked handlers from the old
        /// list view to the new one. Because InitializeComponent assigns the list through this
        /// setter, the handlers are already attached when Load selects the first item.
        /// </summary>
        internal virtual ListView m_lvMain
        {
            get
            {
                return _m_lvMain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = m_lvMain_SelectedIndexChanged;
                ItemCheckedEventHandler ItemCheckedEventHandler = m_lvMain_ItemChecked;
                ListView obj = _m_lvMain;
                if(obj is not null)
                {
                    obj.SelectedIndexChanged -= EventHandler;
                    obj.ItemChecked -= ItemCheckedEventHandler;
                }

                _m_lvMain = value;
                obj = _m_lvMain;
                if(obj is not null)
                {
                    obj.SelectedIndexChanged += EventHandler;
                    obj.ItemChecked += ItemCheckedEventHandler;
                }
            }
        }

        /// <summary>
        /// Same two-handler wiring as m_lvMain, for the offset alignment list.
        /// </summary>
        internal virtual ListView m_lvOffset
        {
            get
            {
                return _m_lvOffset;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = m_lvOffset_SelectedIndexChanged;
                ItemCheckedEventHandler ItemCheckedEventHandler = m_lvOffset_ItemChecked;
                ListView obj = _m_lvOffset;
                if(obj is not null)
                {
                    obj.SelectedIndexChanged -= EventHandler;
                    obj.ItemChecked -= ItemCheckedEventHandler;
                }

                _m_lvOffset = value;
                obj = _m_lvOffset;
                if(obj is not null)
                {
                    obj.SelectedIndexChanged += EventHandler;
                    obj.ItemChecked += ItemCheckedEventHandler;
                }
            }
        }

        internal virtual GroupBox GroupBox2
        {
            get
            {
                return _GroupBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }

        internal virtual GroupBox GroupBox3
        {
            get
            {
                return _GroupBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox3 = value;
            }
        }
        /// <summary>
        /// Column indexes into each list view item's SubItems; this form reads only kName, to get
        /// the selected alignment's name.
        /// </summary>
        public enum LvCol
        {
            kInclude = 0,
            kName = 1,
            kDescription = 2,
            kStartStation = 3,
            kEndStation = 4,
            kStartStaEq = 5,
            kEndStaEq = 6
        }

        #region "Variable declarations"

        /// <summary>
        /// Station text box controllers. The main pair wraps the visible start and end station
        /// boxes. The offset pair wraps two text boxes that Load creates without adding them to the
        /// form.
        /// </summary>
        CtrlStationTextBox m_ctbMainStartSta;
        CtrlStationTextBox m_ctbMainEndSta;
        CtrlStationTextBox m_ctbOffStartSta;
        CtrlStationTextBox m_ctbOffEndSta;
        /// <summary>
        /// List view controllers that fill the two alignment lists; Load gives each one its pair of
        /// station box controllers.
        /// </summary>
        CtrlAlignmentListView m_clvMain;
        CtrlAlignmentListView m_clvOffset;
        /// <summary>
        /// Progress bar helper and save-path helper; the save-path helper supplies SavePath and
        /// ReportFileType when the report is created.
        /// </summary>
        CtrlProgressBar m_ctlProgressBar;
        CtrlSaveReportFile m_ctlSavePath;

        /// <summary>
        /// Ambient station settings, captured in the constructor as integer codes.
        /// </summary>
        int m_iStaUnit;
        int m_iStaPrec;
        int m_iStaRounding;
        int m_iStaSign;
        int m_iStaDelimChar;
        bool m_bStaUnitIndicator;
        string m_sStartSta;
        string m_sEndSta;
        /// <summary>
        /// Held as object and converted with Conversions.ToString when it is passed to ExtractData.
        /// </summary>
        object m_sStaDelim;
        double m_dStartSta;
        double m_dEndSta;

        #endregion

        #region "Imports"

        /// <summary>
        /// Win32 shlwapi function that shortens a path to fit a character count by replacing middle
        /// parts with an ellipsis; ConvertToDoc uses it to fit the drawing name into the Word
        /// footer.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        extern static bool PathCompactPathEx([Out()] System.Text.StringBuilder pszOut, string szPath, int cchMax, int dwFlags);

        #endregion

        /// <summary>
        /// Entry point. The report needs two different alignments, so the dialog opens only when
        /// GetAlignmentCount(true) is greater than one; otherwise an information box is shown
        /// instead.
        /// </summary>
        public static void Run()
        {
            if (CtrlAlignmentListView.GetAlignmentCount(true) > 1)
            {
                // RunModalDialog, statically imported from ReportUtilities, shows the new form
                // modally.
                RunModalDialog(new ReportForm_OffsetAlignment());
            }
            else
            {
                MessageBox.Show(Report.My.Resources.ProjectResources.Str_Msg_Offset_Alignment_Only_One_Alignment, Report.My.Resources.ProjectResources.Str_Caption_Civil_3D_Reports, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Order matters here. Each station box controller exists before the list view controller
        /// that receives it. The main list gets its selection before the offset list, so a handler
        /// that reads the main selection finds one.
        /// </summary>
        private void ReportForm_OffsetAlignment_Load(object sender, EventArgs e)
        {
            m_ctbMainStartSta = new CtrlStationTextBox();
            m_ctbMainStartSta.Initialize(TextBox_StartStation);

            m_ctbMainEndSta = new CtrlStationTextBox();
            m_ctbMainEndSta.Initialize(TextBox_EndStation);

            m_clvMain = new CtrlAlignmentListView();
            m_clvMain.Initialize(m_lvMain, m_ctbMainStartSta, m_ctbMainEndSta);
            // Selects the first alignment by default. Items[0] throws on an empty list, and Run
            // opens the form only when more than one alignment is counted.
            m_lvMain.Items[0].Selected = true;
            string csAlign = m_lvMain.SelectedItems[0].SubItems[(int)LvCol.kName].Text;
            // A property cannot be passed by ref, so the combo goes through a local and is
            // assigned back. Combo_Profile's setter only stores the field, so the same control
            // ends up in the property.
            ComboBox profileCombo = Combo_Profile;
            FillProfileList(csAlign, ref profileCombo);
            Combo_Profile = profileCombo;

            // These text boxes only give the offset station controllers something to wrap; the
            // report's station range is read from the main start and end boxes.
            TextBox Tb1 = new TextBox();
            TextBox Tb2 = new TextBox();
            m_ctbOffStartSta = new CtrlStationTextBox();
            m_ctbOffStartSta.Initialize(Tb1);

            m_ctbOffEndSta = new CtrlStationTextBox();
            m_ctbOffEndSta.Initialize(Tb2);

            m_clvOffset = new CtrlAlignmentListView();
            m_clvOffset.Initialize(m_lvOffset, m_ctbOffStartSta, m_ctbOffEndSta);
            if (m_lvOffset.Items.Count > 1)
                m_lvOffset.Items[1].Selected = true; // default to second item, the first item is the same as the original alingment
            else
                m_lvOffset.Items[0].Selected = true;
            // Reads the name of whichever item is selected, because which item that is depends on
            // the item count checked above.
            string csOffAlign = m_lvOffset.SelectedItems[0].SubItems[(int)LvCol.kName].Text;
            profileCombo = Combo_OffsetProfile;
            FillProfileList(csOffAlign, ref profileCombo);
            Combo_OffsetProfile = profileCombo;

            // Maps the ambient delimiter code to the character passed to ExtractData for station
            // text. Codes outside 1 to 5 fall back to a plus sign. For example, code 4 gives an
            // underscore and code 5 gives a space.
            switch (m_iStaDelimChar)
            {
                case 1:
                    {
                        m_sStaDelim = "+";
                        break;
                    }
                case 2:
                    {
                        m_sStaDelim = "-";
                        break;
                    }
                case 3:
                    {
                        m_sStaDelim = "+";
                        break;
                    }
                case 4:
                    {
                        m_sStaDelim = "_";
                        break;
                    }
                case 5:
                    {
                        m_sStaDelim = " ";
                        break;
                    }
                default:
                    {
                        m_sStaDelim = "+";
                        break;
                    }
            }

            // Binds the progress bar and its group box to the progress helper.
            m_ctlProgressBar = new CtrlProgressBar();
            m_ctlProgressBar.Initialize(ProgressBar_Creating, GroupBox_Progress);

            // Creates the save-path helper on the path text box and the browse button; its
            // SavePath and ReportFileType decide where and how Button_CreateReport_Click writes
            // the report.
            m_ctlSavePath = new CtrlSaveReportFile(TextBox_SaveReport, Button_Save, false, false);
            // Defaults: geometry points included and a station increment of 50, which lies inside
            // the NumericUpDown's default range of 0 to 100.
            CheckBoxGeometryPoints.Checked = true;
            NumericUpDown_StationInc.Value = 50;
        }

        private void FillProfileList(string sAlign, ref ComboBox profileCombo)
        {
            Autodesk.AutoCAD.ApplicationServices.Document adDoc = CoreApp.DocumentManager.MdiActiveDocument;

            // get the document Alignments
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection docAligns = CivilApplication.ActiveDocument.GetAlignmentIds();
            // Read-only transaction that is never committed; disposing it in finally ends it
            // without changes.
            Autodesk.AutoCAD.DatabaseServices.Transaction tr = adDoc.TransactionManager.StartTransaction();
            Alignment alAlign = null;
            try
            {
                // Linear search by name that stops at the first exact match.
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId alignmentId in docAligns)
                {
                    alAlign = (Alignment)tr.GetObject(alignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    if (string.Compare(alAlign.Name, sAlign) == 0)
                    {
                        break;
                    }
                }

                // get the Alignment-Profiles
                Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection profileIds = alAlign.GetProfileIds();
                // The list is cleared before it is filled, so calling this again after a selection
                // change replaces the old profile list instead of appending to it.
                profileCombo.Items.Clear();
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId profId in profileIds)
                {
                    Profile profile = (Profile)tr.GetObject(profId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    profileCombo.Items.Add(profile.Name);
                }

                // add no profile choice
                profileCombo.Items.Add("<none>");

                // select the first entry
                profileCombo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                tr.Dispose();
            }
        }

        /// <summary>
        /// Get the profile of selected alignment.
        /// Fill the combo box with the profiles of the selected alignment
        /// </summary>
        /// <param name="alignCombo">combobox that contains the alignments</param>
        /// <param name="profileCombo">combobox to hold the selected alignment's profile</param>
        private void FillProfileList(System.Windows.Forms.ComboBox alignCombo, ref ComboBox profileCombo)
        {
            Autodesk.AutoCAD.ApplicationServices.Document adDoc = CoreApp.DocumentManager.MdiActiveDocument;

            // get the document Alignments
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection docAligns = CivilApplication.ActiveDocument.GetAlignmentIds();
            Autodesk.AutoCAD.DatabaseServices.Transaction tr = adDoc.TransactionManager.StartTransaction();

            try
            {
                // get the Alignment-Profiles
                Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection profileIds = ((Alignment)tr.GetObject(docAligns[alignCombo.SelectedIndex], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)).GetProfileIds();
                profileCombo.Items.Clear();
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId profId in profileIds)
                {
                    Profile profile = (Profile)tr.GetObject(profId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    profileCombo.Items.Add(profile.Name);
                }

                // add no profile choice
                profileCombo.Items.Add("<none>");

                // select the first entry
                profileCombo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                tr.Dispose();
            }
        }

        /// <summary>
        /// Writes the HTML report to a temporary path first. A Word target is converted from that
        /// file by ConvertToDoc; every other file type goes through ReportConverter. Any exception
        /// from writing or converting is shown in a modal message box, and the method returns
        /// before opening anything. On success, the saved file is opened with the default browser.
        /// </summary>
        private void Button_CreateReport_Click(object sender, EventArgs e)
        {
            try
            {
                string sTempFile = ReportConverter.GetRandomTempHtmlPath();
                WriteHtmlReport(sTempFile);

                // check reportFileType
                if (m_ctlSavePath.ReportFileType == ReportConverter.FileType.Doc)
                {
                    // generate doc using word
                    ConvertToDoc(sTempFile, m_ctlSavePath.SavePath);
                }
                else
                {
                    ReportConverter.GenerateReportFileFromHTML(sTempFile, m_ctlSavePath.SavePath, m_ctlSavePath.ReportFileType);
                }
            }
            catch (Exception ex)
            {
                ReportUtilities.ACADMsgBox(ex.Message, null, MsgBoxStyle.ApplicationModal);
                return;
            }

            // Open default browser
            ReportUtilities.OpenFileByDefaultBrowser(m_ctlSavePath.SavePath);
        }

        /// <summary>
        /// The help button handler and the F1 HelpRequested event open the same help topic.
        /// </summary>
        private void Button_Help_Click(object sender, EventArgs e)
        {
            openHelp();
        }

        private void ReportForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            openHelp();
        }

        /// <summary>
        /// Escape also reaches this handler, because Done is the form's CancelButton.
        /// </summary>
        private void Button_Done_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the whole HTML document in order: the opening tags, a page header with the title,
        /// a centered top-level heading, the user settings table and then the data table; HtmlEnd
        /// closes the document.
        /// </summary>
        private void WriteHtmlReport(string tempFileName)
        {
            ReportWriter rw = new ReportWriter(tempFileName);
            rw.HtmlBegin();
            rw.RenderHeader(Report.My.Resources.ProjectResources.AlignRelationReport_Html_Title);
            rw.RenderH(Report.My.Resources.ProjectResources.AlignRelationReport_Html_Title, 1, "center");

            RenderUserSetting(rw);
            AppendReport(rw);

            rw.HtmlEnd();
        }

        /// <summary>
        /// Renders a full-width table of the header fields, read from the text boxes when the
        /// report is built: ID No and County - Route on the first row, Description and PM on the
        /// second, and Author alone on the third. The cell labels match the labels shown on the
        /// form.
        /// </summary>
        public void RenderUserSetting(ReportWriter rw)
        {
            string ContractNo = string.Empty;
            string Route = string.Empty;
            string CoRtePm = string.Empty;
            string Annotation = string.Empty;
            string csAuthor = string.Empty;

            try
            {
                ContractNo = TextBox_ContractNo.Text;
                Route = TextBox_Route.Text;
                CoRtePm = TextBox_CoRtePm.Text;
                Annotation = TextBox_Annotation.Text;
                csAuthor = Textbox_Author.Text;
                // The TableBegin arguments are a border of 0 and a width of 100%.
                rw.TableBegin("0", "100%");
                rw.TrBegin();
                rw.RenderTd("ID No: " + ContractNo, true, "left");
                rw.RenderTd("County - Route: " + Route, true, "left");
                rw.TrEnd();
                rw.TrBegin();
                rw.RenderTd("Description: " + Annotation, true, "left");
                rw.RenderTd("PM: " + CoRtePm, true, "left");
                rw.TrEnd();
                rw.TrBegin();
                rw.RenderTd("Author: " + csAuthor, true, "left");
                rw.TrEnd();
                rw.TableEnd();
            }
            catch (Exception ex)
            {
            }
        }

        private void AppendReport(ReportWriter rw)
        {
            rw.RenderHr();
            // Display data in a table at the report window
            string sTable = string.Empty;
            bool bHasProfile;
            if ((string.Compare(Combo_Profile.Text, "<none>") == 0) | (string.Compare(Combo_OffsetProfile.Text, "<none>") == 0))
                bHasProfile = false;
            else
                bHasProfile = true;
            // Both lists are single-select, so SelectedItems[0] is the only selected item; it
            // throws if a list has no selection.
            string alignment1 = m_lvMain.SelectedItems[0].SubItems[(int)LvCol.kName].Text;
            string alignment2 = m_lvOffset.SelectedItems[0].SubItems[(int)LvCol.kName].Text;

            // Call to extract all the profile data for report
            AlignOffset_ExtractData.ExtractData(alignment1, alignment2, Combo_Profile.SelectedIndex, Combo_OffsetProfile.SelectedIndex, 
                TextBox_StartStation.Text, TextBox_EndStation.Text, System.Convert.ToDouble(NumericUpDown_StationInc.Value), CheckBoxGeometryPoints.Checked, Conversions.ToString(m_sStaDelim));

            // Display header
            AlignOffset_ExtractData.AlignmentData align = null;
            string csAlign1Sta;
            string csAlign2Sta;
            // An alignment with station equations gets a header that names both the raw and the
            // equation form, which matches the 'raw | equation' cells its rows contain.
            if (AlignOffset_ExtractData._bAlign1HasStaEq == true)
                csAlign1Sta = "[Raw Station] | [Station w/Equation]";
            else
                csAlign1Sta = "Station";
            if (AlignOffset_ExtractData._bAlign2HasStaEq == true)
                csAlign2Sta = "[Raw Station] | [Station w/Equation]";
            else
                csAlign2Sta = "Station";
            // Opens the data table with raw markup instead of TableBegin, so the table gets an id
            // and a width of 100%.
            sTable = @"<TABLE id=ID_ProfileTable borderoAlignment='0' width=""100%"" >";
            rw.Render(sTable, false);
            // The first two rows hold the alignment and profile names above their columns, then
            // the column headings; the blank trailing cells pad the name row to the 6 or 3 columns
            // of the data rows.
            if (bHasProfile)
            {
                // Alignment Name
                rw.TrBegin();
                rw.RenderTd(alignment1, true, "center");
                rw.RenderTd(Combo_Profile.Text, true, "center");
                rw.RenderTd(alignment2, true, "center");
                rw.RenderTd(Combo_OffsetProfile.Text, true, "center");
                rw.RenderTd(" ", false, "left");
                rw.RenderTd(" ", false, "left");
                rw.TrEnd();
                // Header
                rw.TrBegin();
                rw.RenderTd(csAlign1Sta, true, "center");
                rw.RenderTd("Elevation", true, "center");
                rw.RenderTd(csAlign2Sta, true, "center");
                rw.RenderTd("Elevation", true, "center");
                rw.RenderTd("Offset", true, "center");
                rw.RenderTd("Delta Z", true, "center");
                rw.TrEnd();
            }
            else
            {
                // Alignment Name
                rw.TrBegin();
                rw.RenderTd(alignment1, true, "center");
                rw.RenderTd(alignment2, true, "center");
                rw.RenderTd(" ", false, "left");
                rw.TrEnd();
                // Header
                rw.TrBegin();
                rw.RenderTd(csAlign1Sta, true, "center");
                rw.RenderTd(csAlign2Sta, true, "center");
                rw.RenderTd("Offset", true, "center");
                rw.TrEnd();
            }
            
            // Blank line
            if (bHasProfile)
            {
                // Empty spacer row with as many cells as a data row.
                rw.TrBegin();
                rw.RenderTd(" ", false, "left");
                rw.RenderTd(" ", false, "left");
                rw.RenderTd(" ", false, "left");
                rw.RenderTd(" ", false, "left");
                rw.RenderTd(" ", false, "left");
                rw.RenderTd(" ", false, "left");
                rw.TrEnd();
            }
            else
            {
                rw.TrBegin();
                rw.RenderTd(" ", false, "left");
                rw.RenderTd(" ", false, "left");
                rw.RenderTd(" ", false, "left");
                rw.TrEnd();
            }

            // Rows come out in the enumeration order of _data's keys, and each entry is cast to
            // AlignmentData. For example, with profiles and with equations only on the first
            // alignment, a row's cells are 'Sta1_Raw | Sta1_Eq', Elev1, Sta2_Raw, Elev2, Offset
            // and DeltaZ.
            foreach (var dKey in AlignOffset_ExtractData._data.Keys)
            {
                align = (AlignOffset_ExtractData.AlignmentData)AlignOffset_ExtractData._data[dKey];
                // Station - Elev - Station - Elev - Offset - Delta Z
                rw.TrBegin();
                if (bHasProfile)
                {
                    if (AlignOffset_ExtractData._bAlign1HasStaEq == true)
                        rw.RenderTd(align.Sta1_Raw + " | " + align.Sta1_Eq, false, "center");
                    else
                        rw.RenderTd(align.Sta1_Raw, false, "center");
                    rw.RenderTd(align.Elev1, false, "center");
                    if (AlignOffset_ExtractData._bAlign2HasStaEq == true)
                        rw.RenderTd(align.Sta2_Raw + " | " + align.Sta2_Eq, false, "center");
                    else
                        rw.RenderTd(align.Sta2_Raw, false, "center");
                    rw.RenderTd(align.Elev2, false, "center");
                    rw.RenderTd(align.Offset, false, "center");
                    rw.RenderTd(align.DeltaZ, false, "center");
                }
                else
                {
                    if (AlignOffset_ExtractData._bAlign1HasStaEq == true)
                        rw.RenderTd(align.Sta1_Raw + " | " + align.Sta1_Eq, false, "center");
                    else
                        rw.RenderTd(align.Sta1_Raw, false, "center");
                    if (AlignOffset_ExtractData._bAlign2HasStaEq == true)
                        rw.RenderTd(align.Sta2_Raw + " | " + align.Sta2_Eq, false, "center");
                    else
                        rw.RenderTd(align.Sta2_Raw, false, "center");
                    rw.RenderTd(align.Offset, false, "center");
                }
                rw.TrEnd();
            }
            // Closes the data table and adds a rule and a line break after it.
            sTable = "</Table><HR/>";
            rw.Render(sTable, false);
            rw.RenderBr();
        }

        /// <summary>
        /// Opens the help topic registered under this ID through ReportApplication.InvokeHelp.
        /// </summary>
        private void openHelp()
        {
            ReportApplication.InvokeHelp("IDH_AECC_REPORTS_CREATE_PI_STATION_REPORT");
        }

        /// <summary>
        /// Disables Create Report while both lists select the same alignment name, so a report is
        /// built only for two distinct alignments; both selection handlers call this.
        /// </summary>
        private void CheckAlignments()
        {
            if (string.Compare(m_lvMain.SelectedItems[0].SubItems[(int)LvCol.kName].Text, m_lvOffset.SelectedItems[0].SubItems[(int)LvCol.kName].Text) == 0)
                Button_CreateReport.Enabled = false;
            else
                Button_CreateReport.Enabled = true;
        }

        /// <summary>
        /// Converts the temporary HTML file into a Word document at fileTo through Word automation.
        /// The steps are: open the HTML read-only, set portrait pages and margins, write a tabbed
        /// page header, write a footer with file name, author, units, time and page numbers, remove
        /// horizontal lines, mark table heading rows, and save in Word document format. Exceptions
        /// go back to the caller, and the finally block closes the document and quits Word whether
        /// or not a step failed.
        /// </summary>
        private void ConvertToDoc(string fileFrom, string fileTo)
        {
            Word.Application wordApp = null;
            Word.Document wordDoc = null;
            // Missing.Value fills the optional COM parameters that the Word interop methods take
            // by position.
            object oMissing = System.Reflection.Missing.Value;

            try
            {
                wordApp = new Word.Application();
                // Suppresses Word's alert dialogs, which would otherwise stop an automated Word
                // instance that nobody sees.
                wordApp.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;

                Word.Documents wordDocs = wordApp.Documents;
                // The third argument opens the HTML read-only; the result is written with SaveAs
                // and is never saved back to fileFrom.
                wordDoc = wordDocs.Open(fileFrom,
                    oMissing, true, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);

                // The document is switched to web layout while it is edited and back to normal
                // view just before saving.
                wordDoc.ActiveWindow.View.Type = Word.WdViewType.wdWebView;

                // An existing target file is deleted first, so SaveAs writes a new file at that
                // path.
                if (File.Exists(fileTo))
                    File.Delete(fileTo);

                wordDoc.PageSetup.Orientation = Word.WdOrientation.wdOrientPortrait;

                // set column lengths
                Int32 ContractCol = (Int32)System.Math.Round((double)wordApp.InchesToPoints((float)7.5)); // max size
                // InchesToPoints works at 72 points per inch, so 7.5 in is 540 points and 5.5 in
                // is 396 points; descCol becomes the footer's right tab stop.
                Int32 descCol = (Int32)System.Math.Round((double)wordApp.InchesToPoints((float)5.5));

                // Adjust the white space around the edges.
                foreach (Word.Section wordSection in wordDoc.Sections)
                {
                    // Margins are 1 in (72 pt) at the top and 0.5 in (36 pt) on the other sides;
                    // the header sits 1 in from the top edge and the footer 0.25 in (18 pt) from
                    // the bottom edge.
                    wordSection.PageSetup.TopMargin = wordApp.InchesToPoints((float)1.00);
                    wordSection.PageSetup.RightMargin = wordApp.InchesToPoints((float)0.50);
                    wordSection.PageSetup.LeftMargin = wordApp.InchesToPoints((float)0.50);
                    wordSection.PageSetup.BottomMargin = wordApp.InchesToPoints((float)0.50);
                    wordSection.PageSetup.HeaderDistance = wordApp.InchesToPoints((float)1.00);
                    wordSection.PageSetup.FooterDistance = wordApp.InchesToPoints((float)0.25);
                }

                string csCoRtePm = TextBox_CoRtePm.Text;
                string csAnnotation = TextBox_Annotation.Text;
                string csAuthor = Textbox_Author.Text;
                string csRoute = TextBox_Route.Text;
                string csDistUnit = string.Empty;
                string ContractNo = TextBox_ContractNo.Text;
                string baseName = string.Empty;

                // Unit text for the footer: Meters when the drawing unit is meters; otherwise US
                // Survey Feet when the foot-to-meter flag selects survey feet, and International
                // Feet for any other flag.
                AeccXLand.AeccSettingsUnitZone unitZone = ReportApplication.AeccXDocument.Settings.DrawingSettings.UnitZoneSettings;
                if (unitZone.DrawingUnits == AeccXLand.AeccDrawingUnitType.aeccDrawingUnitMeters)
                    csDistUnit = "Meters";
                else
                {
                    // default we should always convert has to be Intl Foot.
                    if (unitZone.FootToMeterConversionFlag == AeccXLand.AeccFootToMeterConversionFlag.aeccUseUsSurveyFoot)
                        csDistUnit = "US Survey Feet";
                    else
                        csDistUnit = "International Feet";
                }

                // Drawing names longer than 70 characters are compacted with an ellipsis. The
                // buffer holds 71 characters, and cchMax of 70 counts the terminating null, so the
                // shortened name has at most 69 visible characters.
                baseName = ReportApplication.ActiveDocument.Name.ToString();
                if (baseName.Length > 70)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(71);
                    PathCompactPathEx(sb, baseName, 70, 0);
                    baseName = sb.ToString();
                }


                // Setup page header
                Word.Range wordRng1 = wordDoc.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                // Header tab stops are left at 0, centered at 3.75 in (270 pt) and right at 7.5 in
                // (540 pt), which gives three columns across the 7.5 in text width.
                Word.TabStops wordTab = wordRng1.Paragraphs.TabStops;
                wordTab.ClearAll();
                wordTab.Add(0, Word.WdTabAlignment.wdAlignTabLeft, Word.WdTabLeader.wdTabLeaderSpaces);
                wordTab.Add(wordApp.InchesToPoints((float)3.75), Word.WdTabAlignment.wdAlignTabCenter, Word.WdTabLeader.wdTabLeaderSpaces);
                wordTab.Add(wordApp.InchesToPoints((float)7.5), Word.WdTabAlignment.wdAlignTabRight, Word.WdTabLeader.wdTabLeaderSpaces);
                wordRng1.Font.Size = 10;
                // InsertBefore prepends, so these calls run back to front. Traced through, the
                // header reads 'Id: <ID No>', tab, 'Alignment Offset Report', tab, the route, a
                // newline, then 'Project Description: <description>', two tabs, the PM value and a
                // newline.
                wordRng1.InsertBefore(csCoRtePm + "\r\n");
                wordRng1.InsertBefore("Project Description: " + csAnnotation + "\t\t");
                wordRng1.InsertBefore(csRoute + "\r\n");
                wordRng1.InsertBefore("Alignment Offset Report\t");
                wordRng1.InsertBefore("Id: " + ContractNo + "\t");

                // Setup page footer
                Word.Range rngFooter = wordDoc.Sections[1].Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                rngFooter.Font.Size = 10;

                // The footer is also built back to front. The NumPages field goes in first and '
                // of ' is prepended to it; the range is then collapsed to its start and the Page
                // field is added there, so the footer ends with the page number, ' of ' and the
                // page count. Text prepended after that lands in front: file name and author on
                // the first line, then units and the current local time.
                Word.Fields wordFields = rngFooter.Fields;
                wordFields.Add(rngFooter, oMissing, "NumPages", false);
                rngFooter.InsertBefore(" of ");
                rngFooter.Collapse(Word.WdCollapseDirection.wdCollapseStart);
                wordFields = rngFooter.Fields;
                wordFields.Add(rngFooter, oMissing, "Page ", false);
                rngFooter.InsertBefore("\t");
                rngFooter.InsertBefore(System.DateTime.Now.ToString() + "\r\n");
                rngFooter.InsertBefore("Project units: " + csDistUnit + "\t");
                rngFooter.InsertBefore("Generated by: " + csAuthor + "\r\n");
                rngFooter.InsertBefore("Filename: " + baseName + "\t");
                // Footer tab stops are left at 0 and right at descCol (396 pt), so the second item
                // on each footer line is right-aligned there.
                Word.TabStops wordTab1 = rngFooter.Paragraphs.TabStops;
                wordTab1.ClearAll();
                wordTab1.Add(0, Word.WdTabAlignment.wdAlignTabLeft, Word.WdTabLeader.wdTabLeaderSpaces);
                wordTab1.Add(descCol, Word.WdTabAlignment.wdAlignTabRight, Word.WdTabLeader.wdTabLeaderSpaces);
                // Inline shapes of the horizontal-line type, such as the ones the HTML rules
                // produce, are deleted from the document.
                foreach (Word.InlineShape wordShape in wordDoc.InlineShapes)
                {
                    if (wordShape.Type == Word.WdInlineShapeType.wdInlineShapeHorizontalLine)
                    {
                        wordShape.Delete();
                    }
                }

                // HeadingFormat -1 is true in Word, so rows 1 and 2 of the document's first table
                // repeat at the top of each page; row 2 also gets a visible bottom border.
                Word.Table Table1 = wordDoc.Tables[1];
                Table1.Rows[1].HeadingFormat = -1;
                Table1.Rows[2].HeadingFormat = -1;
                Table1.Rows[2].Borders[Word.WdBorderType.wdBorderBottom].Visible = true;
                wordDoc.ActiveWindow.View.Type = Word.WdViewType.wdNormalView;
                wordDoc.SaveAs(fileTo, Word.WdSaveFormat.wdFormatDocument, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
            }
            catch (Exception ex)
            {
                // Rethrows the exception unchanged, so Button_CreateReport_Click shows its
                // message; the finally block runs before that.
                throw;
            }
            finally
            {
                // The document is closed before the application that owns it quits, and each
                // reference is set to null afterward.
                if (wordDoc != null)
                {
                    ((Word._Document)wordDoc).Close(oMissing, oMissing, oMissing);
                    wordDoc = null;
                }

                if (wordApp != null)
                {
                    ((Word._Application)wordApp).Quit(oMissing, oMissing, oMissing);
                    wordApp = null;
                }
            }
        }

        // when main alignment item is selected
        private void m_lvMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Makes the check marks mirror the selection, finds the selected alignment by name in
            // the drawing and hands its COM object to both main station box controllers; afterward
            // it updates the Create Report state and refills the main profile combo.
            try
            {
                foreach (ListViewItem lvItem in m_lvMain.Items)
                {
                    if (lvItem.Selected == false)
                    {
                        lvItem.Checked = false;
                    }
                    else
                    {
                        // this is here to make sure whether or not it was the mouse,
                        // or the keyboard that changed the highlight, the checkbox
                        // will follow in turn.
                        lvItem.Checked = true;

                        // get station for this alignment
                        Autodesk.AutoCAD.ApplicationServices.Document adDoc = CoreApp.DocumentManager.MdiActiveDocument;
                        // Same read-only lookup by name as FillProfileList, ending at the first
                        // exact match.
                        Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection docAligns = CivilApplication.ActiveDocument.GetAlignmentIds();
                        Autodesk.AutoCAD.DatabaseServices.Transaction tr = adDoc.TransactionManager.StartTransaction();
                        Alignment alAlign = null;
                        try
                        {
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId alignmentId in docAligns)
                            {
                                alAlign = (Alignment)tr.GetObject(alignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                if (string.Compare(alAlign.Name, m_lvMain.SelectedItems[0].SubItems[(int)LvCol.kName].Text) == 0)
                                {
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            tr.Dispose();
                        }

                        // Both station boxes are pointed at the COM object of the alignment found
                        // above.
                        m_ctbMainStartSta.Alignment = (AeccXLand.IAeccAlignment)alAlign.AcadObject;
                        m_ctbMainEndSta.Alignment = (AeccXLand.IAeccAlignment)alAlign.AcadObject;
                    }
                }

                // Runs after the check marks are updated, so the Create Report state and the
                // profile list reflect the new selection.
                CheckAlignments();
                string alignmentName = m_lvMain.SelectedItems[0].SubItems[(int)LvCol.kName].Text;
                ComboBox profileCombo = Combo_Profile;
                FillProfileList(alignmentName, ref profileCombo);
                Combo_Profile = profileCombo;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Keeps each item's check mark equal to its selected state: unchecking the selected item
        /// checks it again, and checking any other item unchecks it. Setting Checked can raise
        /// ItemChecked again, but that event then finds the value already matching the selection.
        /// </summary>
        private void m_lvMain_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Selected == false)
            {
                e.Item.Checked = false;
            }
            else
            {
                // this is here to make sure whether or not it was the mouse,
                // or the keyboard that changed the highlight, the checkbox
                // will follow in turn.
                e.Item.Checked = true;
            }
        }

        // when offset alignment item is selected
        private void m_lvOffset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same check-mark syncing as the main list, without touching any station boxes. It
            // then updates the Create Report state and refills the offset profile combo for the
            // newly selected alignment.
            try
            {
                foreach (ListViewItem lvItem in m_lvOffset.Items)
                {
                    if (lvItem.Selected == false)
                    {
                        lvItem.Checked = false;
                    }
                    else
                    {
                        // this is here to make sure whether or not it was the mouse,
                        // or the keyboard that changed the highlight, the checkbox
                        // will follow in turn.
                        lvItem.Checked = true;
                    }
                }

                CheckAlignments();
                string csOffAlign = m_lvOffset.SelectedItems[0].SubItems[(int)LvCol.kName].Text;
                ComboBox profileCombo = Combo_OffsetProfile;
                FillProfileList(csOffAlign, ref profileCombo);
                Combo_OffsetProfile = profileCombo;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same rule as m_lvMain_ItemChecked, applied to the offset list.
        /// </summary>
        private void m_lvOffset_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Selected == false)
            {
                e.Item.Checked = false;
            }
            else
            {
                // this is here to make sure whether or not it was the mouse,
                // or the keyboard that changed the highlight, the checkbox
                // will follow in turn.
                e.Item.Checked = true;
            }
        }
    }
}
