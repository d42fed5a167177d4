namespace ObreRel.C3D.ProjectExplorer
{
    partial class FilterAlignmentOrProfileForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterAlignmentOrProfileForm));
            this.imageList_16 = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nmEndStation = new System.Windows.Forms.NumericUpDown();
            this.cbUseStationLimit = new System.Windows.Forms.CheckBox();
            this.nmStartStation = new System.Windows.Forms.NumericUpDown();
            this.lbStationRangeStatus = new System.Windows.Forms.Label();
            this.lbEndStation = new System.Windows.Forms.Label();
            this.lbStartStation = new System.Windows.Forms.Label();
            this.ssAlignmentDetails = new System.Windows.Forms.StatusStrip();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbAlignmentPiFilter = new System.Windows.Forms.Label();
            this.cbAlignmentPiFilter = new System.Windows.Forms.ComboBox();
            this.gbStationFilter = new System.Windows.Forms.GroupBox();
            this.pnStationFilter = new System.Windows.Forms.Panel();
            this.tsStationFilter = new System.Windows.Forms.ToolStrip();
            this.lbStationFilter = new System.Windows.Forms.ToolStripLabel();
            this.ddStationFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.lbCalculatedStationFilter = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmEndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmStartStation)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.gbStationFilter.SuspendLayout();
            this.pnStationFilter.SuspendLayout();
            this.tsStationFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList_16
            // 
            this.imageList_16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_16.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(571, 374);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(483, 374);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.nmEndStation);
            this.groupBox1.Controls.Add(this.cbUseStationLimit);
            this.groupBox1.Controls.Add(this.nmStartStation);
            this.groupBox1.Controls.Add(this.lbStationRangeStatus);
            this.groupBox1.Controls.Add(this.lbEndStation);
            this.groupBox1.Controls.Add(this.lbStartStation);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(638, 193);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // nmEndStation
            // 
            this.nmEndStation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nmEndStation.DecimalPlaces = 1;
            this.nmEndStation.Location = new System.Drawing.Point(352, 75);
            this.nmEndStation.Name = "nmEndStation";
            this.nmEndStation.Size = new System.Drawing.Size(280, 22);
            this.nmEndStation.TabIndex = 4;
            this.nmEndStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmEndStation.ThousandsSeparator = true;
            this.nmEndStation.ValueChanged += new System.EventHandler(this.nmEndStation_ValueChanged);
            this.nmEndStation.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmEndStation.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmEndStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmEndStation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // cbUseStationLimit
            // 
            this.cbUseStationLimit.AutoSize = true;
            this.cbUseStationLimit.Location = new System.Drawing.Point(9, 24);
            this.cbUseStationLimit.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbUseStationLimit.Name = "cbUseStationLimit";
            this.cbUseStationLimit.Size = new System.Drawing.Size(198, 17);
            this.cbUseStationLimit.TabIndex = 0;
            this.cbUseStationLimit.Text = "LIMIT OUTPUT BY STATION RANGE";
            this.cbUseStationLimit.UseVisualStyleBackColor = true;
            this.cbUseStationLimit.CheckedChanged += new System.EventHandler(this.cbUseStationLimit_CheckedChanged);
            // 
            // nmStartStation
            // 
            this.nmStartStation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nmStartStation.DecimalPlaces = 1;
            this.nmStartStation.Location = new System.Drawing.Point(352, 47);
            this.nmStartStation.Name = "nmStartStation";
            this.nmStartStation.Size = new System.Drawing.Size(280, 22);
            this.nmStartStation.TabIndex = 2;
            this.nmStartStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmStartStation.ThousandsSeparator = true;
            this.nmStartStation.ValueChanged += new System.EventHandler(this.nmStartStation_ValueChanged);
            this.nmStartStation.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmStartStation.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmStartStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmStartStation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbStationRangeStatus
            // 
            this.lbStationRangeStatus.AutoSize = true;
            this.lbStationRangeStatus.ForeColor = System.Drawing.Color.Red;
            this.lbStationRangeStatus.Location = new System.Drawing.Point(6, 111);
            this.lbStationRangeStatus.Margin = new System.Windows.Forms.Padding(3, 21, 3, 0);
            this.lbStationRangeStatus.Name = "lbStationRangeStatus";
            this.lbStationRangeStatus.Size = new System.Drawing.Size(95, 13);
            this.lbStationRangeStatus.TabIndex = 5;
            this.lbStationRangeStatus.Text = "RANGE MESSAGE";
            // 
            // lbEndStation
            // 
            this.lbEndStation.AutoSize = true;
            this.lbEndStation.Location = new System.Drawing.Point(6, 77);
            this.lbEndStation.Name = "lbEndStation";
            this.lbEndStation.Size = new System.Drawing.Size(78, 13);
            this.lbEndStation.TabIndex = 3;
            this.lbEndStation.Text = "END STATION:";
            // 
            // lbStartStation
            // 
            this.lbStartStation.AutoSize = true;
            this.lbStartStation.Location = new System.Drawing.Point(6, 49);
            this.lbStartStation.Name = "lbStartStation";
            this.lbStartStation.Size = new System.Drawing.Size(87, 13);
            this.lbStartStation.TabIndex = 1;
            this.lbStartStation.Text = "START STATION:";
            // 
            // ssAlignmentDetails
            // 
            this.ssAlignmentDetails.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ssAlignmentDetails.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ssAlignmentDetails.Location = new System.Drawing.Point(0, 405);
            this.ssAlignmentDetails.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ssAlignmentDetails.Name = "ssAlignmentDetails";
            this.ssAlignmentDetails.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.ssAlignmentDetails.ShowItemToolTips = true;
            this.ssAlignmentDetails.Size = new System.Drawing.Size(664, 22);
            this.ssAlignmentDetails.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lbAlignmentPiFilter);
            this.groupBox2.Controls.Add(this.cbAlignmentPiFilter);
            this.groupBox2.Location = new System.Drawing.Point(13, 300);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(638, 66);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CHOOSE PI TYPE";
            // 
            // lbAlignmentPiFilter
            // 
            this.lbAlignmentPiFilter.Location = new System.Drawing.Point(6, 25);
            this.lbAlignmentPiFilter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lbAlignmentPiFilter.Name = "lbAlignmentPiFilter";
            this.lbAlignmentPiFilter.Size = new System.Drawing.Size(340, 35);
            this.lbAlignmentPiFilter.TabIndex = 6;
            this.lbAlignmentPiFilter.Text = "PI FILTER:";
            // 
            // cbAlignmentPiFilter
            // 
            this.cbAlignmentPiFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAlignmentPiFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlignmentPiFilter.FormattingEnabled = true;
            this.cbAlignmentPiFilter.Location = new System.Drawing.Point(352, 22);
            this.cbAlignmentPiFilter.Name = "cbAlignmentPiFilter";
            this.cbAlignmentPiFilter.Size = new System.Drawing.Size(280, 21);
            this.cbAlignmentPiFilter.TabIndex = 0;
            // 
            // gbStationFilter
            // 
            this.gbStationFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStationFilter.Controls.Add(this.pnStationFilter);
            this.gbStationFilter.Controls.Add(this.lbCalculatedStationFilter);
            this.gbStationFilter.Location = new System.Drawing.Point(13, 214);
            this.gbStationFilter.Margin = new System.Windows.Forms.Padding(4);
            this.gbStationFilter.Name = "gbStationFilter";
            this.gbStationFilter.Size = new System.Drawing.Size(638, 78);
            this.gbStationFilter.TabIndex = 7;
            this.gbStationFilter.TabStop = false;
            this.gbStationFilter.Text = "CHOOSE CALCULATED STATION FILTER";
            // 
            // pnStationFilter
            // 
            this.pnStationFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnStationFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnStationFilter.Controls.Add(this.tsStationFilter);
            this.pnStationFilter.Location = new System.Drawing.Point(352, 22);
            this.pnStationFilter.Margin = new System.Windows.Forms.Padding(4);
            this.pnStationFilter.Name = "pnStationFilter";
            this.pnStationFilter.Size = new System.Drawing.Size(279, 36);
            this.pnStationFilter.TabIndex = 6;
            // 
            // tsStationFilter
            // 
            this.tsStationFilter.AutoSize = false;
            this.tsStationFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsStationFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsStationFilter.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsStationFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStationFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbStationFilter,
            this.ddStationFilter});
            this.tsStationFilter.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsStationFilter.Location = new System.Drawing.Point(0, 0);
            this.tsStationFilter.Name = "tsStationFilter";
            this.tsStationFilter.Padding = new System.Windows.Forms.Padding(0);
            this.tsStationFilter.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsStationFilter.Size = new System.Drawing.Size(277, 34);
            this.tsStationFilter.Stretch = true;
            this.tsStationFilter.TabIndex = 0;
            // 
            // lbStationFilter
            // 
            this.lbStationFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStationFilter.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.lbStationFilter.Name = "lbStationFilter";
            this.lbStationFilter.Size = new System.Drawing.Size(56, 31);
            this.lbStationFilter.Text = "FILTER BY:";
            // 
            // ddStationFilter
            // 
            this.ddStationFilter.BackColor = System.Drawing.Color.Transparent;
            this.ddStationFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddStationFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddStationFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddStationFilter.Name = "ddStationFilter";
            this.ddStationFilter.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddStationFilter.Size = new System.Drawing.Size(13, 31);
            this.ddStationFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddStationFilter.DropDownOpening += new System.EventHandler(this.ddStationFilter_DropDownOpening);
            // 
            // lbCalculatedStationFilter
            // 
            this.lbCalculatedStationFilter.Location = new System.Drawing.Point(6, 25);
            this.lbCalculatedStationFilter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lbCalculatedStationFilter.Name = "lbCalculatedStationFilter";
            this.lbCalculatedStationFilter.Size = new System.Drawing.Size(339, 47);
            this.lbCalculatedStationFilter.TabIndex = 7;
            this.lbCalculatedStationFilter.Text = "CALCULATED STATIONS FILTER:";
            // 
            // FilterAlignmentOrProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(664, 427);
            this.Controls.Add(this.gbStationFilter);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ssAlignmentDetails);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(840, 578);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 466);
            this.Name = "FilterAlignmentOrProfileForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.filterAlignmentOrProfileForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmEndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmStartStation)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.gbStationFilter.ResumeLayout(false);
            this.pnStationFilter.ResumeLayout(false);
            this.tsStationFilter.ResumeLayout(false);
            this.tsStationFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ImageList imageList_16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbStationRangeStatus;
        private System.Windows.Forms.Label lbEndStation;
        private System.Windows.Forms.Label lbStartStation;
        private System.Windows.Forms.CheckBox cbUseStationLimit;
        private System.Windows.Forms.NumericUpDown nmEndStation;
        private System.Windows.Forms.NumericUpDown nmStartStation;
        private System.Windows.Forms.StatusStrip ssAlignmentDetails;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbAlignmentPiFilter;
        private System.Windows.Forms.Label lbAlignmentPiFilter;
        private System.Windows.Forms.GroupBox gbStationFilter;
        private System.Windows.Forms.Label lbCalculatedStationFilter;
        private System.Windows.Forms.Panel pnStationFilter;
        private System.Windows.Forms.ToolStrip tsStationFilter;
        private System.Windows.Forms.ToolStripLabel lbStationFilter;
        internal System.Windows.Forms.ToolStripDropDownButton ddStationFilter;
    }
}
