namespace ObreRel.C3D.ProjectExplorer {
    partial class TableStyleForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableStyleForm));
            this.tCtrlTableOptions = new System.Windows.Forms.TabControl();
            this.tPageTableOptions = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbTableOptions = new System.Windows.Forms.GroupBox();
            this.lbMaxRows = new System.Windows.Forms.Label();
            this.nmMaxRows = new System.Windows.Forms.NumericUpDown();
            this.lbCellMarginHorizontal = new System.Windows.Forms.Label();
            this.cbCellVerticalAlignment = new System.Windows.Forms.ComboBox();
            this.lbCellMarginVertical = new System.Windows.Forms.Label();
            this.nmCellMarginVertical = new System.Windows.Forms.NumericUpDown();
            this.lbCellVerticalAlignment = new System.Windows.Forms.Label();
            this.nmCellMarginHorizontal = new System.Windows.Forms.NumericUpDown();
            this.cbShowBackground = new System.Windows.Forms.CheckBox();
            this.cbBorderWidth = new System.Windows.Forms.ComboBox();
            this.lbBorderWidth = new System.Windows.Forms.Label();
            this.cbShowBorder = new System.Windows.Forms.CheckBox();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.lbBorderColor = new System.Windows.Forms.Label();
            this.gbHeaderOptions = new System.Windows.Forms.GroupBox();
            this.lbRowHeightHeaderRow = new System.Windows.Forms.Label();
            this.nmRowHeightHeaderRow = new System.Windows.Forms.NumericUpDown();
            this.lbFontPreviewHeaderRows = new System.Windows.Forms.Label();
            this.cbxPreferredHeaderFont = new System.Windows.Forms.ComboBox();
            this.nmFontSizeHeaderRow = new System.Windows.Forms.NumericUpDown();
            this.lbFontSizeHeaderRow = new System.Windows.Forms.Label();
            this.btnFgColorHeaderRow = new System.Windows.Forms.Button();
            this.lbFgColorHeaderRow = new System.Windows.Forms.Label();
            this.cbShowHeaderRow = new System.Windows.Forms.CheckBox();
            this.btnBgColorHeaderRow = new System.Windows.Forms.Button();
            this.lbBgColorHeaderRow = new System.Windows.Forms.Label();
            this.cbForceUpperCaseHeaderRow = new System.Windows.Forms.CheckBox();
            this.lbFontHeaderRow = new System.Windows.Forms.Label();
            this.gbDataRowOptions = new System.Windows.Forms.GroupBox();
            this.lbRowHeightDataRows = new System.Windows.Forms.Label();
            this.nmRowHeightDataRows = new System.Windows.Forms.NumericUpDown();
            this.lbFontSizeDataRows = new System.Windows.Forms.Label();
            this.cbxPreferredDataFont = new System.Windows.Forms.ComboBox();
            this.lbFgColorDataRows = new System.Windows.Forms.Label();
            this.lbFontPreviewDataRows = new System.Windows.Forms.Label();
            this.nmFontSizeDataRows = new System.Windows.Forms.NumericUpDown();
            this.lbBgColorDataRows = new System.Windows.Forms.Label();
            this.btnBgColorDataRows = new System.Windows.Forms.Button();
            this.btnFgColorDataRows = new System.Windows.Forms.Button();
            this.cbForceUpperCaseDataRows = new System.Windows.Forms.CheckBox();
            this.lbFontDataRows = new System.Windows.Forms.Label();
            this.gbTitleOptions = new System.Windows.Forms.GroupBox();
            this.lbRowHeightTitleRow = new System.Windows.Forms.Label();
            this.nmRowHeightTitleRow = new System.Windows.Forms.NumericUpDown();
            this.lbFontPreviewTitleRows = new System.Windows.Forms.Label();
            this.lbFontSizeTitleRow = new System.Windows.Forms.Label();
            this.cbxPreferredTitleFont = new System.Windows.Forms.ComboBox();
            this.nmFontSizeTitleRow = new System.Windows.Forms.NumericUpDown();
            this.btnFgColorTitleRow = new System.Windows.Forms.Button();
            this.lbFgColorTitleRow = new System.Windows.Forms.Label();
            this.btnBgColorTitleRow = new System.Windows.Forms.Button();
            this.lbBgColorTitleRow = new System.Windows.Forms.Label();
            this.cbTitleRowAlignment = new System.Windows.Forms.ComboBox();
            this.lbTitleRowAlignment = new System.Windows.Forms.Label();
            this.cbShowTitleRow = new System.Windows.Forms.CheckBox();
            this.cbForceUpperCaseTitleRow = new System.Windows.Forms.CheckBox();
            this.lbFontTitleRow = new System.Windows.Forms.Label();
            this.tPageNotesOptions = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbTotalsRowOptions = new System.Windows.Forms.GroupBox();
            this.lbRowHeightTotalsRow = new System.Windows.Forms.Label();
            this.nmRowHeightTotalsRow = new System.Windows.Forms.NumericUpDown();
            this.lbFontSizeTotalsRow = new System.Windows.Forms.Label();
            this.cbxPreferredTotalsRowFont = new System.Windows.Forms.ComboBox();
            this.lbFgColorTotalsRow = new System.Windows.Forms.Label();
            this.lbFontPreviewTotalsRow = new System.Windows.Forms.Label();
            this.nmFontSizeTotalsRow = new System.Windows.Forms.NumericUpDown();
            this.lbBgColorTotalsRow = new System.Windows.Forms.Label();
            this.btnBgColorTotalsRow = new System.Windows.Forms.Button();
            this.btnFgColorTotalsRow = new System.Windows.Forms.Button();
            this.cbForceUpperCaseTotalsRow = new System.Windows.Forms.CheckBox();
            this.lbFontTotalsRow = new System.Windows.Forms.Label();
            this.gbNotesOptions = new System.Windows.Forms.GroupBox();
            this.lbRowHeightNotes = new System.Windows.Forms.Label();
            this.nmRowHeightNotes = new System.Windows.Forms.NumericUpDown();
            this.cbNotesAlignment = new System.Windows.Forms.ComboBox();
            this.lbNotesAlignment = new System.Windows.Forms.Label();
            this.lbFontSizeNotes = new System.Windows.Forms.Label();
            this.cbxPreferredNotesFont = new System.Windows.Forms.ComboBox();
            this.lbFgColorNotes = new System.Windows.Forms.Label();
            this.lbFontPreviewNotes = new System.Windows.Forms.Label();
            this.nmFontSizeNotes = new System.Windows.Forms.NumericUpDown();
            this.lbBgColorNotes = new System.Windows.Forms.Label();
            this.btnBgColorNotes = new System.Windows.Forms.Button();
            this.btnFgColorNotes = new System.Windows.Forms.Button();
            this.cbForceUpperCaseNotes = new System.Windows.Forms.CheckBox();
            this.lbFontNotes = new System.Windows.Forms.Label();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnResetTableStyle = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewTableStyle = new System.Windows.Forms.ToolStripButton();
            this.btnOpenTableStyle = new System.Windows.Forms.ToolStripButton();
            this.btnSaveTableStyle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tCtrlTableOptions.SuspendLayout();
            this.tPageTableOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbTableOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmMaxRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginHorizontal)).BeginInit();
            this.gbHeaderOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightHeaderRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeHeaderRow)).BeginInit();
            this.gbDataRowOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightDataRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeDataRows)).BeginInit();
            this.gbTitleOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightTitleRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeTitleRow)).BeginInit();
            this.tPageNotesOptions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbTotalsRowOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightTotalsRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeTotalsRow)).BeginInit();
            this.gbNotesOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeNotes)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tCtrlTableOptions
            // 
            this.tCtrlTableOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tCtrlTableOptions.Controls.Add(this.tPageTableOptions);
            this.tCtrlTableOptions.Controls.Add(this.tPageNotesOptions);
            this.tCtrlTableOptions.ImageList = this.imageList16;
            this.tCtrlTableOptions.Location = new System.Drawing.Point(11, 27);
            this.tCtrlTableOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlTableOptions.Name = "tCtrlTableOptions";
            this.tCtrlTableOptions.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlTableOptions.SelectedIndex = 0;
            this.tCtrlTableOptions.ShowToolTips = true;
            this.tCtrlTableOptions.Size = new System.Drawing.Size(765, 616);
            this.tCtrlTableOptions.TabIndex = 1;
            // 
            // tPageTableOptions
            // 
            this.tPageTableOptions.Controls.Add(this.tableLayoutPanel1);
            this.tPageTableOptions.ImageIndex = 0;
            this.tPageTableOptions.Location = new System.Drawing.Point(4, 25);
            this.tPageTableOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tPageTableOptions.Name = "tPageTableOptions";
            this.tPageTableOptions.Size = new System.Drawing.Size(757, 587);
            this.tPageTableOptions.TabIndex = 14;
            this.tPageTableOptions.Text = "TABLE OPTIONS";
            this.tPageTableOptions.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gbTableOptions, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbHeaderOptions, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbDataRowOptions, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbTitleOptions, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(757, 587);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbTableOptions
            // 
            this.gbTableOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTableOptions.Controls.Add(this.lbMaxRows);
            this.gbTableOptions.Controls.Add(this.nmMaxRows);
            this.gbTableOptions.Controls.Add(this.lbCellMarginHorizontal);
            this.gbTableOptions.Controls.Add(this.cbCellVerticalAlignment);
            this.gbTableOptions.Controls.Add(this.lbCellMarginVertical);
            this.gbTableOptions.Controls.Add(this.nmCellMarginVertical);
            this.gbTableOptions.Controls.Add(this.lbCellVerticalAlignment);
            this.gbTableOptions.Controls.Add(this.nmCellMarginHorizontal);
            this.gbTableOptions.Controls.Add(this.cbShowBackground);
            this.gbTableOptions.Controls.Add(this.cbBorderWidth);
            this.gbTableOptions.Controls.Add(this.lbBorderWidth);
            this.gbTableOptions.Controls.Add(this.cbShowBorder);
            this.gbTableOptions.Controls.Add(this.btnBorderColor);
            this.gbTableOptions.Controls.Add(this.lbBorderColor);
            this.gbTableOptions.Location = new System.Drawing.Point(2, 2);
            this.gbTableOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbTableOptions.Name = "gbTableOptions";
            this.gbTableOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbTableOptions.Size = new System.Drawing.Size(374, 289);
            this.gbTableOptions.TabIndex = 0;
            this.gbTableOptions.TabStop = false;
            // 
            // lbMaxRows
            // 
            this.lbMaxRows.AutoSize = true;
            this.lbMaxRows.Location = new System.Drawing.Point(4, 193);
            this.lbMaxRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMaxRows.Name = "lbMaxRows";
            this.lbMaxRows.Size = new System.Drawing.Size(152, 13);
            this.lbMaxRows.TabIndex = 12;
            this.lbMaxRows.Text = "NEW TABLE AFTER NTH ROW";
            // 
            // nmMaxRows
            // 
            this.nmMaxRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmMaxRows.Location = new System.Drawing.Point(210, 191);
            this.nmMaxRows.Margin = new System.Windows.Forms.Padding(2);
            this.nmMaxRows.Maximum = new decimal(new int[] { 32500, 0, 0, 0 });
            this.nmMaxRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmMaxRows.Name = "nmMaxRows";
            this.nmMaxRows.Size = new System.Drawing.Size(160, 22);
            this.nmMaxRows.TabIndex = 13;
            this.nmMaxRows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmMaxRows.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmMaxRows.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmMaxRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmMaxRows.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbCellMarginHorizontal
            // 
            this.lbCellMarginHorizontal.AutoSize = true;
            this.lbCellMarginHorizontal.Location = new System.Drawing.Point(4, 141);
            this.lbCellMarginHorizontal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCellMarginHorizontal.Name = "lbCellMarginHorizontal";
            this.lbCellMarginHorizontal.Size = new System.Drawing.Size(151, 13);
            this.lbCellMarginHorizontal.TabIndex = 8;
            this.lbCellMarginHorizontal.Text = "HORIZONTAL CELL MARGINS";
            // 
            // cbCellVerticalAlignment
            // 
            this.cbCellVerticalAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCellVerticalAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCellVerticalAlignment.FormattingEnabled = true;
            this.cbCellVerticalAlignment.Location = new System.Drawing.Point(210, 114);
            this.cbCellVerticalAlignment.Margin = new System.Windows.Forms.Padding(2);
            this.cbCellVerticalAlignment.Name = "cbCellVerticalAlignment";
            this.cbCellVerticalAlignment.Size = new System.Drawing.Size(160, 21);
            this.cbCellVerticalAlignment.TabIndex = 7;
            // 
            // lbCellMarginVertical
            // 
            this.lbCellMarginVertical.AutoSize = true;
            this.lbCellMarginVertical.Location = new System.Drawing.Point(4, 167);
            this.lbCellMarginVertical.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCellMarginVertical.Name = "lbCellMarginVertical";
            this.lbCellMarginVertical.Size = new System.Drawing.Size(132, 13);
            this.lbCellMarginVertical.TabIndex = 10;
            this.lbCellMarginVertical.Text = "VERTICAL CELL MARGINS";
            // 
            // nmCellMarginVertical
            // 
            this.nmCellMarginVertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmCellMarginVertical.DecimalPlaces = 3;
            this.nmCellMarginVertical.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmCellMarginVertical.Location = new System.Drawing.Point(210, 165);
            this.nmCellMarginVertical.Margin = new System.Windows.Forms.Padding(2);
            this.nmCellMarginVertical.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmCellMarginVertical.Name = "nmCellMarginVertical";
            this.nmCellMarginVertical.Size = new System.Drawing.Size(160, 22);
            this.nmCellMarginVertical.TabIndex = 11;
            this.nmCellMarginVertical.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmCellMarginVertical.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmCellMarginVertical.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmCellMarginVertical.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmCellMarginVertical.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbCellVerticalAlignment
            // 
            this.lbCellVerticalAlignment.AutoSize = true;
            this.lbCellVerticalAlignment.Location = new System.Drawing.Point(4, 117);
            this.lbCellVerticalAlignment.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbCellVerticalAlignment.Name = "lbCellVerticalAlignment";
            this.lbCellVerticalAlignment.Size = new System.Drawing.Size(143, 13);
            this.lbCellVerticalAlignment.TabIndex = 6;
            this.lbCellVerticalAlignment.Text = "CELL VERTICAL ALIGNMENT";
            // 
            // nmCellMarginHorizontal
            // 
            this.nmCellMarginHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmCellMarginHorizontal.DecimalPlaces = 3;
            this.nmCellMarginHorizontal.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmCellMarginHorizontal.Location = new System.Drawing.Point(210, 139);
            this.nmCellMarginHorizontal.Margin = new System.Windows.Forms.Padding(2);
            this.nmCellMarginHorizontal.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmCellMarginHorizontal.Name = "nmCellMarginHorizontal";
            this.nmCellMarginHorizontal.Size = new System.Drawing.Size(160, 22);
            this.nmCellMarginHorizontal.TabIndex = 9;
            this.nmCellMarginHorizontal.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmCellMarginHorizontal.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmCellMarginHorizontal.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmCellMarginHorizontal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmCellMarginHorizontal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // cbShowBackground
            // 
            this.cbShowBackground.AutoSize = true;
            this.cbShowBackground.Location = new System.Drawing.Point(7, 19);
            this.cbShowBackground.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowBackground.Name = "cbShowBackground";
            this.cbShowBackground.Size = new System.Drawing.Size(170, 17);
            this.cbShowBackground.TabIndex = 0;
            this.cbShowBackground.Text = "USE BACKGROUND COLORS";
            this.cbShowBackground.UseVisualStyleBackColor = true;
            this.cbShowBackground.CheckedChanged += new System.EventHandler(this.cbShowBackground_CheckedChanged);
            // 
            // cbBorderWidth
            // 
            this.cbBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBorderWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBorderWidth.FormattingEnabled = true;
            this.cbBorderWidth.Location = new System.Drawing.Point(210, 82);
            this.cbBorderWidth.Margin = new System.Windows.Forms.Padding(2, 2, 2, 9);
            this.cbBorderWidth.Name = "cbBorderWidth";
            this.cbBorderWidth.Size = new System.Drawing.Size(160, 21);
            this.cbBorderWidth.TabIndex = 5;
            // 
            // lbBorderWidth
            // 
            this.lbBorderWidth.AutoSize = true;
            this.lbBorderWidth.Location = new System.Drawing.Point(4, 85);
            this.lbBorderWidth.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbBorderWidth.Name = "lbBorderWidth";
            this.lbBorderWidth.Size = new System.Drawing.Size(89, 13);
            this.lbBorderWidth.TabIndex = 4;
            this.lbBorderWidth.Text = "BORDER WIDTH";
            // 
            // cbShowBorder
            // 
            this.cbShowBorder.AutoSize = true;
            this.cbShowBorder.Location = new System.Drawing.Point(7, 40);
            this.cbShowBorder.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.cbShowBorder.Name = "cbShowBorder";
            this.cbShowBorder.Size = new System.Drawing.Size(113, 17);
            this.cbShowBorder.TabIndex = 1;
            this.cbShowBorder.Text = "SHOW BORDERS";
            this.cbShowBorder.UseVisualStyleBackColor = true;
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBorderColor.BackColor = System.Drawing.Color.Transparent;
            this.btnBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorderColor.Location = new System.Drawing.Point(337, 60);
            this.btnBorderColor.Margin = new System.Windows.Forms.Padding(2);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(33, 18);
            this.btnBorderColor.TabIndex = 3;
            this.btnBorderColor.UseVisualStyleBackColor = false;
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            // 
            // lbBorderColor
            // 
            this.lbBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBorderColor.AutoSize = true;
            this.lbBorderColor.Location = new System.Drawing.Point(4, 63);
            this.lbBorderColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBorderColor.Name = "lbBorderColor";
            this.lbBorderColor.Size = new System.Drawing.Size(91, 13);
            this.lbBorderColor.TabIndex = 2;
            this.lbBorderColor.Text = "BORDER COLOR";
            // 
            // gbHeaderOptions
            // 
            this.gbHeaderOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbHeaderOptions.Controls.Add(this.lbRowHeightHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.nmRowHeightHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.lbFontPreviewHeaderRows);
            this.gbHeaderOptions.Controls.Add(this.cbxPreferredHeaderFont);
            this.gbHeaderOptions.Controls.Add(this.nmFontSizeHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.lbFontSizeHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.btnFgColorHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.lbFgColorHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.cbShowHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.btnBgColorHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.lbBgColorHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.cbForceUpperCaseHeaderRow);
            this.gbHeaderOptions.Controls.Add(this.lbFontHeaderRow);
            this.gbHeaderOptions.Location = new System.Drawing.Point(380, 295);
            this.gbHeaderOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbHeaderOptions.Name = "gbHeaderOptions";
            this.gbHeaderOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbHeaderOptions.Size = new System.Drawing.Size(375, 290);
            this.gbHeaderOptions.TabIndex = 3;
            this.gbHeaderOptions.TabStop = false;
            // 
            // lbRowHeightHeaderRow
            // 
            this.lbRowHeightHeaderRow.AutoSize = true;
            this.lbRowHeightHeaderRow.Location = new System.Drawing.Point(4, 69);
            this.lbRowHeightHeaderRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRowHeightHeaderRow.Name = "lbRowHeightHeaderRow";
            this.lbRowHeightHeaderRow.Size = new System.Drawing.Size(75, 13);
            this.lbRowHeightHeaderRow.TabIndex = 12;
            this.lbRowHeightHeaderRow.Text = "ROW HEIGHT";
            // 
            // nmRowHeightHeaderRow
            // 
            this.nmRowHeightHeaderRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmRowHeightHeaderRow.DecimalPlaces = 3;
            this.nmRowHeightHeaderRow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmRowHeightHeaderRow.Location = new System.Drawing.Point(210, 67);
            this.nmRowHeightHeaderRow.Margin = new System.Windows.Forms.Padding(2);
            this.nmRowHeightHeaderRow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmRowHeightHeaderRow.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmRowHeightHeaderRow.Name = "nmRowHeightHeaderRow";
            this.nmRowHeightHeaderRow.Size = new System.Drawing.Size(161, 22);
            this.nmRowHeightHeaderRow.TabIndex = 11;
            this.nmRowHeightHeaderRow.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmRowHeightHeaderRow.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmRowHeightHeaderRow.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmRowHeightHeaderRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmRowHeightHeaderRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontPreviewHeaderRows
            // 
            this.lbFontPreviewHeaderRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewHeaderRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewHeaderRows.Location = new System.Drawing.Point(7, 184);
            this.lbFontPreviewHeaderRows.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewHeaderRows.Name = "lbFontPreviewHeaderRows";
            this.lbFontPreviewHeaderRows.Size = new System.Drawing.Size(364, 37);
            this.lbFontPreviewHeaderRows.TabIndex = 9;
            this.lbFontPreviewHeaderRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbxPreferredHeaderFont
            // 
            this.cbxPreferredHeaderFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredHeaderFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredHeaderFont.FormattingEnabled = true;
            this.cbxPreferredHeaderFont.Location = new System.Drawing.Point(7, 159);
            this.cbxPreferredHeaderFont.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredHeaderFont.Name = "cbxPreferredHeaderFont";
            this.cbxPreferredHeaderFont.Size = new System.Drawing.Size(364, 21);
            this.cbxPreferredHeaderFont.TabIndex = 8;
            this.cbxPreferredHeaderFont.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredHeaderFont_SelectedIndexChanged);
            // 
            // nmFontSizeHeaderRow
            // 
            this.nmFontSizeHeaderRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeHeaderRow.DecimalPlaces = 3;
            this.nmFontSizeHeaderRow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmFontSizeHeaderRow.Location = new System.Drawing.Point(210, 41);
            this.nmFontSizeHeaderRow.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeHeaderRow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmFontSizeHeaderRow.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmFontSizeHeaderRow.Name = "nmFontSizeHeaderRow";
            this.nmFontSizeHeaderRow.Size = new System.Drawing.Size(161, 22);
            this.nmFontSizeHeaderRow.TabIndex = 2;
            this.nmFontSizeHeaderRow.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmFontSizeHeaderRow.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeHeaderRow.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeHeaderRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeHeaderRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontSizeHeaderRow
            // 
            this.lbFontSizeHeaderRow.AutoSize = true;
            this.lbFontSizeHeaderRow.Location = new System.Drawing.Point(4, 43);
            this.lbFontSizeHeaderRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeHeaderRow.Name = "lbFontSizeHeaderRow";
            this.lbFontSizeHeaderRow.Size = new System.Drawing.Size(53, 13);
            this.lbFontSizeHeaderRow.TabIndex = 1;
            this.lbFontSizeHeaderRow.Text = "TEXT SIZE";
            // 
            // btnFgColorHeaderRow
            // 
            this.btnFgColorHeaderRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFgColorHeaderRow.BackColor = System.Drawing.Color.Transparent;
            this.btnFgColorHeaderRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFgColorHeaderRow.Location = new System.Drawing.Point(338, 93);
            this.btnFgColorHeaderRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnFgColorHeaderRow.Name = "btnFgColorHeaderRow";
            this.btnFgColorHeaderRow.Size = new System.Drawing.Size(33, 18);
            this.btnFgColorHeaderRow.TabIndex = 4;
            this.btnFgColorHeaderRow.UseVisualStyleBackColor = false;
            this.btnFgColorHeaderRow.Click += new System.EventHandler(this.btnFgColorHeaderRow_Click);
            // 
            // lbFgColorHeaderRow
            // 
            this.lbFgColorHeaderRow.AutoSize = true;
            this.lbFgColorHeaderRow.Location = new System.Drawing.Point(4, 96);
            this.lbFgColorHeaderRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorHeaderRow.Name = "lbFgColorHeaderRow";
            this.lbFgColorHeaderRow.Size = new System.Drawing.Size(144, 13);
            this.lbFgColorHeaderRow.TabIndex = 3;
            this.lbFgColorHeaderRow.Text = "HEADER ROW TEXT COLOR";
            // 
            // cbShowHeaderRow
            // 
            this.cbShowHeaderRow.AutoSize = true;
            this.cbShowHeaderRow.Location = new System.Drawing.Point(6, 20);
            this.cbShowHeaderRow.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowHeaderRow.Name = "cbShowHeaderRow";
            this.cbShowHeaderRow.Size = new System.Drawing.Size(124, 17);
            this.cbShowHeaderRow.TabIndex = 0;
            this.cbShowHeaderRow.Text = "ADD HEADER ROW";
            this.cbShowHeaderRow.UseVisualStyleBackColor = true;
            // 
            // btnBgColorHeaderRow
            // 
            this.btnBgColorHeaderRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBgColorHeaderRow.BackColor = System.Drawing.Color.Transparent;
            this.btnBgColorHeaderRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBgColorHeaderRow.Location = new System.Drawing.Point(338, 115);
            this.btnBgColorHeaderRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnBgColorHeaderRow.Name = "btnBgColorHeaderRow";
            this.btnBgColorHeaderRow.Size = new System.Drawing.Size(33, 18);
            this.btnBgColorHeaderRow.TabIndex = 6;
            this.btnBgColorHeaderRow.UseVisualStyleBackColor = false;
            this.btnBgColorHeaderRow.Click += new System.EventHandler(this.btnBgColorHeaderRow_Click);
            // 
            // lbBgColorHeaderRow
            // 
            this.lbBgColorHeaderRow.AutoSize = true;
            this.lbBgColorHeaderRow.Location = new System.Drawing.Point(4, 118);
            this.lbBgColorHeaderRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorHeaderRow.Name = "lbBgColorHeaderRow";
            this.lbBgColorHeaderRow.Size = new System.Drawing.Size(197, 13);
            this.lbBgColorHeaderRow.TabIndex = 5;
            this.lbBgColorHeaderRow.Text = "HEADER ROW BACKGROUND COLOR";
            // 
            // cbForceUpperCaseHeaderRow
            // 
            this.cbForceUpperCaseHeaderRow.AutoSize = true;
            this.cbForceUpperCaseHeaderRow.Location = new System.Drawing.Point(7, 225);
            this.cbForceUpperCaseHeaderRow.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.cbForceUpperCaseHeaderRow.Name = "cbForceUpperCaseHeaderRow";
            this.cbForceUpperCaseHeaderRow.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseHeaderRow.TabIndex = 10;
            this.cbForceUpperCaseHeaderRow.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseHeaderRow.UseVisualStyleBackColor = true;
            // 
            // lbFontHeaderRow
            // 
            this.lbFontHeaderRow.AutoSize = true;
            this.lbFontHeaderRow.Location = new System.Drawing.Point(5, 143);
            this.lbFontHeaderRow.Margin = new System.Windows.Forms.Padding(2, 12, 2, 1);
            this.lbFontHeaderRow.Name = "lbFontHeaderRow";
            this.lbFontHeaderRow.Size = new System.Drawing.Size(35, 13);
            this.lbFontHeaderRow.TabIndex = 7;
            this.lbFontHeaderRow.Text = "FONT";
            // 
            // gbDataRowOptions
            // 
            this.gbDataRowOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDataRowOptions.Controls.Add(this.lbRowHeightDataRows);
            this.gbDataRowOptions.Controls.Add(this.nmRowHeightDataRows);
            this.gbDataRowOptions.Controls.Add(this.lbFontSizeDataRows);
            this.gbDataRowOptions.Controls.Add(this.cbxPreferredDataFont);
            this.gbDataRowOptions.Controls.Add(this.lbFgColorDataRows);
            this.gbDataRowOptions.Controls.Add(this.lbFontPreviewDataRows);
            this.gbDataRowOptions.Controls.Add(this.nmFontSizeDataRows);
            this.gbDataRowOptions.Controls.Add(this.lbBgColorDataRows);
            this.gbDataRowOptions.Controls.Add(this.btnBgColorDataRows);
            this.gbDataRowOptions.Controls.Add(this.btnFgColorDataRows);
            this.gbDataRowOptions.Controls.Add(this.cbForceUpperCaseDataRows);
            this.gbDataRowOptions.Controls.Add(this.lbFontDataRows);
            this.gbDataRowOptions.Location = new System.Drawing.Point(380, 2);
            this.gbDataRowOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbDataRowOptions.Name = "gbDataRowOptions";
            this.gbDataRowOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbDataRowOptions.Size = new System.Drawing.Size(375, 289);
            this.gbDataRowOptions.TabIndex = 1;
            this.gbDataRowOptions.TabStop = false;
            // 
            // lbRowHeightDataRows
            // 
            this.lbRowHeightDataRows.AutoSize = true;
            this.lbRowHeightDataRows.Location = new System.Drawing.Point(4, 47);
            this.lbRowHeightDataRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRowHeightDataRows.Name = "lbRowHeightDataRows";
            this.lbRowHeightDataRows.Size = new System.Drawing.Size(75, 13);
            this.lbRowHeightDataRows.TabIndex = 11;
            this.lbRowHeightDataRows.Text = "ROW HEIGHT";
            // 
            // nmRowHeightDataRows
            // 
            this.nmRowHeightDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmRowHeightDataRows.DecimalPlaces = 3;
            this.nmRowHeightDataRows.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmRowHeightDataRows.Location = new System.Drawing.Point(210, 45);
            this.nmRowHeightDataRows.Margin = new System.Windows.Forms.Padding(2);
            this.nmRowHeightDataRows.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmRowHeightDataRows.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmRowHeightDataRows.Name = "nmRowHeightDataRows";
            this.nmRowHeightDataRows.Size = new System.Drawing.Size(161, 22);
            this.nmRowHeightDataRows.TabIndex = 10;
            this.nmRowHeightDataRows.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmRowHeightDataRows.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmRowHeightDataRows.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmRowHeightDataRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmRowHeightDataRows.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontSizeDataRows
            // 
            this.lbFontSizeDataRows.AutoSize = true;
            this.lbFontSizeDataRows.Location = new System.Drawing.Point(4, 21);
            this.lbFontSizeDataRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeDataRows.Name = "lbFontSizeDataRows";
            this.lbFontSizeDataRows.Size = new System.Drawing.Size(53, 13);
            this.lbFontSizeDataRows.TabIndex = 0;
            this.lbFontSizeDataRows.Text = "TEXT SIZE";
            // 
            // cbxPreferredDataFont
            // 
            this.cbxPreferredDataFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredDataFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredDataFont.FormattingEnabled = true;
            this.cbxPreferredDataFont.Location = new System.Drawing.Point(7, 137);
            this.cbxPreferredDataFont.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredDataFont.Name = "cbxPreferredDataFont";
            this.cbxPreferredDataFont.Size = new System.Drawing.Size(364, 21);
            this.cbxPreferredDataFont.TabIndex = 7;
            this.cbxPreferredDataFont.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredFont_SelectedIndexChanged);
            // 
            // lbFgColorDataRows
            // 
            this.lbFgColorDataRows.AutoSize = true;
            this.lbFgColorDataRows.Location = new System.Drawing.Point(4, 74);
            this.lbFgColorDataRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorDataRows.Name = "lbFgColorDataRows";
            this.lbFgColorDataRows.Size = new System.Drawing.Size(127, 13);
            this.lbFgColorDataRows.TabIndex = 2;
            this.lbFgColorDataRows.Text = "DATA ROW TEXT COLOR";
            // 
            // lbFontPreviewDataRows
            // 
            this.lbFontPreviewDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewDataRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewDataRows.Location = new System.Drawing.Point(7, 162);
            this.lbFontPreviewDataRows.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewDataRows.Name = "lbFontPreviewDataRows";
            this.lbFontPreviewDataRows.Size = new System.Drawing.Size(364, 37);
            this.lbFontPreviewDataRows.TabIndex = 8;
            this.lbFontPreviewDataRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nmFontSizeDataRows
            // 
            this.nmFontSizeDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeDataRows.DecimalPlaces = 3;
            this.nmFontSizeDataRows.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmFontSizeDataRows.Location = new System.Drawing.Point(210, 19);
            this.nmFontSizeDataRows.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeDataRows.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmFontSizeDataRows.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmFontSizeDataRows.Name = "nmFontSizeDataRows";
            this.nmFontSizeDataRows.Size = new System.Drawing.Size(161, 22);
            this.nmFontSizeDataRows.TabIndex = 1;
            this.nmFontSizeDataRows.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmFontSizeDataRows.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeDataRows.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeDataRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeDataRows.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbBgColorDataRows
            // 
            this.lbBgColorDataRows.AutoSize = true;
            this.lbBgColorDataRows.Location = new System.Drawing.Point(4, 96);
            this.lbBgColorDataRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorDataRows.Name = "lbBgColorDataRows";
            this.lbBgColorDataRows.Size = new System.Drawing.Size(180, 13);
            this.lbBgColorDataRows.TabIndex = 4;
            this.lbBgColorDataRows.Text = "DATA ROW BACKGROUND COLOR";
            // 
            // btnBgColorDataRows
            // 
            this.btnBgColorDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBgColorDataRows.BackColor = System.Drawing.Color.Transparent;
            this.btnBgColorDataRows.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBgColorDataRows.Location = new System.Drawing.Point(338, 93);
            this.btnBgColorDataRows.Margin = new System.Windows.Forms.Padding(2);
            this.btnBgColorDataRows.Name = "btnBgColorDataRows";
            this.btnBgColorDataRows.Size = new System.Drawing.Size(33, 18);
            this.btnBgColorDataRows.TabIndex = 5;
            this.btnBgColorDataRows.UseVisualStyleBackColor = false;
            this.btnBgColorDataRows.Click += new System.EventHandler(this.btnBgColorDataRows_Click);
            // 
            // btnFgColorDataRows
            // 
            this.btnFgColorDataRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFgColorDataRows.BackColor = System.Drawing.Color.Transparent;
            this.btnFgColorDataRows.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFgColorDataRows.Location = new System.Drawing.Point(338, 71);
            this.btnFgColorDataRows.Margin = new System.Windows.Forms.Padding(2);
            this.btnFgColorDataRows.Name = "btnFgColorDataRows";
            this.btnFgColorDataRows.Size = new System.Drawing.Size(33, 18);
            this.btnFgColorDataRows.TabIndex = 3;
            this.btnFgColorDataRows.UseVisualStyleBackColor = false;
            this.btnFgColorDataRows.Click += new System.EventHandler(this.btnFgColorDataRows_Click);
            // 
            // cbForceUpperCaseDataRows
            // 
            this.cbForceUpperCaseDataRows.AutoSize = true;
            this.cbForceUpperCaseDataRows.Location = new System.Drawing.Point(7, 203);
            this.cbForceUpperCaseDataRows.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.cbForceUpperCaseDataRows.Name = "cbForceUpperCaseDataRows";
            this.cbForceUpperCaseDataRows.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseDataRows.TabIndex = 9;
            this.cbForceUpperCaseDataRows.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseDataRows.UseVisualStyleBackColor = true;
            // 
            // lbFontDataRows
            // 
            this.lbFontDataRows.AutoSize = true;
            this.lbFontDataRows.Location = new System.Drawing.Point(4, 121);
            this.lbFontDataRows.Margin = new System.Windows.Forms.Padding(2, 12, 2, 1);
            this.lbFontDataRows.Name = "lbFontDataRows";
            this.lbFontDataRows.Size = new System.Drawing.Size(35, 13);
            this.lbFontDataRows.TabIndex = 6;
            this.lbFontDataRows.Text = "FONT";
            // 
            // gbTitleOptions
            // 
            this.gbTitleOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTitleOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbTitleOptions.Controls.Add(this.lbRowHeightTitleRow);
            this.gbTitleOptions.Controls.Add(this.nmRowHeightTitleRow);
            this.gbTitleOptions.Controls.Add(this.lbFontPreviewTitleRows);
            this.gbTitleOptions.Controls.Add(this.lbFontSizeTitleRow);
            this.gbTitleOptions.Controls.Add(this.cbxPreferredTitleFont);
            this.gbTitleOptions.Controls.Add(this.nmFontSizeTitleRow);
            this.gbTitleOptions.Controls.Add(this.btnFgColorTitleRow);
            this.gbTitleOptions.Controls.Add(this.lbFgColorTitleRow);
            this.gbTitleOptions.Controls.Add(this.btnBgColorTitleRow);
            this.gbTitleOptions.Controls.Add(this.lbBgColorTitleRow);
            this.gbTitleOptions.Controls.Add(this.cbTitleRowAlignment);
            this.gbTitleOptions.Controls.Add(this.lbTitleRowAlignment);
            this.gbTitleOptions.Controls.Add(this.cbShowTitleRow);
            this.gbTitleOptions.Controls.Add(this.cbForceUpperCaseTitleRow);
            this.gbTitleOptions.Controls.Add(this.lbFontTitleRow);
            this.gbTitleOptions.Location = new System.Drawing.Point(2, 295);
            this.gbTitleOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbTitleOptions.Name = "gbTitleOptions";
            this.gbTitleOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbTitleOptions.Size = new System.Drawing.Size(374, 290);
            this.gbTitleOptions.TabIndex = 2;
            this.gbTitleOptions.TabStop = false;
            // 
            // lbRowHeightTitleRow
            // 
            this.lbRowHeightTitleRow.AutoSize = true;
            this.lbRowHeightTitleRow.Location = new System.Drawing.Point(4, 69);
            this.lbRowHeightTitleRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRowHeightTitleRow.Name = "lbRowHeightTitleRow";
            this.lbRowHeightTitleRow.Size = new System.Drawing.Size(75, 13);
            this.lbRowHeightTitleRow.TabIndex = 14;
            this.lbRowHeightTitleRow.Text = "ROW HEIGHT";
            // 
            // nmRowHeightTitleRow
            // 
            this.nmRowHeightTitleRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmRowHeightTitleRow.DecimalPlaces = 3;
            this.nmRowHeightTitleRow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmRowHeightTitleRow.Location = new System.Drawing.Point(209, 67);
            this.nmRowHeightTitleRow.Margin = new System.Windows.Forms.Padding(2);
            this.nmRowHeightTitleRow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmRowHeightTitleRow.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmRowHeightTitleRow.Name = "nmRowHeightTitleRow";
            this.nmRowHeightTitleRow.Size = new System.Drawing.Size(160, 22);
            this.nmRowHeightTitleRow.TabIndex = 13;
            this.nmRowHeightTitleRow.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmRowHeightTitleRow.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmRowHeightTitleRow.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmRowHeightTitleRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmRowHeightTitleRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontPreviewTitleRows
            // 
            this.lbFontPreviewTitleRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewTitleRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewTitleRows.Location = new System.Drawing.Point(7, 184);
            this.lbFontPreviewTitleRows.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewTitleRows.Name = "lbFontPreviewTitleRows";
            this.lbFontPreviewTitleRows.Size = new System.Drawing.Size(362, 37);
            this.lbFontPreviewTitleRows.TabIndex = 9;
            this.lbFontPreviewTitleRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbFontSizeTitleRow
            // 
            this.lbFontSizeTitleRow.AutoSize = true;
            this.lbFontSizeTitleRow.Location = new System.Drawing.Point(4, 43);
            this.lbFontSizeTitleRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeTitleRow.Name = "lbFontSizeTitleRow";
            this.lbFontSizeTitleRow.Size = new System.Drawing.Size(53, 13);
            this.lbFontSizeTitleRow.TabIndex = 2;
            this.lbFontSizeTitleRow.Text = "TEXT SIZE";
            // 
            // cbxPreferredTitleFont
            // 
            this.cbxPreferredTitleFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredTitleFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredTitleFont.FormattingEnabled = true;
            this.cbxPreferredTitleFont.Location = new System.Drawing.Point(7, 159);
            this.cbxPreferredTitleFont.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredTitleFont.Name = "cbxPreferredTitleFont";
            this.cbxPreferredTitleFont.Size = new System.Drawing.Size(362, 21);
            this.cbxPreferredTitleFont.TabIndex = 8;
            this.cbxPreferredTitleFont.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredTitleFont_SelectedIndexChanged);
            // 
            // nmFontSizeTitleRow
            // 
            this.nmFontSizeTitleRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeTitleRow.DecimalPlaces = 3;
            this.nmFontSizeTitleRow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmFontSizeTitleRow.Location = new System.Drawing.Point(209, 41);
            this.nmFontSizeTitleRow.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeTitleRow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmFontSizeTitleRow.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmFontSizeTitleRow.Name = "nmFontSizeTitleRow";
            this.nmFontSizeTitleRow.Size = new System.Drawing.Size(160, 22);
            this.nmFontSizeTitleRow.TabIndex = 1;
            this.nmFontSizeTitleRow.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmFontSizeTitleRow.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeTitleRow.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeTitleRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeTitleRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // btnFgColorTitleRow
            // 
            this.btnFgColorTitleRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFgColorTitleRow.BackColor = System.Drawing.Color.Transparent;
            this.btnFgColorTitleRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFgColorTitleRow.Location = new System.Drawing.Point(336, 93);
            this.btnFgColorTitleRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnFgColorTitleRow.Name = "btnFgColorTitleRow";
            this.btnFgColorTitleRow.Size = new System.Drawing.Size(33, 18);
            this.btnFgColorTitleRow.TabIndex = 4;
            this.btnFgColorTitleRow.UseVisualStyleBackColor = false;
            this.btnFgColorTitleRow.Click += new System.EventHandler(this.btnFgColorTitleRow_Click);
            // 
            // lbFgColorTitleRow
            // 
            this.lbFgColorTitleRow.AutoSize = true;
            this.lbFgColorTitleRow.Location = new System.Drawing.Point(4, 96);
            this.lbFgColorTitleRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorTitleRow.Name = "lbFgColorTitleRow";
            this.lbFgColorTitleRow.Size = new System.Drawing.Size(126, 13);
            this.lbFgColorTitleRow.TabIndex = 3;
            this.lbFgColorTitleRow.Text = "TITLE ROW TEXT COLOR";
            // 
            // btnBgColorTitleRow
            // 
            this.btnBgColorTitleRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBgColorTitleRow.BackColor = System.Drawing.Color.Transparent;
            this.btnBgColorTitleRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBgColorTitleRow.Location = new System.Drawing.Point(336, 115);
            this.btnBgColorTitleRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnBgColorTitleRow.Name = "btnBgColorTitleRow";
            this.btnBgColorTitleRow.Size = new System.Drawing.Size(33, 18);
            this.btnBgColorTitleRow.TabIndex = 6;
            this.btnBgColorTitleRow.UseVisualStyleBackColor = false;
            this.btnBgColorTitleRow.Click += new System.EventHandler(this.btnBgColorTitleRow_Click);
            // 
            // lbBgColorTitleRow
            // 
            this.lbBgColorTitleRow.AutoSize = true;
            this.lbBgColorTitleRow.Location = new System.Drawing.Point(4, 118);
            this.lbBgColorTitleRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorTitleRow.Name = "lbBgColorTitleRow";
            this.lbBgColorTitleRow.Size = new System.Drawing.Size(179, 13);
            this.lbBgColorTitleRow.TabIndex = 5;
            this.lbBgColorTitleRow.Text = "TITLE ROW BACKGROUND COLOR";
            // 
            // cbTitleRowAlignment
            // 
            this.cbTitleRowAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTitleRowAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTitleRowAlignment.FormattingEnabled = true;
            this.cbTitleRowAlignment.Location = new System.Drawing.Point(209, 250);
            this.cbTitleRowAlignment.Name = "cbTitleRowAlignment";
            this.cbTitleRowAlignment.Size = new System.Drawing.Size(160, 21);
            this.cbTitleRowAlignment.TabIndex = 12;
            // 
            // lbTitleRowAlignment
            // 
            this.lbTitleRowAlignment.AutoSize = true;
            this.lbTitleRowAlignment.Location = new System.Drawing.Point(4, 253);
            this.lbTitleRowAlignment.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.lbTitleRowAlignment.Name = "lbTitleRowAlignment";
            this.lbTitleRowAlignment.Size = new System.Drawing.Size(124, 13);
            this.lbTitleRowAlignment.TabIndex = 11;
            this.lbTitleRowAlignment.Text = "TITLE ROW ALIGNMENT";
            // 
            // cbShowTitleRow
            // 
            this.cbShowTitleRow.AutoSize = true;
            this.cbShowTitleRow.Location = new System.Drawing.Point(7, 20);
            this.cbShowTitleRow.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowTitleRow.Name = "cbShowTitleRow";
            this.cbShowTitleRow.Size = new System.Drawing.Size(106, 17);
            this.cbShowTitleRow.TabIndex = 0;
            this.cbShowTitleRow.Text = "ADD TITLE ROW";
            this.cbShowTitleRow.UseVisualStyleBackColor = true;
            // 
            // cbForceUpperCaseTitleRow
            // 
            this.cbForceUpperCaseTitleRow.AutoSize = true;
            this.cbForceUpperCaseTitleRow.Location = new System.Drawing.Point(7, 225);
            this.cbForceUpperCaseTitleRow.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.cbForceUpperCaseTitleRow.Name = "cbForceUpperCaseTitleRow";
            this.cbForceUpperCaseTitleRow.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseTitleRow.TabIndex = 10;
            this.cbForceUpperCaseTitleRow.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseTitleRow.UseVisualStyleBackColor = true;
            // 
            // lbFontTitleRow
            // 
            this.lbFontTitleRow.AutoSize = true;
            this.lbFontTitleRow.Location = new System.Drawing.Point(4, 143);
            this.lbFontTitleRow.Margin = new System.Windows.Forms.Padding(2, 12, 2, 1);
            this.lbFontTitleRow.Name = "lbFontTitleRow";
            this.lbFontTitleRow.Size = new System.Drawing.Size(35, 13);
            this.lbFontTitleRow.TabIndex = 7;
            this.lbFontTitleRow.Text = "FONT";
            // 
            // tPageNotesOptions
            // 
            this.tPageNotesOptions.Controls.Add(this.tableLayoutPanel2);
            this.tPageNotesOptions.ImageIndex = 1;
            this.tPageNotesOptions.Location = new System.Drawing.Point(4, 25);
            this.tPageNotesOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tPageNotesOptions.Name = "tPageNotesOptions";
            this.tPageNotesOptions.Size = new System.Drawing.Size(757, 587);
            this.tPageNotesOptions.TabIndex = 15;
            this.tPageNotesOptions.Text = "NOTES OPTIONS";
            this.tPageNotesOptions.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.gbTotalsRowOptions, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbNotesOptions, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(757, 587);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // gbTotalsRowOptions
            // 
            this.gbTotalsRowOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTotalsRowOptions.Controls.Add(this.lbRowHeightTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.nmRowHeightTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.lbFontSizeTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.cbxPreferredTotalsRowFont);
            this.gbTotalsRowOptions.Controls.Add(this.lbFgColorTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.lbFontPreviewTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.nmFontSizeTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.lbBgColorTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.btnBgColorTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.btnFgColorTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.cbForceUpperCaseTotalsRow);
            this.gbTotalsRowOptions.Controls.Add(this.lbFontTotalsRow);
            this.gbTotalsRowOptions.Location = new System.Drawing.Point(380, 2);
            this.gbTotalsRowOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbTotalsRowOptions.Name = "gbTotalsRowOptions";
            this.gbTotalsRowOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbTotalsRowOptions.Size = new System.Drawing.Size(375, 583);
            this.gbTotalsRowOptions.TabIndex = 3;
            this.gbTotalsRowOptions.TabStop = false;
            // 
            // lbRowHeightTotalsRow
            // 
            this.lbRowHeightTotalsRow.AutoSize = true;
            this.lbRowHeightTotalsRow.Location = new System.Drawing.Point(4, 47);
            this.lbRowHeightTotalsRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRowHeightTotalsRow.Name = "lbRowHeightTotalsRow";
            this.lbRowHeightTotalsRow.Size = new System.Drawing.Size(75, 13);
            this.lbRowHeightTotalsRow.TabIndex = 11;
            this.lbRowHeightTotalsRow.Text = "ROW HEIGHT";
            // 
            // nmRowHeightTotalsRow
            // 
            this.nmRowHeightTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmRowHeightTotalsRow.DecimalPlaces = 3;
            this.nmRowHeightTotalsRow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmRowHeightTotalsRow.Location = new System.Drawing.Point(210, 45);
            this.nmRowHeightTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.nmRowHeightTotalsRow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmRowHeightTotalsRow.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmRowHeightTotalsRow.Name = "nmRowHeightTotalsRow";
            this.nmRowHeightTotalsRow.Size = new System.Drawing.Size(161, 22);
            this.nmRowHeightTotalsRow.TabIndex = 10;
            this.nmRowHeightTotalsRow.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmRowHeightTotalsRow.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmRowHeightTotalsRow.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmRowHeightTotalsRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmRowHeightTotalsRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbFontSizeTotalsRow
            // 
            this.lbFontSizeTotalsRow.AutoSize = true;
            this.lbFontSizeTotalsRow.Location = new System.Drawing.Point(4, 21);
            this.lbFontSizeTotalsRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeTotalsRow.Name = "lbFontSizeTotalsRow";
            this.lbFontSizeTotalsRow.Size = new System.Drawing.Size(53, 13);
            this.lbFontSizeTotalsRow.TabIndex = 0;
            this.lbFontSizeTotalsRow.Text = "TEXT SIZE";
            // 
            // cbxPreferredTotalsRowFont
            // 
            this.cbxPreferredTotalsRowFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredTotalsRowFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredTotalsRowFont.FormattingEnabled = true;
            this.cbxPreferredTotalsRowFont.Location = new System.Drawing.Point(7, 137);
            this.cbxPreferredTotalsRowFont.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredTotalsRowFont.Name = "cbxPreferredTotalsRowFont";
            this.cbxPreferredTotalsRowFont.Size = new System.Drawing.Size(364, 21);
            this.cbxPreferredTotalsRowFont.TabIndex = 7;
            this.cbxPreferredTotalsRowFont.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredTotalsRowFont_SelectedIndexChanged);
            // 
            // lbFgColorTotalsRow
            // 
            this.lbFgColorTotalsRow.AutoSize = true;
            this.lbFgColorTotalsRow.Location = new System.Drawing.Point(4, 74);
            this.lbFgColorTotalsRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorTotalsRow.Name = "lbFgColorTotalsRow";
            this.lbFgColorTotalsRow.Size = new System.Drawing.Size(137, 13);
            this.lbFgColorTotalsRow.TabIndex = 2;
            this.lbFgColorTotalsRow.Text = "TOTALS ROW TEXT COLOR";
            // 
            // lbFontPreviewTotalsRow
            // 
            this.lbFontPreviewTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewTotalsRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewTotalsRow.Location = new System.Drawing.Point(7, 162);
            this.lbFontPreviewTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewTotalsRow.Name = "lbFontPreviewTotalsRow";
            this.lbFontPreviewTotalsRow.Size = new System.Drawing.Size(364, 37);
            this.lbFontPreviewTotalsRow.TabIndex = 8;
            this.lbFontPreviewTotalsRow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nmFontSizeTotalsRow
            // 
            this.nmFontSizeTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeTotalsRow.DecimalPlaces = 3;
            this.nmFontSizeTotalsRow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmFontSizeTotalsRow.Location = new System.Drawing.Point(210, 19);
            this.nmFontSizeTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeTotalsRow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmFontSizeTotalsRow.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmFontSizeTotalsRow.Name = "nmFontSizeTotalsRow";
            this.nmFontSizeTotalsRow.Size = new System.Drawing.Size(161, 22);
            this.nmFontSizeTotalsRow.TabIndex = 1;
            this.nmFontSizeTotalsRow.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmFontSizeTotalsRow.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeTotalsRow.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeTotalsRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeTotalsRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbBgColorTotalsRow
            // 
            this.lbBgColorTotalsRow.AutoSize = true;
            this.lbBgColorTotalsRow.Location = new System.Drawing.Point(4, 96);
            this.lbBgColorTotalsRow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorTotalsRow.Name = "lbBgColorTotalsRow";
            this.lbBgColorTotalsRow.Size = new System.Drawing.Size(190, 13);
            this.lbBgColorTotalsRow.TabIndex = 4;
            this.lbBgColorTotalsRow.Text = "TOTALS ROW BACKGROUND COLOR";
            // 
            // btnBgColorTotalsRow
            // 
            this.btnBgColorTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBgColorTotalsRow.BackColor = System.Drawing.Color.Transparent;
            this.btnBgColorTotalsRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBgColorTotalsRow.Location = new System.Drawing.Point(338, 93);
            this.btnBgColorTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnBgColorTotalsRow.Name = "btnBgColorTotalsRow";
            this.btnBgColorTotalsRow.Size = new System.Drawing.Size(33, 18);
            this.btnBgColorTotalsRow.TabIndex = 5;
            this.btnBgColorTotalsRow.UseVisualStyleBackColor = false;
            this.btnBgColorTotalsRow.Click += new System.EventHandler(this.btnBgColorTotalsRow_Click);
            // 
            // btnFgColorTotalsRow
            // 
            this.btnFgColorTotalsRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFgColorTotalsRow.BackColor = System.Drawing.Color.Transparent;
            this.btnFgColorTotalsRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFgColorTotalsRow.Location = new System.Drawing.Point(338, 71);
            this.btnFgColorTotalsRow.Margin = new System.Windows.Forms.Padding(2);
            this.btnFgColorTotalsRow.Name = "btnFgColorTotalsRow";
            this.btnFgColorTotalsRow.Size = new System.Drawing.Size(33, 18);
            this.btnFgColorTotalsRow.TabIndex = 3;
            this.btnFgColorTotalsRow.UseVisualStyleBackColor = false;
            this.btnFgColorTotalsRow.Click += new System.EventHandler(this.btnFgColorTotalsRow_Click);
            // 
            // cbForceUpperCaseTotalsRow
            // 
            this.cbForceUpperCaseTotalsRow.AutoSize = true;
            this.cbForceUpperCaseTotalsRow.Location = new System.Drawing.Point(7, 203);
            this.cbForceUpperCaseTotalsRow.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.cbForceUpperCaseTotalsRow.Name = "cbForceUpperCaseTotalsRow";
            this.cbForceUpperCaseTotalsRow.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseTotalsRow.TabIndex = 9;
            this.cbForceUpperCaseTotalsRow.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseTotalsRow.UseVisualStyleBackColor = true;
            // 
            // lbFontTotalsRow
            // 
            this.lbFontTotalsRow.AutoSize = true;
            this.lbFontTotalsRow.Location = new System.Drawing.Point(4, 95);
            this.lbFontTotalsRow.Margin = new System.Windows.Forms.Padding(2, 12, 2, 1);
            this.lbFontTotalsRow.Name = "lbFontTotalsRow";
            this.lbFontTotalsRow.Size = new System.Drawing.Size(35, 13);
            this.lbFontTotalsRow.TabIndex = 6;
            this.lbFontTotalsRow.Text = "FONT";
            // 
            // gbNotesOptions
            // 
            this.gbNotesOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbNotesOptions.Controls.Add(this.lbRowHeightNotes);
            this.gbNotesOptions.Controls.Add(this.nmRowHeightNotes);
            this.gbNotesOptions.Controls.Add(this.cbNotesAlignment);
            this.gbNotesOptions.Controls.Add(this.lbNotesAlignment);
            this.gbNotesOptions.Controls.Add(this.lbFontSizeNotes);
            this.gbNotesOptions.Controls.Add(this.cbxPreferredNotesFont);
            this.gbNotesOptions.Controls.Add(this.lbFgColorNotes);
            this.gbNotesOptions.Controls.Add(this.lbFontPreviewNotes);
            this.gbNotesOptions.Controls.Add(this.nmFontSizeNotes);
            this.gbNotesOptions.Controls.Add(this.lbBgColorNotes);
            this.gbNotesOptions.Controls.Add(this.btnBgColorNotes);
            this.gbNotesOptions.Controls.Add(this.btnFgColorNotes);
            this.gbNotesOptions.Controls.Add(this.cbForceUpperCaseNotes);
            this.gbNotesOptions.Controls.Add(this.lbFontNotes);
            this.gbNotesOptions.Location = new System.Drawing.Point(2, 2);
            this.gbNotesOptions.Margin = new System.Windows.Forms.Padding(2);
            this.gbNotesOptions.Name = "gbNotesOptions";
            this.gbNotesOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbNotesOptions.Size = new System.Drawing.Size(374, 583);
            this.gbNotesOptions.TabIndex = 2;
            this.gbNotesOptions.TabStop = false;
            // 
            // lbRowHeightNotes
            // 
            this.lbRowHeightNotes.AutoSize = true;
            this.lbRowHeightNotes.Location = new System.Drawing.Point(4, 47);
            this.lbRowHeightNotes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRowHeightNotes.Name = "lbRowHeightNotes";
            this.lbRowHeightNotes.Size = new System.Drawing.Size(75, 13);
            this.lbRowHeightNotes.TabIndex = 16;
            this.lbRowHeightNotes.Text = "ROW HEIGHT";
            // 
            // nmRowHeightNotes
            // 
            this.nmRowHeightNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmRowHeightNotes.DecimalPlaces = 3;
            this.nmRowHeightNotes.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmRowHeightNotes.Location = new System.Drawing.Point(209, 45);
            this.nmRowHeightNotes.Margin = new System.Windows.Forms.Padding(2);
            this.nmRowHeightNotes.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmRowHeightNotes.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmRowHeightNotes.Name = "nmRowHeightNotes";
            this.nmRowHeightNotes.Size = new System.Drawing.Size(161, 22);
            this.nmRowHeightNotes.TabIndex = 15;
            this.nmRowHeightNotes.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmRowHeightNotes.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmRowHeightNotes.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmRowHeightNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmRowHeightNotes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // cbNotesAlignment
            // 
            this.cbNotesAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNotesAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNotesAlignment.FormattingEnabled = true;
            this.cbNotesAlignment.Location = new System.Drawing.Point(208, 228);
            this.cbNotesAlignment.Name = "cbNotesAlignment";
            this.cbNotesAlignment.Size = new System.Drawing.Size(160, 21);
            this.cbNotesAlignment.TabIndex = 14;
            // 
            // lbNotesAlignment
            // 
            this.lbNotesAlignment.AutoSize = true;
            this.lbNotesAlignment.Location = new System.Drawing.Point(4, 231);
            this.lbNotesAlignment.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.lbNotesAlignment.Name = "lbNotesAlignment";
            this.lbNotesAlignment.Size = new System.Drawing.Size(104, 13);
            this.lbNotesAlignment.TabIndex = 13;
            this.lbNotesAlignment.Text = "NOTES ALIGNMENT";
            // 
            // lbFontSizeNotes
            // 
            this.lbFontSizeNotes.AutoSize = true;
            this.lbFontSizeNotes.Location = new System.Drawing.Point(4, 21);
            this.lbFontSizeNotes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFontSizeNotes.Name = "lbFontSizeNotes";
            this.lbFontSizeNotes.Size = new System.Drawing.Size(53, 13);
            this.lbFontSizeNotes.TabIndex = 0;
            this.lbFontSizeNotes.Text = "TEXT SIZE";
            // 
            // cbxPreferredNotesFont
            // 
            this.cbxPreferredNotesFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPreferredNotesFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredNotesFont.FormattingEnabled = true;
            this.cbxPreferredNotesFont.Location = new System.Drawing.Point(7, 137);
            this.cbxPreferredNotesFont.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPreferredNotesFont.Name = "cbxPreferredNotesFont";
            this.cbxPreferredNotesFont.Size = new System.Drawing.Size(363, 21);
            this.cbxPreferredNotesFont.TabIndex = 7;
            this.cbxPreferredNotesFont.SelectedIndexChanged += new System.EventHandler(this.cbxPreferredNotesFont_SelectedIndexChanged);
            // 
            // lbFgColorNotes
            // 
            this.lbFgColorNotes.AutoSize = true;
            this.lbFgColorNotes.Location = new System.Drawing.Point(4, 74);
            this.lbFgColorNotes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFgColorNotes.Name = "lbFgColorNotes";
            this.lbFgColorNotes.Size = new System.Drawing.Size(136, 13);
            this.lbFgColorNotes.TabIndex = 2;
            this.lbFgColorNotes.Text = "NOTES ROW TEXT COLOR";
            // 
            // lbFontPreviewNotes
            // 
            this.lbFontPreviewNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFontPreviewNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontPreviewNotes.Location = new System.Drawing.Point(7, 162);
            this.lbFontPreviewNotes.Margin = new System.Windows.Forms.Padding(2);
            this.lbFontPreviewNotes.Name = "lbFontPreviewNotes";
            this.lbFontPreviewNotes.Size = new System.Drawing.Size(363, 37);
            this.lbFontPreviewNotes.TabIndex = 8;
            this.lbFontPreviewNotes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nmFontSizeNotes
            // 
            this.nmFontSizeNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmFontSizeNotes.DecimalPlaces = 3;
            this.nmFontSizeNotes.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nmFontSizeNotes.Location = new System.Drawing.Point(209, 19);
            this.nmFontSizeNotes.Margin = new System.Windows.Forms.Padding(2);
            this.nmFontSizeNotes.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmFontSizeNotes.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nmFontSizeNotes.Name = "nmFontSizeNotes";
            this.nmFontSizeNotes.Size = new System.Drawing.Size(161, 22);
            this.nmFontSizeNotes.TabIndex = 1;
            this.nmFontSizeNotes.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmFontSizeNotes.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFontSizeNotes.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFontSizeNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFontSizeNotes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbBgColorNotes
            // 
            this.lbBgColorNotes.AutoSize = true;
            this.lbBgColorNotes.Location = new System.Drawing.Point(4, 95);
            this.lbBgColorNotes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBgColorNotes.Name = "lbBgColorNotes";
            this.lbBgColorNotes.Size = new System.Drawing.Size(189, 13);
            this.lbBgColorNotes.TabIndex = 4;
            this.lbBgColorNotes.Text = "NOTES ROW BACKGROUND COLOR";
            // 
            // btnBgColorNotes
            // 
            this.btnBgColorNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBgColorNotes.BackColor = System.Drawing.Color.Transparent;
            this.btnBgColorNotes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBgColorNotes.Location = new System.Drawing.Point(337, 93);
            this.btnBgColorNotes.Margin = new System.Windows.Forms.Padding(2);
            this.btnBgColorNotes.Name = "btnBgColorNotes";
            this.btnBgColorNotes.Size = new System.Drawing.Size(33, 18);
            this.btnBgColorNotes.TabIndex = 5;
            this.btnBgColorNotes.UseVisualStyleBackColor = false;
            this.btnBgColorNotes.Click += new System.EventHandler(this.btnBgColorNotes_Click);
            // 
            // btnFgColorNotes
            // 
            this.btnFgColorNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFgColorNotes.BackColor = System.Drawing.Color.Transparent;
            this.btnFgColorNotes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFgColorNotes.Location = new System.Drawing.Point(337, 71);
            this.btnFgColorNotes.Margin = new System.Windows.Forms.Padding(2);
            this.btnFgColorNotes.Name = "btnFgColorNotes";
            this.btnFgColorNotes.Size = new System.Drawing.Size(33, 18);
            this.btnFgColorNotes.TabIndex = 3;
            this.btnFgColorNotes.UseVisualStyleBackColor = false;
            this.btnFgColorNotes.Click += new System.EventHandler(this.btnFgColorNotes_Click);
            // 
            // cbForceUpperCaseNotes
            // 
            this.cbForceUpperCaseNotes.AutoSize = true;
            this.cbForceUpperCaseNotes.Location = new System.Drawing.Point(7, 203);
            this.cbForceUpperCaseNotes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.cbForceUpperCaseNotes.Name = "cbForceUpperCaseNotes";
            this.cbForceUpperCaseNotes.Size = new System.Drawing.Size(123, 17);
            this.cbForceUpperCaseNotes.TabIndex = 9;
            this.cbForceUpperCaseNotes.Text = "FORCE UPPERCASE";
            this.cbForceUpperCaseNotes.UseVisualStyleBackColor = true;
            // 
            // lbFontNotes
            // 
            this.lbFontNotes.AutoSize = true;
            this.lbFontNotes.Location = new System.Drawing.Point(4, 121);
            this.lbFontNotes.Margin = new System.Windows.Forms.Padding(2, 12, 2, 1);
            this.lbFontNotes.Name = "lbFontNotes";
            this.lbFontNotes.Size = new System.Drawing.Size(35, 13);
            this.lbFontNotes.TabIndex = 6;
            this.lbFontNotes.Text = "FONT";
            // 
            // imageList16
            // 
            this.imageList16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList16.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(528, 647);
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
            this.btnCancel.Location = new System.Drawing.Point(612, 647);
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
            this.btnHelp.Location = new System.Drawing.Point(696, 647);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(80, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "HELP";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnResetTableStyle
            // 
            this.btnResetTableStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetTableStyle.Location = new System.Drawing.Point(11, 647);
            this.btnResetTableStyle.Margin = new System.Windows.Forms.Padding(2);
            this.btnResetTableStyle.Name = "btnResetTableStyle";
            this.btnResetTableStyle.Size = new System.Drawing.Size(120, 23);
            this.btnResetTableStyle.TabIndex = 2;
            this.btnResetTableStyle.Text = "RESTORE";
            this.btnResetTableStyle.UseVisualStyleBackColor = true;
            this.btnResetTableStyle.Click += new System.EventHandler(this.btnResetTableStyle_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xmpa";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xmpa";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewTableStyle,
            this.btnOpenTableStyle,
            this.btnSaveTableStyle,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            // 
            // btnNewTableStyle
            // 
            this.btnNewTableStyle.DoubleClickEnabled = true;
            this.btnNewTableStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewTableStyle.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.btnNewTableStyle.Name = "btnNewTableStyle";
            this.btnNewTableStyle.Size = new System.Drawing.Size(36, 22);
            this.btnNewTableStyle.Text = "NEW";
            this.btnNewTableStyle.Click += new System.EventHandler(this.btnNewTableStyle_Click);
            // 
            // btnOpenTableStyle
            // 
            this.btnOpenTableStyle.DoubleClickEnabled = true;
            this.btnOpenTableStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenTableStyle.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.btnOpenTableStyle.Name = "btnOpenTableStyle";
            this.btnOpenTableStyle.Size = new System.Drawing.Size(40, 22);
            this.btnOpenTableStyle.Text = "OPEN";
            this.btnOpenTableStyle.Click += new System.EventHandler(this.btnOpenTableStyle_Click);
            // 
            // btnSaveTableStyle
            // 
            this.btnSaveTableStyle.DoubleClickEnabled = true;
            this.btnSaveTableStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveTableStyle.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.btnSaveTableStyle.Name = "btnSaveTableStyle";
            this.btnSaveTableStyle.Size = new System.Drawing.Size(36, 22);
            this.btnSaveTableStyle.Text = "SAVE";
            this.btnSaveTableStyle.Click += new System.EventHandler(this.btnSaveTableStyle_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // TableStyleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 681);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tCtrlTableOptions);
            this.Controls.Add(this.btnResetTableStyle);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1280, 800);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 720);
            this.Name = "TableStyleForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.tableStyleForm_FormClosing);
            this.Load += new System.EventHandler(this.tableStyleForm_Load);
            this.tCtrlTableOptions.ResumeLayout(false);
            this.tPageTableOptions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbTableOptions.ResumeLayout(false);
            this.gbTableOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmMaxRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCellMarginHorizontal)).EndInit();
            this.gbHeaderOptions.ResumeLayout(false);
            this.gbHeaderOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightHeaderRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeHeaderRow)).EndInit();
            this.gbDataRowOptions.ResumeLayout(false);
            this.gbDataRowOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightDataRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeDataRows)).EndInit();
            this.gbTitleOptions.ResumeLayout(false);
            this.gbTitleOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightTitleRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeTitleRow)).EndInit();
            this.tPageNotesOptions.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gbTotalsRowOptions.ResumeLayout(false);
            this.gbTotalsRowOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightTotalsRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeTotalsRow)).EndInit();
            this.gbNotesOptions.ResumeLayout(false);
            this.gbNotesOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRowHeightNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFontSizeNotes)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tCtrlTableOptions;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.Button btnResetTableStyle;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TabPage tPageTableOptions;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNewTableStyle;
        private System.Windows.Forms.ToolStripButton btnOpenTableStyle;
        private System.Windows.Forms.ToolStripButton btnSaveTableStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.GroupBox gbDataRowOptions;
        private System.Windows.Forms.CheckBox cbShowHeaderRow;
        private System.Windows.Forms.GroupBox gbHeaderOptions;
        private System.Windows.Forms.Label lbBgColorHeaderRow;
        private System.Windows.Forms.Button btnBgColorDataRows;
        private System.Windows.Forms.Label lbBgColorDataRows;
        private System.Windows.Forms.Button btnBgColorHeaderRow;
        private System.Windows.Forms.Button btnFgColorHeaderRow;
        private System.Windows.Forms.Label lbFgColorHeaderRow;
        private System.Windows.Forms.Label lbFgColorDataRows;
        private System.Windows.Forms.Button btnFgColorDataRows;
        private System.Windows.Forms.GroupBox gbTableOptions;
        private System.Windows.Forms.CheckBox cbShowBackground;
        private System.Windows.Forms.ComboBox cbBorderWidth;
        private System.Windows.Forms.Label lbBorderWidth;
        private System.Windows.Forms.CheckBox cbShowBorder;
        private System.Windows.Forms.Button btnBorderColor;
        private System.Windows.Forms.Label lbBorderColor;
        private System.Windows.Forms.GroupBox gbTitleOptions;
        private System.Windows.Forms.Label lbFontSizeTitleRow;
        private System.Windows.Forms.NumericUpDown nmFontSizeTitleRow;
        private System.Windows.Forms.Button btnFgColorTitleRow;
        private System.Windows.Forms.Label lbFgColorTitleRow;
        private System.Windows.Forms.Button btnBgColorTitleRow;
        private System.Windows.Forms.Label lbBgColorTitleRow;
        private System.Windows.Forms.ComboBox cbTitleRowAlignment;
        private System.Windows.Forms.Label lbTitleRowAlignment;
        private System.Windows.Forms.CheckBox cbShowTitleRow;
        private System.Windows.Forms.NumericUpDown nmFontSizeHeaderRow;
        private System.Windows.Forms.Label lbFontSizeHeaderRow;
        private System.Windows.Forms.Label lbFontSizeDataRows;
        private System.Windows.Forms.NumericUpDown nmFontSizeDataRows;
        private System.Windows.Forms.ComboBox cbxPreferredDataFont;
        private System.Windows.Forms.Label lbFontPreviewDataRows;
        private System.Windows.Forms.Label lbFontDataRows;
        private System.Windows.Forms.Label lbCellMarginHorizontal;
        private System.Windows.Forms.ComboBox cbCellVerticalAlignment;
        private System.Windows.Forms.Label lbCellMarginVertical;
        private System.Windows.Forms.NumericUpDown nmCellMarginVertical;
        private System.Windows.Forms.Label lbCellVerticalAlignment;
        private System.Windows.Forms.NumericUpDown nmCellMarginHorizontal;
        private System.Windows.Forms.Label lbMaxRows;
        private System.Windows.Forms.NumericUpDown nmMaxRows;
        private System.Windows.Forms.CheckBox cbForceUpperCaseDataRows;
        private System.Windows.Forms.ComboBox cbxPreferredHeaderFont;
        private System.Windows.Forms.ComboBox cbxPreferredTitleFont;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbFontPreviewHeaderRows;
        private System.Windows.Forms.CheckBox cbForceUpperCaseHeaderRow;
        private System.Windows.Forms.Label lbFontHeaderRow;
        private System.Windows.Forms.Label lbFontPreviewTitleRows;
        private System.Windows.Forms.CheckBox cbForceUpperCaseTitleRow;
        private System.Windows.Forms.Label lbFontTitleRow;
        private System.Windows.Forms.TabPage tPageNotesOptions;
        private System.Windows.Forms.GroupBox gbNotesOptions;
        private System.Windows.Forms.Label lbFontSizeNotes;
        private System.Windows.Forms.ComboBox cbxPreferredNotesFont;
        private System.Windows.Forms.Label lbFgColorNotes;
        private System.Windows.Forms.Label lbFontPreviewNotes;
        private System.Windows.Forms.NumericUpDown nmFontSizeNotes;
        private System.Windows.Forms.Label lbBgColorNotes;
        private System.Windows.Forms.Button btnBgColorNotes;
        private System.Windows.Forms.Button btnFgColorNotes;
        private System.Windows.Forms.CheckBox cbForceUpperCaseNotes;
        private System.Windows.Forms.Label lbFontNotes;
        private System.Windows.Forms.ComboBox cbNotesAlignment;
        private System.Windows.Forms.Label lbNotesAlignment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox gbTotalsRowOptions;
        private System.Windows.Forms.Label lbFontSizeTotalsRow;
        private System.Windows.Forms.ComboBox cbxPreferredTotalsRowFont;
        private System.Windows.Forms.Label lbFgColorTotalsRow;
        private System.Windows.Forms.Label lbFontPreviewTotalsRow;
        private System.Windows.Forms.NumericUpDown nmFontSizeTotalsRow;
        private System.Windows.Forms.Label lbBgColorTotalsRow;
        private System.Windows.Forms.Button btnBgColorTotalsRow;
        private System.Windows.Forms.Button btnFgColorTotalsRow;
        private System.Windows.Forms.CheckBox cbForceUpperCaseTotalsRow;
        private System.Windows.Forms.Label lbFontTotalsRow;
        private System.Windows.Forms.Label lbRowHeightHeaderRow;
        private System.Windows.Forms.NumericUpDown nmRowHeightHeaderRow;
        private System.Windows.Forms.Label lbRowHeightDataRows;
        private System.Windows.Forms.NumericUpDown nmRowHeightDataRows;
        private System.Windows.Forms.Label lbRowHeightTitleRow;
        private System.Windows.Forms.NumericUpDown nmRowHeightTitleRow;
        private System.Windows.Forms.Label lbRowHeightTotalsRow;
        private System.Windows.Forms.NumericUpDown nmRowHeightTotalsRow;
        private System.Windows.Forms.Label lbRowHeightNotes;
        private System.Windows.Forms.NumericUpDown nmRowHeightNotes;
    }
}
