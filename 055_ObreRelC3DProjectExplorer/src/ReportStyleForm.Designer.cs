namespace ObreRel.C3D.ProjectExplorer
{
    partial class ReportStyleForm
    {

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportStyleForm));
            this.tCtrlReportOptions = new System.Windows.Forms.TabControl();
            this.tPage_PageOptions = new System.Windows.Forms.TabPage();
            this.gbPageLayoutOptions = new System.Windows.Forms.GroupBox();
            this.cbTableHeaderRowIsRepeated = new System.Windows.Forms.CheckBox();
            this.cbxPageUnits = new System.Windows.Forms.ComboBox();
            this.cbxOrientation = new System.Windows.Forms.ComboBox();
            this.cbxPaperSize = new System.Windows.Forms.ComboBox();
            this.lbPaperSize = new System.Windows.Forms.Label();
            this.lbPageUnits = new System.Windows.Forms.Label();
            this.lbOrientation = new System.Windows.Forms.Label();
            this.gbPageMargins = new System.Windows.Forms.GroupBox();
            this.nmPageMarginRight = new System.Windows.Forms.NumericUpDown();
            this.lbPageMarginRight = new System.Windows.Forms.Label();
            this.lbPageMarginBottom = new System.Windows.Forms.Label();
            this.nmPageMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.lbPageMarginLeft = new System.Windows.Forms.Label();
            this.nmPageMarginTop = new System.Windows.Forms.NumericUpDown();
            this.nmPageMarginBottom = new System.Windows.Forms.NumericUpDown();
            this.lbPageMarginTop = new System.Windows.Forms.Label();
            this.gbPageOptions = new System.Windows.Forms.GroupBox();
            this.lbPageFooterAlignment = new System.Windows.Forms.Label();
            this.cbPageFooter = new System.Windows.Forms.CheckBox();
            this.cbPageFooterAlignment = new System.Windows.Forms.ComboBox();
            this.cbPageFooterText = new System.Windows.Forms.ComboBox();
            this.cbPageHeaderAlignment = new System.Windows.Forms.ComboBox();
            this.lbPageHeaderAlignment = new System.Windows.Forms.Label();
            this.cbPageHeaderText = new System.Windows.Forms.ComboBox();
            this.cbPageHeader = new System.Windows.Forms.CheckBox();
            this.tPageTableOptions = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbTableBodyOptions = new System.Windows.Forms.GroupBox();
            this.cbTableHeaderRowIsShown = new System.Windows.Forms.CheckBox();
            this.lbMaxRows = new System.Windows.Forms.Label();
            this.nmMaxRows = new System.Windows.Forms.NumericUpDown();
            this.cbTableBackgroundIsShown = new System.Windows.Forms.CheckBox();
            this.cbBorderWidth = new System.Windows.Forms.ComboBox();
            this.lbBorderWidth = new System.Windows.Forms.Label();
            this.cbTableBorderIsShown = new System.Windows.Forms.CheckBox();
            this.cbCellVerticalAlignment = new System.Windows.Forms.ComboBox();
            this.btnTableBorderColor = new System.Windows.Forms.Button();
            this.lbBorderColor = new System.Windows.Forms.Label();
            this.lbCellVerticalAlignment = new System.Windows.Forms.Label();
            this.gbTableCellMargins = new System.Windows.Forms.GroupBox();
            this.nmCellMarginRight = new System.Windows.Forms.NumericUpDown();
            this.lbCellMarginRight = new System.Windows.Forms.Label();
            this.lbCellMarginBottom = new System.Windows.Forms.Label();
            this.nmCellMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.lbCellMarginLeft = new System.Windows.Forms.Label();
            this.nmCellMarginTop = new System.Windows.Forms.NumericUpDown();
            this.nmCellMarginBottom = new System.Windows.Forms.NumericUpDown();
            this.lbCellMarginTop = new System.Windows.Forms.Label();
            this.gbFormattingOptions = new System.Windows.Forms.GroupBox();
            this.lbJsonEncodingType = new System.Windows.Forms.Label();
            this.cbJsonEncodingType = new System.Windows.Forms.ComboBox();
            this.cbCsvDelimiter = new System.Windows.Forms.ComboBox();
            this.lbCsvDelimiter = new System.Windows.Forms.Label();
            this.gbTitleRowOptions = new System.Windows.Forms.GroupBox();
            this.cbTitleRowAlignment = new System.Windows.Forms.ComboBox();
            this.lbTitleRowAlignment = new System.Windows.Forms.Label();
            this.cbTitleRowIsShown = new System.Windows.Forms.CheckBox();
            this.btnTitleRowFgColor = new System.Windows.Forms.Button();
            this.lbTitleRowFgColor = new System.Windows.Forms.Label();
            this.btnTitleRowBgColor = new System.Windows.Forms.Button();
            this.lbTitleRowBgColor = new System.Windows.Forms.Label();
            this.cbTitleRowForceUpperCase = new System.Windows.Forms.CheckBox();
            this.cbxTitleRowFont = new System.Windows.Forms.ComboBox();
            this.cbTitleRowUseBold = new System.Windows.Forms.CheckBox();
            this.lbTitleRowFontPreview = new System.Windows.Forms.Label();
            this.lbTitleRowFontSize = new System.Windows.Forms.Label();
            this.nmTitleRowFontSize = new System.Windows.Forms.NumericUpDown();
            this.lbTitleRowFont = new System.Windows.Forms.Label();
            this.tPageFontOptions = new System.Windows.Forms.TabPage();
            this.tlpFontOptions = new System.Windows.Forms.TableLayoutPanel();
            this.gbHeaderRowFont = new System.Windows.Forms.GroupBox();
            this.btnTableFgColorHeaderRow = new System.Windows.Forms.Button();
            this.lbFgColorHeaderRow = new System.Windows.Forms.Label();
            this.btnTableBgColorHeaderRow = new System.Windows.Forms.Button();
            this.lbBgColorHeaderRow = new System.Windows.Forms.Label();
            this.cbForceUpperCaseHeaderRows = new System.Windows.Forms.CheckBox();
            this.cbTableHeaderRowIsBold = new System.Windows.Forms.CheckBox();
            this.cbxPreferredFontHeaderRows = new System.Windows.Forms.ComboBox();
            this.lbFontPreviewHeaderRows = new System.Windows.Forms.Label();
            this.lbFontSizeHeaderRows = new System.Windows.Forms.Label();
            this.nmFontSizeHeaderRows = new System.Windows.Forms.NumericUpDown();
            this.lbFontFaceHeaderRows = new System.Windows.Forms.Label();
            this.gbDataRowFont = new System.Windows.Forms.GroupBox();
            this.lbFgColorEvenRows = new System.Windows.Forms.Label();
            this.lbFgColorOddRows = new System.Windows.Forms.Label();
            this.btnTableFgColorOddRows = new System.Windows.Forms.Button();
            this.btnTableFgColorEvenRows = new System.Windows.Forms.Button();
            this.btnTableBgColorEvenRows = new System.Windows.Forms.Button();
            this.btnTableBgColorOddRows = new System.Windows.Forms.Button();
            this.lbBgColorEvenRows = new System.Windows.Forms.Label();
            this.lbBgColorOddRows = new System.Windows.Forms.Label();
            this.cbForceUpperCaseDataRows = new System.Windows.Forms.CheckBox();
            this.cbxPreferredFontDataRows = new System.Windows.Forms.ComboBox();
            this.cbTableDataRowsAreBold = new System.Windows.Forms.CheckBox();
            this.lbFontPreviewDataRows = new System.Windows.Forms.Label();
            this.lbFontSizeDataRows = new System.Windows.Forms.Label();
            this.nmFontSizeDataRows = new System.Windows.Forms.NumericUpDown();
            this.lbFontFaceDataRows = new System.Windows.Forms.Label();
            this.tPageNotesOptions = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbTotalsRowFont = new System.Windows.Forms.GroupBox();
            this.btnTableFgColorTotalsRow = new System.Windows.Forms.Button();
            this.lbFgColorTotalsRow = new System.Windows.Forms.Label();
            this.btnTableBgColorTotalsRow = new System.Windows.Forms.Button();
            this.lbBgColorTotalsRow = new System.Windows.Forms.Label();
            this.cbForceUpperCaseTotalsRow = new System.Windows.Forms.CheckBox();
            this.cbxPreferredFontTotalsRow = new System.Windows.Forms.ComboBox();
            this.cbTableTotalsRowIsBold = new System.Windows.Forms.CheckBox();
            this.lbFontPreviewTotalsRow = new System.Windows.Forms.Label();
            this.lbFontSizeTotalsRow = new System.Windows.Forms.Label();
            this.nmFontSizeTotalsRow = new System.Windows.Forms.NumericUpDown();
            this.lbFontFaceTotalsRow = new System.Windows.Forms.Label();
            this.gbNotesRowFont = new System.Windows.Forms.GroupBox();
            this.cbNotesRowAlignment = new System.Windows.Forms.ComboBox();
            this.btnTableFgColorNotesRow = new System.Windows.Forms.Button();
            this.lbNotesRowAlignment = new System.Windows.Forms.Label();
            this.lbFgColorNotesRow = new System.Windows.Forms.Label();
            this.btnTableBgColorNotesRow = new System.Windows.Forms.Button();
            this.lbBgColorNotesRow = new System.Windows.Forms.Label();
            this.cbForceUpperCaseNotesRow = new System.Windows.Forms.CheckBox();
            this.cbxPreferredFontNotesRow = new System.Windows.Forms.ComboBox();
            this.cbTableNotesRowIsBold = new System.Windows.Forms.CheckBox();
            this.lbFontPreviewNotesRow = new System.Windows.Forms.Label();
            this.lbFontSizeNotesRow = new System.Windows.Forms.Label();
            this.nmFontSizeNotesRow = new System.Windows.Forms.NumericUpDown();
            this.lbFontFaceNotesRow = new System.Windows.Forms.Label();
            this.tPageReportHeader = new System.Windows.Forms.TabPage();
            this.gbReportHeader = new System.Windows.Forms.GroupBox();
            this.tlpReportHeader = new System.Windows.Forms.TableLayoutPanel();
            this.cbShowReportLogo = new System.Windows.Forms.CheckBox();
            this.btnChooseLogo = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.cbReportHeader = new System.Windows.Forms.CheckBox();
            this.dgReportHeader = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nmLogoWidthInCm = new System.Windows.Forms.NumericUpDown();
            this.lbLogoWidthInCm = new System.Windows.Forms.Label();
            this.cbLogoAlignment = new System.Windows.Forms.ComboBox();
            this.lbLogoAlignment = new System.Windows.Forms.Label();
            this.tPageReportFooter = new System.Windows.Forms.TabPage();
            this.gbReportFooter = new System.Windows.Forms.GroupBox();
            this.tlpReportFooter = new System.Windows.Forms.TableLayoutPanel();
            this.cbReportFooter = new System.Windows.Forms.CheckBox();
            this.dgReportFooter = new System.Windows.Forms.DataGridView();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.myDataGridViewsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnResetReportStyle = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openImageFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ttOptions = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewReportStyle = new System.Windows.Forms.ToolStripButton();
            this.btnOpenReportStyle = new System.Windows.Forms.ToolStripButton();
            this.btnSaveReportStyle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tCtrlReportOptions.SuspendLayout();
            this.tPage_PageOptions.SuspendLayout();
            this.gbPageLayoutOptions.SuspendLayout();
            this.gbPageMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmPageMarginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmPageMarginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmPageMarginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmPageMarginBottom)).BeginInit();
            this.gbPageOptions.SuspendLayout();
            this.tPageTableOptions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbTableBodyOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmMaxRows)).BeginInit();
            this.gbTableCellMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginBottom)).BeginInit();
            this.gbFormattingOptions.SuspendLayout();
            this.gbTitleRowOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmTitleRowFontSize)).BeginInit();
            this.tPageFontOptions.SuspendLayout();
            this.tlpFontOptions.SuspendLayout();
            this.gbHeaderRowFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeHeaderRows)).BeginInit();
            this.gbDataRowFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeDataRows)).BeginInit();
            this.tPageNotesOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbTotalsRowFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeTotalsRow)).BeginInit();
            this.gbNotesRowFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeNotesRow)).BeginInit();
            this.tPageReportHeader.SuspendLayout();
            this.gbReportHeader.SuspendLayout();
            this.tlpReportHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgReportHeader)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmLogoWidthInCm)).BeginInit();
            this.tPageReportFooter.SuspendLayout();
            this.gbReportFooter.SuspendLayout();
            this.tlpReportFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReportFooter)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tCtrlReportOptions
            // 
            this.tCtrlReportOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tCtrlReportOptions.Controls.Add(this.tPage_PageOptions);
            this.tCtrlReportOptions.Controls.Add(this.tPageTableOptions);
            this.tCtrlReportOptions.Controls.Add(this.tPageFontOptions);
            this.tCtrlReportOptions.Controls.Add(this.tPageNotesOptions);
            this.tCtrlReportOptions.Controls.Add(this.tPageReportHeader);
            this.tCtrlReportOptions.Controls.Add(this.tPageReportFooter);
            this.tCtrlReportOptions.ImageList = this.imageList16;
            this.tCtrlReportOptions.Location = new System.Drawing.Point(11, 27);
            this.tCtrlReportOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlReportOptions.Name = "tCtrlReportOptions";
            this.tCtrlReportOptions.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlReportOptions.SelectedIndex = 0;
            this.tCtrlReportOptions.ShowToolTips = true;
            this.tCtrlReportOptions.Size = new System.Drawing.Size(605, 586);
            this.tCtrlReportOptions.TabIndex = 0;
            // 
            // tPage_PageOptions
            // 
            this.tPage_PageOptions.Controls.Add(this.gbPageLayoutOptions);
            this.tPage_PageOptions.Controls.Add(this.gbPageMargins);
            this.tPage_PageOptions.Controls.Add(this.gbPageOptions);
            this.tPage_PageOptions.ImageIndex = 0;
            this.tPage_PageOptions.Location = new System.Drawing.Point(4, 25);
            this.tPage_PageOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tPage_PageOptions.Name = "tPage_PageOptions";
            this.tPage_PageOptions.Size = new System.Drawing.Size(597, 557);
            this.tPage_PageOptions.TabIndex = 16;
            this.tPage_PageOptions.Text = "PAGE OPTIONS";
            this.tPage_PageOptions.UseVisualStyleBackColor = true;
            // 
            // gbPageLayoutOptions
            // 
            this.gbPageLayoutOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPageLayoutOptions.Controls.Add(this.cbTableHeaderRowIsRepeated);
            this.gbPageLayoutOptions.Controls.Add(this.cbxPageUnits);
            this.gbPageLayoutOptions.Controls.Add(this.cbxOrientation);
            this.gbPageLayoutOptions.Controls.Add(this.cbxPaperSize);
            this.gbPageLayoutOptions.Controls.Add(this.lbPaperSize);
            this.gbPageLayoutOptions.Controls.Add(this.lbPageUnits);
            this.gbPageLayoutOptions.Controls.Add(this.lbOrientation);
            this.gbPageLayoutOptions.Location = new System.Drawing.Point(2, 2);
            this.gbPageLayoutOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbPageLayoutOptions.Name = "gbPageLayoutOptions";
            this.gbPageLayoutOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbPageLayoutOptions.Size = new System.Drawing.Size(267, 553);
            this.gbPageLayoutOptions.TabIndex = 0;
            this.gbPageLayoutOptions.TabStop = false;
            // 
            // cbTableHeaderRowIsRepeated
            // 
            this.cbTableHeaderRowIsRepeated.AutoSize = true;
            this.cbTableHeaderRowIsRepeated.Location = new System.Drawing.Point(4, 161);
            this.cbTableHeaderRowIsRepeated.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.cbTableHeaderRowIsRepeated.Name = "cbTableHeaderRowIsRepeated";
            this.cbTableHeaderRowIsRepeated.Size = new System.Drawing.Size(143, 17);
            this.cbTableHeaderRowIsRepeated.TabIndex = 6;
            this.cbTableHeaderRowIsRepeated.Text = "REPEAT HEADER ROWS";
            this.cbTableHeaderRowIsRepeated.UseVisualStyleBackColor = true;
            // 
            // cbxPageUnits
            // 
            this.cbxPageUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPageUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPageUnits.FormattingEnabled = true;
            this.cbxPageUnits.Items.AddRange(new object[] {
            "CM",
            "INCHES"});
            this.cbxPageUnits.Location = new System.Drawing.Point(4, 132);
            this.cbxPageUnits.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPageUnits.Name = "cbxPageUnits";
            this.cbxPageUnits.Size = new System.Drawing.Size(259, 21);
            this.cbxPageUnits.TabIndex = 5;
            // 
            // cbxOrientation
            // 
            this.cbxOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOrientation.FormattingEnabled = true;
            this.cbxOrientation.Items.AddRange(new object[] {
            "PORTRAIT",
            "LANDSCAPE"});
            this.cbxOrientation.Location = new System.Drawing.Point(4, 86);
            this.cbxOrientation.Margin = new System.Windows.Forms.Padding(2);
            this.cbxOrientation.Name = "cbxOrientation";
            this.cbxOrientation.Size = new System.Drawing.Size(259, 21);
            this.cbxOrientation.TabIndex = 3;
            // 
            // cbxPaperSize
            // 
            this.cbxPaperSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPaperSize.FormattingEnabled = true;
            this.cbxPaperSize.Location = new System.Drawing.Point(4, 40);
            this.cbxPaperSize.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPaperSize.Name = "cbxPaperSize";
            this.cbxPaperSize.Size = new System.Drawing.Size(259, 21);
            this.cbxPaperSize.TabIndex = 1;
            // 
            // lbPaperSize
            // 
            this.lbPaperSize.AutoSize = true;
            this.lbPaperSize.Location = new System.Drawing.Point(4, 23);
            this.lbPaperSize.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbPaperSize.Name = "lbPaperSize";
            this.lbPaperSize.Size = new System.Drawing.Size(57, 13);
            this.lbPaperSize.TabIndex = 0;
            this.lbPaperSize.Text = "PAGE SIZE";
            // 
            // lbPageUnits
            // 
            this.lbPageUnits.AutoSize = true;
            this.lbPageUnits.Location = new System.Drawing.Point(4, 115);
            this.lbPageUnits.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbPageUnits.Name = "lbPageUnits";
            this.lbPageUnits.Size = new System.Drawing.Size(78, 13);
            this.lbPageUnits.TabIndex = 4;
            this.lbPageUnits.Text = "LAYOUT UNITS";
            // 
            // lbOrientation
            // 
            this.lbOrientation.AutoSize = true;
            this.lbOrientation.Location = new System.Drawing.Point(4, 69);
            this.lbOrientation.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbOrientation.Name = "lbOrientation";
            this.lbOrientation.Size = new System.Drawing.Size(75, 13);
            this.lbOrientation.TabIndex = 2;
            this.lbOrientation.Text = "ORIENTATION";
            // 
            // gbPageMargins
            // 
            this.gbPageMargins.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPageMargins.Controls.Add(this.nmPageMarginRight);
            this.gbPageMargins.Controls.Add(this.lbPageMarginRight);
            this.gbPageMargins.Controls.Add(this.lbPageMarginBottom);
            this.gbPageMargins.Controls.Add(this.nmPageMarginLeft);
            this.gbPageMargins.Controls.Add(this.lbPageMarginLeft);
            this.gbPageMargins.Controls.Add(this.nmPageMarginTop);
            this.gbPageMargins.Controls.Add(this.nmPageMarginBottom);
            this.gbPageMargins.Controls.Add(this.lbPageMarginTop);
            this.gbPageMargins.Location = new System.Drawing.Point(273, 186);
            this.gbPageMargins.Margin = new System.Windows.Forms.Padding(2);
            this.gbPageMargins.Name = "gbPageMargins";
            this.gbPageMargins.Padding = new System.Windows.Forms.Padding(2);
            this.gbPageMargins.Size = new System.Drawing.Size(322, 369);
            this.gbPageMargins.TabIndex = 2;
            this.gbPageMargins.TabStop = false;
            // 
            // nmPageMarginRight
            // 
            this.nmPageMarginRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmPageMarginRight.DecimalPlaces = 3;
            this.nmPageMarginRight.Location = new System.Drawing.Point(255, 50);
            this.nmPageMarginRight.Margin = new System.Windows.Forms.Padding(2);
            this.nmPageMarginRight.Name = "nmPageMarginRight";
            this.nmPageMarginRight.Size = new System.Drawing.Size(63, 22);
            this.nmPageMarginRight.TabIndex = 7;
            this.nmPageMarginRight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmPageMarginRight.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmPageMarginRight.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmPageMarginRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmPageMarginRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbPageMarginRight
            // 
            this.lbPageMarginRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPageMarginRight.AutoSize = true;
            this.lbPageMarginRight.Location = new System.Drawing.Point(163, 52);
            this.lbPageMarginRight.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPageMarginRight.Name = "lbPageMarginRight";
            this.lbPageMarginRight.Size = new System.Drawing.Size(38, 13);
            this.lbPageMarginRight.TabIndex = 6;
            this.lbPageMarginRight.Text = "RIGHT";
            // 
            // lbPageMarginBottom
            // 
            this.lbPageMarginBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPageMarginBottom.AutoSize = true;
            this.lbPageMarginBottom.Location = new System.Drawing.Point(163, 26);
            this.lbPageMarginBottom.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPageMarginBottom.Name = "lbPageMarginBottom";
            this.lbPageMarginBottom.Size = new System.Drawing.Size(51, 13);
            this.lbPageMarginBottom.TabIndex = 4;
            this.lbPageMarginBottom.Text = "BOTTOM";
            // 
            // nmPageMarginLeft
            // 
            this.nmPageMarginLeft.DecimalPlaces = 3;
            this.nmPageMarginLeft.Location = new System.Drawing.Point(90, 50);
            this.nmPageMarginLeft.Margin = new System.Windows.Forms.Padding(2);
            this.nmPageMarginLeft.Name = "nmPageMarginLeft";
            this.nmPageMarginLeft.Size = new System.Drawing.Size(63, 22);
            this.nmPageMarginLeft.TabIndex = 3;
            this.nmPageMarginLeft.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmPageMarginLeft.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmPageMarginLeft.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmPageMarginLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmPageMarginLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbPageMarginLeft
            // 
            this.lbPageMarginLeft.AutoSize = true;
            this.lbPageMarginLeft.Location = new System.Drawing.Point(6, 52);
            this.lbPageMarginLeft.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPageMarginLeft.Name = "lbPageMarginLeft";
            this.lbPageMarginLeft.Size = new System.Drawing.Size(29, 13);
            this.lbPageMarginLeft.TabIndex = 2;
            this.lbPageMarginLeft.Text = "LEFT";
            // 
            // nmPageMarginTop
            // 
            this.nmPageMarginTop.DecimalPlaces = 3;
            this.nmPageMarginTop.Location = new System.Drawing.Point(90, 24);
            this.nmPageMarginTop.Margin = new System.Windows.Forms.Padding(2);
            this.nmPageMarginTop.Name = "nmPageMarginTop";
            this.nmPageMarginTop.Size = new System.Drawing.Size(63, 22);
            this.nmPageMarginTop.TabIndex = 1;
            this.nmPageMarginTop.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmPageMarginTop.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmPageMarginTop.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmPageMarginTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmPageMarginTop.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmPageMarginBottom
            // 
            this.nmPageMarginBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmPageMarginBottom.DecimalPlaces = 3;
            this.nmPageMarginBottom.Location = new System.Drawing.Point(255, 24);
            this.nmPageMarginBottom.Margin = new System.Windows.Forms.Padding(2);
            this.nmPageMarginBottom.Name = "nmPageMarginBottom";
            this.nmPageMarginBottom.Size = new System.Drawing.Size(63, 22);
            this.nmPageMarginBottom.TabIndex = 5;
            this.nmPageMarginBottom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmPageMarginBottom.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmPageMarginBottom.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmPageMarginBottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmPageMarginBottom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbPageMarginTop
            // 
            this.lbPageMarginTop.AutoSize = true;
            this.lbPageMarginTop.Location = new System.Drawing.Point(6, 26);
            this.lbPageMarginTop.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPageMarginTop.Name = "lbPageMarginTop";
            this.lbPageMarginTop.Size = new System.Drawing.Size(26, 13);
            this.lbPageMarginTop.TabIndex = 0;
            this.lbPageMarginTop.Text = "TOP";
            // 
            // gbPageOptions
            // 
            this.gbPageOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPageOptions.Controls.Add(this.lbPageFooterAlignment);
            this.gbPageOptions.Controls.Add(this.cbPageFooter);
            this.gbPageOptions.Controls.Add(this.cbPageFooterAlignment);
            this.gbPageOptions.Controls.Add(this.cbPageFooterText);
            this.gbPageOptions.Controls.Add(this.cbPageHeaderAlignment);
            this.gbPageOptions.Controls.Add(this.lbPageHeaderAlignment);
            this.gbPageOptions.Controls.Add(this.cbPageHeaderText);
            this.gbPageOptions.Controls.Add(this.cbPageHeader);
            this.gbPageOptions.Location = new System.Drawing.Point(273, 2);
            this.gbPageOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbPageOptions.Name = "gbPageOptions";
            this.gbPageOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbPageOptions.Size = new System.Drawing.Size(322, 180);
            this.gbPageOptions.TabIndex = 1;
            this.gbPageOptions.TabStop = false;
            // 
            // lbPageFooterAlignment
            // 
            this.lbPageFooterAlignment.AutoSize = true;
            this.lbPageFooterAlignment.Location = new System.Drawing.Point(4, 152);
            this.lbPageFooterAlignment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPageFooterAlignment.Name = "lbPageFooterAlignment";
            this.lbPageFooterAlignment.Size = new System.Drawing.Size(67, 13);
            this.lbPageFooterAlignment.TabIndex = 6;
            this.lbPageFooterAlignment.Text = "ALIGNMENT";
            // 
            // cbPageFooter
            // 
            this.cbPageFooter.AutoSize = true;
            this.cbPageFooter.Location = new System.Drawing.Point(9, 100);
            this.cbPageFooter.Margin = new System.Windows.Forms.Padding(2, 15, 2, 2);
            this.cbPageFooter.Name = "cbPageFooter";
            this.cbPageFooter.Size = new System.Drawing.Size(123, 17);
            this.cbPageFooter.TabIndex = 4;
            this.cbPageFooter.Text = "ADD PAGE FOOTER";
            this.cbPageFooter.UseVisualStyleBackColor = true;
            this.cbPageFooter.CheckedChanged += new System.EventHandler(this.cbPageFooter_CheckedChanged);
            // 
            // cbPageFooterAlignment
            // 
            this.cbPageFooterAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPageFooterAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageFooterAlignment.FormattingEnabled = true;
            this.cbPageFooterAlignment.Location = new System.Drawing.Point(130, 149);
            this.cbPageFooterAlignment.Name = "cbPageFooterAlignment";
            this.cbPageFooterAlignment.Size = new System.Drawing.Size(187, 21);
            this.cbPageFooterAlignment.TabIndex = 7;
            // 
            // cbPageFooterText
            // 
            this.cbPageFooterText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPageFooterText.FormattingEnabled = true;
            this.cbPageFooterText.Location = new System.Drawing.Point(5, 122);
            this.cbPageFooterText.Name = "cbPageFooterText";
            this.cbPageFooterText.Size = new System.Drawing.Size(312, 21);
            this.cbPageFooterText.TabIndex = 5;
            // 
            // cbPageHeaderAlignment
            // 
            this.cbPageHeaderAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPageHeaderAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageHeaderAlignment.FormattingEnabled = true;
            this.cbPageHeaderAlignment.Location = new System.Drawing.Point(130, 69);
            this.cbPageHeaderAlignment.Name = "cbPageHeaderAlignment";
            this.cbPageHeaderAlignment.Size = new System.Drawing.Size(187, 21);
            this.cbPageHeaderAlignment.TabIndex = 3;
            // 
            // lbPageHeaderAlignment
            // 
            this.lbPageHeaderAlignment.AutoSize = true;
            this.lbPageHeaderAlignment.Location = new System.Drawing.Point(4, 72);
            this.lbPageHeaderAlignment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPageHeaderAlignment.Name = "lbPageHeaderAlignment";
            this.lbPageHeaderAlignment.Size = new System.Drawing.Size(67, 13);
            this.lbPageHeaderAlignment.TabIndex = 2;
            this.lbPageHeaderAlignment.Text = "ALIGNMENT";
            // 
            // cbPageHeaderText
            // 
            this.cbPageHeaderText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPageHeaderText.FormattingEnabled = true;
            this.cbPageHeaderText.Location = new System.Drawing.Point(5, 42);
            this.cbPageHeaderText.Name = "cbPageHeaderText";
            this.cbPageHeaderText.Size = new System.Drawing.Size(312, 21);
            this.cbPageHeaderText.TabIndex = 1;
            // 
            // cbPageHeader
            // 
            this.cbPageHeader.AutoSize = true;
            this.cbPageHeader.Location = new System.Drawing.Point(9, 20);
            this.cbPageHeader.Margin = new System.Windows.Forms.Padding(2);
            this.cbPageHeader.Name = "cbPageHeader";
            this.cbPageHeader.Size = new System.Drawing.Size(123, 17);
            this.cbPageHeader.TabIndex = 0;
            this.cbPageHeader.Text = "ADD PAGE HEADER";
            this.cbPageHeader.UseVisualStyleBackColor = true;
            this.cbPageHeader.CheckedChanged += new System.EventHandler(this.cbPageHeader_CheckedChanged);
            // 
            // tPageTableOptions
            // 
            this.tPageTableOptions.Controls.Add(this.tableLayoutPanel2);
            this.tPageTableOptions.ImageIndex = 1;
            this.tPageTableOptions.Location = new System.Drawing.Point(4, 25);
            this.tPageTableOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tPageTableOptions.Name = "tPageTableOptions";
            this.tPageTableOptions.Size = new System.Drawing.Size(597, 557);
            this.tPageTableOptions.TabIndex = 14;
            this.tPageTableOptions.Text = "TABLE OPTIONS";
            this.tPageTableOptions.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.gbTableBodyOptions, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbTableCellMargins, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.gbFormattingOptions, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.gbTitleRowOptions, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(597, 557);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // gbTableBodyOptions
            // 
            this.gbTableBodyOptions.Controls.Add(this.cbTableHeaderRowIsShown);
            this.gbTableBodyOptions.Controls.Add(this.lbMaxRows);
            this.gbTableBodyOptions.Controls.Add(this.nmMaxRows);
            this.gbTableBodyOptions.Controls.Add(this.cbTableBackgroundIsShown);
            this.gbTableBodyOptions.Controls.Add(this.cbBorderWidth);
            this.gbTableBodyOptions.Controls.Add(this.lbBorderWidth);
            this.gbTableBodyOptions.Controls.Add(this.cbTableBorderIsShown);
            this.gbTableBodyOptions.Controls.Add(this.cbCellVerticalAlignment);
            this.gbTableBodyOptions.Controls.Add(this.btnTableBorderColor);
            this.gbTableBodyOptions.Controls.Add(this.lbBorderColor);
            this.gbTableBodyOptions.Controls.Add(this.lbCellVerticalAlignment);
            this.gbTableBodyOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTableBodyOptions.Location = new System.Drawing.Point(2, 2);
            this.gbTableBodyOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbTableBodyOptions.Name = "gbTableBodyOptions";
            this.gbTableBodyOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbTableBodyOptions.Size = new System.Drawing.Size(294, 199);
            this.gbTableBodyOptions.TabIndex = 0;
            this.gbTableBodyOptions.TabStop = false;
            // 
            // cbTableHeaderRowIsShown
            // 
            this.cbTableHeaderRowIsShown.AutoSize = true;
            this.cbTableHeaderRowIsShown.Location = new System.Drawing.Point(7, 45);
            this.cbTableHeaderRowIsShown.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.cbTableHeaderRowIsShown.Name = "cbTableHeaderRowIsShown";
            this.cbTableHeaderRowIsShown.Size = new System.Drawing.Size(127, 17);
            this.cbTableHeaderRowIsShown.TabIndex = 1;
            this.cbTableHeaderRowIsShown.Text = "USE HEADER ROWS";
            this.cbTableHeaderRowIsShown.UseVisualStyleBackColor = true;
            // 
            // lbMaxRows
            // 
            this.lbMaxRows.AutoSize = true;
            this.lbMaxRows.Location = new System.Drawing.Point(4, 169);
            this.lbMaxRows.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbMaxRows.Name = "lbMaxRows";
            this.lbMaxRows.Size = new System.Drawing.Size(184, 13);
            this.lbMaxRows.TabIndex = 9;
            this.lbMaxRows.Text = "START NEW TABLE AFTER NTH ROW";
            // 
            // nmMaxRows
            // 
            this.nmMaxRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmMaxRows.Location = new System.Drawing.Point(227, 167);
            this.nmMaxRows.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.nmMaxRows.Maximum = new decimal(new int[] {
            32500,
            0,
            0,
            0});
            this.nmMaxRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmMaxRows.Name = "nmMaxRows";
            this.nmMaxRows.Size = new System.Drawing.Size(63, 22);
            this.nmMaxRows.TabIndex = 10;
            this.nmMaxRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmMaxRows.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmMaxRows.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmMaxRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmMaxRows.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // cbTableBackgroundIsShown
            // 
            this.cbTableBackgroundIsShown.AutoSize = true;
            this.cbTableBackgroundIsShown.Location = new System.Drawing.Point(7, 20);
            this.cbTableBackgroundIsShown.Margin = new System.Windows.Forms.Padding(2);
            this.cbTableBackgroundIsShown.Name = "cbTableBackgroundIsShown";
            this.cbTableBackgroundIsShown.Size = new System.Drawing.Size(170, 17);
            this.cbTableBackgroundIsShown.TabIndex = 0;
            this.cbTableBackgroundIsShown.Text = "USE BACKGROUND COLORS";
            this.cbTableBackgroundIsShown.UseVisualStyleBackColor = true;
            this.cbTableBackgroundIsShown.CheckedChanged += new System.EventHandler(this.cbTableBackgroundIsShown_CheckedChanged);
            // 
            // cbBorderWidth
            // 
            this.cbBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBorderWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBorderWidth.FormattingEnabled = true;
            this.cbBorderWidth.Location = new System.Drawing.Point(185, 113);
            this.cbBorderWidth.Margin = new System.Windows.Forms.Padding(2);
            this.cbBorderWidth.Name = "cbBorderWidth";
            this.cbBorderWidth.Size = new System.Drawing.Size(105, 21);
            this.cbBorderWidth.TabIndex = 6;
            // 
            // lbBorderWidth
            // 
            this.lbBorderWidth.AutoSize = true;
            this.lbBorderWidth.Location = new System.Drawing.Point(4, 116);
            this.lbBorderWidth.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbBorderWidth.Name = "lbBorderWidth";
            this.lbBorderWidth.Size = new System.Drawing.Size(89, 13);
            this.lbBorderWidth.TabIndex = 5;
            this.lbBorderWidth.Text = "BORDER WIDTH";
            // 
            // cbTableBorderIsShown
            // 
            this.cbTableBorderIsShown.AutoSize = true;
            this.cbTableBorderIsShown.Location = new System.Drawing.Point(7, 70);
            this.cbTableBorderIsShown.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.cbTableBorderIsShown.Name = "cbTableBorderIsShown";
            this.cbTableBorderIsShown.Size = new System.Drawing.Size(125, 17);
            this.cbTableBorderIsShown.TabIndex = 2;
            this.cbTableBorderIsShown.Text = "USE CELL BORDERS";
            this.cbTableBorderIsShown.UseVisualStyleBackColor = true;
            // 
            // cbCellVerticalAlignment
            // 
            this.cbCellVerticalAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCellVerticalAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCellVerticalAlignment.FormattingEnabled = true;
            this.cbCellVerticalAlignment.Location = new System.Drawing.Point(185, 138);
            this.cbCellVerticalAlignment.Margin = new System.Windows.Forms.Padding(2);
            this.cbCellVerticalAlignment.Name = "cbCellVerticalAlignment";
            this.cbCellVerticalAlignment.Size = new System.Drawing.Size(105, 21);
            this.cbCellVerticalAlignment.TabIndex = 8;
            // 
            // btnTableBorderColor
            // 
            this.btnTableBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableBorderColor.BackColor = System.Drawing.Color.Transparent;
            this.btnTableBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableBorderColor.Location = new System.Drawing.Point(257, 91);
            this.btnTableBorderColor.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableBorderColor.Name = "btnTableBorderColor";
            this.btnTableBorderColor.Size = new System.Drawing.Size(33, 18);
            this.btnTableBorderColor.TabIndex = 4;
            this.btnTableBorderColor.UseVisualStyleBackColor = false;
            this.btnTableBorderColor.Click += new System.EventHandler(this.btnTableBorderColor_Click);
            // 
            // lbBorderColor
            // 
            this.lbBorderColor.AutoSize = true;
            this.lbBorderColor.Location = new System.Drawing.Point(4, 94);
            this.lbBorderColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBorderColor.Name = "lbBorderColor";
            this.lbBorderColor.Size = new System.Drawing.Size(91, 13);
            this.lbBorderColor.TabIndex = 3;
            this.lbBorderColor.Text = "BORDER COLOR";
            // 
            // lbCellVerticalAlignment
            // 
            this.lbCellVerticalAlignment.AutoSize = true;
            this.lbCellVerticalAlignment.Location = new System.Drawing.Point(4, 141);
            this.lbCellVerticalAlignment.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbCellVerticalAlignment.Name = "lbCellVerticalAlignment";
            this.lbCellVerticalAlignment.Size = new System.Drawing.Size(117, 13);
            this.lbCellVerticalAlignment.TabIndex = 7;
            this.lbCellVerticalAlignment.Text = "VERTICAL ALIGNMENT";
            // 
            // gbTableCellMargins
            // 
            this.gbTableCellMargins.Controls.Add(this.nmCellMarginRight);
            this.gbTableCellMargins.Controls.Add(this.lbCellMarginRight);
            this.gbTableCellMargins.Controls.Add(this.lbCellMarginBottom);
            this.gbTableCellMargins.Controls.Add(this.nmCellMarginLeft);
            this.gbTableCellMargins.Controls.Add(this.lbCellMarginLeft);
            this.gbTableCellMargins.Controls.Add(this.nmCellMarginTop);
            this.gbTableCellMargins.Controls.Add(this.nmCellMarginBottom);
            this.gbTableCellMargins.Controls.Add(this.lbCellMarginTop);
            this.gbTableCellMargins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTableCellMargins.Location = new System.Drawing.Point(2, 205);
            this.gbTableCellMargins.Margin = new System.Windows.Forms.Padding(2);
            this.gbTableCellMargins.Name = "gbTableCellMargins";
            this.gbTableCellMargins.Padding = new System.Windows.Forms.Padding(2);
            this.gbTableCellMargins.Size = new System.Drawing.Size(294, 137);
            this.gbTableCellMargins.TabIndex = 1;
            this.gbTableCellMargins.TabStop = false;
            // 
            // nmCellMarginRight
            // 
            this.nmCellMarginRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmCellMarginRight.DecimalPlaces = 3;
            this.nmCellMarginRight.Location = new System.Drawing.Point(227, 102);
            this.nmCellMarginRight.Margin = new System.Windows.Forms.Padding(2);
            this.nmCellMarginRight.Name = "nmCellMarginRight";
            this.nmCellMarginRight.Size = new System.Drawing.Size(63, 22);
            this.nmCellMarginRight.TabIndex = 7;
            this.nmCellMarginRight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmCellMarginRight.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmCellMarginRight.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmCellMarginRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmCellMarginRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbCellMarginRight
            // 
            this.lbCellMarginRight.AutoSize = true;
            this.lbCellMarginRight.Location = new System.Drawing.Point(6, 104);
            this.lbCellMarginRight.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCellMarginRight.Name = "lbCellMarginRight";
            this.lbCellMarginRight.Size = new System.Drawing.Size(38, 13);
            this.lbCellMarginRight.TabIndex = 6;
            this.lbCellMarginRight.Text = "RIGHT";
            // 
            // lbCellMarginBottom
            // 
            this.lbCellMarginBottom.AutoSize = true;
            this.lbCellMarginBottom.Location = new System.Drawing.Point(6, 78);
            this.lbCellMarginBottom.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCellMarginBottom.Name = "lbCellMarginBottom";
            this.lbCellMarginBottom.Size = new System.Drawing.Size(51, 13);
            this.lbCellMarginBottom.TabIndex = 4;
            this.lbCellMarginBottom.Text = "BOTTOM";
            // 
            // nmCellMarginLeft
            // 
            this.nmCellMarginLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmCellMarginLeft.DecimalPlaces = 3;
            this.nmCellMarginLeft.Location = new System.Drawing.Point(227, 50);
            this.nmCellMarginLeft.Margin = new System.Windows.Forms.Padding(2);
            this.nmCellMarginLeft.Name = "nmCellMarginLeft";
            this.nmCellMarginLeft.Size = new System.Drawing.Size(63, 22);
            this.nmCellMarginLeft.TabIndex = 3;
            this.nmCellMarginLeft.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmCellMarginLeft.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmCellMarginLeft.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmCellMarginLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmCellMarginLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbCellMarginLeft
            // 
            this.lbCellMarginLeft.AutoSize = true;
            this.lbCellMarginLeft.Location = new System.Drawing.Point(6, 52);
            this.lbCellMarginLeft.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCellMarginLeft.Name = "lbCellMarginLeft";
            this.lbCellMarginLeft.Size = new System.Drawing.Size(29, 13);
            this.lbCellMarginLeft.TabIndex = 2;
            this.lbCellMarginLeft.Text = "LEFT";
            // 
            // nmCellMarginTop
            // 
            this.nmCellMarginTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmCellMarginTop.DecimalPlaces = 3;
            this.nmCellMarginTop.Location = new System.Drawing.Point(227, 24);
            this.nmCellMarginTop.Margin = new System.Windows.Forms.Padding(2);
            this.nmCellMarginTop.Name = "nmCellMarginTop";
            this.nmCellMarginTop.Size = new System.Drawing.Size(63, 22);
            this.nmCellMarginTop.TabIndex = 1;
            this.nmCellMarginTop.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmCellMarginTop.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmCellMarginTop.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmCellMarginTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmCellMarginTop.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmCellMarginBottom
            // 
            this.nmCellMarginBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmCellMarginBottom.DecimalPlaces = 3;
            this.nmCellMarginBottom.Location = new System.Drawing.Point(227, 76);
            this.nmCellMarginBottom.Margin = new System.Windows.Forms.Padding(2);
            this.nmCellMarginBottom.Name = "nmCellMarginBottom";
            this.nmCellMarginBottom.Size = new System.Drawing.Size(63, 22);
            this.nmCellMarginBottom.TabIndex = 5;
            this.nmCellMarginBottom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmCellMarginBottom.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmCellMarginBottom.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmCellMarginBottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmCellMarginBottom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbCellMarginTop
            // 
            this.lbCellMarginTop.AutoSize = true;
            this.lbCellMarginTop.Location = new System.Drawing.Point(6, 26);
            this.lbCellMarginTop.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCellMarginTop.Name = "lbCellMarginTop";
            this.lbCellMarginTop.Size = new System.Drawing.Size(26, 13);
            this.lbCellMarginTop.TabIndex = 0;
            this.lbCellMarginTop.Text = "TOP";
            // 
            // gbFormattingOptions
            // 
            this.gbFormattingOptions.Controls.Add(this.lbJsonEncodingType);
            this.gbFormattingOptions.Controls.Add(this.cbJsonEncodingType);
            this.gbFormattingOptions.Controls.Add(this.cbCsvDelimiter);
            this.gbFormattingOptions.Controls.Add(this.lbCsvDelimiter);
            this.gbFormattingOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFormattingOptions.Location = new System.Drawing.Point(2, 346);
            this.gbFormattingOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbFormattingOptions.Name = "gbFormattingOptions";
            this.gbFormattingOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbFormattingOptions.Size = new System.Drawing.Size(294, 209);
            this.gbFormattingOptions.TabIndex = 2;
            this.gbFormattingOptions.TabStop = false;
            // 
            // lbJsonEncodingType
            // 
            this.lbJsonEncodingType.AutoSize = true;
            this.lbJsonEncodingType.Location = new System.Drawing.Point(4, 76);
            this.lbJsonEncodingType.Margin = new System.Windows.Forms.Padding(2, 6, 2, 1);
            this.lbJsonEncodingType.Name = "lbJsonEncodingType";
            this.lbJsonEncodingType.Size = new System.Drawing.Size(119, 13);
            this.lbJsonEncodingType.TabIndex = 2;
            this.lbJsonEncodingType.Text = "JSON ENCODING TYPE";
            // 
            // cbJsonEncodingType
            // 
            this.cbJsonEncodingType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbJsonEncodingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJsonEncodingType.FormattingEnabled = true;
            this.cbJsonEncodingType.Items.AddRange(new object[] {
            "NORTH AZIMUTH, CLOCKWISE",
            "NORTH AZIMUTH, ANTI-CLOCKWISE",
            "SOUTH AZIMUTH, CLOCKWISE",
            "SOUTH AZIMUTH, ANTI-CLOCKWISE"});
            this.cbJsonEncodingType.Location = new System.Drawing.Point(7, 94);
            this.cbJsonEncodingType.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.cbJsonEncodingType.Name = "cbJsonEncodingType";
            this.cbJsonEncodingType.Size = new System.Drawing.Size(283, 21);
            this.cbJsonEncodingType.TabIndex = 3;
            // 
            // cbCsvDelimiter
            // 
            this.cbCsvDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCsvDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCsvDelimiter.FormattingEnabled = true;
            this.cbCsvDelimiter.Items.AddRange(new object[] {
            "NORTH AZIMUTH, CLOCKWISE",
            "NORTH AZIMUTH, ANTI-CLOCKWISE",
            "SOUTH AZIMUTH, CLOCKWISE",
            "SOUTH AZIMUTH, ANTI-CLOCKWISE"});
            this.cbCsvDelimiter.Location = new System.Drawing.Point(7, 43);
            this.cbCsvDelimiter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.cbCsvDelimiter.Name = "cbCsvDelimiter";
            this.cbCsvDelimiter.Size = new System.Drawing.Size(283, 21);
            this.cbCsvDelimiter.TabIndex = 1;
            // 
            // lbCsvDelimiter
            // 
            this.lbCsvDelimiter.AutoSize = true;
            this.lbCsvDelimiter.Location = new System.Drawing.Point(4, 22);
            this.lbCsvDelimiter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 1);
            this.lbCsvDelimiter.Name = "lbCsvDelimiter";
            this.lbCsvDelimiter.Size = new System.Drawing.Size(91, 13);
            this.lbCsvDelimiter.TabIndex = 0;
            this.lbCsvDelimiter.Text = "FIELD DELIMITER";
            // 
            // gbTitleRowOptions
            // 
            this.gbTitleRowOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTitleRowOptions.Controls.Add(this.cbTitleRowAlignment);
            this.gbTitleRowOptions.Controls.Add(this.lbTitleRowAlignment);
            this.gbTitleRowOptions.Controls.Add(this.cbTitleRowIsShown);
            this.gbTitleRowOptions.Controls.Add(this.btnTitleRowFgColor);
            this.gbTitleRowOptions.Controls.Add(this.lbTitleRowFgColor);
            this.gbTitleRowOptions.Controls.Add(this.btnTitleRowBgColor);
            this.gbTitleRowOptions.Controls.Add(this.lbTitleRowBgColor);
            this.gbTitleRowOptions.Controls.Add(this.cbTitleRowForceUpperCase);
            this.gbTitleRowOptions.Controls.Add(this.cbxTitleRowFont);
            this.gbTitleRowOptions.Controls.Add(this.cbTitleRowUseBold);
            this.gbTitleRowOptions.Controls.Add(this.lbTitleRowFontPreview);
            this.gbTitleRowOptions.Controls.Add(this.lbTitleRowFontSize);
            this.gbTitleRowOptions.Controls.Add(this.nmTitleRowFontSize);
            this.gbTitleRowOptions.Controls.Add(this.lbTitleRowFont);
            this.gbTitleRowOptions.Location = new System.Drawing.Point(300, 2);
            this.gbTitleRowOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbTitleRowOptions.Name = "gbTitleRowOptions";
            this.gbTitleRowOptions.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.SetRowSpan(this.gbTitleRowOptions, 3);
            this.gbTitleRowOptions.Size = new System.Drawing.Size(295, 553);
            this.gbTitleRowOptions.TabIndex = 3;
            this.gbTitleRowOptions.TabStop = false;
            this.gbTitleRowOptions.Text = "TITLE ROW OPTIONS";
            // 
            // cbTitleRowAlignment
            // 
            this.cbTitleRowAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTitleRowAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTitleRowAlignment.FormattingEnabled = true;
            this.cbTitleRowAlignment.Location = new System.Drawing.Point(187, 392);
            this.cbTitleRowAlignment.Name = "cbTitleRowAlignment";
            this.cbTitleRowAlignment.Size = new System.Drawing.Size(104, 21);
            this.cbTitleRowAlignment.TabIndex = 13;
            // 
            // lbTitleRowAlignment
            // 
            this.lbTitleRowAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTitleRowAlignment.AutoSize = true;
            this.lbTitleRowAlignment.Location = new System.Drawing.Point(2, 395);
            this.lbTitleRowAlignment.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.lbTitleRowAlignment.Name = "lbTitleRowAlignment";
            this.lbTitleRowAlignment.Size = new System.Drawing.Size(127, 13);
            this.lbTitleRowAlignment.TabIndex = 12;
            this.lbTitleRowAlignment.Text = "TITLE ROW ALIGNMENT:";
            // 
            // cbTitleRowIsShown
            // 
            this.cbTitleRowIsShown.AutoSize = true;
            this.cbTitleRowIsShown.Location = new System.Drawing.Point(7, 19);
            this.cbTitleRowIsShown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 12);
            this.cbTitleRowIsShown.Name = "cbTitleRowIsShown";
            this.cbTitleRowIsShown.Size = new System.Drawing.Size(106, 17);
            this.cbTitleRowIsShown.TabIndex = 0;
            this.cbTitleRowIsShown.Text = "ADD TITLE ROW";
            this.cbTitleRowIsShown.UseVisualStyleBackColor = true;
            // 
            // btnTitleRowFgColor
            // 
            this.btnTitleRowFgColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTitleRowFgColor.BackColor = System.Drawing.Color.Transparent;
            this.btnTitleRowFgColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTitleRowFgColor.Location = new System.Drawing.Point(258, 337);
            this.btnTitleRowFgColor.Margin = new System.Windows.Forms.Padding(2);
            this.btnTitleRowFgColor.Name = "btnTitleRowFgColor";
            this.btnTitleRowFgColor.Size = new System.Drawing.Size(33, 18);
            this.btnTitleRowFgColor.TabIndex = 9;
            this.btnTitleRowFgColor.UseVisualStyleBackColor = false;
            this.btnTitleRowFgColor.Click += new System.EventHandler(this.btnTitleRowFgColor_Click);
            // 
            // lbTitleRowFgColor
            // 
            this.lbTitleRowFgColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTitleRowFgColor.AutoSize = true;
            this.lbTitleRowFgColor.Location = new System.Drawing.Point(2, 340);
            this.lbTitleRowFgColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbTitleRowFgColor.Name = "lbTitleRowFgColor";
            this.lbTitleRowFgColor.Size = new System.Drawing.Size(132, 13);
            this.lbTitleRowFgColor.TabIndex = 8;
            this.lbTitleRowFgColor.Text = "TITLE ROW FONT COLOR";
            // 
            // btnTitleRowBgColor
            // 
            this.btnTitleRowBgColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTitleRowBgColor.BackColor = System.Drawing.Color.Transparent;
            this.btnTitleRowBgColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTitleRowBgColor.Location = new System.Drawing.Point(258, 359);
            this.btnTitleRowBgColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 12);
            this.btnTitleRowBgColor.Name = "btnTitleRowBgColor";
            this.btnTitleRowBgColor.Size = new System.Drawing.Size(33, 18);
            this.btnTitleRowBgColor.TabIndex = 11;
            this.btnTitleRowBgColor.UseVisualStyleBackColor = false;
            this.btnTitleRowBgColor.Click += new System.EventHandler(this.btnTitleRowBgColor_Click);
            // 
            // lbTitleRowBgColor
            // 
            this.lbTitleRowBgColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTitleRowBgColor.AutoSize = true;
            this.lbTitleRowBgColor.Location = new System.Drawing.Point(2, 362);
            this.lbTitleRowBgColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbTitleRowBgColor.Name = "lbTitleRowBgColor";
            this.lbTitleRowBgColor.Size = new System.Drawing.Size(179, 13);
            this.lbTitleRowBgColor.TabIndex = 10;
            this.lbTitleRowBgColor.Text = "TITLE ROW BACKGROUND COLOR";
            // 
            // cbTitleRowForceUpperCase
            // 
            this.cbTitleRowForceUpperCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTitleRowForceUpperCase.AutoSize = true;
            this.cbTitleRowForceUpperCase.Location = new System.Drawing.Point(5, 311);
            this.cbTitleRowForceUpperCase.Margin = new System.Windows.Forms.Padding(2, 6, 2, 12);
            this.cbTitleRowForceUpperCase.Name = "cbTitleRowForceUpperCase";
            this.cbTitleRowForceUpperCase.Size = new System.Drawing.Size(123, 17);
            this.cbTitleRowForceUpperCase.TabIndex = 7;
            this.cbTitleRowForceUpperCase.Text = "FORCE UPPERCASE";
            this.cbTitleRowForceUpperCase.UseVisualStyleBackColor = true;
            // 
            // cbxTitleRowFont
            // 
            this.cbxTitleRowFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTitleRowFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTitleRowFont.FormattingEnabled = true;
            this.cbxTitleRowFont.Location = new System.Drawing.Point(4, 64);
            this.cbxTitleRowFont.Margin = new System.Windows.Forms.Padding(2);
            this.cbxTitleRowFont.Name = "cbxTitleRowFont";
            this.cbxTitleRowFont.Size = new System.Drawing.Size(287, 21);
            this.cbxTitleRowFont.TabIndex = 2;
            this.cbxTitleRowFont.SelectedIndexChanged += new System.EventHandler(this.cbxTitleRowFont_SelectedIndexChanged);
            // 
            // cbTitleRowUseBold
            // 
            this.cbTitleRowUseBold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTitleRowUseBold.AutoSize = true;
            this.cbTitleRowUseBold.Location = new System.Drawing.Point(5, 286);
            this.cbTitleRowUseBold.Margin = new System.Windows.Forms.Padding(2, 12, 2, 2);
            this.cbTitleRowUseBold.Name = "cbTitleRowUseBold";
            this.cbTitleRowUseBold.Size = new System.Drawing.Size(180, 17);
            this.cbTitleRowUseBold.TabIndex = 6;
            this.cbTitleRowUseBold.Text = "USE BOLD FONT IN TITLE ROW";
            this.cbTitleRowUseBold.UseVisualStyleBackColor = true;
            // 
            // lbTitleRowFontPreview
            // 
            this.lbTitleRowFontPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitleRowFontPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTitleRowFontPreview.Location = new System.Drawing.Point(5, 115);
            this.lbTitleRowFontPreview.Margin = new System.Windows.Forms.Padding(2);
            this.lbTitleRowFontPreview.Name = "lbTitleRowFontPreview";
            this.lbTitleRowFontPreview.Size = new System.Drawing.Size(286, 157);
            this.lbTitleRowFontPreview.TabIndex = 5;
            this.lbTitleRowFontPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTitleRowFontSize
            // 
            this.lbTitleRowFontSize.AutoSize = true;
            this.lbTitleRowFontSize.Location = new System.Drawing.Point(2, 91);
            this.lbTitleRowFontSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbTitleRowFontSize.Name = "lbTitleRowFontSize";
            this.lbTitleRowFontSize.Size = new System.Drawing.Size(59, 13);
            this.lbTitleRowFontSize.TabIndex = 3;
            this.lbTitleRowFontSize.Text = "FONT SIZE";
            // 
            // nmTitleRowFontSize
            // 
            this.nmTitleRowFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmTitleRowFontSize.Location = new System.Drawing.Point(187, 89);
            this.nmTitleRowFontSize.Margin = new System.Windows.Forms.Padding(2);
            this.nmTitleRowFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmTitleRowFontSize.Name = "nmTitleRowFontSize";
            this.nmTitleRowFontSize.Size = new System.Drawing.Size(104, 22);
            this.nmTitleRowFontSize.TabIndex = 4;
            this.nmTitleRowFontSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmTitleRowFontSize.ValueChanged += new System.EventHandler(this.nmTitleRowFontSize_ValueChanged);
            this.nmTitleRowFontSize.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmTitleRowFontSize.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmTitleRowFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmTitleRowFontSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbTitleRowFont
            // 
            this.lbTitleRowFont.AutoSize = true;
            this.lbTitleRowFont.Location = new System.Drawing.Point(2, 48);
            this.lbTitleRowFont.Margin = new System.Windows.Forms.Padding(2, 0, 2, 1);
            this.lbTitleRowFont.Name = "lbTitleRowFont";
            this.lbTitleRowFont.Size = new System.Drawing.Size(66, 13);
            this.lbTitleRowFont.TabIndex = 1;
            this.lbTitleRowFont.Text = "FONT FACE:";
            // 
            // tPageFontOptions
            // 
            this.tPageFontOptions.Controls.Add(this.tlpFontOptions);
            this.tPageFontOptions.ImageIndex = 4;
            this.tPageFontOptions.Location = new System.Drawing.Point(4, 25);
            this.tPageFontOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tPageFontOptions.Name = "tPageFontOptions";
            this.tPageFontOptions.Size = new System.Drawing.Size(597, 557);
            this.tPageFontOptions.TabIndex = 10;
            this.tPageFontOptions.Text = "FONT OPTIONS";
            this.tPageFontOptions.UseVisualStyleBackColor = true;
            // 
            // tlpFontOptions
            // 
            this.tlpFontOptions.ColumnCount = 2;
            this.tlpFontOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFontOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFontOptions.Controls.Add(this.gbHeaderRowFont, 0, 0);
            this.tlpFontOptions.Controls.Add(this.gbDataRowFont, 1, 0);
            this.tlpFontOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFontOptions.Location = new System.Drawing.Point(0, 0);
            this.tlpFontOptions.Name = "tlpFontOptions";
            this.tlpFontOptions.RowCount = 1;
            this.tlpFontOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFontOptions.Size = new System.Drawing.Size(597, 557);
            this.tlpFontOptions.TabIndex = 0;
            // 
            // gbHeaderRowFont
            // 
            this.gbHeaderRowFont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbHeaderRowFont.Controls.Add(this.btnTableFgColorHeaderRow);
            this.gbHeaderRowFont.Controls.Add(this.lbFgColorHeaderRow);
            this.gbHeaderRowFont.Controls.Add(this.btnTableBgColorHeaderRow);
            this.gbHeaderRowFont.Controls.Add(this.lbBgColorHeaderRow);
            this.gbHeaderRowFont.Controls.Add(this.cbForceUpperCaseHeaderRows);
            this.gbHeaderRowFont.Controls.Add(this.cbTableHeaderRowIsBold);
            this.gbHeaderRowFont.Controls.Add(this.cbxPreferredFontHeaderRows);
            this.gbHeaderRowFont.Controls.Add(this.lbFontPreviewHeaderRows);
            this.gbHeaderRowFont.Controls.Add(this.lbFontSizeHeaderRows);
            this.gbHeaderRowFont.Controls.Add(this.nmFontSizeHeaderRows);
            this.gbHeaderRowFont.Controls.Add(this.lbFontFaceHeaderRows);
            this.gbHeaderRowFont.Location = new System.Drawing.Point(2, 2);
            this.gbHeaderRowFont.Margin = new System.Windows.Forms.Padding(2);
            this.gbHeaderRowFont.Name = "gbHeaderRowFont";
            this.gbHeaderRowFont.Padding = new System.Windows.Forms.Padding(2);
            this.gbHeaderRowFont.Size = new System.Drawing.Size(294, 553);
            this.gbHeaderRowFont.TabIndex = 0;
            this.gbHeaderRowFont.TabStop = false;
            // 
            // btnTableFgColorHeaderRow
            // 
            this.btnTableFgColorHeaderRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableFgColorHeaderRow.BackColor = System.Drawing.Color.Transparent;
            this.btnTableFgColorHeaderRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableFgColorHeaderRow.Location = new System.Drawing.Point(256, 306);
            this.btnTableFgColorHeaderRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableFgColorHeaderRow.Name = "btnTableFgColorHeaderRow";
            this.btnTableFgColorHeaderRow.Size = new System.Drawing.Size(33, 18);
            this.btnTableFgColorHeaderRow.TabIndex = 8;
            this.btnTableFgColorHeaderRow.UseVisualStyleBackColor = false;
            this.btnTableFgColorHeaderRow.Click += new System.EventHandler(this.btnTableFgColorHeaderRow_Click);
            // 
            // lbFgColorHeaderRow
            // 
            this.lbFgColorHeaderRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbFgColorHeaderRow.AutoSize = true;
            this.lbFgColorHeaderRow.Location = new System.Drawing.Point(1, 309);
            this.lbFgColorHeaderRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorHeaderRow.Name = "lbFgColorHeaderRow";
            this.lbFgColorHeaderRow.Size = new System.Drawing.Size(150, 13);
            this.lbFgColorHeaderRow.TabIndex = 7;
            this.lbFgColorHeaderRow.Text = "HEADER ROW FONT COLOR";
            // 
            // btnTableBgColorHeaderRow
            // 
            this.btnTableBgColorHeaderRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableBgColorHeaderRow.BackColor = System.Drawing.Color.Transparent;
            this.btnTableBgColorHeaderRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableBgColorHeaderRow.Location = new System.Drawing.Point(256, 328);
            this.btnTableBgColorHeaderRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableBgColorHeaderRow.Name = "btnTableBgColorHeaderRow";
            this.btnTableBgColorHeaderRow.Size = new System.Drawing.Size(33, 18);
            this.btnTableBgColorHeaderRow.TabIndex = 10;
            this.btnTableBgColorHeaderRow.UseVisualStyleBackColor = false;
            this.btnTableBgColorHeaderRow.Click += new System.EventHandler(this.btnTableBgColorHeaderRow_Click);
            // 
            // lbBgColorHeaderRow
            // 
            this.lbBgColorHeaderRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbBgColorHeaderRow.AutoSize = true;
            this.lbBgColorHeaderRow.Location = new System.Drawing.Point(1, 331);
            this.lbBgColorHeaderRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorHeaderRow.Name = "lbBgColorHeaderRow";
            this.lbBgColorHeaderRow.Size = new System.Drawing.Size(197, 13);
            this.lbBgColorHeaderRow.TabIndex = 9;
            this.lbBgColorHeaderRow.Text = "HEADER ROW BACKGROUND COLOR";
            // 
            // cbForceUpperCaseHeaderRows
            // 
            this.cbForceUpperCaseHeaderRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbForceUpperCaseHeaderRows.AutoSize = true;
            this.cbForceUpperCaseHeaderRows.Location = new System.Drawing.Point(5, 280);
            this.cbForceUpperCaseHeaderRows.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.cbForceUpperCaseHeaderRows.Name = "cbForceUpperCaseHeaderRows";
            this.cbForceUpperCaseHeaderRows.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseHeaderRows.TabIndex = 6;
            this.cbForceUpperCaseHeaderRows.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseHeaderRows.UseVisualStyleBackColor = true;
            // 
            // cbTableHeaderRowIsBold
            // 
            this.cbTableHeaderRowIsBold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTableHeaderRowIsBold.AutoSize = true;
            this.cbTableHeaderRowIsBold.Location = new System.Drawing.Point(5, 255);
            this.cbTableHeaderRowIsBold.Margin = new System.Windows.Forms.Padding(2, 12, 2, 2);
            this.cbTableHeaderRowIsBold.Name = "cbTableHeaderRowIsBold";
            this.cbTableHeaderRowIsBold.Size = new System.Drawing.Size(204, 17);
            this.cbTableHeaderRowIsBold.TabIndex = 5;
            this.cbTableHeaderRowIsBold.Text = "USE BOLD FONT IN HEADER ROWS";
            this.cbTableHeaderRowIsBold.UseVisualStyleBackColor = true;
            // 
            // cbxPreferredFontHeaderRows
            // 
            this.cbxPreferredFontHeaderRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredFontHeaderRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredFontHeaderRows.FormattingEnabled = true;
            this.cbxPreferredFontHeaderRows.Location = new System.Drawing.Point(4, 33);
            this.cbxPreferredFontHeaderRows.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredFontHeaderRows.Name = "cbxPreferredFontHeaderRows";
            this.cbxPreferredFontHeaderRows.Size = new System.Drawing.Size(286, 21);
            this.cbxPreferredFontHeaderRows.TabIndex = 1;
            this.cbxPreferredFontHeaderRows.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredFontHeaderRows_SelectedIndexChanged);
            // 
            // lbFontPreviewHeaderRows
            // 
            this.lbFontPreviewHeaderRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewHeaderRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewHeaderRows.Location = new System.Drawing.Point(5, 84);
            this.lbFontPreviewHeaderRows.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewHeaderRows.Name = "lbFontPreviewHeaderRows";
            this.lbFontPreviewHeaderRows.Size = new System.Drawing.Size(285, 157);
            this.lbFontPreviewHeaderRows.TabIndex = 4;
            this.lbFontPreviewHeaderRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbFontSizeHeaderRows
            // 
            this.lbFontSizeHeaderRows.AutoSize = true;
            this.lbFontSizeHeaderRows.Location = new System.Drawing.Point(2, 60);
            this.lbFontSizeHeaderRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeHeaderRows.Name = "lbFontSizeHeaderRows";
            this.lbFontSizeHeaderRows.Size = new System.Drawing.Size(59, 13);
            this.lbFontSizeHeaderRows.TabIndex = 2;
            this.lbFontSizeHeaderRows.Text = "FONT SIZE";
            // 
            // nmFontSizeHeaderRows
            // 
            this.nmFontSizeHeaderRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeHeaderRows.Location = new System.Drawing.Point(186, 58);
            this.nmFontSizeHeaderRows.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeHeaderRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmFontSizeHeaderRows.Name = "nmFontSizeHeaderRows";
            this.nmFontSizeHeaderRows.Size = new System.Drawing.Size(104, 22);
            this.nmFontSizeHeaderRows.TabIndex = 3;
            this.nmFontSizeHeaderRows.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmFontSizeHeaderRows.ValueChanged += new System.EventHandler(this.nmFontSizeHeaderRows_ValueChanged);
            this.nmFontSizeHeaderRows.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeHeaderRows.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeHeaderRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeHeaderRows.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontFaceHeaderRows
            // 
            this.lbFontFaceHeaderRows.AutoSize = true;
            this.lbFontFaceHeaderRows.Location = new System.Drawing.Point(2, 17);
            this.lbFontFaceHeaderRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 1);
            this.lbFontFaceHeaderRows.Name = "lbFontFaceHeaderRows";
            this.lbFontFaceHeaderRows.Size = new System.Drawing.Size(66, 13);
            this.lbFontFaceHeaderRows.TabIndex = 0;
            this.lbFontFaceHeaderRows.Text = "FONT FACE:";
            // 
            // gbDataRowFont
            // 
            this.gbDataRowFont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDataRowFont.Controls.Add(this.lbFgColorEvenRows);
            this.gbDataRowFont.Controls.Add(this.lbFgColorOddRows);
            this.gbDataRowFont.Controls.Add(this.btnTableFgColorOddRows);
            this.gbDataRowFont.Controls.Add(this.btnTableFgColorEvenRows);
            this.gbDataRowFont.Controls.Add(this.btnTableBgColorEvenRows);
            this.gbDataRowFont.Controls.Add(this.btnTableBgColorOddRows);
            this.gbDataRowFont.Controls.Add(this.lbBgColorEvenRows);
            this.gbDataRowFont.Controls.Add(this.lbBgColorOddRows);
            this.gbDataRowFont.Controls.Add(this.cbForceUpperCaseDataRows);
            this.gbDataRowFont.Controls.Add(this.cbxPreferredFontDataRows);
            this.gbDataRowFont.Controls.Add(this.cbTableDataRowsAreBold);
            this.gbDataRowFont.Controls.Add(this.lbFontPreviewDataRows);
            this.gbDataRowFont.Controls.Add(this.lbFontSizeDataRows);
            this.gbDataRowFont.Controls.Add(this.nmFontSizeDataRows);
            this.gbDataRowFont.Controls.Add(this.lbFontFaceDataRows);
            this.gbDataRowFont.Location = new System.Drawing.Point(300, 2);
            this.gbDataRowFont.Margin = new System.Windows.Forms.Padding(2);
            this.gbDataRowFont.Name = "gbDataRowFont";
            this.gbDataRowFont.Padding = new System.Windows.Forms.Padding(2);
            this.gbDataRowFont.Size = new System.Drawing.Size(295, 553);
            this.gbDataRowFont.TabIndex = 1;
            this.gbDataRowFont.TabStop = false;
            // 
            // lbFgColorEvenRows
            // 
            this.lbFgColorEvenRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbFgColorEvenRows.AutoSize = true;
            this.lbFgColorEvenRows.Location = new System.Drawing.Point(4, 354);
            this.lbFgColorEvenRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorEvenRows.Name = "lbFgColorEvenRows";
            this.lbFgColorEvenRows.Size = new System.Drawing.Size(135, 13);
            this.lbFgColorEvenRows.TabIndex = 11;
            this.lbFgColorEvenRows.Text = "EVEN ROW FONT COLOR";
            // 
            // lbFgColorOddRows
            // 
            this.lbFgColorOddRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbFgColorOddRows.AutoSize = true;
            this.lbFgColorOddRows.Location = new System.Drawing.Point(4, 309);
            this.lbFgColorOddRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorOddRows.Name = "lbFgColorOddRows";
            this.lbFgColorOddRows.Size = new System.Drawing.Size(133, 13);
            this.lbFgColorOddRows.TabIndex = 7;
            this.lbFgColorOddRows.Text = "ODD ROW FONT COLOR";
            // 
            // btnTableFgColorOddRows
            // 
            this.btnTableFgColorOddRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableFgColorOddRows.BackColor = System.Drawing.Color.Transparent;
            this.btnTableFgColorOddRows.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableFgColorOddRows.Location = new System.Drawing.Point(258, 306);
            this.btnTableFgColorOddRows.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableFgColorOddRows.Name = "btnTableFgColorOddRows";
            this.btnTableFgColorOddRows.Size = new System.Drawing.Size(33, 18);
            this.btnTableFgColorOddRows.TabIndex = 8;
            this.btnTableFgColorOddRows.UseVisualStyleBackColor = false;
            this.btnTableFgColorOddRows.Click += new System.EventHandler(this.btnTableFgColorOddRows_Click);
            // 
            // btnTableFgColorEvenRows
            // 
            this.btnTableFgColorEvenRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableFgColorEvenRows.BackColor = System.Drawing.Color.Transparent;
            this.btnTableFgColorEvenRows.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableFgColorEvenRows.Location = new System.Drawing.Point(258, 350);
            this.btnTableFgColorEvenRows.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableFgColorEvenRows.Name = "btnTableFgColorEvenRows";
            this.btnTableFgColorEvenRows.Size = new System.Drawing.Size(33, 18);
            this.btnTableFgColorEvenRows.TabIndex = 12;
            this.btnTableFgColorEvenRows.UseVisualStyleBackColor = false;
            this.btnTableFgColorEvenRows.Click += new System.EventHandler(this.btnTableFgColorEvenRows_Click);
            // 
            // btnTableBgColorEvenRows
            // 
            this.btnTableBgColorEvenRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableBgColorEvenRows.BackColor = System.Drawing.Color.Transparent;
            this.btnTableBgColorEvenRows.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableBgColorEvenRows.Location = new System.Drawing.Point(258, 372);
            this.btnTableBgColorEvenRows.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableBgColorEvenRows.Name = "btnTableBgColorEvenRows";
            this.btnTableBgColorEvenRows.Size = new System.Drawing.Size(33, 18);
            this.btnTableBgColorEvenRows.TabIndex = 14;
            this.btnTableBgColorEvenRows.UseVisualStyleBackColor = false;
            this.btnTableBgColorEvenRows.Click += new System.EventHandler(this.btnTableBgColorEvenRows_Click);
            // 
            // btnTableBgColorOddRows
            // 
            this.btnTableBgColorOddRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableBgColorOddRows.BackColor = System.Drawing.Color.Transparent;
            this.btnTableBgColorOddRows.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableBgColorOddRows.Location = new System.Drawing.Point(258, 328);
            this.btnTableBgColorOddRows.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableBgColorOddRows.Name = "btnTableBgColorOddRows";
            this.btnTableBgColorOddRows.Size = new System.Drawing.Size(33, 18);
            this.btnTableBgColorOddRows.TabIndex = 10;
            this.btnTableBgColorOddRows.UseVisualStyleBackColor = false;
            this.btnTableBgColorOddRows.Click += new System.EventHandler(this.btnTableBgColorOddRows_Click);
            // 
            // lbBgColorEvenRows
            // 
            this.lbBgColorEvenRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbBgColorEvenRows.AutoSize = true;
            this.lbBgColorEvenRows.Location = new System.Drawing.Point(4, 375);
            this.lbBgColorEvenRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorEvenRows.Name = "lbBgColorEvenRows";
            this.lbBgColorEvenRows.Size = new System.Drawing.Size(182, 13);
            this.lbBgColorEvenRows.TabIndex = 13;
            this.lbBgColorEvenRows.Text = "EVEN ROW BACKGROUND COLOR";
            // 
            // lbBgColorOddRows
            // 
            this.lbBgColorOddRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbBgColorOddRows.AutoSize = true;
            this.lbBgColorOddRows.Location = new System.Drawing.Point(4, 332);
            this.lbBgColorOddRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorOddRows.Name = "lbBgColorOddRows";
            this.lbBgColorOddRows.Size = new System.Drawing.Size(180, 13);
            this.lbBgColorOddRows.TabIndex = 9;
            this.lbBgColorOddRows.Text = "ODD ROW BACKGROUND COLOR";
            // 
            // cbForceUpperCaseDataRows
            // 
            this.cbForceUpperCaseDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbForceUpperCaseDataRows.AutoSize = true;
            this.cbForceUpperCaseDataRows.Location = new System.Drawing.Point(5, 280);
            this.cbForceUpperCaseDataRows.Margin = new System.Windows.Forms.Padding(2, 6, 2, 12);
            this.cbForceUpperCaseDataRows.Name = "cbForceUpperCaseDataRows";
            this.cbForceUpperCaseDataRows.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseDataRows.TabIndex = 6;
            this.cbForceUpperCaseDataRows.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseDataRows.UseVisualStyleBackColor = true;
            // 
            // cbxPreferredFontDataRows
            // 
            this.cbxPreferredFontDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredFontDataRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredFontDataRows.FormattingEnabled = true;
            this.cbxPreferredFontDataRows.Location = new System.Drawing.Point(4, 33);
            this.cbxPreferredFontDataRows.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredFontDataRows.Name = "cbxPreferredFontDataRows";
            this.cbxPreferredFontDataRows.Size = new System.Drawing.Size(287, 21);
            this.cbxPreferredFontDataRows.TabIndex = 1;
            this.cbxPreferredFontDataRows.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredFontDataRows_SelectedIndexChanged);
            // 
            // cbTableDataRowsAreBold
            // 
            this.cbTableDataRowsAreBold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTableDataRowsAreBold.AutoSize = true;
            this.cbTableDataRowsAreBold.Location = new System.Drawing.Point(5, 255);
            this.cbTableDataRowsAreBold.Margin = new System.Windows.Forms.Padding(2, 12, 2, 2);
            this.cbTableDataRowsAreBold.Name = "cbTableDataRowsAreBold";
            this.cbTableDataRowsAreBold.Size = new System.Drawing.Size(187, 17);
            this.cbTableDataRowsAreBold.TabIndex = 5;
            this.cbTableDataRowsAreBold.Text = "USE BOLD FONT IN DATA ROWS";
            this.cbTableDataRowsAreBold.UseVisualStyleBackColor = true;
            // 
            // lbFontPreviewDataRows
            // 
            this.lbFontPreviewDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewDataRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewDataRows.Location = new System.Drawing.Point(5, 84);
            this.lbFontPreviewDataRows.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewDataRows.Name = "lbFontPreviewDataRows";
            this.lbFontPreviewDataRows.Size = new System.Drawing.Size(286, 157);
            this.lbFontPreviewDataRows.TabIndex = 4;
            this.lbFontPreviewDataRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbFontSizeDataRows
            // 
            this.lbFontSizeDataRows.AutoSize = true;
            this.lbFontSizeDataRows.Location = new System.Drawing.Point(2, 60);
            this.lbFontSizeDataRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeDataRows.Name = "lbFontSizeDataRows";
            this.lbFontSizeDataRows.Size = new System.Drawing.Size(59, 13);
            this.lbFontSizeDataRows.TabIndex = 2;
            this.lbFontSizeDataRows.Text = "FONT SIZE";
            // 
            // nmFontSizeDataRows
            // 
            this.nmFontSizeDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeDataRows.Location = new System.Drawing.Point(187, 58);
            this.nmFontSizeDataRows.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeDataRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmFontSizeDataRows.Name = "nmFontSizeDataRows";
            this.nmFontSizeDataRows.Size = new System.Drawing.Size(104, 22);
            this.nmFontSizeDataRows.TabIndex = 3;
            this.nmFontSizeDataRows.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmFontSizeDataRows.ValueChanged += new System.EventHandler(this.nmFontSizeDataRows_ValueChanged);
            this.nmFontSizeDataRows.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeDataRows.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeDataRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeDataRows.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontFaceDataRows
            // 
            this.lbFontFaceDataRows.AutoSize = true;
            this.lbFontFaceDataRows.Location = new System.Drawing.Point(2, 17);
            this.lbFontFaceDataRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 1);
            this.lbFontFaceDataRows.Name = "lbFontFaceDataRows";
            this.lbFontFaceDataRows.Size = new System.Drawing.Size(66, 13);
            this.lbFontFaceDataRows.TabIndex = 0;
            this.lbFontFaceDataRows.Text = "FONT FACE:";
            // 
            // tPageNotesOptions
            // 
            this.tPageNotesOptions.Controls.Add(this.tableLayoutPanel1);
            this.tPageNotesOptions.ImageIndex = 5;
            this.tPageNotesOptions.Location = new System.Drawing.Point(4, 25);
            this.tPageNotesOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tPageNotesOptions.Name = "tPageNotesOptions";
            this.tPageNotesOptions.Size = new System.Drawing.Size(597, 557);
            this.tPageNotesOptions.TabIndex = 18;
            this.tPageNotesOptions.Text = "NOTES OPTIONS";
            this.tPageNotesOptions.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gbTotalsRowFont, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbNotesRowFont, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(597, 557);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // gbTotalsRowFont
            // 
            this.gbTotalsRowFont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTotalsRowFont.Controls.Add(this.btnTableFgColorTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.lbFgColorTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.btnTableBgColorTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.lbBgColorTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.cbForceUpperCaseTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.cbxPreferredFontTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.cbTableTotalsRowIsBold);
            this.gbTotalsRowFont.Controls.Add(this.lbFontPreviewTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.lbFontSizeTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.nmFontSizeTotalsRow);
            this.gbTotalsRowFont.Controls.Add(this.lbFontFaceTotalsRow);
            this.gbTotalsRowFont.Location = new System.Drawing.Point(300, 2);
            this.gbTotalsRowFont.Margin = new System.Windows.Forms.Padding(2);
            this.gbTotalsRowFont.Name = "gbTotalsRowFont";
            this.gbTotalsRowFont.Padding = new System.Windows.Forms.Padding(2);
            this.gbTotalsRowFont.Size = new System.Drawing.Size(295, 553);
            this.gbTotalsRowFont.TabIndex = 1;
            this.gbTotalsRowFont.TabStop = false;
            // 
            // btnTableFgColorTotalsRow
            // 
            this.btnTableFgColorTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableFgColorTotalsRow.BackColor = System.Drawing.Color.Transparent;
            this.btnTableFgColorTotalsRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableFgColorTotalsRow.Location = new System.Drawing.Point(258, 306);
            this.btnTableFgColorTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableFgColorTotalsRow.Name = "btnTableFgColorTotalsRow";
            this.btnTableFgColorTotalsRow.Size = new System.Drawing.Size(33, 18);
            this.btnTableFgColorTotalsRow.TabIndex = 8;
            this.btnTableFgColorTotalsRow.UseVisualStyleBackColor = false;
            this.btnTableFgColorTotalsRow.Click += new System.EventHandler(this.btnTableFgColorTotalsRow_Click);
            // 
            // lbFgColorTotalsRow
            // 
            this.lbFgColorTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbFgColorTotalsRow.AutoSize = true;
            this.lbFgColorTotalsRow.Location = new System.Drawing.Point(2, 309);
            this.lbFgColorTotalsRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorTotalsRow.Name = "lbFgColorTotalsRow";
            this.lbFgColorTotalsRow.Size = new System.Drawing.Size(143, 13);
            this.lbFgColorTotalsRow.TabIndex = 7;
            this.lbFgColorTotalsRow.Text = "TOTALS ROW FONT COLOR";
            // 
            // btnTableBgColorTotalsRow
            // 
            this.btnTableBgColorTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableBgColorTotalsRow.BackColor = System.Drawing.Color.Transparent;
            this.btnTableBgColorTotalsRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableBgColorTotalsRow.Location = new System.Drawing.Point(258, 328);
            this.btnTableBgColorTotalsRow.Margin = new System.Windows.Forms.Padding(2, 2, 2, 12);
            this.btnTableBgColorTotalsRow.Name = "btnTableBgColorTotalsRow";
            this.btnTableBgColorTotalsRow.Size = new System.Drawing.Size(33, 18);
            this.btnTableBgColorTotalsRow.TabIndex = 10;
            this.btnTableBgColorTotalsRow.UseVisualStyleBackColor = false;
            this.btnTableBgColorTotalsRow.Click += new System.EventHandler(this.btnTableBgColorTotalsRow_Click);
            // 
            // lbBgColorTotalsRow
            // 
            this.lbBgColorTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbBgColorTotalsRow.AutoSize = true;
            this.lbBgColorTotalsRow.Location = new System.Drawing.Point(2, 331);
            this.lbBgColorTotalsRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorTotalsRow.Name = "lbBgColorTotalsRow";
            this.lbBgColorTotalsRow.Size = new System.Drawing.Size(190, 13);
            this.lbBgColorTotalsRow.TabIndex = 9;
            this.lbBgColorTotalsRow.Text = "TOTALS ROW BACKGROUND COLOR";
            // 
            // cbForceUpperCaseTotalsRow
            // 
            this.cbForceUpperCaseTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbForceUpperCaseTotalsRow.AutoSize = true;
            this.cbForceUpperCaseTotalsRow.Location = new System.Drawing.Point(5, 280);
            this.cbForceUpperCaseTotalsRow.Margin = new System.Windows.Forms.Padding(2, 6, 2, 12);
            this.cbForceUpperCaseTotalsRow.Name = "cbForceUpperCaseTotalsRow";
            this.cbForceUpperCaseTotalsRow.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseTotalsRow.TabIndex = 6;
            this.cbForceUpperCaseTotalsRow.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseTotalsRow.UseVisualStyleBackColor = true;
            // 
            // cbxPreferredFontTotalsRow
            // 
            this.cbxPreferredFontTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredFontTotalsRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredFontTotalsRow.FormattingEnabled = true;
            this.cbxPreferredFontTotalsRow.Location = new System.Drawing.Point(4, 33);
            this.cbxPreferredFontTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredFontTotalsRow.Name = "cbxPreferredFontTotalsRow";
            this.cbxPreferredFontTotalsRow.Size = new System.Drawing.Size(287, 21);
            this.cbxPreferredFontTotalsRow.TabIndex = 1;
            this.cbxPreferredFontTotalsRow.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredFontTotalsRow_SelectedIndexChanged);
            // 
            // cbTableTotalsRowIsBold
            // 
            this.cbTableTotalsRowIsBold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTableTotalsRowIsBold.AutoSize = true;
            this.cbTableTotalsRowIsBold.Location = new System.Drawing.Point(5, 255);
            this.cbTableTotalsRowIsBold.Margin = new System.Windows.Forms.Padding(2, 12, 2, 2);
            this.cbTableTotalsRowIsBold.Name = "cbTableTotalsRowIsBold";
            this.cbTableTotalsRowIsBold.Size = new System.Drawing.Size(191, 17);
            this.cbTableTotalsRowIsBold.TabIndex = 5;
            this.cbTableTotalsRowIsBold.Text = "USE BOLD FONT IN TOTALS ROW";
            this.cbTableTotalsRowIsBold.UseVisualStyleBackColor = true;
            // 
            // lbFontPreviewTotalsRow
            // 
            this.lbFontPreviewTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewTotalsRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewTotalsRow.Location = new System.Drawing.Point(5, 84);
            this.lbFontPreviewTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewTotalsRow.Name = "lbFontPreviewTotalsRow";
            this.lbFontPreviewTotalsRow.Size = new System.Drawing.Size(286, 157);
            this.lbFontPreviewTotalsRow.TabIndex = 4;
            this.lbFontPreviewTotalsRow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbFontSizeTotalsRow
            // 
            this.lbFontSizeTotalsRow.AutoSize = true;
            this.lbFontSizeTotalsRow.Location = new System.Drawing.Point(2, 60);
            this.lbFontSizeTotalsRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeTotalsRow.Name = "lbFontSizeTotalsRow";
            this.lbFontSizeTotalsRow.Size = new System.Drawing.Size(59, 13);
            this.lbFontSizeTotalsRow.TabIndex = 2;
            this.lbFontSizeTotalsRow.Text = "FONT SIZE";
            // 
            // nmFontSizeTotalsRow
            // 
            this.nmFontSizeTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeTotalsRow.Location = new System.Drawing.Point(187, 58);
            this.nmFontSizeTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeTotalsRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmFontSizeTotalsRow.Name = "nmFontSizeTotalsRow";
            this.nmFontSizeTotalsRow.Size = new System.Drawing.Size(104, 22);
            this.nmFontSizeTotalsRow.TabIndex = 3;
            this.nmFontSizeTotalsRow.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmFontSizeTotalsRow.ValueChanged += new System.EventHandler(this.nmFontSizeTotalsRow_ValueChanged);
            this.nmFontSizeTotalsRow.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeTotalsRow.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeTotalsRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeTotalsRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontFaceTotalsRow
            // 
            this.lbFontFaceTotalsRow.AutoSize = true;
            this.lbFontFaceTotalsRow.Location = new System.Drawing.Point(2, 17);
            this.lbFontFaceTotalsRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 1);
            this.lbFontFaceTotalsRow.Name = "lbFontFaceTotalsRow";
            this.lbFontFaceTotalsRow.Size = new System.Drawing.Size(66, 13);
            this.lbFontFaceTotalsRow.TabIndex = 0;
            this.lbFontFaceTotalsRow.Text = "FONT FACE:";
            // 
            // gbNotesRowFont
            // 
            this.gbNotesRowFont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbNotesRowFont.Controls.Add(this.cbNotesRowAlignment);
            this.gbNotesRowFont.Controls.Add(this.btnTableFgColorNotesRow);
            this.gbNotesRowFont.Controls.Add(this.lbNotesRowAlignment);
            this.gbNotesRowFont.Controls.Add(this.lbFgColorNotesRow);
            this.gbNotesRowFont.Controls.Add(this.btnTableBgColorNotesRow);
            this.gbNotesRowFont.Controls.Add(this.lbBgColorNotesRow);
            this.gbNotesRowFont.Controls.Add(this.cbForceUpperCaseNotesRow);
            this.gbNotesRowFont.Controls.Add(this.cbxPreferredFontNotesRow);
            this.gbNotesRowFont.Controls.Add(this.cbTableNotesRowIsBold);
            this.gbNotesRowFont.Controls.Add(this.lbFontPreviewNotesRow);
            this.gbNotesRowFont.Controls.Add(this.lbFontSizeNotesRow);
            this.gbNotesRowFont.Controls.Add(this.nmFontSizeNotesRow);
            this.gbNotesRowFont.Controls.Add(this.lbFontFaceNotesRow);
            this.gbNotesRowFont.Location = new System.Drawing.Point(2, 2);
            this.gbNotesRowFont.Margin = new System.Windows.Forms.Padding(2);
            this.gbNotesRowFont.Name = "gbNotesRowFont";
            this.gbNotesRowFont.Padding = new System.Windows.Forms.Padding(2);
            this.gbNotesRowFont.Size = new System.Drawing.Size(294, 553);
            this.gbNotesRowFont.TabIndex = 0;
            this.gbNotesRowFont.TabStop = false;
            // 
            // cbNotesRowAlignment
            // 
            this.cbNotesRowAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNotesRowAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNotesRowAlignment.FormattingEnabled = true;
            this.cbNotesRowAlignment.Location = new System.Drawing.Point(186, 361);
            this.cbNotesRowAlignment.Name = "cbNotesRowAlignment";
            this.cbNotesRowAlignment.Size = new System.Drawing.Size(104, 21);
            this.cbNotesRowAlignment.TabIndex = 12;
            // 
            // btnTableFgColorNotesRow
            // 
            this.btnTableFgColorNotesRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableFgColorNotesRow.BackColor = System.Drawing.Color.Transparent;
            this.btnTableFgColorNotesRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableFgColorNotesRow.Location = new System.Drawing.Point(257, 306);
            this.btnTableFgColorNotesRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnTableFgColorNotesRow.Name = "btnTableFgColorNotesRow";
            this.btnTableFgColorNotesRow.Size = new System.Drawing.Size(33, 18);
            this.btnTableFgColorNotesRow.TabIndex = 8;
            this.btnTableFgColorNotesRow.UseVisualStyleBackColor = false;
            this.btnTableFgColorNotesRow.Click += new System.EventHandler(this.btnTableFgColorNotesRow_Click);
            // 
            // lbNotesRowAlignment
            // 
            this.lbNotesRowAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbNotesRowAlignment.AutoSize = true;
            this.lbNotesRowAlignment.Location = new System.Drawing.Point(2, 364);
            this.lbNotesRowAlignment.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.lbNotesRowAlignment.Name = "lbNotesRowAlignment";
            this.lbNotesRowAlignment.Size = new System.Drawing.Size(104, 13);
            this.lbNotesRowAlignment.TabIndex = 11;
            this.lbNotesRowAlignment.Text = "NOTES ALIGNMENT";
            // 
            // lbFgColorNotesRow
            // 
            this.lbFgColorNotesRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbFgColorNotesRow.AutoSize = true;
            this.lbFgColorNotesRow.Location = new System.Drawing.Point(2, 309);
            this.lbFgColorNotesRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorNotesRow.Name = "lbFgColorNotesRow";
            this.lbFgColorNotesRow.Size = new System.Drawing.Size(142, 13);
            this.lbFgColorNotesRow.TabIndex = 7;
            this.lbFgColorNotesRow.Text = "NOTES ROW FONT COLOR";
            // 
            // btnTableBgColorNotesRow
            // 
            this.btnTableBgColorNotesRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableBgColorNotesRow.BackColor = System.Drawing.Color.Transparent;
            this.btnTableBgColorNotesRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableBgColorNotesRow.Location = new System.Drawing.Point(257, 328);
            this.btnTableBgColorNotesRow.Margin = new System.Windows.Forms.Padding(2, 2, 2, 12);
            this.btnTableBgColorNotesRow.Name = "btnTableBgColorNotesRow";
            this.btnTableBgColorNotesRow.Size = new System.Drawing.Size(33, 18);
            this.btnTableBgColorNotesRow.TabIndex = 10;
            this.btnTableBgColorNotesRow.UseVisualStyleBackColor = false;
            this.btnTableBgColorNotesRow.Click += new System.EventHandler(this.btnTableBgColorNotesRow_Click);
            // 
            // lbBgColorNotesRow
            // 
            this.lbBgColorNotesRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbBgColorNotesRow.AutoSize = true;
            this.lbBgColorNotesRow.Location = new System.Drawing.Point(2, 331);
            this.lbBgColorNotesRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorNotesRow.Name = "lbBgColorNotesRow";
            this.lbBgColorNotesRow.Size = new System.Drawing.Size(189, 13);
            this.lbBgColorNotesRow.TabIndex = 9;
            this.lbBgColorNotesRow.Text = "NOTES ROW BACKGROUND COLOR";
            // 
            // cbForceUpperCaseNotesRow
            // 
            this.cbForceUpperCaseNotesRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbForceUpperCaseNotesRow.AutoSize = true;
            this.cbForceUpperCaseNotesRow.Location = new System.Drawing.Point(5, 280);
            this.cbForceUpperCaseNotesRow.Margin = new System.Windows.Forms.Padding(2, 6, 2, 12);
            this.cbForceUpperCaseNotesRow.Name = "cbForceUpperCaseNotesRow";
            this.cbForceUpperCaseNotesRow.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseNotesRow.TabIndex = 6;
            this.cbForceUpperCaseNotesRow.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseNotesRow.UseVisualStyleBackColor = true;
            // 
            // cbxPreferredFontNotesRow
            // 
            this.cbxPreferredFontNotesRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredFontNotesRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredFontNotesRow.FormattingEnabled = true;
            this.cbxPreferredFontNotesRow.Location = new System.Drawing.Point(4, 33);
            this.cbxPreferredFontNotesRow.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredFontNotesRow.Name = "cbxPreferredFontNotesRow";
            this.cbxPreferredFontNotesRow.Size = new System.Drawing.Size(286, 21);
            this.cbxPreferredFontNotesRow.TabIndex = 1;
            this.cbxPreferredFontNotesRow.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredFontNotesRow_SelectedIndexChanged);
            // 
            // cbTableNotesRowIsBold
            // 
            this.cbTableNotesRowIsBold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTableNotesRowIsBold.AutoSize = true;
            this.cbTableNotesRowIsBold.Location = new System.Drawing.Point(5, 255);
            this.cbTableNotesRowIsBold.Margin = new System.Windows.Forms.Padding(2, 12, 2, 2);
            this.cbTableNotesRowIsBold.Name = "cbTableNotesRowIsBold";
            this.cbTableNotesRowIsBold.Size = new System.Drawing.Size(190, 17);
            this.cbTableNotesRowIsBold.TabIndex = 5;
            this.cbTableNotesRowIsBold.Text = "USE BOLD FONT IN NOTES ROW";
            this.cbTableNotesRowIsBold.UseVisualStyleBackColor = true;
            // 
            // lbFontPreviewNotesRow
            // 
            this.lbFontPreviewNotesRow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewNotesRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewNotesRow.Location = new System.Drawing.Point(5, 84);
            this.lbFontPreviewNotesRow.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewNotesRow.Name = "lbFontPreviewNotesRow";
            this.lbFontPreviewNotesRow.Size = new System.Drawing.Size(285, 157);
            this.lbFontPreviewNotesRow.TabIndex = 4;
            this.lbFontPreviewNotesRow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbFontSizeNotesRow
            // 
            this.lbFontSizeNotesRow.AutoSize = true;
            this.lbFontSizeNotesRow.Location = new System.Drawing.Point(2, 60);
            this.lbFontSizeNotesRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeNotesRow.Name = "lbFontSizeNotesRow";
            this.lbFontSizeNotesRow.Size = new System.Drawing.Size(59, 13);
            this.lbFontSizeNotesRow.TabIndex = 2;
            this.lbFontSizeNotesRow.Text = "FONT SIZE";
            // 
            // nmFontSizeNotesRow
            // 
            this.nmFontSizeNotesRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeNotesRow.Location = new System.Drawing.Point(186, 58);
            this.nmFontSizeNotesRow.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeNotesRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmFontSizeNotesRow.Name = "nmFontSizeNotesRow";
            this.nmFontSizeNotesRow.Size = new System.Drawing.Size(104, 22);
            this.nmFontSizeNotesRow.TabIndex = 3;
            this.nmFontSizeNotesRow.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmFontSizeNotesRow.ValueChanged += new System.EventHandler(this.nmFontSizeNotesRow_ValueChanged);
            this.nmFontSizeNotesRow.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeNotesRow.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeNotesRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeNotesRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontFaceNotesRow
            // 
            this.lbFontFaceNotesRow.AutoSize = true;
            this.lbFontFaceNotesRow.Location = new System.Drawing.Point(2, 17);
            this.lbFontFaceNotesRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 1);
            this.lbFontFaceNotesRow.Name = "lbFontFaceNotesRow";
            this.lbFontFaceNotesRow.Size = new System.Drawing.Size(66, 13);
            this.lbFontFaceNotesRow.TabIndex = 0;
            this.lbFontFaceNotesRow.Text = "FONT FACE:";
            // 
            // tPageReportHeader
            // 
            this.tPageReportHeader.Controls.Add(this.gbReportHeader);
            this.tPageReportHeader.ImageIndex = 3;
            this.tPageReportHeader.Location = new System.Drawing.Point(4, 25);
            this.tPageReportHeader.Margin = new System.Windows.Forms.Padding(2);
            this.tPageReportHeader.Name = "tPageReportHeader";
            this.tPageReportHeader.Size = new System.Drawing.Size(597, 557);
            this.tPageReportHeader.TabIndex = 15;
            this.tPageReportHeader.Text = "REPORT HEADER";
            this.tPageReportHeader.UseVisualStyleBackColor = true;
            // 
            // gbReportHeader
            // 
            this.gbReportHeader.Controls.Add(this.tlpReportHeader);
            this.gbReportHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReportHeader.Location = new System.Drawing.Point(0, 0);
            this.gbReportHeader.Margin = new System.Windows.Forms.Padding(2);
            this.gbReportHeader.Name = "gbReportHeader";
            this.gbReportHeader.Padding = new System.Windows.Forms.Padding(2);
            this.gbReportHeader.Size = new System.Drawing.Size(597, 557);
            this.gbReportHeader.TabIndex = 0;
            this.gbReportHeader.TabStop = false;
            this.gbReportHeader.Text = "REPORT HEADER OPTIONS";
            // 
            // tlpReportHeader
            // 
            this.tlpReportHeader.ColumnCount = 3;
            this.tlpReportHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReportHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpReportHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpReportHeader.Controls.Add(this.cbShowReportLogo, 1, 0);
            this.tlpReportHeader.Controls.Add(this.btnChooseLogo, 1, 2);
            this.tlpReportHeader.Controls.Add(this.pbLogo, 1, 3);
            this.tlpReportHeader.Controls.Add(this.cbReportHeader, 0, 0);
            this.tlpReportHeader.Controls.Add(this.dgReportHeader, 0, 1);
            this.tlpReportHeader.Controls.Add(this.groupBox1, 1, 4);
            this.tlpReportHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReportHeader.Location = new System.Drawing.Point(2, 17);
            this.tlpReportHeader.Name = "tlpReportHeader";
            this.tlpReportHeader.Padding = new System.Windows.Forms.Padding(2);
            this.tlpReportHeader.RowCount = 5;
            this.tlpReportHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReportHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReportHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReportHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReportHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReportHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReportHeader.Size = new System.Drawing.Size(593, 538);
            this.tlpReportHeader.TabIndex = 0;
            // 
            // cbShowReportLogo
            // 
            this.cbShowReportLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowReportLogo.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.tlpReportHeader.SetColumnSpan(this.cbShowReportLogo, 2);
            this.cbShowReportLogo.Location = new System.Drawing.Point(285, 6);
            this.cbShowReportLogo.Margin = new System.Windows.Forms.Padding(4);
            this.cbShowReportLogo.Name = "cbShowReportLogo";
            this.tlpReportHeader.SetRowSpan(this.cbShowReportLogo, 2);
            this.cbShowReportLogo.Size = new System.Drawing.Size(302, 34);
            this.cbShowReportLogo.TabIndex = 2;
            this.cbShowReportLogo.Text = "ADD IMAGE:";
            this.cbShowReportLogo.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbShowReportLogo.UseVisualStyleBackColor = true;
            this.cbShowReportLogo.CheckedChanged += new System.EventHandler(this.cbShowReportLogo_CheckedChanged);
            // 
            // btnChooseLogo
            // 
            this.btnChooseLogo.AutoSize = true;
            this.tlpReportHeader.SetColumnSpan(this.btnChooseLogo, 2);
            this.btnChooseLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChooseLogo.Location = new System.Drawing.Point(283, 46);
            this.btnChooseLogo.Margin = new System.Windows.Forms.Padding(2);
            this.btnChooseLogo.Name = "btnChooseLogo";
            this.btnChooseLogo.Size = new System.Drawing.Size(306, 36);
            this.btnChooseLogo.TabIndex = 3;
            this.btnChooseLogo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChooseLogo.UseVisualStyleBackColor = true;
            this.btnChooseLogo.Click += new System.EventHandler(this.btnChooseLogo_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpReportHeader.SetColumnSpan(this.pbLogo, 2);
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogo.Location = new System.Drawing.Point(283, 86);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(306, 74);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 5;
            this.pbLogo.TabStop = false;
            // 
            // cbReportHeader
            // 
            this.cbReportHeader.AutoSize = true;
            this.cbReportHeader.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbReportHeader.Location = new System.Drawing.Point(6, 6);
            this.cbReportHeader.Margin = new System.Windows.Forms.Padding(4);
            this.cbReportHeader.Name = "cbReportHeader";
            this.cbReportHeader.Size = new System.Drawing.Size(216, 17);
            this.cbReportHeader.TabIndex = 0;
            this.cbReportHeader.Text = "ADD FIELD TABLE TO REPORT HEADER";
            this.cbReportHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbReportHeader.UseVisualStyleBackColor = true;
            this.cbReportHeader.CheckedChanged += new System.EventHandler(this.cbReportHeader_CheckedChanged);
            // 
            // dgReportHeader
            // 
            this.dgReportHeader.AllowUserToResizeRows = false;
            this.dgReportHeader.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgReportHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgReportHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgReportHeader.Location = new System.Drawing.Point(4, 29);
            this.dgReportHeader.Margin = new System.Windows.Forms.Padding(2);
            this.dgReportHeader.MultiSelect = false;
            this.dgReportHeader.Name = "dgReportHeader";
            this.dgReportHeader.RowHeadersVisible = false;
            this.tlpReportHeader.SetRowSpan(this.dgReportHeader, 4);
            this.dgReportHeader.RowTemplate.Height = 24;
            this.dgReportHeader.Size = new System.Drawing.Size(275, 505);
            this.dgReportHeader.TabIndex = 1;
            this.dgReportHeader.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_CellMouseDown);
            this.dgReportHeader.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgGeneric_DataError);
            this.dgReportHeader.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgReportHeader_EditingControlShowing);
            // 
            // groupBox1
            // 
            this.tlpReportHeader.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Controls.Add(this.nmLogoWidthInCm);
            this.groupBox1.Controls.Add(this.lbLogoWidthInCm);
            this.groupBox1.Controls.Add(this.cbLogoAlignment);
            this.groupBox1.Controls.Add(this.lbLogoAlignment);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(284, 167);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 366);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // nmLogoWidthInCm
            // 
            this.nmLogoWidthInCm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmLogoWidthInCm.DecimalPlaces = 3;
            this.nmLogoWidthInCm.Location = new System.Drawing.Point(198, 70);
            this.nmLogoWidthInCm.Margin = new System.Windows.Forms.Padding(2);
            this.nmLogoWidthInCm.Name = "nmLogoWidthInCm";
            this.nmLogoWidthInCm.Size = new System.Drawing.Size(100, 22);
            this.nmLogoWidthInCm.TabIndex = 3;
            this.nmLogoWidthInCm.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmLogoWidthInCm.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmLogoWidthInCm.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmLogoWidthInCm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmLogoWidthInCm.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbLogoWidthInCm
            // 
            this.lbLogoWidthInCm.AutoSize = true;
            this.lbLogoWidthInCm.Location = new System.Drawing.Point(3, 72);
            this.lbLogoWidthInCm.Margin = new System.Windows.Forms.Padding(2);
            this.lbLogoWidthInCm.Name = "lbLogoWidthInCm";
            this.lbLogoWidthInCm.Size = new System.Drawing.Size(79, 13);
            this.lbLogoWidthInCm.TabIndex = 2;
            this.lbLogoWidthInCm.Text = "IMAGE WIDTH";
            // 
            // cbLogoAlignment
            // 
            this.cbLogoAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLogoAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogoAlignment.FormattingEnabled = true;
            this.cbLogoAlignment.Location = new System.Drawing.Point(6, 41);
            this.cbLogoAlignment.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.cbLogoAlignment.Name = "cbLogoAlignment";
            this.cbLogoAlignment.Size = new System.Drawing.Size(292, 21);
            this.cbLogoAlignment.TabIndex = 1;
            // 
            // lbLogoAlignment
            // 
            this.lbLogoAlignment.AutoSize = true;
            this.lbLogoAlignment.Location = new System.Drawing.Point(3, 22);
            this.lbLogoAlignment.Margin = new System.Windows.Forms.Padding(2, 4, 2, 3);
            this.lbLogoAlignment.Name = "lbLogoAlignment";
            this.lbLogoAlignment.Size = new System.Drawing.Size(104, 13);
            this.lbLogoAlignment.TabIndex = 0;
            this.lbLogoAlignment.Text = "IMAGE ALIGNMENT";
            // 
            // tPageReportFooter
            // 
            this.tPageReportFooter.Controls.Add(this.gbReportFooter);
            this.tPageReportFooter.ImageIndex = 2;
            this.tPageReportFooter.Location = new System.Drawing.Point(4, 25);
            this.tPageReportFooter.Margin = new System.Windows.Forms.Padding(2);
            this.tPageReportFooter.Name = "tPageReportFooter";
            this.tPageReportFooter.Size = new System.Drawing.Size(597, 557);
            this.tPageReportFooter.TabIndex = 17;
            this.tPageReportFooter.Text = "REPORT FOOTER";
            this.tPageReportFooter.UseVisualStyleBackColor = true;
            // 
            // gbReportFooter
            // 
            this.gbReportFooter.Controls.Add(this.tlpReportFooter);
            this.gbReportFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReportFooter.Location = new System.Drawing.Point(0, 0);
            this.gbReportFooter.Margin = new System.Windows.Forms.Padding(2);
            this.gbReportFooter.Name = "gbReportFooter";
            this.gbReportFooter.Padding = new System.Windows.Forms.Padding(2);
            this.gbReportFooter.Size = new System.Drawing.Size(597, 557);
            this.gbReportFooter.TabIndex = 0;
            this.gbReportFooter.TabStop = false;
            this.gbReportFooter.Text = "REPORT FOOTER OPTIONS";
            // 
            // tlpReportFooter
            // 
            this.tlpReportFooter.ColumnCount = 2;
            this.tlpReportFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tlpReportFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpReportFooter.Controls.Add(this.cbReportFooter, 0, 0);
            this.tlpReportFooter.Controls.Add(this.dgReportFooter, 0, 1);
            this.tlpReportFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReportFooter.Location = new System.Drawing.Point(2, 17);
            this.tlpReportFooter.Name = "tlpReportFooter";
            this.tlpReportFooter.Padding = new System.Windows.Forms.Padding(2);
            this.tlpReportFooter.RowCount = 2;
            this.tlpReportFooter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReportFooter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReportFooter.Size = new System.Drawing.Size(593, 538);
            this.tlpReportFooter.TabIndex = 0;
            // 
            // cbReportFooter
            // 
            this.cbReportFooter.AutoSize = true;
            this.cbReportFooter.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbReportFooter.Location = new System.Drawing.Point(6, 6);
            this.cbReportFooter.Margin = new System.Windows.Forms.Padding(4);
            this.cbReportFooter.Name = "cbReportFooter";
            this.cbReportFooter.Size = new System.Drawing.Size(216, 17);
            this.cbReportFooter.TabIndex = 0;
            this.cbReportFooter.Text = "ADD FIELD TABLE TO REPORT FOOTER";
            this.cbReportFooter.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbReportFooter.UseVisualStyleBackColor = true;
            this.cbReportFooter.CheckedChanged += new System.EventHandler(this.cbReportFooter_CheckedChanged);
            // 
            // dgReportFooter
            // 
            this.dgReportFooter.AllowUserToResizeRows = false;
            this.dgReportFooter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgReportFooter.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgReportFooter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgReportFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgReportFooter.Location = new System.Drawing.Point(4, 29);
            this.dgReportFooter.Margin = new System.Windows.Forms.Padding(2);
            this.dgReportFooter.MultiSelect = false;
            this.dgReportFooter.Name = "dgReportFooter";
            this.dgReportFooter.RowHeadersVisible = false;
            this.dgReportFooter.RowTemplate.Height = 24;
            this.dgReportFooter.Size = new System.Drawing.Size(437, 505);
            this.dgReportFooter.TabIndex = 1;
            this.dgReportFooter.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_CellMouseDown);
            this.dgReportFooter.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgGeneric_DataError);
            this.dgReportFooter.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgReportFooter_EditingControlShowing);
            // 
            // imageList16
            // 
            this.imageList16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList16.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // myDataGridViewsMenu
            // 
            this.myDataGridViewsMenu.Name = "menuForListViews";
            this.myDataGridViewsMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(368, 617);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(452, 617);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(536, 617);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(80, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "HELP";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnResetReportStyle
            // 
            this.btnResetReportStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetReportStyle.Location = new System.Drawing.Point(11, 617);
            this.btnResetReportStyle.Margin = new System.Windows.Forms.Padding(2);
            this.btnResetReportStyle.Name = "btnResetReportStyle";
            this.btnResetReportStyle.Size = new System.Drawing.Size(120, 23);
            this.btnResetReportStyle.TabIndex = 2;
            this.btnResetReportStyle.Text = "RESTORE";
            this.btnResetReportStyle.UseVisualStyleBackColor = true;
            this.btnResetReportStyle.Click += new System.EventHandler(this.btnResetReportStyle_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xmpr";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xmpr";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // openImageFileDialog
            // 
            this.openImageFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            // 
            // ttOptions
            // 
            this.ttOptions.ShowAlways = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewReportStyle,
            this.btnOpenReportStyle,
            this.btnSaveReportStyle,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(624, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            // 
            // btnNewReportStyle
            // 
            this.btnNewReportStyle.DoubleClickEnabled = true;
            this.btnNewReportStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewReportStyle.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.btnNewReportStyle.Name = "btnNewReportStyle";
            this.btnNewReportStyle.Size = new System.Drawing.Size(36, 22);
            this.btnNewReportStyle.Text = "NEW";
            this.btnNewReportStyle.Click += new System.EventHandler(this.btnNewReportStyle_Click);
            // 
            // btnOpenReportStyle
            // 
            this.btnOpenReportStyle.DoubleClickEnabled = true;
            this.btnOpenReportStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenReportStyle.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.btnOpenReportStyle.Name = "btnOpenReportStyle";
            this.btnOpenReportStyle.Size = new System.Drawing.Size(40, 22);
            this.btnOpenReportStyle.Text = "OPEN";
            this.btnOpenReportStyle.Click += new System.EventHandler(this.btnOpenReportStyle_Click);
            // 
            // btnSaveReportStyle
            // 
            this.btnSaveReportStyle.DoubleClickEnabled = true;
            this.btnSaveReportStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveReportStyle.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.btnSaveReportStyle.Name = "btnSaveReportStyle";
            this.btnSaveReportStyle.Size = new System.Drawing.Size(36, 22);
            this.btnSaveReportStyle.Text = "SAVE";
            this.btnSaveReportStyle.Click += new System.EventHandler(this.btnSaveReportStyle_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ReportStyleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(624, 651);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tCtrlReportOptions);
            this.Controls.Add(this.btnResetReportStyle);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 725);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 690);
            this.Name = "ReportStyleForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.reportStyleForm_FormClosing);
            this.Load += new System.EventHandler(this.reportStyleForm_Load);
            this.tCtrlReportOptions.ResumeLayout(false);
            this.tPage_PageOptions.ResumeLayout(false);
            this.gbPageLayoutOptions.ResumeLayout(false);
            this.gbPageLayoutOptions.PerformLayout();
            this.gbPageMargins.ResumeLayout(false);
            this.gbPageMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmPageMarginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmPageMarginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmPageMarginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmPageMarginBottom)).EndInit();
            this.gbPageOptions.ResumeLayout(false);
            this.gbPageOptions.PerformLayout();
            this.tPageTableOptions.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gbTableBodyOptions.ResumeLayout(false);
            this.gbTableBodyOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmMaxRows)).EndInit();
            this.gbTableCellMargins.ResumeLayout(false);
            this.gbTableCellMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginBottom)).EndInit();
            this.gbFormattingOptions.ResumeLayout(false);
            this.gbFormattingOptions.PerformLayout();
            this.gbTitleRowOptions.ResumeLayout(false);
            this.gbTitleRowOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmTitleRowFontSize)).EndInit();
            this.tPageFontOptions.ResumeLayout(false);
            this.tlpFontOptions.ResumeLayout(false);
            this.gbHeaderRowFont.ResumeLayout(false);
            this.gbHeaderRowFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeHeaderRows)).EndInit();
            this.gbDataRowFont.ResumeLayout(false);
            this.gbDataRowFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeDataRows)).EndInit();
            this.tPageNotesOptions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbTotalsRowFont.ResumeLayout(false);
            this.gbTotalsRowFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeTotalsRow)).EndInit();
            this.gbNotesRowFont.ResumeLayout(false);
            this.gbNotesRowFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeNotesRow)).EndInit();
            this.tPageReportHeader.ResumeLayout(false);
            this.gbReportHeader.ResumeLayout(false);
            this.tlpReportHeader.ResumeLayout(false);
            this.tlpReportHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgReportHeader)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmLogoWidthInCm)).EndInit();
            this.tPageReportFooter.ResumeLayout(false);
            this.gbReportFooter.ResumeLayout(false);
            this.tlpReportFooter.ResumeLayout(false);
            this.tlpReportFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReportFooter)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
