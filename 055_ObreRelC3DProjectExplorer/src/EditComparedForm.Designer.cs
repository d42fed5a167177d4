namespace ObreRel.C3D.ProjectExplorer
{
    partial class EditComparedForm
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
            lbCompareTo = new System.Windows.Forms.Label();
            tsCompared = new System.Windows.Forms.ToolStrip();
            ddComparedObject = new System.Windows.Forms.ToolStripDropDownButton();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            tsCompared.SuspendLayout();
            SuspendLayout();
            // 
            // lbCompareTo
            // 
            lbCompareTo.AutoSize = true;
            lbCompareTo.Location = new System.Drawing.Point(12, 12);
            lbCompareTo.Name = "lbCompareTo";
            lbCompareTo.Size = new System.Drawing.Size(200, 13);
            lbCompareTo.TabIndex = 0;
            // 
            // tsCompared
            // 
            tsCompared.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tsCompared.Dock = System.Windows.Forms.DockStyle.None;
            tsCompared.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsCompared.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ddComparedObject });
            tsCompared.Location = new System.Drawing.Point(12, 31);
            tsCompared.Name = "tsCompared";
            tsCompared.Size = new System.Drawing.Size(316, 25);
            tsCompared.TabIndex = 1;
            // 
            // ddComparedObject
            // 
            ddComparedObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            ddComparedObject.Name = "ddComparedObject";
            ddComparedObject.Size = new System.Drawing.Size(29, 22);
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(166, 66);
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
            btnCancel.Location = new System.Drawing.Point(247, 66);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // EditComparedForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(340, 101);
            Controls.Add(lbCompareTo);
            Controls.Add(tsCompared);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditComparedForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Load += EditComparedForm_Load;
            tsCompared.ResumeLayout(false);
            tsCompared.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbCompareTo;
        private System.Windows.Forms.ToolStrip tsCompared;
        internal System.Windows.Forms.ToolStripDropDownButton ddComparedObject;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
