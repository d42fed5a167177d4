/*
 * A modal dialog that collects the settings for an AutoCAD table. These are a title cell template
 * with a live preview, a layout style (the explorer window's own or a separately edited one), a
 * table style (an existing drawing table style or a custom TableStyle), and object and sub-object
 * table layout choices. The constructor stores the incoming values, and the Load handler fills the
 * combo boxes, picks a drawing table style and sets the radio buttons. Only after that does it
 * attach the change handlers, so those setup assignments do not run them. The choices stay in the
 * internal fields, which the handlers update as the user edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class QuickTableForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts as the preferred style name passed in. Load replaces it with the first listed
        /// style if that name is not in the drawing, and cbTableStyles_SelectedIndexChanged keeps
        /// it in step with the combo afterwards.
        /// </summary>
        internal string acadTableStyleName = string.Empty;

        /// <summary>
        /// The layout style the table will use when the specific layout option is chosen; it is
        /// replaced by the layout editor, by Restore, or by the explorer style when the user
        /// answers No to the prompt.
        /// </summary>
        internal LayoutStyle layoutStyle_quickTable;
        internal TableStyle tableStyle_quickTable;
        /// <summary>
        /// Reference layout from the explorer window, used both as the reset source and for the
        /// equality check before prompting.
        /// </summary>
        internal LayoutStyle layoutStyle_explorerUI;

        /// <summary>
        /// Filled at load from the drawing; the by-name map drives the initial selection, the
        /// by-ObjectId map turns the combo's SelectedValue back into a name.
        /// </summary>
        Dictionary<string, ObjectId> tableStylesByName = new Dictionary<string, ObjectId>();
        Dictionary<ObjectId, string> tableStylesByObjectId = new Dictionary<ObjectId, string>();

        /// <summary>
        /// Passed on to LayoutStyleForm when the layout style is edited.
        /// </summary>
        string selectedTabName = @"tPageAlignments";

        Color clrEditableText;
        bool showCategoryLabels;
        string lastLayoutStylePath;
        string lastTableStylePath;

        internal string strTitleCellTemplate;
        string strFileNameTemplateReset;
        string selectedObjectName;

        internal bool useSpecificLayoutStyle, useSpecificTableStyle;

        /// <summary>
        /// True only when no specific-layout table was generated earlier in the session; it is
        /// cleared the first time the specific layout option is chosen.
        /// </summary>
        bool needToClarifySourceOfSpecificLayoutStyle;

        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnOk;
        private Button btnEditLayoutStyle;
        private GroupBox gbLayoutStyle;
        private GroupBox gbTableStyle;
        private GroupBox groupBox1;
        private ComboBox cbCaptionTemplate;
        private Label lbCaptionTemplate;
        private Button btnRestore;
        private RadioButton rbSpecificLayoutStyle;
        private RadioButton rbExplorerLayoutStyle;
        private Label lbTableStyleSummary;
        private Button btnEditReportStyle;
        private RadioButton rbUseSpecificTableStyle;
        private RadioButton rbAcadTableStyle;
        internal ComboBox cbTableStyles;
        private TextBox tbActualCaption;
        private Panel pnActualCaption;
        internal ComboBox cbUseObjectTable;
        internal ComboBox cbUseSubObjectTable;



        #region Constructor



		internal QuickTableForm(LayoutStyle _uiLayoutStyle, LayoutStyle _layoutStyleForQuickReport, TableStyle _tableStyleForQuickReport,  string _selectedTabName, Color _clrEditableText, bool _showCategoryLabels, string _lastLayoutStylePath, string _lastTableStylePath,  string _quickTableTitleCellTemplate, string _selectedObjectName, bool _useSpecificLayoutStyle, bool _useSpecificTableStyle, string _quickTableTitleCellTemplateReset, bool _quickTableWithSpecificLayoutStylePreviouslyGeneratedInThisSession, string _preferredTableStyle)
        {


            // The dialog works on the objects Clone returns, not on the ones passed in.
            layoutStyle_explorerUI = _uiLayoutStyle.Clone();

            tableStyle_quickTable = _tableStyleForQuickReport.Clone();
            layoutStyle_quickTable = _layoutStyleForQuickReport.Clone();

            strTitleCellTemplate = _quickTableTitleCellTemplate;
            strFileNameTemplateReset = _quickTableTitleCellTemplateReset;

            selectedTabName = _selectedTabName;
            selectedObjectName = _selectedObjectName;

            clrEditableText = _clrEditableText;
            showCategoryLabels = _showCategoryLabels;

            lastLayoutStylePath = _lastLayoutStylePath;
            lastTableStylePath = _lastTableStylePath;

            useSpecificLayoutStyle = _useSpecificLayoutStyle;
            useSpecificTableStyle = _useSpecificTableStyle;
            acadTableStyleName = _preferredTableStyle;

            // Negated, so the retrieve-layout question is asked only when no such table came
            // before in this session.
            needToClarifySourceOfSpecificLayoutStyle = !_quickTableWithSpecificLayoutStylePreviouslyGeneratedInThisSession;
            
            // Must run last among setup steps: the controls do not exist before it, and it
            // attaches the Load handler that finishes initialisation.
            InitializeComponent();
        }

        #endregion



        /// <summary>
        /// This method populates the UI with localized text for all .Text properties for all UI controls.
        /// </summary>
        private void localizeUI()
        {
            this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_CreateAcadTable"));
            
            groupBox1.Text = Localizer.GetString("QTUI_Title_Cell_Text_for_Table");
            lbCaptionTemplate.Text = Localizer.GetString("QTUI_Title_Cell_Text_Template");
            // Cleared here, then refilled by the Load handler right after this method returns.
            tbActualCaption.Text = string.Empty;

            gbLayoutStyle.Text = Localizer.GetString("QTUI_Layout_Style_for_Table");
            rbExplorerLayoutStyle.Text = Localizer.GetString("QTUI_Use_Layout_of_ProjectExplorer");
            rbSpecificLayoutStyle.Text = Localizer.GetString("QTUI_Use_custom_Layout_Style");
            btnEditLayoutStyle.Text = Localizer.GetString("QTUI_Edit_Layout_Style_Open");

            gbTableStyle.Text = Localizer.GetString("QTUI_Table_Style_for_Table");
            rbAcadTableStyle.Text = Localizer.GetString("QTUI_Use_existing_Table_Style");
            rbUseSpecificTableStyle.Text = Localizer.GetString("QTUI_Use_ProjectExplorer_Table_Style");
            btnEditReportStyle.Text = Localizer.GetString("QTUI_Edit_Table_Style_Open");

            btnRestore.Text = Localizer.GetString("QTUI_Restore_Defaults");

            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }
        


        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both combos hold enum-backed values; 0 in both means neither table would be
            // produced. Setting DialogResult to None overrides the button's DialogResult.OK and
            // keeps the dialog open.
            if ((int)cbUseObjectTable.SelectedValue == 0 && (int)cbUseSubObjectTable.SelectedValue == 0)
            {
                CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_ObjectTableAndSubObjectTableDisabled"));
                this.DialogResult = DialogResult.None;
                return;
            }
        }



        private void load_QuickTableForm(object sender, EventArgs e)
        {
            // Populate the 'Caption' combobox with the title cell variables for quick tables:
            string[] strTitleCellVariables = CvxDataGridTools.GetTitleCellVariablesForQuickTablesAsStrings();

            // Clearing first keeps the list from doubling; Text is set after the items, and since
            // this combo is not a DropDownList the template may be free text not in the list.
            cbCaptionTemplate.Items.Clear();
            cbCaptionTemplate.Items.AddRange(strTitleCellVariables);
            cbCaptionTemplate.Text = strTitleCellTemplate;

            localizeUI();

            // Preview and radio states mirror the values passed to the constructor.
            lbTableStyleSummary.Text = tableStyle_quickTable.ToSummary();
            tbActualCaption.Text = CvxUtilities.GetActualTableCaption(strTitleCellTemplate, selectedObjectName);
            rbExplorerLayoutStyle.Checked = !useSpecificLayoutStyle;
            rbSpecificLayoutStyle.Checked = useSpecificLayoutStyle;
            btnEditLayoutStyle.Enabled = rbSpecificLayoutStyle.Checked;

            
            // Both layout combos are filled from their enums with UseDataColumns as the starting
            // choice.
            CvxUtilities.ApplyBaseObjectTableLayoutEnumToComboBox(cbUseObjectTable, BaseObjectTableLayout.UseDataColumns);
            CvxUtilities.ApplySubObjectTableLayoutEnumToComboBox(cbUseSubObjectTable, SubObjectTableLayout.UseDataColumns);

            tableStylesByName = NetApi.GetAcadTableStyleDictionaryByName();
            tableStylesByObjectId = NetApi.GetAcadTableStyleDictionaryByObjectId();
            CvxUtilities.ApplyNameAndObjectIdDictionaryToCombobox(cbTableStyles, tableStylesByName);

            // Example: if the preferred name is missing, index 0 is selected and its display text
            // becomes acadTableStyleName.
            if (tableStylesByName.Count > 0)
            {
                if (tableStylesByName.ContainsKey(acadTableStyleName))
                {
                    cbTableStyles.SelectedValue = tableStylesByName[acadTableStyleName];
                }
                else
                {
                    cbTableStyles.SelectedIndex = 0;
                    acadTableStyleName = cbTableStyles.Text;
                }
            }
            else
            {
                // With no table styles in the drawing, the custom style is forced and both radio
                // buttons are disabled, so the choice cannot be changed.
                useSpecificTableStyle = true;
                rbAcadTableStyle.Enabled = false;
                rbUseSpecificTableStyle.Enabled = false;
            }

            //select radiobuttons depending on preferences chosen:
            rbAcadTableStyle.Checked = !useSpecificTableStyle;
            // The edit button and summary are only active for the custom style, the combo only for
            // an existing one.
            rbUseSpecificTableStyle.Checked = useSpecificTableStyle;
            btnEditReportStyle.Enabled = rbUseSpecificTableStyle.Checked;
            lbTableStyleSummary.Enabled = rbUseSpecificTableStyle.Checked;
            cbTableStyles.Enabled = !rbUseSpecificTableStyle.Checked;


            // 2020-05-01: making sure the below cbFileNameTemplate TextChange method call is done AFTER the above .Text property assignment:
            //             otherwise, when the QuickTableForm is presented to users, the typical <Description> variable text may not be properly interpreted
            //             if a specific selected object name was provided:
            cbCaptionTemplate.TextChanged += cbFileNameTemplate_TextChanged;
            
            // Attached only now, so the Checked and SelectedValue assignments above neither raise
            // the layout prompt nor overwrite acadTableStyleName. One handler per radio pair is
            // enough because both buttons share a group box and toggle together.
            rbExplorerLayoutStyle.CheckedChanged += rbExplorerLayoutStyle_CheckedChanged;
            rbAcadTableStyle.CheckedChanged += rbAcadTableStyle_CheckedChanged;
            cbTableStyles.SelectedIndexChanged += cbTableStyles_SelectedIndexChanged;

            // Sets the initial OK button state from the layout combos.
            updateUiSelections();
        }



        /// <summary>
        /// Runs whenever the explorer option toggles either way, so it covers both buttons of the
        /// pair.
        /// </summary>
        private void rbExplorerLayoutStyle_CheckedChanged(object sender, EventArgs e)
        {
            useSpecificLayoutStyle = rbSpecificLayoutStyle.Checked;
            btnEditLayoutStyle.Enabled = rbSpecificLayoutStyle.Checked;

           if (needToClarifySourceOfSpecificLayoutStyle && rbSpecificLayoutStyle.Checked)
            {
                // The question is only asked when the stored quick-table layout differs from the
                // explorer layout; Yes keeps the stored one, No replaces it.
                if (!layoutStyle_quickTable.Equals(layoutStyle_explorerUI))
                {
                    // Begin slabbed section to proceed with asking and handling of user response:

                    DialogResult userResponse =
                        MessageBox.Show(Localizer.GetString("WARN_LayoutStyleForTablesPreviouslyEdited") +
                            "\n\n" + Localizer.GetString("WARN_QueryRetrieveLayoutStyle"),
                            Localizer.GetString("AAA_ProductName"),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1);

                    if (userResponse == DialogResult.No)
                    {
                        layoutStyle_quickTable = layoutStyle_explorerUI.Clone();
                    }

                    // End slabbed section to proceed with asking and handling of user response.
                }

                // Cleared whether or not the styles differed, so the question comes up at most
                // once per dialog.
                needToClarifySourceOfSpecificLayoutStyle = false;
            }
        }



        private void rbAcadTableStyle_CheckedChanged(object sender, EventArgs e)
        {
            useSpecificTableStyle = rbUseSpecificTableStyle.Checked;
            btnEditReportStyle.Enabled = rbUseSpecificTableStyle.Checked;
            lbTableStyleSummary.Enabled = rbUseSpecificTableStyle.Checked;
            cbTableStyles.Enabled = !rbUseSpecificTableStyle.Checked;
        }



        private void btnEditLayoutStyle_Click(object sender, EventArgs e)
        {
            // Opens the layout editor on the current quick-table layout; the result is kept only
            // if the editor closes with OK.
            using (LayoutStyleForm localLayoutStyleForm = new LayoutStyleForm(layoutStyle_quickTable, selectedTabName, clrEditableText, showCategoryLabels, "", false,
                lastLayoutStylePath, CvxListViewContentType.Null, NetApi.GetAcadDocumentNameNoExtensionOrPath()))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, localLayoutStyleForm, false) == DialogResult.OK)
                {
                    layoutStyle_quickTable = localLayoutStyleForm.layoutStyle;
                }
            }
        }



        private void btnEditTableStyle_Click(object sender, EventArgs e)
        {
            // Same pattern as the layout editor; on OK the summary label is refreshed to match the
            // new style.
            using (TableStyleForm localTableStyleForm = new TableStyleForm(tableStyle_quickTable, showCategoryLabels, "", false, lastTableStylePath, NetApi.GetAcadDocumentNameNoExtensionOrPath()))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, localTableStyleForm, false) == DialogResult.OK)
                {
                    tableStyle_quickTable = localTableStyleForm.tableStyle;
                    lbTableStyleSummary.Text = tableStyle_quickTable.ToSummary();
                }
            }
        }



        /// <summary>
        /// The below method stores the current .Text property of the cbCaptionTemplate combobox as the title cell template
        /// and updates the actual caption preview accordingly:
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbFileNameTemplate_TextChanged(object sender, EventArgs e)
        {
            // Also runs when Restore assigns the combo's Text, since the handler is attached at
            // load.
            strTitleCellTemplate = cbCaptionTemplate.Text;
            tbActualCaption.Text = CvxUtilities.GetActualTableCaption(cbCaptionTemplate.Text, selectedObjectName);
        }



        /// <summary>
        /// This method initiates a 'reset' of quick table properties to their defaults.
        /// It first asks for user confirmation - because much is going to be 'lost'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            string warningMessageQuery = Localizer.GetString("WARN_QueryResetStylesForTables");
            string warningMessageConsequences = Localizer.GetString("WARN_WillResetLayoutStyleToMainWindow");

            // Only a Yes answer resets anything; the radio buttons and the chosen drawing table
            // style are left as they are.
            if (CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.YesNo, MessageBoxIcon.Question, warningMessageQuery + "\n\n" + warningMessageConsequences) == DialogResult.Yes)
            {
                strTitleCellTemplate = strFileNameTemplateReset;
                // Setting Text raises the TextChanged handler, which repeats the two neighbouring
                // assignments with the same values.
                cbCaptionTemplate.Text = strFileNameTemplateReset;
                tbActualCaption.Text = CvxUtilities.GetActualTableCaption(strFileNameTemplateReset, selectedObjectName);

                // Value 1 on both combos re-enables OK through their SelectedIndexChanged
                // handlers.
                cbUseObjectTable.SelectedValue = 1;
                cbUseSubObjectTable.SelectedValue = 1;

                layoutStyle_quickTable = layoutStyle_explorerUI.Clone();
                // The table style goes back to a freshly constructed TableStyle, and the layout
                // style to the explorer layout.
                tableStyle_quickTable = new TableStyle();
                lbTableStyleSummary.Text = tableStyle_quickTable.ToSummary();
            }
        }



        private void cbTableStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the selected ObjectId back to its name through the by-ObjectId dictionary
            // filled at load.
            acadTableStyleName = tableStylesByObjectId[(ObjectId)cbTableStyles.SelectedValue];
        }



        private void cbUseObjectTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateUiSelections();
        }



        private void cbUseSubObjectTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateUiSelections();
        }



        private void updateUiSelections()
        {
            // Index 0 counts as off; OK is enabled when at least one combo is past its first
            // entry.
            bool useObjectTable = (cbUseObjectTable.SelectedIndex > 0);
            bool useSubObjectTable = (cbUseSubObjectTable.SelectedIndex > 0);

            btnOk.Enabled = (useObjectTable | useSubObjectTable);
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Standard designer dispose: the component container is released, then the base form.
            base.Dispose(disposing);
        }



        /// <summary>
        /// Designer layout; the uppercase placeholder texts are replaced by localizeUI at load.
        /// Only the button clicks, the two layout combos and Load are wired here, while the
        /// remaining handlers are attached in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.btnEditLayoutStyle = new Button();
            this.gbLayoutStyle = new GroupBox();
            this.cbUseObjectTable = new ComboBox();
            this.rbSpecificLayoutStyle = new RadioButton();
            this.rbExplorerLayoutStyle = new RadioButton();
            this.gbTableStyle = new GroupBox();
            this.cbTableStyles = new ComboBox();
            this.rbUseSpecificTableStyle = new RadioButton();
            this.lbTableStyleSummary = new Label();
            this.rbAcadTableStyle = new RadioButton();
            this.btnEditReportStyle = new Button();
            this.groupBox1 = new GroupBox();
            this.pnActualCaption = new Panel();
            this.tbActualCaption = new TextBox();
            this.cbCaptionTemplate = new ComboBox();
            this.lbCaptionTemplate = new Label();
            this.btnRestore = new Button();
            this.cbUseSubObjectTable = new ComboBox();
            this.gbLayoutStyle.SuspendLayout();
            this.gbTableStyle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnActualCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(343, 577);
            this.btnCancel.Margin = new Padding(2, 7, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(259, 577);
            this.btnOk.Margin = new Padding(2, 7, 2, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnEditLayoutStyle
            // 
            this.btnEditLayoutStyle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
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
            this.gbLayoutStyle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.gbLayoutStyle.Controls.Add(this.cbUseSubObjectTable);
            this.gbLayoutStyle.Controls.Add(this.cbUseObjectTable);
            this.gbLayoutStyle.Controls.Add(this.rbSpecificLayoutStyle);
            this.gbLayoutStyle.Controls.Add(this.rbExplorerLayoutStyle);
            this.gbLayoutStyle.Controls.Add(this.btnEditLayoutStyle);
            this.gbLayoutStyle.Location = new Point(11, 142);
            this.gbLayoutStyle.Margin = new Padding(2);
            this.gbLayoutStyle.Name = "gbLayoutStyle";
            this.gbLayoutStyle.Padding = new Padding(2);
            this.gbLayoutStyle.Size = new Size(412, 153);
            this.gbLayoutStyle.TabIndex = 1;
            this.gbLayoutStyle.TabStop = false;
            this.gbLayoutStyle.Text = "LAYOUT STYLE";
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
            // gbTableStyle
            // 
            this.gbTableStyle.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.gbTableStyle.Controls.Add(this.cbTableStyles);
            this.gbTableStyle.Controls.Add(this.rbUseSpecificTableStyle);
            this.gbTableStyle.Controls.Add(this.lbTableStyleSummary);
            this.gbTableStyle.Controls.Add(this.rbAcadTableStyle);
            this.gbTableStyle.Controls.Add(this.btnEditReportStyle);
            this.gbTableStyle.Location = new Point(11, 299);
            this.gbTableStyle.Margin = new Padding(2);
            this.gbTableStyle.Name = "gbTableStyle";
            this.gbTableStyle.Padding = new Padding(2);
            this.gbTableStyle.Size = new Size(412, 269);
            this.gbTableStyle.TabIndex = 2;
            this.gbTableStyle.TabStop = false;
            this.gbTableStyle.Text = "TABLE STYLE";
            // 
            // cbTableStyles
            // 
            this.cbTableStyles.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cbTableStyles.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTableStyles.FormattingEnabled = true;
            this.cbTableStyles.Location = new Point(277, 19);
            this.cbTableStyles.Margin = new Padding(3, 3, 3, 9);
            this.cbTableStyles.Name = "cbTableStyles";
            this.cbTableStyles.Size = new Size(130, 21);
            this.cbTableStyles.TabIndex = 1;
            // 
            // rbUseSpecificTableStyle
            // 
            this.rbUseSpecificTableStyle.AutoSize = true;
            this.rbUseSpecificTableStyle.Location = new Point(6, 43);
            this.rbUseSpecificTableStyle.Name = "rbUseSpecificTableStyle";
            this.rbUseSpecificTableStyle.Size = new Size(206, 17);
            this.rbUseSpecificTableStyle.TabIndex = 2;
            this.rbUseSpecificTableStyle.TabStop = true;
            this.rbUseSpecificTableStyle.Text = "USE PROJECTEXPLORER TABLE STYLE";
            this.rbUseSpecificTableStyle.UseVisualStyleBackColor = true;
            // 
            // lbTableStyleSummary
            // 
            this.lbTableStyleSummary.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lbTableStyleSummary.BorderStyle = BorderStyle.Fixed3D;
            this.lbTableStyleSummary.Location = new Point(5, 95);
            this.lbTableStyleSummary.Margin = new Padding(3);
            this.lbTableStyleSummary.Name = "lbTableStyleSummary";
            this.lbTableStyleSummary.Size = new Size(402, 169);
            this.lbTableStyleSummary.TabIndex = 4;
            // 
            // rbAcadTableStyle
            // 
            this.rbAcadTableStyle.AutoSize = true;
            this.rbAcadTableStyle.Location = new Point(6, 20);
            this.rbAcadTableStyle.Name = "rbAcadTableStyle";
            this.rbAcadTableStyle.Size = new Size(155, 17);
            this.rbAcadTableStyle.TabIndex = 0;
            this.rbAcadTableStyle.TabStop = true;
            this.rbAcadTableStyle.Text = "USE EXISTING TABLE STYLE";
            this.rbAcadTableStyle.UseVisualStyleBackColor = true;
            // 
            // btnEditReportStyle
            // 
            this.btnEditReportStyle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.btnEditReportStyle.Location = new Point(5, 66);
            this.btnEditReportStyle.Name = "btnEditReportStyle";
            this.btnEditReportStyle.Size = new Size(402, 23);
            this.btnEditReportStyle.TabIndex = 3;
            this.btnEditReportStyle.Text = "EDIT TABLE STYLE";
            this.btnEditReportStyle.UseVisualStyleBackColor = true;
            this.btnEditReportStyle.Click += new EventHandler(this.btnEditTableStyle_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.pnActualCaption);
            this.groupBox1.Controls.Add(this.cbCaptionTemplate);
            this.groupBox1.Controls.Add(this.lbCaptionTemplate);
            this.groupBox1.Location = new Point(11, 11);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(412, 127);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TITLE CELL";
            // 
            // pnActualCaption
            // 
            this.pnActualCaption.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.pnActualCaption.Controls.Add(this.tbActualCaption);
            this.pnActualCaption.Location = new Point(5, 64);
            this.pnActualCaption.Name = "pnActualCaption";
            this.pnActualCaption.Size = new Size(402, 58);
            this.pnActualCaption.TabIndex = 4;
            // 
            // tbActualCaption
            // 
            this.tbActualCaption.Dock = DockStyle.Fill;
            this.tbActualCaption.ForeColor = SystemColors.ControlText;
            this.tbActualCaption.Location = new Point(0, 0);
            this.tbActualCaption.Multiline = true;
            this.tbActualCaption.Name = "tbActualCaption";
            this.tbActualCaption.ReadOnly = true;
            this.tbActualCaption.ScrollBars = ScrollBars.Vertical;
            this.tbActualCaption.Size = new Size(402, 58);
            this.tbActualCaption.TabIndex = 3;
            this.tbActualCaption.Text = "GENERATED TITLE CELL TEXT HERE";
            this.tbActualCaption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbActualCaption.WordWrap = false;
            // 
            // cbCaptionTemplate
            // 
            this.cbCaptionTemplate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.cbCaptionTemplate.FormattingEnabled = true;
            this.cbCaptionTemplate.Location = new Point(5, 37);
            this.cbCaptionTemplate.Name = "cbCaptionTemplate";
            this.cbCaptionTemplate.Size = new Size(402, 21);
            this.cbCaptionTemplate.TabIndex = 1;
            // 
            // lbCaptionTemplate
            // 
            this.lbCaptionTemplate.AutoSize = true;
            this.lbCaptionTemplate.Location = new Point(5, 19);
            this.lbCaptionTemplate.Margin = new Padding(2);
            this.lbCaptionTemplate.Name = "lbCaptionTemplate";
            this.lbCaptionTemplate.Size = new Size(85, 13);
            this.lbCaptionTemplate.TabIndex = 0;
            this.lbCaptionTemplate.Text = "TITLE CELL TEXT ";
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnRestore.Location = new Point(11, 577);
            this.btnRestore.Margin = new Padding(2, 7, 2, 2);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(120, 23);
            this.btnRestore.TabIndex = 3;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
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
            // QuickTableForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(434, 611);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbTableStyle);
            this.Controls.Add(this.gbLayoutStyle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(450, 615);
            this.Name = "QuickTableForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.load_QuickTableForm);
            this.gbLayoutStyle.ResumeLayout(false);
            this.gbLayoutStyle.PerformLayout();
            this.gbTableStyle.ResumeLayout(false);
            this.gbTableStyle.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnActualCaption.ResumeLayout(false);
            this.pnActualCaption.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
