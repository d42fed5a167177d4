namespace ObreRel.C3D.ProjectExplorer
{
    partial class CodeSetStyleForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeSetStyleForm));
            this.lvLinkCodes = new System.Windows.Forms.ListView();
            this.imageList_16 = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tCtrlCodeSetStyle = new System.Windows.Forms.TabControl();
            this.tPageLinks = new System.Windows.Forms.TabPage();
            this.tPagePoints = new System.Windows.Forms.TabPage();
            this.lvPointCodes = new System.Windows.Forms.ListView();
            this.tPageShapes = new System.Windows.Forms.TabPage();
            this.lvShapeCodes = new System.Windows.Forms.ListView();
            this.lbDelimitedString = new System.Windows.Forms.Label();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnClearCheckedItems = new System.Windows.Forms.Button();
            this.tCtrlCodeSetStyle.SuspendLayout();
            this.tPageLinks.SuspendLayout();
            this.tPagePoints.SuspendLayout();
            this.tPageShapes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvLinkCodes
            // 
            this.lvLinkCodes.AllowColumnReorder = true;
            this.lvLinkCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvLinkCodes.CheckBoxes = true;
            this.lvLinkCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLinkCodes.FullRowSelect = true;
            this.lvLinkCodes.HideSelection = false;
            this.lvLinkCodes.Location = new System.Drawing.Point(2, 2);
            this.lvLinkCodes.Margin = new System.Windows.Forms.Padding(2);
            this.lvLinkCodes.Name = "lvLinkCodes";
            this.lvLinkCodes.Size = new System.Drawing.Size(670, 359);
            this.lvLinkCodes.SmallImageList = this.imageList_16;
            this.lvLinkCodes.TabIndex = 0;
            this.lvLinkCodes.UseCompatibleStateImageBehavior = false;
            this.lvLinkCodes.View = System.Windows.Forms.View.Details;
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
            this.btnCancel.Location = new System.Drawing.Point(613, 407);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(529, 407);
            this.btnOk.Margin = new System.Windows.Forms.Padding(2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tCtrlCodeSetStyle
            // 
            this.tCtrlCodeSetStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tCtrlCodeSetStyle.Controls.Add(this.tPageLinks);
            this.tCtrlCodeSetStyle.Controls.Add(this.tPagePoints);
            this.tCtrlCodeSetStyle.Controls.Add(this.tPageShapes);
            this.tCtrlCodeSetStyle.ImageList = this.imageList_16;
            this.tCtrlCodeSetStyle.Location = new System.Drawing.Point(11, 11);
            this.tCtrlCodeSetStyle.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlCodeSetStyle.Name = "tCtrlCodeSetStyle";
            this.tCtrlCodeSetStyle.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlCodeSetStyle.SelectedIndex = 0;
            this.tCtrlCodeSetStyle.Size = new System.Drawing.Size(682, 392);
            this.tCtrlCodeSetStyle.TabIndex = 0;
            // 
            // tPageLinks
            // 
            this.tPageLinks.Controls.Add(this.lvLinkCodes);
            this.tPageLinks.ImageIndex = 0;
            this.tPageLinks.Location = new System.Drawing.Point(4, 25);
            this.tPageLinks.Margin = new System.Windows.Forms.Padding(2);
            this.tPageLinks.Name = "tPageLinks";
            this.tPageLinks.Padding = new System.Windows.Forms.Padding(2);
            this.tPageLinks.Size = new System.Drawing.Size(674, 363);
            this.tPageLinks.TabIndex = 0;
            this.tPageLinks.Text = "LINK CODES";
            this.tPageLinks.UseVisualStyleBackColor = true;
            // 
            // tPagePoints
            // 
            this.tPagePoints.Controls.Add(this.lvPointCodes);
            this.tPagePoints.ImageIndex = 1;
            this.tPagePoints.Location = new System.Drawing.Point(4, 25);
            this.tPagePoints.Margin = new System.Windows.Forms.Padding(2);
            this.tPagePoints.Name = "tPagePoints";
            this.tPagePoints.Padding = new System.Windows.Forms.Padding(2);
            this.tPagePoints.Size = new System.Drawing.Size(674, 363);
            this.tPagePoints.TabIndex = 1;
            this.tPagePoints.Text = "POINT CODES";
            this.tPagePoints.UseVisualStyleBackColor = true;
            // 
            // lvPointCodes
            // 
            this.lvPointCodes.AllowColumnReorder = true;
            this.lvPointCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvPointCodes.CheckBoxes = true;
            this.lvPointCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPointCodes.FullRowSelect = true;
            this.lvPointCodes.HideSelection = false;
            this.lvPointCodes.Location = new System.Drawing.Point(2, 2);
            this.lvPointCodes.Margin = new System.Windows.Forms.Padding(2);
            this.lvPointCodes.Name = "lvPointCodes";
            this.lvPointCodes.Size = new System.Drawing.Size(670, 359);
            this.lvPointCodes.SmallImageList = this.imageList_16;
            this.lvPointCodes.TabIndex = 4;
            this.lvPointCodes.UseCompatibleStateImageBehavior = false;
            this.lvPointCodes.View = System.Windows.Forms.View.Details;
            // 
            // tPageShapes
            // 
            this.tPageShapes.Controls.Add(this.lvShapeCodes);
            this.tPageShapes.ImageIndex = 2;
            this.tPageShapes.Location = new System.Drawing.Point(4, 25);
            this.tPageShapes.Margin = new System.Windows.Forms.Padding(2);
            this.tPageShapes.Name = "tPageShapes";
            this.tPageShapes.Padding = new System.Windows.Forms.Padding(2);
            this.tPageShapes.Size = new System.Drawing.Size(674, 363);
            this.tPageShapes.TabIndex = 2;
            this.tPageShapes.Text = "SHAPE CODES";
            this.tPageShapes.UseVisualStyleBackColor = true;
            // 
            // lvShapeCodes
            // 
            this.lvShapeCodes.AllowColumnReorder = true;
            this.lvShapeCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvShapeCodes.CheckBoxes = true;
            this.lvShapeCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvShapeCodes.FullRowSelect = true;
            this.lvShapeCodes.HideSelection = false;
            this.lvShapeCodes.Location = new System.Drawing.Point(2, 2);
            this.lvShapeCodes.Margin = new System.Windows.Forms.Padding(2);
            this.lvShapeCodes.Name = "lvShapeCodes";
            this.lvShapeCodes.Size = new System.Drawing.Size(670, 359);
            this.lvShapeCodes.SmallImageList = this.imageList_16;
            this.lvShapeCodes.TabIndex = 4;
            this.lvShapeCodes.UseCompatibleStateImageBehavior = false;
            this.lvShapeCodes.View = System.Windows.Forms.View.Details;
            // 
            // lbDelimitedString
            // 
            this.lbDelimitedString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDelimitedString.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbDelimitedString.Location = new System.Drawing.Point(89, 409);
            this.lbDelimitedString.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbDelimitedString.Name = "lbDelimitedString";
            this.lbDelimitedString.Size = new System.Drawing.Size(436, 18);
            this.lbDelimitedString.TabIndex = 4;
            this.lbDelimitedString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMoveUp.AutoSize = true;
            this.btnMoveUp.Location = new System.Drawing.Point(11, 408);
            this.btnMoveUp.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(22, 22);
            this.btnMoveUp.TabIndex = 1;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMoveDown.AutoSize = true;
            this.btnMoveDown.Location = new System.Drawing.Point(37, 408);
            this.btnMoveDown.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(22, 22);
            this.btnMoveDown.TabIndex = 2;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnClearCheckedItems
            // 
            this.btnClearCheckedItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearCheckedItems.AutoSize = true;
            this.btnClearCheckedItems.Location = new System.Drawing.Point(63, 408);
            this.btnClearCheckedItems.Margin = new System.Windows.Forms.Padding(2);
            this.btnClearCheckedItems.Name = "btnClearCheckedItems";
            this.btnClearCheckedItems.Size = new System.Drawing.Size(22, 22);
            this.btnClearCheckedItems.TabIndex = 3;
            this.btnClearCheckedItems.UseVisualStyleBackColor = true;
            this.btnClearCheckedItems.Click += new System.EventHandler(this.btnClearCheckedItems_Click);
            // 
            // CodeSetStyleForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(704, 441);
            this.Controls.Add(this.btnClearCheckedItems);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.lbDelimitedString);
            this.Controls.Add(this.tCtrlCodeSetStyle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "CodeSetStyleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.codeSetStyleForm_FormClosing);
            this.Load += new System.EventHandler(this.codeSetStyleForm_Load);
            this.tCtrlCodeSetStyle.ResumeLayout(false);
            this.tPageLinks.ResumeLayout(false);
            this.tPagePoints.ResumeLayout(false);
            this.tPageShapes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvLinkCodes;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ImageList imageList_16;
        private System.Windows.Forms.TabControl tCtrlCodeSetStyle;
        private System.Windows.Forms.TabPage tPageLinks;
        private System.Windows.Forms.TabPage tPagePoints;
        private System.Windows.Forms.TabPage tPageShapes;
        private System.Windows.Forms.ListView lvPointCodes;
        private System.Windows.Forms.ListView lvShapeCodes;
        private System.Windows.Forms.Label lbDelimitedString;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnClearCheckedItems;
    }
}
