namespace ObreRel.C3D.ProjectExplorer;

internal partial class ResetUiForm
{
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.Button btnCancel;
  private System.Windows.Forms.Button btnOk;
  private System.Windows.Forms.GroupBox gbLayout;
  private System.Windows.Forms.GroupBox gbPreferences;
  internal System.Windows.Forms.CheckBox cbLayoutStyle;
  internal System.Windows.Forms.CheckBox cbPreferencesStyle;
  private System.Windows.Forms.Label lbDescriptionPreferences;
  private System.Windows.Forms.Label lbDescriptionLayout;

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
    btnCancel = new System.Windows.Forms.Button();
    btnOk = new System.Windows.Forms.Button();
    gbLayout = new System.Windows.Forms.GroupBox();
    lbDescriptionLayout = new System.Windows.Forms.Label();
    cbLayoutStyle = new System.Windows.Forms.CheckBox();
    gbPreferences = new System.Windows.Forms.GroupBox();
    lbDescriptionPreferences = new System.Windows.Forms.Label();
    cbPreferencesStyle = new System.Windows.Forms.CheckBox();
    gbLayout.SuspendLayout();
    gbPreferences.SuspendLayout();
    SuspendLayout();
    //
    // btnCancel
    //
    btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    btnCancel.Location = new System.Drawing.Point(384, 297);
    btnCancel.Name = "btnCancel";
    btnCancel.Size = new System.Drawing.Size(80, 22);
    btnCancel.TabIndex = 3;
    btnCancel.Text = "CANCEL";
    btnCancel.UseVisualStyleBackColor = true;
    //
    // btnOk
    //
    btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
    btnOk.Location = new System.Drawing.Point(298, 297);
    btnOk.Name = "btnOk";
    btnOk.Size = new System.Drawing.Size(80, 22);
    btnOk.TabIndex = 2;
    btnOk.Text = "OK";
    btnOk.UseVisualStyleBackColor = true;
    btnOk.Click += new System.EventHandler(btnOk_Click);
    //
    // gbLayout
    //
    gbLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    gbLayout.Controls.Add(lbDescriptionLayout);
    gbLayout.Controls.Add(cbLayoutStyle);
    gbLayout.Location = new System.Drawing.Point(12, 12);
    gbLayout.Name = "gbLayout";
    gbLayout.Size = new System.Drawing.Size(452, 135);
    gbLayout.TabIndex = 0;
    gbLayout.TabStop = false;
    //
    // lbDescriptionLayout
    //
    lbDescriptionLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    lbDescriptionLayout.Location = new System.Drawing.Point(22, 43);
    lbDescriptionLayout.Margin = new System.Windows.Forms.Padding(19, 3, 3, 3);
    lbDescriptionLayout.Name = "lbDescriptionLayout";
    lbDescriptionLayout.Size = new System.Drawing.Size(424, 86);
    lbDescriptionLayout.TabIndex = 1;
    lbDescriptionLayout.Text = "Description";
    //
    // cbLayoutStyle
    //
    cbLayoutStyle.AutoSize = true;
    cbLayoutStyle.Location = new System.Drawing.Point(7, 20);
    cbLayoutStyle.Name = "cbLayoutStyle";
    cbLayoutStyle.Size = new System.Drawing.Size(104, 17);
    cbLayoutStyle.TabIndex = 0;
    cbLayoutStyle.Text = "RESET LAYOUT?";
    cbLayoutStyle.UseVisualStyleBackColor = true;
    cbLayoutStyle.CheckedChanged += new System.EventHandler(cbLayoutStyle_CheckedChanged);
    //
    // gbPreferences
    //
    gbPreferences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    gbPreferences.Controls.Add(lbDescriptionPreferences);
    gbPreferences.Controls.Add(cbPreferencesStyle);
    gbPreferences.Location = new System.Drawing.Point(12, 153);
    gbPreferences.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
    gbPreferences.Name = "gbPreferences";
    gbPreferences.Size = new System.Drawing.Size(452, 135);
    gbPreferences.TabIndex = 1;
    gbPreferences.TabStop = false;
    //
    // lbDescriptionPreferences
    //
    lbDescriptionPreferences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    lbDescriptionPreferences.Location = new System.Drawing.Point(22, 43);
    lbDescriptionPreferences.Margin = new System.Windows.Forms.Padding(19, 3, 3, 3);
    lbDescriptionPreferences.Name = "lbDescriptionPreferences";
    lbDescriptionPreferences.Size = new System.Drawing.Size(424, 86);
    lbDescriptionPreferences.TabIndex = 1;
    lbDescriptionPreferences.Text = "Description";
    //
    // cbPreferencesStyle
    //
    cbPreferencesStyle.AutoSize = true;
    cbPreferencesStyle.Location = new System.Drawing.Point(7, 20);
    cbPreferencesStyle.Name = "cbPreferencesStyle";
    cbPreferencesStyle.Size = new System.Drawing.Size(136, 17);
    cbPreferencesStyle.TabIndex = 0;
    cbPreferencesStyle.Text = "RESET PREFERENCES?";
    cbPreferencesStyle.UseVisualStyleBackColor = true;
    cbPreferencesStyle.CheckedChanged += new System.EventHandler(cbPreferencesStyle_CheckedChanged);
    //
    // ResetUiForm
    //
    AcceptButton = btnOk;
    AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
    CancelButton = btnCancel;
    ClientSize = new System.Drawing.Size(476, 331);
    Controls.Add(gbPreferences);
    Controls.Add(gbLayout);
    Controls.Add(btnCancel);
    Controls.Add(btnOk);
    MaximizeBox = false;
    MaximumSize = new System.Drawing.Size(1024, 450);
    MinimizeBox = false;
    MinimumSize = new System.Drawing.Size(492, 370);
    Name = "ResetUiForm";
    ShowInTaskbar = false;
    SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    Load += new System.EventHandler(ResetUiForm_Load);
    gbLayout.ResumeLayout(false);
    gbLayout.PerformLayout();
    gbPreferences.ResumeLayout(false);
    gbPreferences.PerformLayout();
    ResumeLayout(false);
  }
}
