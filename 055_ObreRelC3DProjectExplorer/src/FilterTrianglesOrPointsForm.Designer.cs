namespace ObreRel.C3D.ProjectExplorer {
  partial class FilterTrianglesOrPointsForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.cbFilterEdgeLength = new System.Windows.Forms.CheckBox();
      this.nmMinEdgeLength = new System.Windows.Forms.NumericUpDown();
      this.nmMaxEdgeLength = new System.Windows.Forms.NumericUpDown();
      this.lbMinEdgeLength = new System.Windows.Forms.Label();
      this.lbMaxEdgeLength = new System.Windows.Forms.Label();
      this.cbFilterXY = new System.Windows.Forms.CheckBox();
      this.lbMaxX = new System.Windows.Forms.Label();
      this.lbMinX = new System.Windows.Forms.Label();
      this.nmMaxX = new System.Windows.Forms.NumericUpDown();
      this.nmMinX = new System.Windows.Forms.NumericUpDown();
      this.lbMaxY = new System.Windows.Forms.Label();
      this.lbMinY = new System.Windows.Forms.Label();
      this.nmMaxY = new System.Windows.Forms.NumericUpDown();
      this.nmMinY = new System.Windows.Forms.NumericUpDown();
      this.lbMaxZ = new System.Windows.Forms.Label();
      this.lbMinZ = new System.Windows.Forms.Label();
      this.nmMaxZ = new System.Windows.Forms.NumericUpDown();
      this.nmMinZ = new System.Windows.Forms.NumericUpDown();
      this.cbFilterElevation = new System.Windows.Forms.CheckBox();
      this.lbMaxEdgeSlope = new System.Windows.Forms.Label();
      this.lbMinEdgeSlope = new System.Windows.Forms.Label();
      this.nmMaxEdgeSlope = new System.Windows.Forms.NumericUpDown();
      this.nmMinEdgeSlope = new System.Windows.Forms.NumericUpDown();
      this.cbFilterEdgeSlope = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinEdgeLength)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxEdgeLength)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxZ)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinZ)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxEdgeSlope)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinEdgeSlope)).BeginInit();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(245, 420);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(80, 22);
      this.btnCancel.TabIndex = 25;
      this.btnCancel.Text = "CANCEL";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(157, 420);
      this.btnOk.Margin = new System.Windows.Forms.Padding(4);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(80, 22);
      this.btnOk.TabIndex = 24;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // cbFilterEdgeLength
      // 
      this.cbFilterEdgeLength.AutoSize = true;
      this.cbFilterEdgeLength.Location = new System.Drawing.Point(13, 331);
      this.cbFilterEdgeLength.Margin = new System.Windows.Forms.Padding(4, 12, 3, 3);
      this.cbFilterEdgeLength.Name = "cbFilterEdgeLength";
      this.cbFilterEdgeLength.Size = new System.Drawing.Size(147, 17);
      this.cbFilterEdgeLength.TabIndex = 19;
      this.cbFilterEdgeLength.Text = "FILTER BY EDGE LENGTH";
      this.cbFilterEdgeLength.UseVisualStyleBackColor = true;
      this.cbFilterEdgeLength.CheckedChanged += new System.EventHandler(this.cbFilterEdgeLength_CheckedChanged);
      // 
      // nmMinEdgeLength
      // 
      this.nmMinEdgeLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMinEdgeLength.DecimalPlaces = 4;
      this.nmMinEdgeLength.Enabled = false;
      this.nmMinEdgeLength.Location = new System.Drawing.Point(225, 354);
      this.nmMinEdgeLength.Name = "nmMinEdgeLength";
      this.nmMinEdgeLength.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMinEdgeLength.Size = new System.Drawing.Size(100, 22);
      this.nmMinEdgeLength.TabIndex = 21;
      this.nmMinEdgeLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMinEdgeLength.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMinEdgeLength.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMinEdgeLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMinEdgeLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // nmMaxEdgeLength
      // 
      this.nmMaxEdgeLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMaxEdgeLength.DecimalPlaces = 4;
      this.nmMaxEdgeLength.Enabled = false;
      this.nmMaxEdgeLength.Location = new System.Drawing.Point(225, 380);
      this.nmMaxEdgeLength.Margin = new System.Windows.Forms.Padding(4);
      this.nmMaxEdgeLength.Name = "nmMaxEdgeLength";
      this.nmMaxEdgeLength.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMaxEdgeLength.Size = new System.Drawing.Size(100, 22);
      this.nmMaxEdgeLength.TabIndex = 23;
      this.nmMaxEdgeLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMaxEdgeLength.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMaxEdgeLength.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMaxEdgeLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMaxEdgeLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // lbMinEdgeLength
      // 
      this.lbMinEdgeLength.AutoSize = true;
      this.lbMinEdgeLength.Enabled = false;
      this.lbMinEdgeLength.Location = new System.Drawing.Point(13, 356);
      this.lbMinEdgeLength.Margin = new System.Windows.Forms.Padding(4, 0, 3, 0);
      this.lbMinEdgeLength.Name = "lbMinEdgeLength";
      this.lbMinEdgeLength.Size = new System.Drawing.Size(106, 13);
      this.lbMinEdgeLength.TabIndex = 20;
      this.lbMinEdgeLength.Text = "MINIMUM LENGTH:";
      // 
      // lbMaxEdgeLength
      // 
      this.lbMaxEdgeLength.AutoSize = true;
      this.lbMaxEdgeLength.Enabled = false;
      this.lbMaxEdgeLength.Location = new System.Drawing.Point(13, 382);
      this.lbMaxEdgeLength.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      this.lbMaxEdgeLength.Name = "lbMaxEdgeLength";
      this.lbMaxEdgeLength.Size = new System.Drawing.Size(99, 13);
      this.lbMaxEdgeLength.TabIndex = 22;
      this.lbMaxEdgeLength.Text = "MAXIMUM SLOPE:";
      // 
      // cbFilterXY
      // 
      this.cbFilterXY.AutoSize = true;
      this.cbFilterXY.Location = new System.Drawing.Point(13, 18);
      this.cbFilterXY.Margin = new System.Windows.Forms.Padding(4, 9, 3, 3);
      this.cbFilterXY.Name = "cbFilterXY";
      this.cbFilterXY.Size = new System.Drawing.Size(183, 17);
      this.cbFilterXY.TabIndex = 0;
      this.cbFilterXY.Text = "FILTER BY COORDINATE RANGE";
      this.cbFilterXY.UseVisualStyleBackColor = true;
      this.cbFilterXY.CheckedChanged += new System.EventHandler(this.cbFilterXY_CheckedChanged);
      // 
      // lbMaxX
      // 
      this.lbMaxX.AutoSize = true;
      this.lbMaxX.Enabled = false;
      this.lbMaxX.Location = new System.Drawing.Point(13, 95);
      this.lbMaxX.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      this.lbMaxX.Name = "lbMaxX";
      this.lbMaxX.Size = new System.Drawing.Size(73, 13);
      this.lbMaxX.TabIndex = 5;
      this.lbMaxX.Text = "MAXIMUM X:";
      // 
      // lbMinX
      // 
      this.lbMinX.AutoSize = true;
      this.lbMinX.Enabled = false;
      this.lbMinX.Location = new System.Drawing.Point(13, 43);
      this.lbMinX.Margin = new System.Windows.Forms.Padding(4, 0, 3, 0);
      this.lbMinX.Name = "lbMinX";
      this.lbMinX.Size = new System.Drawing.Size(71, 13);
      this.lbMinX.TabIndex = 1;
      this.lbMinX.Text = "MINIMUM X:";
      // 
      // nmMaxX
      // 
      this.nmMaxX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMaxX.DecimalPlaces = 4;
      this.nmMaxX.Enabled = false;
      this.nmMaxX.Location = new System.Drawing.Point(225, 93);
      this.nmMaxX.Name = "nmMaxX";
      this.nmMaxX.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMaxX.Size = new System.Drawing.Size(100, 22);
      this.nmMaxX.TabIndex = 6;
      this.nmMaxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMaxX.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMaxX.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMaxX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMaxX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // nmMinX
      // 
      this.nmMinX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMinX.DecimalPlaces = 4;
      this.nmMinX.Enabled = false;
      this.nmMinX.Location = new System.Drawing.Point(225, 41);
      this.nmMinX.Name = "nmMinX";
      this.nmMinX.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMinX.Size = new System.Drawing.Size(100, 22);
      this.nmMinX.TabIndex = 2;
      this.nmMinX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMinX.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMinX.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMinX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMinX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // lbMaxY
      // 
      this.lbMaxY.AutoSize = true;
      this.lbMaxY.Enabled = false;
      this.lbMaxY.Location = new System.Drawing.Point(13, 121);
      this.lbMaxY.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      this.lbMaxY.Name = "lbMaxY";
      this.lbMaxY.Size = new System.Drawing.Size(72, 13);
      this.lbMaxY.TabIndex = 7;
      this.lbMaxY.Text = "MAXIMUM Y:";
      // 
      // lbMinY
      // 
      this.lbMinY.AutoSize = true;
      this.lbMinY.Enabled = false;
      this.lbMinY.Location = new System.Drawing.Point(13, 69);
      this.lbMinY.Margin = new System.Windows.Forms.Padding(4, 0, 3, 0);
      this.lbMinY.Name = "lbMinY";
      this.lbMinY.Size = new System.Drawing.Size(70, 13);
      this.lbMinY.TabIndex = 3;
      this.lbMinY.Text = "MINIMUM Y:";
      // 
      // nmMaxY
      // 
      this.nmMaxY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMaxY.DecimalPlaces = 4;
      this.nmMaxY.Enabled = false;
      this.nmMaxY.Location = new System.Drawing.Point(225, 119);
      this.nmMaxY.Name = "nmMaxY";
      this.nmMaxY.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMaxY.Size = new System.Drawing.Size(100, 22);
      this.nmMaxY.TabIndex = 8;
      this.nmMaxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMaxY.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMaxY.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMaxY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMaxY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // nmMinY
      // 
      this.nmMinY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMinY.DecimalPlaces = 4;
      this.nmMinY.Enabled = false;
      this.nmMinY.Location = new System.Drawing.Point(225, 67);
      this.nmMinY.Name = "nmMinY";
      this.nmMinY.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMinY.Size = new System.Drawing.Size(100, 22);
      this.nmMinY.TabIndex = 4;
      this.nmMinY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMinY.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMinY.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMinY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMinY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // lbMaxZ
      // 
      this.lbMaxZ.AutoSize = true;
      this.lbMaxZ.Enabled = false;
      this.lbMaxZ.Location = new System.Drawing.Point(13, 208);
      this.lbMaxZ.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      this.lbMaxZ.Name = "lbMaxZ";
      this.lbMaxZ.Size = new System.Drawing.Size(73, 13);
      this.lbMaxZ.TabIndex = 12;
      this.lbMaxZ.Text = "MAXIMUM Z:";
      // 
      // lbMinZ
      // 
      this.lbMinZ.AutoSize = true;
      this.lbMinZ.Enabled = false;
      this.lbMinZ.Location = new System.Drawing.Point(13, 182);
      this.lbMinZ.Margin = new System.Windows.Forms.Padding(4, 0, 3, 0);
      this.lbMinZ.Name = "lbMinZ";
      this.lbMinZ.Size = new System.Drawing.Size(71, 13);
      this.lbMinZ.TabIndex = 10;
      this.lbMinZ.Text = "MINIMUM Z:";
      // 
      // nmMaxZ
      // 
      this.nmMaxZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMaxZ.DecimalPlaces = 4;
      this.nmMaxZ.Enabled = false;
      this.nmMaxZ.Location = new System.Drawing.Point(225, 206);
      this.nmMaxZ.Margin = new System.Windows.Forms.Padding(4);
      this.nmMaxZ.Name = "nmMaxZ";
      this.nmMaxZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMaxZ.Size = new System.Drawing.Size(100, 22);
      this.nmMaxZ.TabIndex = 13;
      this.nmMaxZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMaxZ.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMaxZ.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMaxZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMaxZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // nmMinZ
      // 
      this.nmMinZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMinZ.DecimalPlaces = 4;
      this.nmMinZ.Enabled = false;
      this.nmMinZ.Location = new System.Drawing.Point(225, 180);
      this.nmMinZ.Name = "nmMinZ";
      this.nmMinZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMinZ.Size = new System.Drawing.Size(100, 22);
      this.nmMinZ.TabIndex = 11;
      this.nmMinZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMinZ.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMinZ.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMinZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMinZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // cbFilterElevation
      // 
      this.cbFilterElevation.AutoSize = true;
      this.cbFilterElevation.Location = new System.Drawing.Point(13, 157);
      this.cbFilterElevation.Margin = new System.Windows.Forms.Padding(4, 12, 3, 3);
      this.cbFilterElevation.Name = "cbFilterElevation";
      this.cbFilterElevation.Size = new System.Drawing.Size(169, 17);
      this.cbFilterElevation.TabIndex = 9;
      this.cbFilterElevation.Text = "FILTER BY ELEVATION RANGE";
      this.cbFilterElevation.UseVisualStyleBackColor = true;
      this.cbFilterElevation.CheckedChanged += new System.EventHandler(this.cbFilterElevation_CheckedChanged);
      // 
      // lbMaxEdgeSlope
      // 
      this.lbMaxEdgeSlope.AutoSize = true;
      this.lbMaxEdgeSlope.Enabled = false;
      this.lbMaxEdgeSlope.Location = new System.Drawing.Point(13, 295);
      this.lbMaxEdgeSlope.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      this.lbMaxEdgeSlope.Name = "lbMaxEdgeSlope";
      this.lbMaxEdgeSlope.Size = new System.Drawing.Size(99, 13);
      this.lbMaxEdgeSlope.TabIndex = 17;
      this.lbMaxEdgeSlope.Text = "MAXIMUM SLOPE:";
      // 
      // lbMinEdgeSlope
      // 
      this.lbMinEdgeSlope.AutoSize = true;
      this.lbMinEdgeSlope.Enabled = false;
      this.lbMinEdgeSlope.Location = new System.Drawing.Point(13, 269);
      this.lbMinEdgeSlope.Margin = new System.Windows.Forms.Padding(4, 0, 3, 0);
      this.lbMinEdgeSlope.Name = "lbMinEdgeSlope";
      this.lbMinEdgeSlope.Size = new System.Drawing.Size(97, 13);
      this.lbMinEdgeSlope.TabIndex = 15;
      this.lbMinEdgeSlope.Text = "MINIMUM SLOPE:";
      // 
      // nmMaxEdgeSlope
      // 
      this.nmMaxEdgeSlope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMaxEdgeSlope.DecimalPlaces = 4;
      this.nmMaxEdgeSlope.Enabled = false;
      this.nmMaxEdgeSlope.Location = new System.Drawing.Point(225, 293);
      this.nmMaxEdgeSlope.Margin = new System.Windows.Forms.Padding(4);
      this.nmMaxEdgeSlope.Name = "nmMaxEdgeSlope";
      this.nmMaxEdgeSlope.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMaxEdgeSlope.Size = new System.Drawing.Size(100, 22);
      this.nmMaxEdgeSlope.TabIndex = 18;
      this.nmMaxEdgeSlope.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMaxEdgeSlope.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMaxEdgeSlope.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMaxEdgeSlope.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMaxEdgeSlope.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // nmMinEdgeSlope
      // 
      this.nmMinEdgeSlope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nmMinEdgeSlope.DecimalPlaces = 4;
      this.nmMinEdgeSlope.Enabled = false;
      this.nmMinEdgeSlope.Location = new System.Drawing.Point(225, 267);
      this.nmMinEdgeSlope.Name = "nmMinEdgeSlope";
      this.nmMinEdgeSlope.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.nmMinEdgeSlope.Size = new System.Drawing.Size(100, 22);
      this.nmMinEdgeSlope.TabIndex = 16;
      this.nmMinEdgeSlope.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nmMinEdgeSlope.Click += new System.EventHandler(this.nmGeneric_Click);
      this.nmMinEdgeSlope.Enter += new System.EventHandler(this.nmGeneric_Enter);
      this.nmMinEdgeSlope.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
      this.nmMinEdgeSlope.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
      // 
      // cbFilterEdgeSlope
      // 
      this.cbFilterEdgeSlope.AutoSize = true;
      this.cbFilterEdgeSlope.Location = new System.Drawing.Point(13, 244);
      this.cbFilterEdgeSlope.Margin = new System.Windows.Forms.Padding(4, 12, 3, 3);
      this.cbFilterEdgeSlope.Name = "cbFilterEdgeSlope";
      this.cbFilterEdgeSlope.Size = new System.Drawing.Size(138, 17);
      this.cbFilterEdgeSlope.TabIndex = 14;
      this.cbFilterEdgeSlope.Text = "FILTER BY EDGE SLOPE";
      this.cbFilterEdgeSlope.UseVisualStyleBackColor = true;
      this.cbFilterEdgeSlope.CheckedChanged += new System.EventHandler(this.cbFilterEdgeSlope_CheckedChanged);
      // 
      // FilterTrianglesOrPointsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(338, 455);
      this.Controls.Add(this.lbMaxEdgeSlope);
      this.Controls.Add(this.lbMinEdgeSlope);
      this.Controls.Add(this.nmMaxEdgeSlope);
      this.Controls.Add(this.nmMinEdgeSlope);
      this.Controls.Add(this.cbFilterEdgeSlope);
      this.Controls.Add(this.lbMaxZ);
      this.Controls.Add(this.lbMinZ);
      this.Controls.Add(this.nmMaxZ);
      this.Controls.Add(this.nmMinZ);
      this.Controls.Add(this.cbFilterElevation);
      this.Controls.Add(this.lbMaxY);
      this.Controls.Add(this.lbMinY);
      this.Controls.Add(this.nmMaxY);
      this.Controls.Add(this.nmMinY);
      this.Controls.Add(this.lbMaxX);
      this.Controls.Add(this.lbMinX);
      this.Controls.Add(this.nmMaxX);
      this.Controls.Add(this.nmMinX);
      this.Controls.Add(this.cbFilterXY);
      this.Controls.Add(this.lbMaxEdgeLength);
      this.Controls.Add(this.lbMinEdgeLength);
      this.Controls.Add(this.nmMaxEdgeLength);
      this.Controls.Add(this.nmMinEdgeLength);
      this.Controls.Add(this.cbFilterEdgeLength);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(540, 580);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(354, 494);
      this.Name = "FilterTrianglesOrPointsForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Load += new System.EventHandler(this.TriangleFilterForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.nmMinEdgeLength)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxEdgeLength)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxZ)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinZ)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMaxEdgeSlope)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMinEdgeSlope)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Label lbMinEdgeLength;
    private System.Windows.Forms.Label lbMaxEdgeLength;
    private System.Windows.Forms.Label lbMaxX;
    private System.Windows.Forms.Label lbMinX;
    private System.Windows.Forms.Label lbMaxY;
    private System.Windows.Forms.Label lbMinY;
    private System.Windows.Forms.Label lbMaxZ;
    private System.Windows.Forms.Label lbMinZ;
    private System.Windows.Forms.Label lbMaxEdgeSlope;
    private System.Windows.Forms.Label lbMinEdgeSlope;
    internal System.Windows.Forms.NumericUpDown nmMinEdgeLength;
    internal System.Windows.Forms.NumericUpDown nmMaxEdgeLength;
    internal System.Windows.Forms.NumericUpDown nmMaxX;
    internal System.Windows.Forms.NumericUpDown nmMinX;
    internal System.Windows.Forms.NumericUpDown nmMaxY;
    internal System.Windows.Forms.NumericUpDown nmMinY;
    internal System.Windows.Forms.NumericUpDown nmMaxZ;
    internal System.Windows.Forms.NumericUpDown nmMinZ;
    internal System.Windows.Forms.NumericUpDown nmMaxEdgeSlope;
    internal System.Windows.Forms.NumericUpDown nmMinEdgeSlope;
    internal System.Windows.Forms.CheckBox cbFilterEdgeLength;
    internal System.Windows.Forms.CheckBox cbFilterXY;
    internal System.Windows.Forms.CheckBox cbFilterElevation;
    internal System.Windows.Forms.CheckBox cbFilterEdgeSlope;
  }
}
