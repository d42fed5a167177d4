namespace Autodesk.Civil.CivilView
{
    partial class MaterialRuleEditorForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialRuleEditorForm));
            this._gbRule = new System.Windows.Forms.GroupBox();
            this._labelRuleType = new System.Windows.Forms.Label();
            this._cbTypes = new System.Windows.Forms.ComboBox();
            this._labelMask = new System.Windows.Forms.Label();
            this._tbMask = new System.Windows.Forms.TextBox();
            this._gbSettings = new System.Windows.Forms.GroupBox();
            this._labelVTile = new System.Windows.Forms.Label();
            this._nudMaterialId = new System.Windows.Forms.NumericUpDown();
            this._labelUTile = new System.Windows.Forms.Label();
            this._labelMaterialId = new System.Windows.Forms.Label();
            this._nudVTile = new System.Windows.Forms.NumericUpDown();
            this._nudUTile = new System.Windows.Forms.NumericUpDown();
            this._gbComment = new System.Windows.Forms.GroupBox();
            this._tbComment = new System.Windows.Forms.TextBox();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._gbRule.SuspendLayout();
            this._gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nudMaterialId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudVTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudUTile)).BeginInit();
            this._gbComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbRule
            // 
            this._gbRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbRule.Controls.Add(this._labelRuleType);
            this._gbRule.Controls.Add(this._cbTypes);
            this._gbRule.Controls.Add(this._labelMask);
            this._gbRule.Controls.Add(this._tbMask);
            this._gbRule.Location = new System.Drawing.Point(16, 15);
            this._gbRule.Margin = new System.Windows.Forms.Padding(4);
            this._gbRule.Name = "_gbRule";
            this._gbRule.Padding = new System.Windows.Forms.Padding(4);
            this._gbRule.Size = new System.Drawing.Size(280, 121);
            this._gbRule.TabIndex = 0;
            this._gbRule.TabStop = false;
            this._gbRule.Text = "rule";
            // 
            // _labelRuleType
            // 
            this._labelRuleType.Location = new System.Drawing.Point(8, 50);
            this._labelRuleType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelRuleType.Name = "_labelRuleType";
            this._labelRuleType.Size = new System.Drawing.Size(263, 25);
            this._labelRuleType.TabIndex = 3;
            this._labelRuleType.Text = "rule type :";
            this._labelRuleType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _cbTypes
            // 
            this._cbTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbTypes.FormattingEnabled = true;
            this._cbTypes.Location = new System.Drawing.Point(12, 79);
            this._cbTypes.Margin = new System.Windows.Forms.Padding(4);
            this._cbTypes.Name = "_cbTypes";
            this._cbTypes.Size = new System.Drawing.Size(259, 24);
            this._cbTypes.Sorted = true;
            this._cbTypes.TabIndex = 2;
            // 
            // _labelMask
            // 
            this._labelMask.Location = new System.Drawing.Point(8, 22);
            this._labelMask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelMask.Name = "_labelMask";
            this._labelMask.Size = new System.Drawing.Size(76, 25);
            this._labelMask.TabIndex = 1;
            this._labelMask.Text = "mask :";
            this._labelMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbMask
            // 
            this._tbMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbMask.Location = new System.Drawing.Point(92, 22);
            this._tbMask.Margin = new System.Windows.Forms.Padding(4);
            this._tbMask.Name = "_tbMask";
            this._tbMask.Size = new System.Drawing.Size(179, 22);
            this._tbMask.TabIndex = 0;
            // 
            // _gbSettings
            // 
            this._gbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._gbSettings.Controls.Add(this._labelVTile);
            this._gbSettings.Controls.Add(this._nudMaterialId);
            this._gbSettings.Controls.Add(this._labelUTile);
            this._gbSettings.Controls.Add(this._labelMaterialId);
            this._gbSettings.Controls.Add(this._nudVTile);
            this._gbSettings.Controls.Add(this._nudUTile);
            this._gbSettings.Location = new System.Drawing.Point(304, 15);
            this._gbSettings.Margin = new System.Windows.Forms.Padding(4);
            this._gbSettings.Name = "_gbSettings";
            this._gbSettings.Padding = new System.Windows.Forms.Padding(4);
            this._gbSettings.Size = new System.Drawing.Size(299, 121);
            this._gbSettings.TabIndex = 1;
            this._gbSettings.TabStop = false;
            this._gbSettings.Text = "material settings";
            // 
            // _labelVTile
            // 
            this._labelVTile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelVTile.Location = new System.Drawing.Point(8, 84);
            this._labelVTile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelVTile.Name = "_labelVTile";
            this._labelVTile.Size = new System.Drawing.Size(160, 25);
            this._labelVTile.TabIndex = 20;
            this._labelVTile.Text = "v-tile :";
            this._labelVTile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _nudMaterialId
            // 
            this._nudMaterialId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._nudMaterialId.Location = new System.Drawing.Point(176, 20);
            this._nudMaterialId.Margin = new System.Windows.Forms.Padding(4);
            this._nudMaterialId.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._nudMaterialId.Name = "_nudMaterialId";
            this._nudMaterialId.Size = new System.Drawing.Size(115, 22);
            this._nudMaterialId.TabIndex = 15;
            this._nudMaterialId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // _labelUTile
            // 
            this._labelUTile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelUTile.Location = new System.Drawing.Point(8, 52);
            this._labelUTile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelUTile.Name = "_labelUTile";
            this._labelUTile.Size = new System.Drawing.Size(160, 25);
            this._labelUTile.TabIndex = 19;
            this._labelUTile.Text = "u-tile :";
            this._labelUTile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelMaterialId
            // 
            this._labelMaterialId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelMaterialId.Location = new System.Drawing.Point(8, 20);
            this._labelMaterialId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelMaterialId.Name = "_labelMaterialId";
            this._labelMaterialId.Size = new System.Drawing.Size(167, 25);
            this._labelMaterialId.TabIndex = 16;
            this._labelMaterialId.Text = "material id :";
            this._labelMaterialId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _nudVTile
            // 
            this._nudVTile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._nudVTile.DecimalPlaces = 2;
            this._nudVTile.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this._nudVTile.Location = new System.Drawing.Point(176, 84);
            this._nudVTile.Margin = new System.Windows.Forms.Padding(4);
            this._nudVTile.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this._nudVTile.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this._nudVTile.Name = "_nudVTile";
            this._nudVTile.Size = new System.Drawing.Size(115, 22);
            this._nudVTile.TabIndex = 18;
            this._nudVTile.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // _nudUTile
            // 
            this._nudUTile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._nudUTile.DecimalPlaces = 2;
            this._nudUTile.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this._nudUTile.Location = new System.Drawing.Point(176, 52);
            this._nudUTile.Margin = new System.Windows.Forms.Padding(4);
            this._nudUTile.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this._nudUTile.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this._nudUTile.Name = "_nudUTile";
            this._nudUTile.Size = new System.Drawing.Size(115, 22);
            this._nudUTile.TabIndex = 17;
            this._nudUTile.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // _gbComment
            // 
            this._gbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbComment.Controls.Add(this._tbComment);
            this._gbComment.Location = new System.Drawing.Point(16, 143);
            this._gbComment.Margin = new System.Windows.Forms.Padding(4);
            this._gbComment.Name = "_gbComment";
            this._gbComment.Padding = new System.Windows.Forms.Padding(4);
            this._gbComment.Size = new System.Drawing.Size(587, 58);
            this._gbComment.TabIndex = 1;
            this._gbComment.TabStop = false;
            this._gbComment.Text = "comment";
            // 
            // _tbComment
            // 
            this._tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbComment.Location = new System.Drawing.Point(12, 23);
            this._tbComment.Margin = new System.Windows.Forms.Padding(4);
            this._tbComment.Name = "_tbComment";
            this._tbComment.Size = new System.Drawing.Size(566, 22);
            this._tbComment.TabIndex = 4;
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnOK.Location = new System.Drawing.Point(379, 216);
            this._btnOK.Margin = new System.Windows.Forms.Padding(4);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(100, 28);
            this._btnOK.TabIndex = 2;
            this._btnOK.Text = "ok";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(503, 216);
            this._btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(100, 28);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // MaterialRuleEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 289);
            this.ControlBox = false;
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._gbComment);
            this.Controls.Add(this._gbSettings);
            this.Controls.Add(this._gbRule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MaterialRuleEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[Localize Me]";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaterialRuleEditorFormClosing);
            this._gbRule.ResumeLayout(false);
            this._gbRule.PerformLayout();
            this._gbSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._nudMaterialId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudVTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudUTile)).EndInit();
            this._gbComment.ResumeLayout(false);
            this._gbComment.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox _gbRule;
        private System.Windows.Forms.Label _labelRuleType;
        private System.Windows.Forms.ComboBox _cbTypes;
        private System.Windows.Forms.Label _labelMask;
        private System.Windows.Forms.TextBox _tbMask;
        private System.Windows.Forms.GroupBox _gbSettings;
        private System.Windows.Forms.GroupBox _gbComment;
        private System.Windows.Forms.Label _labelVTile;
        private System.Windows.Forms.NumericUpDown _nudMaterialId;
        private System.Windows.Forms.Label _labelUTile;
        private System.Windows.Forms.Label _labelMaterialId;
        private System.Windows.Forms.NumericUpDown _nudVTile;
        private System.Windows.Forms.NumericUpDown _nudUTile;
        private System.Windows.Forms.TextBox _tbComment;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
    }
}
