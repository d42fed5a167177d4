namespace ObreRel.C3D.ProjectExplorer
{
    partial class EditPropertySetRefForm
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
            chName = new System.Windows.Forms.ColumnHeader();
            lvRefTypes = new System.Windows.Forms.ListView();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lvRefTypes
            // 
            lvRefTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvRefTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chName });
            lvRefTypes.FullRowSelect = true;
            lvRefTypes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvRefTypes.HideSelection = false;
            lvRefTypes.Location = new System.Drawing.Point(12, 12);
            lvRefTypes.MultiSelect = false;
            lvRefTypes.Name = "lvRefTypes";
            lvRefTypes.Size = new System.Drawing.Size(296, 241);
            lvRefTypes.TabIndex = 0;
            lvRefTypes.UseCompatibleStateImageBehavior = false;
            lvRefTypes.View = System.Windows.Forms.View.Details;
            lvRefTypes.SelectedIndexChanged += lvRefTypes_SelectedIndexChanged;
            lvRefTypes.DoubleClick += lvRefTypes_DoubleClick;
            // 
            // chName
            // 
            chName.Width = 270;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(146, 265);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(227, 265);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // EditPropertySetRefForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(320, 300);
            Controls.Add(lvRefTypes);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            MinimumSize = new System.Drawing.Size(336, 339);
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditPropertySetRefForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Load += EditPropertySetRefForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ListView lvRefTypes;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
