namespace ObreRel.C3D.ProjectExplorer
{

    partial class PreferencesStyleForm
    {
        void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesStyleForm));
            gbObjectSetSettings.Controls.Add(cbPersistentGlobalTableStyle);
            gbObjectSetSettings.Controls.Add(cbPersistentGlobalReportStyle);
            gbObjectSetSettings.Location = new System.Drawing.Point(2, 2);
            gbObjectSetSettings.Margin = new System.Windows.Forms.Padding(2);
            gbObjectSetSettings.Name = "gbObjectSetSettings";
            gbObjectSetSettings.Padding = new System.Windows.Forms.Padding(2);
            tplReportOptions.SetRowSpan(gbObjectSetSettings, 3);
            gbObjectSetSettings.Size = new System.Drawing.Size(361, 479);
            gbObjectSetSettings.TabIndex = 0;
            gbObjectSetSettings.TabStop = false;
            gbObjectSetSettings.Text = "OBJECT SET SETTINGS";
            // 
            // btnEditGlobalReportStyle
            // 
            btnEditGlobalReportStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnEditGlobalReportStyle.Location = new System.Drawing.Point(8, 59);
            btnEditGlobalReportStyle.Name = "btnEditGlobalReportStyle";
            btnEditGlobalReportStyle.Size = new System.Drawing.Size(348, 21);
            btnEditGlobalReportStyle.TabIndex = 1;
            btnEditGlobalReportStyle.Text = "EDIT GLOBAL REPORT STYLE...";
            btnEditGlobalReportStyle.UseVisualStyleBackColor = true;
            btnEditGlobalReportStyle.Click += new System.EventHandler(btnEditGlobalReportStyle_Click);
            // 
            // cbObjectSetFileNameTemplate
            // 
            cbObjectSetFileNameTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbObjectSetFileNameTemplate.FormattingEnabled = true;
            cbObjectSetFileNameTemplate.Location = new System.Drawing.Point(8, 117);
            cbObjectSetFileNameTemplate.Name = "cbObjectSetFileNameTemplate";
            cbObjectSetFileNameTemplate.Size = new System.Drawing.Size(348, 21);
            cbObjectSetFileNameTemplate.TabIndex = 3;
            // 
            // btnEditGlobalTableStyle
            // 
            btnEditGlobalTableStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnEditGlobalTableStyle.Location = new System.Drawing.Point(8, 198);
            btnEditGlobalTableStyle.Name = "btnEditGlobalTableStyle";
            btnEditGlobalTableStyle.Size = new System.Drawing.Size(348, 21);
            btnEditGlobalTableStyle.TabIndex = 5;
            btnEditGlobalTableStyle.Text = "EDIT GLOBAL TABLE STYLE...";
            btnEditGlobalTableStyle.UseVisualStyleBackColor = true;
            btnEditGlobalTableStyle.Click += new System.EventHandler(btnEditGlobalTableStyle_Click);
            // 
            // cbObjectSetTitleCellTextTemplate
            // 
            cbObjectSetTitleCellTextTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbObjectSetTitleCellTextTemplate.FormattingEnabled = true;
            cbObjectSetTitleCellTextTemplate.Location = new System.Drawing.Point(8, 256);
            cbObjectSetTitleCellTextTemplate.Name = "cbObjectSetTitleCellTextTemplate";
            cbObjectSetTitleCellTextTemplate.Size = new System.Drawing.Size(348, 21);
            cbObjectSetTitleCellTextTemplate.TabIndex = 7;
            // 
            // cbObjectSetAction
            // 
            cbObjectSetAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbObjectSetAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbObjectSetAction.FormattingEnabled = true;
            cbObjectSetAction.Location = new System.Drawing.Point(8, 314);
            cbObjectSetAction.Name = "cbObjectSetAction";
            cbObjectSetAction.Size = new System.Drawing.Size(348, 21);
            cbObjectSetAction.TabIndex = 9;
            // 
            // lbObjectSetOutputFileType
            // 
            lbObjectSetOutputFileType.AutoSize = true;
            lbObjectSetOutputFileType.Location = new System.Drawing.Point(5, 295);
            lbObjectSetOutputFileType.Margin = new System.Windows.Forms.Padding(2, 15, 2, 3);
            lbObjectSetOutputFileType.Name = "lbObjectSetOutputFileType";
            lbObjectSetOutputFileType.Size = new System.Drawing.Size(145, 13);
            lbObjectSetOutputFileType.TabIndex = 8;
            lbObjectSetOutputFileType.Text = "DEFAULT OUTPUT FILE TYPE:";
            // 
            // lbObjectSetTitleCellText
            // 
            lbObjectSetTitleCellText.AutoSize = true;
            lbObjectSetTitleCellText.Location = new System.Drawing.Point(5, 237);
            lbObjectSetTitleCellText.Margin = new System.Windows.Forms.Padding(2, 15, 2, 3);
            lbObjectSetTitleCellText.Name = "lbObjectSetTitleCellText";
            lbObjectSetTitleCellText.Size = new System.Drawing.Size(183, 13);
            lbObjectSetTitleCellText.TabIndex = 6;
            lbObjectSetTitleCellText.Text = "DEFAULT TITLE CELL TEXT TEMPLATE:";
            // 
            // lbObjectSetOutputFileName
            // 
            lbObjectSetOutputFileName.AutoSize = true;
            lbObjectSetOutputFileName.Location = new System.Drawing.Point(5, 98);
            lbObjectSetOutputFileName.Margin = new System.Windows.Forms.Padding(2, 15, 2, 3);
            lbObjectSetOutputFileName.Name = "lbObjectSetOutputFileName";
            lbObjectSetOutputFileName.Size = new System.Drawing.Size(206, 13);
            lbObjectSetOutputFileName.TabIndex = 2;
            lbObjectSetOutputFileName.Text = "DEFAULT OUTPUT FILE NAME TEMPLATE:";
            // 
            // cbPersistentGlobalTableStyle
            // 
            cbPersistentGlobalTableStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbPersistentGlobalTableStyle.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            cbPersistentGlobalTableStyle.Location = new System.Drawing.Point(8, 158);
            cbPersistentGlobalTableStyle.Margin = new System.Windows.Forms.Padding(2, 17, 2, 3);
            cbPersistentGlobalTableStyle.Name = "cbPersistentGlobalTableStyle";
            cbPersistentGlobalTableStyle.Size = new System.Drawing.Size(346, 34);
            cbPersistentGlobalTableStyle.TabIndex = 4;
            cbPersistentGlobalTableStyle.Text = "USE PERSISTENT GLOBAL TABLE STYLE FOR OBJECT SETS";
            cbPersistentGlobalTableStyle.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            cbPersistentGlobalTableStyle.UseVisualStyleBackColor = true;
            // 
            // cbPersistentGlobalReportStyle
            // 
            cbPersistentGlobalReportStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbPersistentGlobalReportStyle.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            cbPersistentGlobalReportStyle.Location = new System.Drawing.Point(8, 19);
            cbPersistentGlobalReportStyle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 3);
            cbPersistentGlobalReportStyle.Name = "cbPersistentGlobalReportStyle";
            cbPersistentGlobalReportStyle.Size = new System.Drawing.Size(348, 34);
            cbPersistentGlobalReportStyle.TabIndex = 0;
            cbPersistentGlobalReportStyle.Text = "USE PERSISTENT GLOBAL REPORT STYLE FOR OBJECT SETS";
            cbPersistentGlobalReportStyle.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            cbPersistentGlobalReportStyle.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnHelp.Location = new System.Drawing.Point(673, 547);
            btnHelp.Margin = new System.Windows.Forms.Padding(2);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(80, 23);
            btnHelp.TabIndex = 3;
            btnHelp.Text = "HELP";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += new System.EventHandler(btnHelp_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = "xmpp";
            openFileDialog1.Filter = "PREFERENCES STYLES (*.XMPP)|*.XMPP";
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "xmpp";
            saveFileDialog1.Filter = "PREFERENCES STYLES (*.XMPP)|*.XMPP";
            saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialog1_FileOk);
            // 
            // toolStrip1
            // 
            toolStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnNewPreferencesFile, btnOpenPreferencesFile, btnSavePreferencesFile, toolStripSeparator1 });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new System.Windows.Forms.Padding(10, 0, 1, 0);
            toolStrip1.Size = new System.Drawing.Size(764, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // btnNewPreferencesFile
            // 
            btnNewPreferencesFile.DoubleClickEnabled = true;
            btnNewPreferencesFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnNewPreferencesFile.Name = "btnNewPreferencesFile";
            btnNewPreferencesFile.Size = new System.Drawing.Size(36, 22);
            btnNewPreferencesFile.Text = "NEW";
            btnNewPreferencesFile.Click += new System.EventHandler(btnNewPreferencesFile_Click);
            // 
            // btnOpenPreferencesFile
            // 
            btnOpenPreferencesFile.DoubleClickEnabled = true;
            btnOpenPreferencesFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnOpenPreferencesFile.Name = "btnOpenPreferencesFile";
            btnOpenPreferencesFile.Size = new System.Drawing.Size(40, 22);
            btnOpenPreferencesFile.Text = "OPEN";
            btnOpenPreferencesFile.Click += new System.EventHandler(btnOpenPreferencesFile_Click);
            // 
            // btnSavePreferencesFile
            // 
            btnSavePreferencesFile.DoubleClickEnabled = true;
            btnSavePreferencesFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSavePreferencesFile.Name = "btnSavePreferencesFile";
            btnSavePreferencesFile.Size = new System.Drawing.Size(36, 22);
            btnSavePreferencesFile.Text = "SAVE";
            btnSavePreferencesFile.Click += new System.EventHandler(btnSavePreferencesFile_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PreferencesStyleForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(764, 586);
            Controls.Add(toolStrip1);
            Controls.Add(btnHelp);
            Controls.Add(tCtrlPreferences);
            Controls.Add(btnReset);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(1280, 680);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(780, 625);
            Name = "PreferencesStyleForm";
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "PREFERENCES FORM";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(preferencesForm_FormClosing);
            Load += new System.EventHandler(preferencesForm_Load);
            tCtrlPreferences.ResumeLayout(false);
            tPageGeneral.ResumeLayout(false);
            gbCategories.ResumeLayout(false);
            gbCategories.PerformLayout();
            gbAutoCADBlockOptions.ResumeLayout(false);
            gbAutoCADBlockOptions.PerformLayout();
            gbFontOptions.ResumeLayout(false);
            gbFontOptions.PerformLayout();
            gbGeneralOptions.ResumeLayout(false);
            gbGeneralOptions.PerformLayout();
            tPageAlignments.ResumeLayout(false);
            gbProfileView.ResumeLayout(false);
            gbProfileView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmPvGridIntervalX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmPvGridIntervalZ).EndInit();
            tPageAssemblies.ResumeLayout(false);
            gbAssemblyView.ResumeLayout(false);
            gbAssemblyView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmAvGridIntervalX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmAvGridIntervalZ).EndInit();
            tPageBaseSubassemblies.ResumeLayout(false);
            gbSubassemblyView.ResumeLayout(false);
            gbSubassemblyView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmUvGridIntervalX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmUvGridIntervalZ).EndInit();
            tPageCorridors.ResumeLayout(false);
            gbCorridorView.ResumeLayout(false);
            gbCorridorView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmCvGridIntervalX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmCvGridIntervalZ).EndInit();
            tPageFeatureLines.ResumeLayout(false);
            gbFeatureLineView.ResumeLayout(false);
            gbFeatureLineView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmFvGridIntervalX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmFvGridIntervalZ).EndInit();
            tPagePipeNetworks.ResumeLayout(false);
            gbNetworkView.ResumeLayout(false);
            gbNetworkView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmNvGridIntervalX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmNvGridIntervalZ).EndInit();
            tPagePressureNetworks.ResumeLayout(false);
            gbPressureNetworkView.ResumeLayout(false);
            gbPressureNetworkView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmRvGridIntervalX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmRvGridIntervalZ).EndInit();
            tPageSampleLineGroups.ResumeLayout(false);
            gbSectionView.ResumeLayout(false);
            gbSectionView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nmSvGridIntervalX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmSvGridIntervalZ).EndInit();
            tPageReports.ResumeLayout(false);
            tplReportOptions.ResumeLayout(false);
            gbReportVersionOptions.ResumeLayout(false);
            gbReportVersionOptions.PerformLayout();
            gbQuickTableSettings.ResumeLayout(false);
            gbQuickTableSettings.PerformLayout();
            gbQuickReportSettings.ResumeLayout(false);
            gbQuickReportSettings.PerformLayout();
            gbObjectSetSettings.ResumeLayout(false);
            gbObjectSetSettings.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
