namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class EditPropertySetFilterForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lbFilterType;
        private System.Windows.Forms.ComboBox cbFilterType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox tbFilterString;
        private System.Windows.Forms.Label lbFilterString;
        private System.Windows.Forms.ListView lvSubObjects;
        private System.Windows.Forms.ContextMenuStrip lvSubObjectsMenu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lbFilterType = new System.Windows.Forms.Label();
            this.cbFilterType = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbFilterString = new System.Windows.Forms.Label();
            this.tbFilterString = new System.Windows.Forms.TextBox();
            this.lvSubObjects = new System.Windows.Forms.ListView();
            this.lvSubObjectsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(471, 275);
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
            this.btnOk.Location = new System.Drawing.Point(383, 275);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbFilterType
            // 
            this.lbFilterType.AutoSize = true;
            this.lbFilterType.Location = new System.Drawing.Point(4, 4);
            this.lbFilterType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 2);
            this.lbFilterType.Name = "lbFilterType";
            this.lbFilterType.Size = new System.Drawing.Size(65, 13);
            this.lbFilterType.TabIndex = 0;
            this.lbFilterType.Text = "FILTER TYPE";
            // 
            // cbFilterType
            // 
            this.cbFilterType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterType.FormattingEnabled = true;
            this.cbFilterType.Location = new System.Drawing.Point(4, 23);
            this.cbFilterType.Margin = new System.Windows.Forms.Padding(4);
            this.cbFilterType.Name = "cbFilterType";
            this.cbFilterType.Size = new System.Drawing.Size(262, 21);
            this.cbFilterType.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lbFilterString, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbFilterType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbFilterType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbFilterString, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(540, 58);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbFilterString
            // 
            this.lbFilterString.AutoSize = true;
            this.lbFilterString.Location = new System.Drawing.Point(274, 4);
            this.lbFilterString.Margin = new System.Windows.Forms.Padding(4, 4, 4, 2);
            this.lbFilterString.Name = "lbFilterString";
            this.lbFilterString.Size = new System.Drawing.Size(80, 13);
            this.lbFilterString.TabIndex = 2;
            this.lbFilterString.Text = "FILTER STRING";
            // 
            // tbFilterString
            // 
            this.tbFilterString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilterString.Location = new System.Drawing.Point(274, 23);
            this.tbFilterString.Margin = new System.Windows.Forms.Padding(4);
            this.tbFilterString.Name = "tbFilterString";
            this.tbFilterString.Size = new System.Drawing.Size(262, 22);
            this.tbFilterString.TabIndex = 3;
            // 
            // lvSubObjects
            // 
            this.lvSubObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSubObjects.CheckBoxes = true;
            this.lvSubObjects.FullRowSelect = true;
            this.lvSubObjects.HideSelection = false;
            this.lvSubObjects.Location = new System.Drawing.Point(16, 76);
            this.lvSubObjects.Name = "lvSubObjects";
            this.lvSubObjects.Size = new System.Drawing.Size(532, 192);
            this.lvSubObjects.TabIndex = 12;
            this.lvSubObjects.UseCompatibleStateImageBehavior = false;
            this.lvSubObjects.View = System.Windows.Forms.View.Details;
            this.lvSubObjects.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvSubObjects_ColumnClick);
            this.lvSubObjects.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvSubObjects_MouseClick);
            // 
            // lvSubObjectsMenu
            // 
            this.lvSubObjectsMenu.Name = "lvSubObjectsMenu";
            this.lvSubObjectsMenu.Size = new System.Drawing.Size(61, 4);
            this.lvSubObjectsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lvSubObjectsMenu_Opening);
            // 
            // EditPropertySetFilterForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(564, 311);
            this.Controls.Add(this.lvSubObjects);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 150);
            this.Name = "EditPropertySetFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.EditPropertySetFilterForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
