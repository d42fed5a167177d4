/*
 * A modal dialog that gathers the settings for a quick report: a file name template and output
 * type, a title cell template, a choice between the explorer's layout style and a separate custom
 * one, a report style, and whether object and sub-object tables are included. The constructor
 * stores clones of the incoming styles together with the current and reset values. The Load
 * handler fills and localizes the controls and only then subscribes the change handlers. While the
 * user edits, those handlers keep the internal fields and the preview texts in step. On OK the
 * dialog checks that at least one table is enabled, then writes the output file name and file type
 * for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls.UI;
//-----------------------------------------------------------------

namespace ObreRel.C3D.ProjectExplorer
{
    //-----------------------------------------------------------------
    class QuickReportForm : Form
    {
        // For passing data into this window
        internal LayoutStyle layoutStyle_quickReport;
        internal ReportStyle reportStyle_quickReport;
        internal LayoutStyle layoutStyle_explorerUI;
        internal string strFileNameTemplate;
        internal string strTitleCellTemplate;
        internal ReportOutputType fileType;
        internal bool useSpecificLayoutStyle;
        /// <summary>
        /// Values restored by btnRestore_Click; they are never changed after construction.
        /// </summary>
        string strFileNameTemplateReset;
        string strTitleCellTemplateReset;
        ReportOutputType fileTypeReset;

        // Options for the ReportStyle
        readonly Color clrGrayedOut;
        readonly Color clrEditableText;
        readonly bool showCategoryLabels;
        /// <summary>
        /// Starting folders handed to the layout and report style editors.
        /// </summary>
        string lastLayoutStylePath;
        string lastReportStylePath;

        // Object being displayed in the ProjectExplorer
        string selectedObjectName;

        // For passing data out of this window
        internal string strOutputFileName = string.Empty;

        // For storing the tab last visited in the User Layout Style
        private string selectedTabName = "tPageAlignments";

        // For displaying
        bool needToClarifySourceOfSpecificLayoutStyle;

        // Designer controls
        private IContainer components;
        private Button btnCancel;
        private Button btnOk;
        private Button btnEditLayoutStyle;
        private GroupBox gbLayoutStyle;
        private Button btnEditReportStyle;
        private GroupBox gbReportStyle;
        private Label lbReportStyleSummary;
        private GroupBox groupBox1;
        private ComboBox cbFileNameTemplate;
        private Label lbFileType;
        private ComboBox cbFileType;
        private Label lbActualFileName;
        private Label lbFileNameTemplate;
        private Button btnRestore;
        private RadioButton rbSpecificLayoutStyle;
        private RadioButton rbExplorerLayoutStyle;
        private GroupBox gbTitleRowOptions;
        private Panel pnTitleCellText;
        private TextBox tbTitleCellText;
        private ComboBox cbTitleCellTemplate;
        private Label lbTitleCellTemplate;
        /// <summary>
        /// Unlike the other designer controls these two are internal. In btnOk_Click their
        /// SelectedValue is cast to int, and 0 on both blocks OK.
        /// </summary>
        internal ComboBox cbUseObjectTable;
        internal ComboBox cbUseSubObjectTable;

        internal QuickReportForm(

            LayoutStyle _uiLayoutStyle,
            LayoutStyle _layoutStyleForQuickReport,
            ReportStyle _reportStyleForQuickReport,
            string _selectedTabName,
            Color _clrGrayedOut,
            Color _clrEditableText,
            bool _showCategoryLabels,
            string _lastLayoutStylePath,
            string _lastReportStylePath,
            string _quickReportFileNameTemplate,
            string _selectedObjectName,
            ReportOutputType _fileType,
            bool _useSpecificLayoutStyle,

            ReportOutputType _fileTypeReset,
            string _quickReportFileNameTemplateReset,
            bool _quickReportPreviouslyGeneratedInThisSession,
            string _quickReportTitleCellTemplate,
            string _quickReportTitleCellTemplateReset
            )
        {
            // Each style is cloned on entry. The dialog then edits or replaces only these fields,
            // which hold the result when it closes.
            layoutStyle_explorerUI = _uiLayoutStyle.Clone();
            reportStyle_quickReport = _reportStyleForQuickReport.Clone();
            layoutStyle_quickReport = _layoutStyleForQuickReport.Clone();

            strFileNameTemplate = _quickReportFileNameTemplate;
            strFileNameTemplateReset = _quickReportFileNameTemplateReset;

            strTitleCellTemplate = _quickReportTitleCellTemplate;
            strTitleCellTemplateReset = _quickReportTitleCellTemplateReset;

            fileType = _fileType;
            fileTypeReset = _fileTypeReset;

            this.selectedTabName = _selectedTabName;
            this.selectedObjectName = _selectedObjectName;
            this.clrGrayedOut = _clrGrayedOut;
            this.clrEditableText = _clrEditableText;
            this.showCategoryLabels = _showCategoryLabels;
            this.lastLayoutStylePath = _lastLayoutStylePath;
            this.lastReportStylePath = _lastReportStylePath;

            this.useSpecificLayoutStyle = _useSpecificLayoutStyle;

            // True until the user first picks the custom layout style, in a session with no
            // earlier quick report. At that point rbExplorerLayoutStyle_CheckedChanged asks
            // whether to keep a stored custom style that differs from the explorer's.
            needToClarifySourceOfSpecificLayoutStyle = !_quickReportPreviouslyGeneratedInThisSession;

            // The controls are created here but filled only in quickReportForm_Load, after all
            // fields above are set.
            InitializeComponent();
        }
        //-----------------------------------------------------------------
        void localizeUI()
        {
            // Define form title
            this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_CreateQuickReport"));

            groupBox1.Text = Localizer.GetString("QRUI_File_Name_for_Quick_Report");
            lbFileNameTemplate.Text = Localizer.GetString("QRUI_File_Name_Template");
            // Cleared here because quickReportForm_Load calls this method and afterwards writes
            // the real previews into both controls.
            lbActualFileName.Text = string.Empty;
            lbFileType.Text = Localizer.GetString("QRUI_File_Type");

            gbTitleRowOptions.Text = Localizer.GetString("QRUI_TitleCellText");
            lbTitleCellTemplate.Text = Localizer.GetString("QTUI_Title_Cell_Text_Template");
            tbTitleCellText.Text = string.Empty;

            rbExplorerLayoutStyle.Text = Localizer.GetString("QRUI_Use_Layout_of_ProjectExplorer_Window");
            rbSpecificLayoutStyle.Text = Localizer.GetString("QRUI_Use_custom_Layout_Style");
            gbLayoutStyle.Text = Localizer.GetString("QRUI_Layout_Style_for_Quick_Report");
            btnEditLayoutStyle.Text = Localizer.GetString("QRUI_Edit_Layout_Style_Open");

            gbReportStyle.Text = Localizer.GetString("QRUI_Report_Style_for_Quick_Report");
            btnEditReportStyle.Text = Localizer.GetString("QRUI_Edit_Report_Style_Open");

            btnRestore.Text = Localizer.GetString("QRUI_Restore_Defaults");

            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }
        //-----------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both combos at value 0 would produce a report with no table at all.
            if ((int)cbUseObjectTable.SelectedValue == 0 && (int)cbUseSubObjectTable.SelectedValue == 0)
            {
                CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    Localizer.GetString("ERR_ObjectTableAndSubObjectTableDisabled"));

                // btnOk has DialogResult.OK, which would close the form after this handler.
                // Resetting it to None keeps the dialog open so the user can fix the selection.
                this.DialogResult = DialogResult.None;

                return;
            }

            // The caller gets the name without an extension; the extension is shown only in the
            // preview label. The combo index is taken as the enum value, the same mapping used in
            // quickReportForm_Load and btnRestore_Click.
            strOutputFileName = getActualFileName(cbFileNameTemplate.Text, false);
            fileType = (ReportOutputType)cbFileType.SelectedIndex;
        }
        //-----------------------------------------------------------------
        private void quickReportForm_Load(
            object sender,
            EventArgs e)
        {
            Dictionary<int, string> reportFileTypeDictionary = new Dictionary<int, string>();

            // Builds an int-keyed dictionary that pairs each ReportOutputType value with its
            // localized display text.
            foreach (KeyValuePair<int, string> item in NetApi.GetEnumAsDictionary(ReportOutputType.TxtFile))
            {
                reportFileTypeDictionary.Add(item.Key, CvxLocalize.ReportFileTypeEnumToText((ReportOutputType)item.Key));
            }

            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbFileType, reportFileTypeDictionary);
            // Relies on the combo order matching the enum's integer values.
            cbFileType.SelectedIndex = (int)fileType;

            string[] fileNameVariables = CvxDataGridTools.GetFileNameVariablesForQuickReportsAsStrings();
            cbFileNameTemplate.Items.Clear();
            cbFileNameTemplate.Items.AddRange(fileNameVariables);

            // Set before the TextChanged handlers are subscribed below, so filling the form does
            // not run them.
            cbFileNameTemplate.Text = strFileNameTemplate;

            string[] tableCaptionVariables = CvxDataGridTools.GetTitleCellVariablesForQuickTablesAsStrings();
            cbTitleCellTemplate.Items.Clear();
            cbTitleCellTemplate.Items.AddRange(tableCaptionVariables);

            cbTitleCellTemplate.Text = strTitleCellTemplate;

            // localizeUI clears the two preview controls, so the previews must be computed after
            // it.
            localizeUI();

            lbReportStyleSummary.Text = reportStyle_quickReport.ToSummary();

            // Example: if the template expands and sanitizes to "Report" and CsvFile is selected,
            // the label shows "Report.csv".
            lbActualFileName.Text = getActualFileName(strFileNameTemplate, true);
            tbTitleCellText.Text = CvxUtilities.GetActualTableCaption(strTitleCellTemplate, selectedObjectName);

            rbExplorerLayoutStyle.Checked = !useSpecificLayoutStyle;
            rbSpecificLayoutStyle.Checked = useSpecificLayoutStyle;
            // The edit button is usable only while the custom layout style is chosen;
            // rbExplorerLayoutStyle_CheckedChanged keeps it in step.
            btnEditLayoutStyle.Enabled = rbSpecificLayoutStyle.Checked;

            // Both table combos start at UseDataColumns. Their SelectedIndexChanged handlers were
            // wired in InitializeComponent, so they may already run during filling.
            CvxUtilities.ApplyBaseObjectTableLayoutEnumToComboBox(cbUseObjectTable, BaseObjectTableLayout.UseDataColumns);
            CvxUtilities.ApplySubObjectTableLayoutEnumToComboBox(cbUseSubObjectTable, SubObjectTableLayout.UseDataColumns);

            cbTitleCellTemplate.TextChanged += cbTitleCellTemplate_TextChanged;
            cbFileNameTemplate.TextChanged += cbFileNameTemplate_TextChanged;
            cbFileType.SelectedIndexChanged += cbFileType_SelectedIndexChanged;
            // Only the explorer radio is subscribed. Both radios sit in gbLayoutStyle, so checking
            // either one unchecks the other and raises this event.
            rbExplorerLayoutStyle.CheckedChanged += rbExplorerLayoutStyle_CheckedChanged;

            // Sets OK's enabled state from the final table combo selections.
            updateUiSelections();
        }
        //-----------------------------------------------------------------
        private void rbExplorerLayoutStyle_CheckedChanged(object sender, EventArgs e)
        {
            // Read from the other radio, because this event fires both when the explorer radio is
            // checked and when it is unchecked.
            useSpecificLayoutStyle = rbSpecificLayoutStyle.Checked;

            btnEditLayoutStyle.Enabled = rbSpecificLayoutStyle.Checked;

            if (needToClarifySourceOfSpecificLayoutStyle && rbSpecificLayoutStyle.Checked)
            {
                // The question appears only when the stored quick report style differs from the
                // explorer's. Yes keeps the stored style; No replaces it with a fresh clone of the
                // explorer style.
                if (!layoutStyle_quickReport.Equals(layoutStyle_explorerUI))
                {
                    // Found that the stored QuickReport layoutstyle is already edited
                    if (MessageBox.Show(
                        Localizer.GetString("WARN_LayoutStyleForReportsPreviouslyEdited")
                        + "\n\n" + Localizer.GetString("WARN_QueryRetrieveLayoutStyle"),
                        Localizer.GetString("AAA_ProductName"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        layoutStyle_quickReport = layoutStyle_explorerUI.Clone();
                    }
                }

                // Cleared in both outcomes, so the question is asked at most once per dialog.
                needToClarifySourceOfSpecificLayoutStyle = false;
            }
        }
        //-----------------------------------------------------------------
        private void btnEditLayoutStyle_Click(object sender, EventArgs e)
        {
            // Opens the layout editor on the tab last visited. The edited style is taken only when
            // that editor returns OK; Cancel leaves layoutStyle_quickReport unchanged.
            using (var lsf = new LayoutStyleForm(
                layoutStyle_quickReport,
                this.selectedTabName,
                this.clrEditableText,
                showCategoryLabels,
                string.Empty,
                false,
                lastLayoutStylePath,
                CvxListViewContentType.Null,
                NetApi.GetAcadDocumentNameNoExtensionOrPath()
                ))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, lsf, false) == DialogResult.OK)
                {
                    layoutStyle_quickReport = lsf.layoutStyle;
                }
            }
        }
        //-----------------------------------------------------------------
        private void btnEditReportStyle_Click(object sender, EventArgs e)
        {
            // Same pattern as the layout editor. Here the summary label is also refreshed, because
            // it is the only visible trace of the report style.
            using (var rsf = new ReportStyleForm(
                reportStyle_quickReport,
                "tPage_PageOptions",  // Determines which tab page will be brought to the foreground
                clrGrayedOut,
                showCategoryLabels,
                string.Empty,
                false,
                lastReportStylePath,
                NetApi.GetAcadDocumentNameNoExtensionOrPath()
                ))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, rsf, false) == DialogResult.OK)
                {
                    reportStyle_quickReport = rsf.reportStyle;

                    lbReportStyleSummary.Text = reportStyle_quickReport.ToSummary();
                }
            }
        }
        //-----------------------------------------------------------------
        private void cbFileNameTemplate_TextChanged(object sender, EventArgs e)
        {
            // Keeps strFileNameTemplate equal to whatever the combo shows, whether the text is
            // typed or picked from the list.
            strFileNameTemplate = cbFileNameTemplate.Text;

            lbActualFileName.Text = getActualFileName(cbFileNameTemplate.Text, true);
        }
        //-----------------------------------------------------------------
        private string getActualFileName(string template, bool includeFileExtension)
        {
            // Expands the template's variables for the selected object, sanitizes the result for
            // use as a file name, then optionally appends the extension that matches the chosen
            // file type.
            string strValue;
            string fileExtension = string.Empty;

            strValue = CvxUtilities.ConvertQuickReportFileNameVariables(template, selectedObjectName);
            strValue = CvxStringConversions.SanitizeFileName(strValue);

            // An empty name is returned as is, so the preview shows nothing rather than a bare
            // extension such as ".csv". btnOk_Click passes false to get the name without an
            // extension.
            if (strValue.Length == 0 || !includeFileExtension)
            {
                return strValue;
            }

            // A type not listed here adds no extension.
            switch ((ReportOutputType)cbFileType.SelectedValue)
            {
                case ReportOutputType.CsvFile:
                    fileExtension = ".csv";
                    break;
                case ReportOutputType.HtmlFile:
                    fileExtension = ".htm";
                    break;
                case ReportOutputType.TelerikDocxFile:
                    fileExtension = ".docx";
                    break;
                case ReportOutputType.TelerikPdfFile:
                    fileExtension = ".pdf";
                    break;
                case ReportOutputType.TelerikRtfFile:
                    fileExtension = ".rtf";
                    break;
                case ReportOutputType.TelerikXlsxFile:
                    fileExtension = ".xlsx";
                    break;
                case ReportOutputType.TxtFile:
                    fileExtension = ".txt";
                    break;

                case ReportOutputType.JsonFile:
                    fileExtension = ".json";
                    break;
                case ReportOutputType.XmlFile:
                    fileExtension = ".xml";
                    break;
            }

            strValue = strValue + fileExtension;

            return strValue;
        }
        //-----------------------------------------------------------------
        private void cbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the extension depends on the file type, so the preview is rebuilt from the
            // current template.
            lbActualFileName.Text = getActualFileName(cbFileNameTemplate.Text, true);
        }
        //-----------------------------------------------------------------
        private void cbTitleCellTemplate_TextChanged(object sender, EventArgs e)
        {
            strTitleCellTemplate = cbTitleCellTemplate.Text;

            tbTitleCellText.Text = CvxUtilities.GetActualTableCaption(cbTitleCellTemplate.Text, selectedObjectName);
        }
        //-----------------------------------------------------------------
        private void btnRestore_Click(object sender, EventArgs e)
        {
            // A single confirmation resets every setting on the form, including both styles.
            string s1 = Localizer.GetString("WARN_QueryResetStylesForReports");
            string s2 = Localizer.GetString("WARN_WillResetLayoutStyleToMainWindow");

            if (CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                s1 + "\n\n" + s2) != DialogResult.Yes) return;

            strFileNameTemplate = strFileNameTemplateReset;
            // Setting the text also fires cbFileNameTemplate_TextChanged, which stores and
            // previews the same value.
            cbFileNameTemplate.Text = strFileNameTemplateReset;
            // This preview still uses the previous file type. The next line changes cbFileType,
            // and its handler then recomputes the preview with the reset type.
            lbActualFileName.Text = getActualFileName(strFileNameTemplateReset, true);

            cbFileType.SelectedIndex = (int)fileTypeReset;

            strTitleCellTemplate = strTitleCellTemplateReset;
            cbTitleCellTemplate.Text = strTitleCellTemplateReset;
            tbTitleCellText.Text = CvxUtilities.GetActualTableCaption(strTitleCellTemplateReset, selectedObjectName);

            // Value 1 on both combos re-enables both tables, and their SelectedIndexChanged
            // handlers re-enable OK.
            cbUseObjectTable.SelectedValue = 1;
            cbUseSubObjectTable.SelectedValue = 1;

            // Unlike the other settings, the layout reset uses the explorer's current style rather
            // than a stored reset value.
            layoutStyle_quickReport = layoutStyle_explorerUI.Clone();

            // The report style reset is a new default instance with its list variables
            // initialized, not a value passed in by the caller.
            reportStyle_quickReport = new ReportStyle();
            reportStyle_quickReport.InitializeListVariables();

            lbReportStyleSummary.Text = reportStyle_quickReport.ToSummary();

            return;
        }
        //-----------------------------------------------------------------
        private void cbUseObjectTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateUiSelections();
        }
        //-----------------------------------------------------------------
        private void cbUseSubObjectTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateUiSelections();
        }
        //-----------------------------------------------------------------
        private void updateUiSelections()
        {
            bool isUsingObjectTable;
            bool isUsingSubObjectTable;

            // Index 0 counts as "table not used". OK stays enabled while at least one combo is
            // past that entry.
            isUsingObjectTable = (cbUseObjectTable.SelectedIndex > 0);
            isUsingSubObjectTable = (cbUseSubObjectTable.SelectedIndex > 0);

            btnOk.Enabled = (isUsingObjectTable || isUsingSubObjectTable);
        }
        //-----------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if one was created, before the base
            // form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //-----------------------------------------------------------------
        private void InitializeComponent()
        {
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.btnEditLayoutStyle = new Button();
            this.gbLayoutStyle = new GroupBox();
            this.cbUseObjectTable = new ComboBox();
            this.rbSpecificLayoutStyle = new RadioButton();
            this.rbExplorerLayoutStyle = new RadioButton();
            this.btnEditReportStyle = new Button();
            this.gbReportStyle = new GroupBox();
            this.lbReportStyleSummary = new Label();
            this.groupBox1 = new GroupBox();
            this.cbFileNameTemplate = new ComboBox();
            this.lbActualFileName = new Label();
            this.cbFileType = new ComboBox();
            this.lbFileNameTemplate = new Label();
            this.lbFileType = new Label();
            this.btnRestore = new Button();
            this.gbTitleRowOptions = new GroupBox();
            this.pnTitleCellText = new Panel();
            this.tbTitleCellText = new TextBox();
            this.cbTitleCellTemplate = new ComboBox();
            this.lbTitleCellTemplate = new Label();
            this.cbUseSubObjectTable = new ComboBox();
            this.gbLayoutStyle.SuspendLayout();
            this.gbReportStyle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbTitleRowOptions.SuspendLayout();
            this.pnTitleCellText.SuspendLayout();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(343, 617);
            this.btnCancel.Margin = new Padding(2, 7, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // btnOk
            //
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(259, 617);
            this.btnOk.Margin = new Padding(2, 7, 2, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            //
            // btnEditLayoutStyle
            //
            this.btnEditLayoutStyle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnEditLayoutStyle.Location = new Point(5, 66);
            this.btnEditLayoutStyle.Name = "btnEditLayoutStyle";
            this.btnEditLayoutStyle.Size = new Size(402, 23);
            this.btnEditLayoutStyle.TabIndex = 2;
            this.btnEditLayoutStyle.Text = "EDIT LAYOUT STYLE";
            this.btnEditLayoutStyle.UseVisualStyleBackColor = true;
            this.btnEditLayoutStyle.Click += new EventHandler(this.btnEditLayoutStyle_Click);
            //
            // gbLayoutStyle
            //
            this.gbLayoutStyle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbLayoutStyle.Controls.Add(this.cbUseSubObjectTable);
            this.gbLayoutStyle.Controls.Add(this.cbUseObjectTable);
            this.gbLayoutStyle.Controls.Add(this.rbSpecificLayoutStyle);
            this.gbLayoutStyle.Controls.Add(this.rbExplorerLayoutStyle);
            this.gbLayoutStyle.Controls.Add(this.btnEditLayoutStyle);
            this.gbLayoutStyle.Location = new Point(11, 241);
            this.gbLayoutStyle.Margin = new Padding(2);
            this.gbLayoutStyle.Name = "gbLayoutStyle";
            this.gbLayoutStyle.Padding = new Padding(2);
            this.gbLayoutStyle.Size = new Size(412, 153);
            this.gbLayoutStyle.TabIndex = 1;
            this.gbLayoutStyle.TabStop = false;
            //
            // cbUseObjectTable
            //
            this.cbUseObjectTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUseObjectTable.FormattingEnabled = true;
            this.cbUseObjectTable.Location = new Point(6, 95);
            this.cbUseObjectTable.Name = "cbUseObjectTable";
            this.cbUseObjectTable.Size = new Size(401, 21);
            this.cbUseObjectTable.TabIndex = 5;
            this.cbUseObjectTable.SelectedIndexChanged += new EventHandler(this.cbUseObjectTable_SelectedIndexChanged);
            //
            // rbSpecificLayoutStyle
            //
            this.rbSpecificLayoutStyle.AutoSize = true;
            this.rbSpecificLayoutStyle.Location = new Point(6, 43);
            this.rbSpecificLayoutStyle.Name = "rbSpecificLayoutStyle";
            this.rbSpecificLayoutStyle.Size = new Size(163, 17);
            this.rbSpecificLayoutStyle.TabIndex = 1;
            this.rbSpecificLayoutStyle.TabStop = true;
            this.rbSpecificLayoutStyle.Text = "USE CUSTOM LAYOUT STYLE";
            this.rbSpecificLayoutStyle.UseVisualStyleBackColor = true;
            //
            // rbExplorerLayoutStyle
            //
            this.rbExplorerLayoutStyle.AutoSize = true;
            this.rbExplorerLayoutStyle.Location = new Point(6, 20);
            this.rbExplorerLayoutStyle.Name = "rbExplorerLayoutStyle";
            this.rbExplorerLayoutStyle.Size = new Size(172, 17);
            this.rbExplorerLayoutStyle.TabIndex = 0;
            this.rbExplorerLayoutStyle.TabStop = true;
            this.rbExplorerLayoutStyle.Text = "USE LAYOUT OF PE WINDOW";
            this.rbExplorerLayoutStyle.UseVisualStyleBackColor = true;
            //
            // btnEditReportStyle
            //
            this.btnEditReportStyle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnEditReportStyle.Location = new Point(5, 20);
            this.btnEditReportStyle.Name = "btnEditReportStyle";
            this.btnEditReportStyle.Size = new Size(402, 23);
            this.btnEditReportStyle.TabIndex = 0;
            this.btnEditReportStyle.Text = "EDIT REPORT STYLE";
            this.btnEditReportStyle.UseVisualStyleBackColor = true;
            this.btnEditReportStyle.Click += new EventHandler(this.btnEditReportStyle_Click);
            //
            // gbReportStyle
            //
            this.gbReportStyle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbReportStyle.Controls.Add(this.lbReportStyleSummary);
            this.gbReportStyle.Controls.Add(this.btnEditReportStyle);
            this.gbReportStyle.Location = new Point(11, 398);
            this.gbReportStyle.Margin = new Padding(2);
            this.gbReportStyle.Name = "gbReportStyle";
            this.gbReportStyle.Padding = new Padding(2);
            this.gbReportStyle.Size = new Size(412, 210);
            this.gbReportStyle.TabIndex = 2;
            this.gbReportStyle.TabStop = false;
            //
            // lbReportStyleSummary
            //
            this.lbReportStyleSummary.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbReportStyleSummary.BorderStyle = BorderStyle.Fixed3D;
            this.lbReportStyleSummary.Location = new Point(5, 49);
            this.lbReportStyleSummary.Margin = new Padding(3);
            this.lbReportStyleSummary.Name = "lbReportStyleSummary";
            this.lbReportStyleSummary.Size = new Size(402, 156);
            this.lbReportStyleSummary.TabIndex = 1;
            //
            // groupBox1
            //
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.cbFileNameTemplate);
            this.groupBox1.Controls.Add(this.lbActualFileName);
            this.groupBox1.Controls.Add(this.cbFileType);
            this.groupBox1.Controls.Add(this.lbFileNameTemplate);
            this.groupBox1.Controls.Add(this.lbFileType);
            this.groupBox1.Location = new Point(11, 11);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(412, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "FILE NAME";
            //
            // cbFileNameTemplate
            //
            this.cbFileNameTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbFileNameTemplate.FormattingEnabled = true;
            this.cbFileNameTemplate.Location = new Point(5, 37);
            this.cbFileNameTemplate.Name = "cbFileNameTemplate";
            this.cbFileNameTemplate.Size = new Size(279, 21);
            this.cbFileNameTemplate.TabIndex = 1;
            //
            // lbActualFileName
            //
            this.lbActualFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbActualFileName.BorderStyle = BorderStyle.Fixed3D;
            this.lbActualFileName.Location = new Point(5, 64);
            this.lbActualFileName.Margin = new Padding(3);
            this.lbActualFileName.Name = "lbActualFileName";
            this.lbActualFileName.Size = new Size(402, 22);
            this.lbActualFileName.TabIndex = 4;
            this.lbActualFileName.TextAlign = ContentAlignment.MiddleLeft;
            //
            // cbFileType
            //
            this.cbFileType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFileType.FormattingEnabled = true;
            this.cbFileType.Location = new Point(290, 37);
            this.cbFileType.Name = "cbFileType";
            this.cbFileType.Size = new Size(117, 21);
            this.cbFileType.TabIndex = 3;
            //
            // lbFileNameTemplate
            //
            this.lbFileNameTemplate.AutoSize = true;
            this.lbFileNameTemplate.Location = new Point(4, 19);
            this.lbFileNameTemplate.Margin = new Padding(2);
            this.lbFileNameTemplate.Name = "lbFileNameTemplate";
            this.lbFileNameTemplate.Size = new Size(113, 13);
            this.lbFileNameTemplate.TabIndex = 0;
            this.lbFileNameTemplate.Text = "FILE NAME TEMPLATE";
            //
            // lbFileType
            //
            this.lbFileType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbFileType.AutoSize = true;
            this.lbFileType.Location = new Point(287, 19);
            this.lbFileType.Margin = new Padding(2);
            this.lbFileType.Name = "lbFileType";
            this.lbFileType.Size = new Size(0, 13);
            this.lbFileType.TabIndex = 2;
            //
            // btnRestore
            //
            this.btnRestore.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRestore.Location = new Point(11, 617);
            this.btnRestore.Margin = new Padding(2, 7, 2, 2);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(120, 23);
            this.btnRestore.TabIndex = 3;
            this.btnRestore.Text = "RESTORE";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            //
            // gbTitleRowOptions
            //
            this.gbTitleRowOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbTitleRowOptions.Controls.Add(this.pnTitleCellText);
            this.gbTitleRowOptions.Controls.Add(this.cbTitleCellTemplate);
            this.gbTitleRowOptions.Controls.Add(this.lbTitleCellTemplate);
            this.gbTitleRowOptions.Location = new Point(11, 111);
            this.gbTitleRowOptions.Margin = new Padding(2);
            this.gbTitleRowOptions.Name = "gbTitleRowOptions";
            this.gbTitleRowOptions.Padding = new Padding(2);
            this.gbTitleRowOptions.Size = new Size(412, 126);
            this.gbTitleRowOptions.TabIndex = 6;
            this.gbTitleRowOptions.TabStop = false;
            this.gbTitleRowOptions.Text = "TITLE CELL";
            //
            // pnTitleCellText
            //
            this.pnTitleCellText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnTitleCellText.Controls.Add(this.tbTitleCellText);
            this.pnTitleCellText.Location = new Point(5, 64);
            this.pnTitleCellText.Name = "pnTitleCellText";
            this.pnTitleCellText.Size = new Size(402, 57);
            this.pnTitleCellText.TabIndex = 4;
            //
            // tbTitleCellText
            //
            this.tbTitleCellText.Dock = DockStyle.Fill;
            this.tbTitleCellText.ForeColor = SystemColors.ControlText;
            this.tbTitleCellText.Location = new Point(0, 0);
            this.tbTitleCellText.Multiline = true;
            this.tbTitleCellText.Name = "tbTitleCellText";
            this.tbTitleCellText.ReadOnly = true;
            this.tbTitleCellText.ScrollBars = ScrollBars.Vertical;
            this.tbTitleCellText.Size = new Size(402, 57);
            this.tbTitleCellText.TabIndex = 3;
            this.tbTitleCellText.Text = "GENERATED TITLE CELL TEXT HERE";
            this.tbTitleCellText.TextAlign = HorizontalAlignment.Center;
            this.tbTitleCellText.WordWrap = false;
            //
            // cbTitleCellTemplate
            //
            this.cbTitleCellTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbTitleCellTemplate.FormattingEnabled = true;
            this.cbTitleCellTemplate.Location = new Point(5, 37);
            this.cbTitleCellTemplate.Name = "cbTitleCellTemplate";
            this.cbTitleCellTemplate.Size = new Size(402, 21);
            this.cbTitleCellTemplate.TabIndex = 1;
            //
            // lbTitleCellTemplate
            //
            this.lbTitleCellTemplate.AutoSize = true;
            this.lbTitleCellTemplate.Location = new Point(5, 19);
            this.lbTitleCellTemplate.Margin = new Padding(2);
            this.lbTitleCellTemplate.Name = "lbTitleCellTemplate";
            this.lbTitleCellTemplate.Size = new Size(85, 13);
            this.lbTitleCellTemplate.TabIndex = 0;
            this.lbTitleCellTemplate.Text = "TITLE CELL TEXT ";
            //
            // cbUseSubObjectTable
            //
            this.cbUseSubObjectTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUseSubObjectTable.FormattingEnabled = true;
            this.cbUseSubObjectTable.Location = new Point(6, 122);
            this.cbUseSubObjectTable.Name = "cbUseSubObjectTable";
            this.cbUseSubObjectTable.Size = new Size(401, 21);
            this.cbUseSubObjectTable.TabIndex = 6;
            this.cbUseSubObjectTable.SelectedIndexChanged += new EventHandler(this.cbUseSubObjectTable_SelectedIndexChanged);
            //
            // QuickReportForm
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(434, 651);
            this.Controls.Add(this.gbTitleRowOptions);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbReportStyle);
            this.Controls.Add(this.gbLayoutStyle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(450, 690);
            this.Name = "QuickReportForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.quickReportForm_Load);
            this.gbLayoutStyle.ResumeLayout(false);
            this.gbLayoutStyle.PerformLayout();
            this.gbReportStyle.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbTitleRowOptions.ResumeLayout(false);
            this.gbTitleRowOptions.PerformLayout();
            this.pnTitleCellText.ResumeLayout(false);
            this.pnTitleCellText.PerformLayout();
            this.ResumeLayout(false);
        }
        //-----------------------------------------------------------------
    }
}
