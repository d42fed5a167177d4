using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class EditPipeSlopeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            btnCancel = new Button();
            btnOk = new Button();
            lbSlopePercent = new Label();
            nmSlopePercent = new CvxNumericUpDownWithUnits();
            nmElevationChange = new NumericUpDown();
            nmEndElevation = new NumericUpDown();
            nmStartElevation = new NumericUpDown();
            lbElevationChange = new Label();
            lbEndElevation = new Label();
            lbStartElevation = new Label();
            cbIgnoreNullStructures = new CheckBox();
            nmPipeDrop = new NumericUpDown();
            lbPipeDrop = new Label();
            rbHoldStart = new RadioButton();
            rbHoldEnd = new RadioButton();
            rbHoldSlope = new RadioButton();
            ssStatus = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            toolStripStatusLabel3 = new ToolStripStatusLabel();
            toolStripStatusLabel4 = new ToolStripStatusLabel();
            gbStart = new GroupBox();
            gbSlope = new GroupBox();
            lbRiseRun = new Label();
            nmSlopeRise = new NumericUpDown();
            nmSlopeRun = new NumericUpDown();
            lbSlopeRiseAndRun = new Label();
            gbEnd = new GroupBox();
            gbControlBy = new GroupBox();
            rbCrown = new RadioButton();
            rbCenterline = new RadioButton();
            rbInvert = new RadioButton();
            gbElevationType = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)nmSlopePercent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmElevationChange).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmEndElevation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmStartElevation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmPipeDrop).BeginInit();
            ssStatus.SuspendLayout();
            gbStart.SuspendLayout();
            gbSlope.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmSlopeRise).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmSlopeRun).BeginInit();
            gbEnd.SuspendLayout();
            gbControlBy.SuspendLayout();
            gbElevationType.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(544, 367);
            btnCancel.Margin = new Padding(3, 12, 3, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 22);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "CANCEL";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(457, 367);
            btnOk.Margin = new Padding(3, 12, 4, 8);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 22);
            btnOk.TabIndex = 2;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // lbSlopePercent
            // 
            lbSlopePercent.AutoSize = true;
            lbSlopePercent.Location = new System.Drawing.Point(6, 67);
            lbSlopePercent.Margin = new Padding(3, 6, 3, 0);
            lbSlopePercent.Name = "lbSlopePercent";
            lbSlopePercent.Size = new System.Drawing.Size(138, 13);
            lbSlopePercent.TabIndex = 2;
            lbSlopePercent.Text = "PIPE RUN SLOPE PERCENT";
            // 
            // nmSlopePercent
            // 
            nmSlopePercent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nmSlopePercent.DecimalPlaces = 4;
            nmSlopePercent.Location = new System.Drawing.Point(9, 83);
            nmSlopePercent.Name = "nmSlopePercent";
            nmSlopePercent.Size = new System.Drawing.Size(185, 22);
            nmSlopePercent.TabIndex = 3;
            nmSlopePercent.TextAlign = HorizontalAlignment.Right;
            nmSlopePercent.Click += nmGeneric_Click;
            nmSlopePercent.Enter += nmGeneric_Enter;
            nmSlopePercent.KeyDown += nmGeneric_KeyDown;
            nmSlopePercent.KeyUp += nmGeneric_KeyUp;
            // 
            // nmElevationChange
            // 
            nmElevationChange.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nmElevationChange.DecimalPlaces = 4;
            nmElevationChange.Location = new System.Drawing.Point(9, 38);
            nmElevationChange.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nmElevationChange.Minimum = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            nmElevationChange.Name = "nmElevationChange";
            nmElevationChange.Size = new System.Drawing.Size(185, 22);
            nmElevationChange.TabIndex = 1;
            nmElevationChange.TextAlign = HorizontalAlignment.Right;
            nmElevationChange.Click += nmGeneric_Click;
            nmElevationChange.Enter += nmGeneric_Enter;
            nmElevationChange.KeyDown += nmGeneric_KeyDown;
            nmElevationChange.KeyUp += nmGeneric_KeyUp;
            // 
            // nmEndElevation
            // 
            nmEndElevation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nmEndElevation.DecimalPlaces = 4;
            nmEndElevation.Location = new System.Drawing.Point(9, 38);
            nmEndElevation.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nmEndElevation.Minimum = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            nmEndElevation.Name = "nmEndElevation";
            nmEndElevation.Size = new System.Drawing.Size(185, 22);
            nmEndElevation.TabIndex = 1;
            nmEndElevation.TextAlign = HorizontalAlignment.Right;
            nmEndElevation.Click += nmGeneric_Click;
            nmEndElevation.Enter += nmGeneric_Enter;
            nmEndElevation.KeyDown += nmGeneric_KeyDown;
            nmEndElevation.KeyUp += nmGeneric_KeyUp;
            // 
            // nmStartElevation
            // 
            nmStartElevation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nmStartElevation.DecimalPlaces = 4;
            nmStartElevation.Location = new System.Drawing.Point(9, 38);
            nmStartElevation.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nmStartElevation.Minimum = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            nmStartElevation.Name = "nmStartElevation";
            nmStartElevation.Size = new System.Drawing.Size(185, 22);
            nmStartElevation.TabIndex = 1;
            nmStartElevation.TextAlign = HorizontalAlignment.Right;
            nmStartElevation.Click += nmGeneric_Click;
            nmStartElevation.Enter += nmGeneric_Enter;
            nmStartElevation.KeyDown += nmGeneric_KeyDown;
            nmStartElevation.KeyUp += nmGeneric_KeyUp;
            // 
            // lbElevationChange
            // 
            lbElevationChange.AutoSize = true;
            lbElevationChange.Location = new System.Drawing.Point(6, 22);
            lbElevationChange.Margin = new Padding(3, 6, 3, 0);
            lbElevationChange.Name = "lbElevationChange";
            lbElevationChange.Size = new System.Drawing.Size(109, 13);
            lbElevationChange.TabIndex = 0;
            lbElevationChange.Text = "ELEVATION CHANGE";
            // 
            // lbEndElevation
            // 
            lbEndElevation.AutoSize = true;
            lbEndElevation.Location = new System.Drawing.Point(6, 22);
            lbEndElevation.Margin = new Padding(3, 6, 3, 0);
            lbEndElevation.Name = "lbEndElevation";
            lbEndElevation.Size = new System.Drawing.Size(87, 13);
            lbEndElevation.TabIndex = 0;
            lbEndElevation.Text = "END ELEVATION";
            // 
            // lbStartElevation
            // 
            lbStartElevation.AutoSize = true;
            lbStartElevation.Location = new System.Drawing.Point(6, 22);
            lbStartElevation.Margin = new Padding(3, 6, 3, 0);
            lbStartElevation.Name = "lbStartElevation";
            lbStartElevation.Size = new System.Drawing.Size(96, 13);
            lbStartElevation.TabIndex = 0;
            lbStartElevation.Text = "START ELEVATION";
            // 
            // cbIgnoreNullStructures
            // 
            cbIgnoreNullStructures.AutoSize = true;
            cbIgnoreNullStructures.Location = new System.Drawing.Point(9, 201);
            cbIgnoreNullStructures.Name = "cbIgnoreNullStructures";
            cbIgnoreNullStructures.Size = new System.Drawing.Size(166, 17);
            cbIgnoreNullStructures.TabIndex = 10;
            cbIgnoreNullStructures.Text = "IGNORE NULL STRUCTURES";
            cbIgnoreNullStructures.UseVisualStyleBackColor = true;
            // 
            // nmPipeDrop
            // 
            nmPipeDrop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nmPipeDrop.DecimalPlaces = 4;
            nmPipeDrop.Location = new System.Drawing.Point(9, 173);
            nmPipeDrop.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nmPipeDrop.Minimum = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            nmPipeDrop.Name = "nmPipeDrop";
            nmPipeDrop.Size = new System.Drawing.Size(183, 22);
            nmPipeDrop.TabIndex = 9;
            nmPipeDrop.TextAlign = HorizontalAlignment.Right;
            nmPipeDrop.ValueChanged += nmPipeDrop_ValueChanged;
            nmPipeDrop.Click += nmGeneric_Click;
            nmPipeDrop.Enter += nmGeneric_Enter;
            nmPipeDrop.KeyDown += nmGeneric_KeyDown;
            nmPipeDrop.KeyUp += nmGeneric_KeyUp;
            // 
            // lbPipeDrop
            // 
            lbPipeDrop.AutoSize = true;
            lbPipeDrop.Location = new System.Drawing.Point(6, 157);
            lbPipeDrop.Margin = new Padding(3, 6, 3, 0);
            lbPipeDrop.Name = "lbPipeDrop";
            lbPipeDrop.Size = new System.Drawing.Size(104, 13);
            lbPipeDrop.TabIndex = 8;
            lbPipeDrop.Text = "ELEVATION OFFSET";
            // 
            // rbHoldStart
            // 
            rbHoldStart.AutoSize = true;
            rbHoldStart.Location = new System.Drawing.Point(9, 19);
            rbHoldStart.Name = "rbHoldStart";
            rbHoldStart.Size = new System.Drawing.Size(147, 17);
            rbHoldStart.TabIndex = 0;
            rbHoldStart.TabStop = true;
            rbHoldStart.Text = "HOLD START ELEVATION";
            rbHoldStart.UseVisualStyleBackColor = true;
            rbHoldStart.CheckedChanged += rbHoldStart_CheckedChanged;
            // 
            // rbHoldEnd
            // 
            rbHoldEnd.AutoSize = true;
            rbHoldEnd.Location = new System.Drawing.Point(9, 42);
            rbHoldEnd.Name = "rbHoldEnd";
            rbHoldEnd.Size = new System.Drawing.Size(138, 17);
            rbHoldEnd.TabIndex = 1;
            rbHoldEnd.TabStop = true;
            rbHoldEnd.Text = "HOLD END ELEVATION";
            rbHoldEnd.UseVisualStyleBackColor = true;
            rbHoldEnd.CheckedChanged += rbHoldEnd_CheckedChanged;
            // 
            // rbHoldSlope
            // 
            rbHoldSlope.AutoSize = true;
            rbHoldSlope.Location = new System.Drawing.Point(9, 65);
            rbHoldSlope.Name = "rbHoldSlope";
            rbHoldSlope.Size = new System.Drawing.Size(90, 17);
            rbHoldSlope.TabIndex = 2;
            rbHoldSlope.TabStop = true;
            rbHoldSlope.Text = "HOLD SLOPE";
            rbHoldSlope.UseVisualStyleBackColor = true;
            rbHoldSlope.CheckedChanged += rbHoldSlope_CheckedChanged;
            // 
            // ssStatus
            // 
            ssStatus.GripStyle = ToolStripGripStyle.Visible;
            ssStatus.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, toolStripStatusLabel2, toolStripStatusLabel3, toolStripStatusLabel4 });
            ssStatus.Location = new System.Drawing.Point(0, 399);
            ssStatus.Name = "ssStatus";
            ssStatus.ShowItemToolTips = true;
            ssStatus.Size = new System.Drawing.Size(636, 22);
            ssStatus.SizingGrip = false;
            ssStatus.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.BorderSides = ToolStripStatusLabelBorderSides.All;
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(155, 17);
            toolStripStatusLabel1.Spring = true;
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.BorderSides = ToolStripStatusLabelBorderSides.All;
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new System.Drawing.Size(155, 17);
            toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.BorderSides = ToolStripStatusLabelBorderSides.All;
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Size = new System.Drawing.Size(155, 17);
            toolStripStatusLabel3.Spring = true;
            // 
            // toolStripStatusLabel4
            // 
            toolStripStatusLabel4.BorderSides = ToolStripStatusLabelBorderSides.All;
            toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            toolStripStatusLabel4.Size = new System.Drawing.Size(155, 17);
            toolStripStatusLabel4.Spring = true;
            // 
            // gbStart
            // 
            gbStart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbStart.Controls.Add(nmStartElevation);
            gbStart.Controls.Add(lbStartElevation);
            gbStart.Location = new System.Drawing.Point(3, 99);
            gbStart.Name = "gbStart";
            gbStart.Size = new System.Drawing.Size(197, 238);
            gbStart.TabIndex = 1;
            gbStart.TabStop = false;
            // 
            // gbSlope
            // 
            gbSlope.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbSlope.Controls.Add(lbRiseRun);
            gbSlope.Controls.Add(nmSlopeRise);
            gbSlope.Controls.Add(nmElevationChange);
            gbSlope.Controls.Add(nmPipeDrop);
            gbSlope.Controls.Add(nmSlopePercent);
            gbSlope.Controls.Add(nmSlopeRun);
            gbSlope.Controls.Add(cbIgnoreNullStructures);
            gbSlope.Controls.Add(lbElevationChange);
            gbSlope.Controls.Add(lbSlopePercent);
            gbSlope.Controls.Add(lbPipeDrop);
            gbSlope.Controls.Add(lbSlopeRiseAndRun);
            gbSlope.Location = new System.Drawing.Point(206, 99);
            gbSlope.Name = "gbSlope";
            gbSlope.Size = new System.Drawing.Size(198, 238);
            gbSlope.TabIndex = 3;
            gbSlope.TabStop = false;
            // 
            // lbRiseRun
            // 
            lbRiseRun.AutoSize = true;
            lbRiseRun.Location = new System.Drawing.Point(96, 130);
            lbRiseRun.Margin = new Padding(3, 6, 3, 0);
            lbRiseRun.Name = "lbRiseRun";
            lbRiseRun.Size = new System.Drawing.Size(10, 13);
            lbRiseRun.TabIndex = 6;
            lbRiseRun.Text = ":";
            lbRiseRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nmSlopeRise
            // 
            nmSlopeRise.Enabled = false;
            nmSlopeRise.Location = new System.Drawing.Point(9, 128);
            nmSlopeRise.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            nmSlopeRise.Minimum = new decimal(new int[] { 1, 0, 0, int.MinValue });
            nmSlopeRise.Name = "nmSlopeRise";
            nmSlopeRise.Size = new System.Drawing.Size(82, 22);
            nmSlopeRise.TabIndex = 5;
            nmSlopeRise.TextAlign = HorizontalAlignment.Right;
            nmSlopeRise.Click += nmGeneric_Click;
            nmSlopeRise.Enter += nmGeneric_Enter;
            nmSlopeRise.KeyDown += nmGeneric_KeyDown;
            nmSlopeRise.KeyUp += nmGeneric_KeyUp;
            // 
            // nmSlopeRun
            // 
            nmSlopeRun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nmSlopeRun.DecimalPlaces = 4;
            nmSlopeRun.Location = new System.Drawing.Point(112, 128);
            nmSlopeRun.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nmSlopeRun.Minimum = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            nmSlopeRun.Name = "nmSlopeRun";
            nmSlopeRun.Size = new System.Drawing.Size(82, 22);
            nmSlopeRun.TabIndex = 7;
            nmSlopeRun.TextAlign = HorizontalAlignment.Right;
            nmSlopeRun.Click += nmGeneric_Click;
            nmSlopeRun.Enter += nmGeneric_Enter;
            nmSlopeRun.KeyDown += nmGeneric_KeyDown;
            nmSlopeRun.KeyUp += nmGeneric_KeyUp;
            // 
            // lbSlopeRiseAndRun
            // 
            lbSlopeRiseAndRun.AutoSize = true;
            lbSlopeRiseAndRun.Location = new System.Drawing.Point(6, 112);
            lbSlopeRiseAndRun.Margin = new Padding(3, 6, 3, 0);
            lbSlopeRiseAndRun.Name = "lbSlopeRiseAndRun";
            lbSlopeRiseAndRun.Size = new System.Drawing.Size(147, 13);
            lbSlopeRiseAndRun.TabIndex = 4;
            lbSlopeRiseAndRun.Text = "PIPE RUN SLOPE RISE / RUN";
            // 
            // gbEnd
            // 
            gbEnd.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbEnd.Controls.Add(nmEndElevation);
            gbEnd.Controls.Add(lbEndElevation);
            gbEnd.Location = new System.Drawing.Point(410, 99);
            gbEnd.Name = "gbEnd";
            gbEnd.Size = new System.Drawing.Size(199, 238);
            gbEnd.TabIndex = 4;
            gbEnd.TabStop = false;
            // 
            // gbControlBy
            // 
            gbControlBy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbControlBy.Controls.Add(rbHoldStart);
            gbControlBy.Controls.Add(rbHoldEnd);
            gbControlBy.Controls.Add(rbHoldSlope);
            gbControlBy.Location = new System.Drawing.Point(3, 3);
            gbControlBy.Name = "gbControlBy";
            gbControlBy.Size = new System.Drawing.Size(197, 90);
            gbControlBy.TabIndex = 0;
            gbControlBy.TabStop = false;
            // 
            // rbCrown
            // 
            rbCrown.AutoSize = true;
            rbCrown.Location = new System.Drawing.Point(9, 19);
            rbCrown.Name = "rbCrown";
            rbCrown.Size = new System.Drawing.Size(67, 17);
            rbCrown.TabIndex = 0;
            rbCrown.TabStop = true;
            rbCrown.Text = "CROWN";
            rbCrown.UseVisualStyleBackColor = true;
            // 
            // rbCenterline
            // 
            rbCenterline.AutoSize = true;
            rbCenterline.Location = new System.Drawing.Point(9, 42);
            rbCenterline.Name = "rbCenterline";
            rbCenterline.Size = new System.Drawing.Size(87, 17);
            rbCenterline.TabIndex = 1;
            rbCenterline.TabStop = true;
            rbCenterline.Text = "CENTERLINE";
            rbCenterline.UseVisualStyleBackColor = true;
            // 
            // rbInvert
            // 
            rbInvert.AutoSize = true;
            rbInvert.Location = new System.Drawing.Point(9, 65);
            rbInvert.Name = "rbInvert";
            rbInvert.Size = new System.Drawing.Size(62, 17);
            rbInvert.TabIndex = 2;
            rbInvert.TabStop = true;
            rbInvert.Text = "INVERT";
            rbInvert.UseVisualStyleBackColor = true;
            // 
            // gbElevationType
            // 
            gbElevationType.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbElevationType.Controls.Add(rbCrown);
            gbElevationType.Controls.Add(rbInvert);
            gbElevationType.Controls.Add(rbCenterline);
            gbElevationType.Location = new System.Drawing.Point(206, 3);
            gbElevationType.Name = "gbElevationType";
            gbElevationType.Size = new System.Drawing.Size(198, 90);
            gbElevationType.TabIndex = 2;
            gbElevationType.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tableLayoutPanel1.Controls.Add(gbElevationType, 1, 0);
            tableLayoutPanel1.Controls.Add(gbEnd, 2, 1);
            tableLayoutPanel1.Controls.Add(gbSlope, 1, 1);
            tableLayoutPanel1.Controls.Add(gbControlBy, 0, 0);
            tableLayoutPanel1.Controls.Add(gbStart, 0, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(612, 340);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // EditPipeSlopeForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(636, 421);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(ssStatus);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(652, 460);
            Name = "EditPipeSlopeForm";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Load += EditPipeSlopeForm_Load;
            ((System.ComponentModel.ISupportInitialize)nmSlopePercent).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmElevationChange).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmEndElevation).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmStartElevation).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmPipeDrop).EndInit();
            ssStatus.ResumeLayout(false);
            ssStatus.PerformLayout();
            gbStart.ResumeLayout(false);
            gbStart.PerformLayout();
            gbSlope.ResumeLayout(false);
            gbSlope.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmSlopeRise).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmSlopeRun).EndInit();
            gbEnd.ResumeLayout(false);
            gbEnd.PerformLayout();
            gbControlBy.ResumeLayout(false);
            gbControlBy.PerformLayout();
            gbElevationType.ResumeLayout(false);
            gbElevationType.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lbSlopePercent;
        private System.Windows.Forms.NumericUpDown nmElevationChange;
        private System.Windows.Forms.NumericUpDown nmEndElevation;
        private System.Windows.Forms.NumericUpDown nmStartElevation;
        private System.Windows.Forms.Label lbElevationChange;
        private System.Windows.Forms.Label lbEndElevation;
        private System.Windows.Forms.Label lbStartElevation;
        private System.Windows.Forms.CheckBox cbIgnoreNullStructures;
        private System.Windows.Forms.NumericUpDown nmPipeDrop;
        private System.Windows.Forms.Label lbPipeDrop;
        private System.Windows.Forms.RadioButton rbHoldStart;
        private System.Windows.Forms.RadioButton rbHoldEnd;
        private System.Windows.Forms.RadioButton rbHoldSlope;
        private CvxNumericUpDownWithUnits nmSlopePercent;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.GroupBox gbStart;
        private System.Windows.Forms.GroupBox gbSlope;
        private System.Windows.Forms.GroupBox gbEnd;
        private System.Windows.Forms.GroupBox gbControlBy;
        private System.Windows.Forms.RadioButton rbCrown;
        private System.Windows.Forms.RadioButton rbCenterline;
        private System.Windows.Forms.RadioButton rbInvert;
        private System.Windows.Forms.GroupBox gbElevationType;
        private System.Windows.Forms.Label lbSlopeRiseAndRun;
        private System.Windows.Forms.NumericUpDown nmSlopeRun;
        private System.Windows.Forms.Label lbRiseRun;
        private System.Windows.Forms.NumericUpDown nmSlopeRise;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
