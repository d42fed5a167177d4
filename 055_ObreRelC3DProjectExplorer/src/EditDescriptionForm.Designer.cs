namespace ObreRel.C3D.ProjectExplorer
{
    partial class EditDescriptionForm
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
            tbValue = new System.Windows.Forms.TextBox();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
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
            // tbValue
            // 
            tbValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbValue.AcceptsReturn = true;
            tbValue.Location = new System.Drawing.Point(12, 31);
            tbValue.Multiline = true;
            tbValue.Name = "tbValue";
            tbValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            tbValue.Size = new System.Drawing.Size(396, 140);
            tbValue.TabIndex = 1;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(246, 185);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(327, 185);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // EditDescriptionForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(420, 220);
            Controls.Add(lbParamName);
            Controls.Add(tbValue);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            MinimumSize = new System.Drawing.Size(436, 259);
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditDescriptionForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Load += EditDescriptionForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbParamName;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
