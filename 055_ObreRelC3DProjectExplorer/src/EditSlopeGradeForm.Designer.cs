namespace ObreRel.C3D.ProjectExplorer
{
    partial class EditSlopeGradeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lbParamName = new System.Windows.Forms.Label();
            lbGradePercent = new System.Windows.Forms.Label();
            nmGradePercent = new System.Windows.Forms.NumericUpDown();
            lbGradeRiseRun = new System.Windows.Forms.Label();
            tbGradeRiseRun = new System.Windows.Forms.TextBox();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)nmGradePercent).BeginInit();
            SuspendLayout();
            // 
            // lbParamName
            // 
            lbParamName.AutoSize = true;
            lbParamName.Location = new System.Drawing.Point(12, 12);
            lbParamName.Name = "lbParamName";
            lbParamName.Size = new System.Drawing.Size(200, 13);
            lbParamName.TabIndex = 0;
            // 
            // lbGradePercent
            // 
            lbGradePercent.AutoSize = true;
            lbGradePercent.Location = new System.Drawing.Point(12, 38);
            lbGradePercent.Name = "lbGradePercent";
            lbGradePercent.Size = new System.Drawing.Size(200, 13);
            lbGradePercent.TabIndex = 1;
            // 
            // nmGradePercent
            // 
            nmGradePercent.Location = new System.Drawing.Point(12, 56);
            nmGradePercent.Name = "nmGradePercent";
            nmGradePercent.Size = new System.Drawing.Size(130, 20);
            nmGradePercent.TabIndex = 2;
            nmGradePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbGradeRiseRun
            // 
            lbGradeRiseRun.AutoSize = true;
            lbGradeRiseRun.Location = new System.Drawing.Point(156, 38);
            lbGradeRiseRun.Name = "lbGradeRiseRun";
            lbGradeRiseRun.Size = new System.Drawing.Size(130, 13);
            lbGradeRiseRun.TabIndex = 3;
            // 
            // tbGradeRiseRun
            // 
            tbGradeRiseRun.Location = new System.Drawing.Point(156, 56);
            tbGradeRiseRun.Name = "tbGradeRiseRun";
            tbGradeRiseRun.ReadOnly = true;
            tbGradeRiseRun.Size = new System.Drawing.Size(130, 20);
            tbGradeRiseRun.TabIndex = 4;
            tbGradeRiseRun.TabStop = false;
            tbGradeRiseRun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(126, 125);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 5;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(207, 125);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // EditSlopeGradeForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(300, 160);
            Controls.Add(lbParamName);
            Controls.Add(lbGradePercent);
            Controls.Add(nmGradePercent);
            Controls.Add(lbGradeRiseRun);
            Controls.Add(tbGradeRiseRun);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditSlopeGradeForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Load += EditSlopeGradeForm_Load;
            ((System.ComponentModel.ISupportInitialize)nmGradePercent).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbParamName;
        private System.Windows.Forms.Label lbGradePercent;
        private System.Windows.Forms.NumericUpDown nmGradePercent;
        private System.Windows.Forms.Label lbGradeRiseRun;
        private System.Windows.Forms.TextBox tbGradeRiseRun;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
