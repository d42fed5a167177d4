namespace ObreRel.C3D.ProjectExplorer
{
    partial class PointCodeForm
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
            chCount = new System.Windows.Forms.ColumnHeader();
            components = new System.ComponentModel.Container();
            lvCodes = new System.Windows.Forms.ListView();
            btnCheckAll = new System.Windows.Forms.Button();
            btnCheckNone = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lvCodes
            // 
            lvCodes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvCodes.CheckBoxes = true;
            lvCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chName, chCount });
            lvCodes.FullRowSelect = true;
            lvCodes.HideSelection = false;
            lvCodes.Location = new System.Drawing.Point(12, 12);
            lvCodes.Name = "lvCodes";
            lvCodes.Size = new System.Drawing.Size(336, 281);
            lvCodes.TabIndex = 0;
            lvCodes.UseCompatibleStateImageBehavior = false;
            lvCodes.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            chName.Width = 200;
            // 
            // chCount
            // 
            chCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            chCount.Width = 110;
            // 
            // btnCheckAll
            // 
            btnCheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnCheckAll.Location = new System.Drawing.Point(12, 305);
            btnCheckAll.Name = "btnCheckAll";
            btnCheckAll.Size = new System.Drawing.Size(75, 23);
            btnCheckAll.TabIndex = 1;
            btnCheckAll.Text = "All";
            btnCheckAll.UseVisualStyleBackColor = true;
            btnCheckAll.Click += btnCheckAll_Click;
            // 
            // btnCheckNone
            // 
            btnCheckNone.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnCheckNone.Location = new System.Drawing.Point(93, 305);
            btnCheckNone.Name = "btnCheckNone";
            btnCheckNone.Size = new System.Drawing.Size(75, 23);
            btnCheckNone.TabIndex = 2;
            btnCheckNone.Text = "None";
            btnCheckNone.UseVisualStyleBackColor = true;
            btnCheckNone.Click += btnCheckNone_Click;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(186, 305);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(267, 305);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // PointCodeForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(360, 340);
            Controls.Add(lvCodes);
            Controls.Add(btnCheckAll);
            Controls.Add(btnCheckNone);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            MinimumSize = new System.Drawing.Size(376, 379);
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PointCodeForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Load += PointCodeForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chCount;
        private System.Windows.Forms.ListView lvCodes;
        private System.Windows.Forms.Button btnCheckAll;
        private System.Windows.Forms.Button btnCheckNone;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
