namespace ObreRel.C3D.ProjectExplorer
{
    partial class ObjectTableForm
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
            components = new System.ComponentModel.Container();
            gbObjectTable = new System.Windows.Forms.GroupBox();
            cbUseObjectTable = new System.Windows.Forms.CheckBox();
            rbDataColumns = new System.Windows.Forms.RadioButton();
            rbDataRows = new System.Windows.Forms.RadioButton();
            gbSubObjectTable = new System.Windows.Forms.GroupBox();
            cbUseSubObjectTable = new System.Windows.Forms.CheckBox();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            gbObjectTable.SuspendLayout();
            gbSubObjectTable.SuspendLayout();
            SuspendLayout();
            // 
            // gbObjectTable
            // 
            gbObjectTable.Controls.Add(cbUseObjectTable);
            gbObjectTable.Controls.Add(rbDataColumns);
            gbObjectTable.Controls.Add(rbDataRows);
            gbObjectTable.Location = new System.Drawing.Point(12, 12);
            gbObjectTable.Name = "gbObjectTable";
            gbObjectTable.Size = new System.Drawing.Size(316, 92);
            gbObjectTable.TabIndex = 0;
            gbObjectTable.TabStop = false;
            // 
            // cbUseObjectTable
            // 
            cbUseObjectTable.AutoSize = true;
            cbUseObjectTable.Location = new System.Drawing.Point(9, 19);
            cbUseObjectTable.Name = "cbUseObjectTable";
            cbUseObjectTable.Size = new System.Drawing.Size(200, 17);
            cbUseObjectTable.TabIndex = 0;
            cbUseObjectTable.UseVisualStyleBackColor = true;
            // 
            // rbDataColumns
            // 
            rbDataColumns.AutoSize = true;
            rbDataColumns.Location = new System.Drawing.Point(27, 42);
            rbDataColumns.Name = "rbDataColumns";
            rbDataColumns.Size = new System.Drawing.Size(200, 17);
            rbDataColumns.TabIndex = 1;
            rbDataColumns.TabStop = true;
            rbDataColumns.UseVisualStyleBackColor = true;
            // 
            // rbDataRows
            // 
            rbDataRows.AutoSize = true;
            rbDataRows.Location = new System.Drawing.Point(27, 65);
            rbDataRows.Name = "rbDataRows";
            rbDataRows.Size = new System.Drawing.Size(200, 17);
            rbDataRows.TabIndex = 2;
            rbDataRows.UseVisualStyleBackColor = true;
            // 
            // gbSubObjectTable
            // 
            gbSubObjectTable.Controls.Add(cbUseSubObjectTable);
            gbSubObjectTable.Location = new System.Drawing.Point(12, 110);
            gbSubObjectTable.Name = "gbSubObjectTable";
            gbSubObjectTable.Size = new System.Drawing.Size(316, 46);
            gbSubObjectTable.TabIndex = 1;
            gbSubObjectTable.TabStop = false;
            // 
            // cbUseSubObjectTable
            // 
            cbUseSubObjectTable.AutoSize = true;
            cbUseSubObjectTable.Location = new System.Drawing.Point(9, 19);
            cbUseSubObjectTable.Name = "cbUseSubObjectTable";
            cbUseSubObjectTable.Size = new System.Drawing.Size(200, 17);
            cbUseSubObjectTable.TabIndex = 0;
            cbUseSubObjectTable.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(166, 165);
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
            btnCancel.Location = new System.Drawing.Point(247, 165);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // ObjectTableForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(340, 200);
            Controls.Add(gbObjectTable);
            Controls.Add(gbSubObjectTable);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ObjectTableForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Load += ObjectTableForm_Load;
            gbObjectTable.ResumeLayout(false);
            gbObjectTable.PerformLayout();
            gbSubObjectTable.ResumeLayout(false);
            gbSubObjectTable.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbObjectTable;
        private System.Windows.Forms.CheckBox cbUseObjectTable;
        private System.Windows.Forms.RadioButton rbDataColumns;
        private System.Windows.Forms.RadioButton rbDataRows;
        private System.Windows.Forms.GroupBox gbSubObjectTable;
        private System.Windows.Forms.CheckBox cbUseSubObjectTable;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
