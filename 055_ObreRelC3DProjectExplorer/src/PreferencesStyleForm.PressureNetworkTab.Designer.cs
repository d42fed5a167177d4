namespace ObreRel.C3D.ProjectExplorer
{
    partial class PreferencesStyleForm
    {
        private void InitializeComponentPart5()
        {
            this.gbNetworkView.Controls.Add(this.btnNvSecondaryPartColor);
            this.gbNetworkView.Controls.Add(this.lbNvSecondaryPartColor);
            this.gbNetworkView.Controls.Add(this.btnNvGridLinesColor);
            this.gbNetworkView.Controls.Add(this.lbNvCoverZoneFillColor);
            this.gbNetworkView.Controls.Add(this.btnNvAxisLineColor);
            this.gbNetworkView.Controls.Add(this.lbNvPrimaryPartColor);
            this.gbNetworkView.Controls.Add(this.btnNvCentrelinesColor);
            this.gbNetworkView.Controls.Add(this.lbNvBackgroundColor);
            this.gbNetworkView.Controls.Add(this.btnNvReferenceSurfaceColor);
            this.gbNetworkView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbNetworkView.Location = new System.Drawing.Point(2, 2);
            this.gbNetworkView.Margin = new System.Windows.Forms.Padding(2);
            this.gbNetworkView.Name = "gbNetworkView";
            this.gbNetworkView.Padding = new System.Windows.Forms.Padding(2);
            this.gbNetworkView.Size = new System.Drawing.Size(730, 483);
            this.gbNetworkView.TabIndex = 0;
            this.gbNetworkView.TabStop = false;
            this.gbNetworkView.Text = "PIPE NETWORK VIEW";
            // 
            // lbNvHighlightSymbolColor
            // 
            this.lbNvHighlightSymbolColor.AutoSize = true;
            this.lbNvHighlightSymbolColor.Location = new System.Drawing.Point(4, 201);
            this.lbNvHighlightSymbolColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvHighlightSymbolColor.Name = "lbNvHighlightSymbolColor";
            this.lbNvHighlightSymbolColor.Size = new System.Drawing.Size(148, 13);
            this.lbNvHighlightSymbolColor.TabIndex = 22;
            this.lbNvHighlightSymbolColor.Text = "HIGHLIGHT SYMBOL COLOR";
            // 
            // btnNvHighlightSymbolColor
            // 
            this.btnNvHighlightSymbolColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvHighlightSymbolColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvHighlightSymbolColor.Location = new System.Drawing.Point(310, 200);
            this.btnNvHighlightSymbolColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvHighlightSymbolColor.Name = "btnNvHighlightSymbolColor";
            this.btnNvHighlightSymbolColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvHighlightSymbolColor.TabIndex = 23;
            this.btnNvHighlightSymbolColor.UseVisualStyleBackColor = true;
            this.btnNvHighlightSymbolColor.Click += new System.EventHandler(this.btnNvHighlightSymbolColor_Click);
            // 
            // lbNvComparedSurfaceColor
            // 
            this.lbNvComparedSurfaceColor.AutoSize = true;
            this.lbNvComparedSurfaceColor.Location = new System.Drawing.Point(4, 161);
            this.lbNvComparedSurfaceColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvComparedSurfaceColor.Name = "lbNvComparedSurfaceColor";
            this.lbNvComparedSurfaceColor.Size = new System.Drawing.Size(147, 13);
            this.lbNvComparedSurfaceColor.TabIndex = 17;
            this.lbNvComparedSurfaceColor.Text = "COMPARED OBJECT COLOR";
            // 
            // btnNvComparedSurfaceColor
            // 
            this.btnNvComparedSurfaceColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvComparedSurfaceColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvComparedSurfaceColor.Location = new System.Drawing.Point(310, 160);
            this.btnNvComparedSurfaceColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvComparedSurfaceColor.Name = "btnNvComparedSurfaceColor";
            this.btnNvComparedSurfaceColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvComparedSurfaceColor.TabIndex = 18;
            this.btnNvComparedSurfaceColor.UseVisualStyleBackColor = true;
            this.btnNvComparedSurfaceColor.Click += new System.EventHandler(this.btnNvComparedSurfaceColor_Click);
            // 
            // cbLockPipeNetworkView
            // 
            this.cbLockPipeNetworkView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbLockPipeNetworkView.AutoSize = true;
            this.cbLockPipeNetworkView.Location = new System.Drawing.Point(4, 462);
            this.cbLockPipeNetworkView.Margin = new System.Windows.Forms.Padding(2);
            this.cbLockPipeNetworkView.Name = "cbLockPipeNetworkView";
            this.cbLockPipeNetworkView.Size = new System.Drawing.Size(254, 17);
            this.cbLockPipeNetworkView.TabIndex = 31;
            this.cbLockPipeNetworkView.Text = "LOCK PIPE NETWORK VIEW TO SELECTED PIPE";
            this.cbLockPipeNetworkView.UseVisualStyleBackColor = true;
            // 
            // cbNvVerticalExaggeration
            // 
            this.cbNvVerticalExaggeration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNvVerticalExaggeration.FormattingEnabled = true;
            this.cbNvVerticalExaggeration.Location = new System.Drawing.Point(310, 250);
            this.cbNvVerticalExaggeration.Margin = new System.Windows.Forms.Padding(2, 12, 2, 6);
            this.cbNvVerticalExaggeration.Name = "cbNvVerticalExaggeration";
            this.cbNvVerticalExaggeration.Size = new System.Drawing.Size(109, 21);
            this.cbNvVerticalExaggeration.TabIndex = 28;
            this.cbNvVerticalExaggeration.TextChanged += new System.EventHandler(this.cbNvVerticalExaggeration_TextChanged);
            // 
            // lbNvVerticalExaggeration
            // 
            this.lbNvVerticalExaggeration.AutoSize = true;
            this.lbNvVerticalExaggeration.Location = new System.Drawing.Point(4, 253);
            this.lbNvVerticalExaggeration.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvVerticalExaggeration.Name = "lbNvVerticalExaggeration";
            this.lbNvVerticalExaggeration.Size = new System.Drawing.Size(139, 13);
            this.lbNvVerticalExaggeration.TabIndex = 27;
            this.lbNvVerticalExaggeration.Text = "VERTICAL EXAGGERATION:";
            // 
            // nmNvGridIntervalX
            // 
            this.nmNvGridIntervalX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmNvGridIntervalX.Location = new System.Drawing.Point(310, 279);
            this.nmNvGridIntervalX.Margin = new System.Windows.Forms.Padding(2);
            this.nmNvGridIntervalX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmNvGridIntervalX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmNvGridIntervalX.Name = "nmNvGridIntervalX";
            this.nmNvGridIntervalX.Size = new System.Drawing.Size(109, 22);
            this.nmNvGridIntervalX.TabIndex = 30;
            this.nmNvGridIntervalX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmNvGridIntervalX.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmNvGridIntervalX.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmNvGridIntervalX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmNvGridIntervalX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmNvGridIntervalZ
            // 
            this.nmNvGridIntervalZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmNvGridIntervalZ.Location = new System.Drawing.Point(310, 305);
            this.nmNvGridIntervalZ.Margin = new System.Windows.Forms.Padding(2);
            this.nmNvGridIntervalZ.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmNvGridIntervalZ.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmNvGridIntervalZ.Name = "nmNvGridIntervalZ";
            this.nmNvGridIntervalZ.Size = new System.Drawing.Size(109, 22);
            this.nmNvGridIntervalZ.TabIndex = 32;
            this.nmNvGridIntervalZ.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmNvGridIntervalZ.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmNvGridIntervalZ.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmNvGridIntervalZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmNvGridIntervalZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbNvGridIntervalX
            // 
            this.lbNvGridIntervalX.AutoSize = true;
            this.lbNvGridIntervalX.Location = new System.Drawing.Point(4, 281);
            this.lbNvGridIntervalX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvGridIntervalX.Name = "lbNvGridIntervalX";
            this.lbNvGridIntervalX.Size = new System.Drawing.Size(95, 13);
            this.lbNvGridIntervalX.TabIndex = 29;
            this.lbNvGridIntervalX.Text = "GRID INTERVAL X:";
            // 
            // lbNvGridIntervalZ
            // 
            this.lbNvGridIntervalZ.AutoSize = true;
            this.lbNvGridIntervalZ.Location = new System.Drawing.Point(4, 307);
            this.lbNvGridIntervalZ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvGridIntervalZ.Name = "lbNvGridIntervalZ";
            this.lbNvGridIntervalZ.Size = new System.Drawing.Size(95, 13);
            this.lbNvGridIntervalZ.TabIndex = 31;
            this.lbNvGridIntervalZ.Text = "GRID INTERVAL Z:";
            // 
            // lbNvTextColor
            // 
            this.lbNvTextColor.AutoSize = true;
            this.lbNvTextColor.Location = new System.Drawing.Point(4, 221);
            this.lbNvTextColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvTextColor.Name = "lbNvTextColor";
            this.lbNvTextColor.Size = new System.Drawing.Size(69, 13);
            this.lbNvTextColor.TabIndex = 24;
            this.lbNvTextColor.Text = "TEXT COLOR";
            // 
            // cbNvShowGrid
            // 
            this.cbNvShowGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNvShowGrid.Location = new System.Drawing.Point(330, 100);
            this.cbNvShowGrid.Margin = new System.Windows.Forms.Padding(2);
            this.cbNvShowGrid.Name = "cbNvShowGrid";
            this.cbNvShowGrid.Size = new System.Drawing.Size(396, 17);
            this.cbNvShowGrid.TabIndex = 11;
            this.cbNvShowGrid.Text = "SHOW GRID LINES";
            this.cbNvShowGrid.UseVisualStyleBackColor = true;
            // 
            // cbNvShowGradient
            // 
            this.cbNvShowGradient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNvShowGradient.Location = new System.Drawing.Point(330, 80);
            this.cbNvShowGradient.Margin = new System.Windows.Forms.Padding(2);
            this.cbNvShowGradient.Name = "cbNvShowGradient";
            this.cbNvShowGradient.Size = new System.Drawing.Size(396, 17);
            this.cbNvShowGradient.TabIndex = 8;
            this.cbNvShowGradient.Text = "SHOW COVER ZONE";
            this.cbNvShowGradient.UseVisualStyleBackColor = true;
            // 
            // btnNvTextColor
            // 
            this.btnNvTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvTextColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvTextColor.Location = new System.Drawing.Point(310, 220);
            this.btnNvTextColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvTextColor.Name = "btnNvTextColor";
            this.btnNvTextColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvTextColor.TabIndex = 25;
            this.btnNvTextColor.UseVisualStyleBackColor = true;
            this.btnNvTextColor.Click += new System.EventHandler(this.btnNvTextColor_Click);
            // 
            // cbNvShowTicks
            // 
            this.cbNvShowTicks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNvShowTicks.Location = new System.Drawing.Point(330, 180);
            this.cbNvShowTicks.Margin = new System.Windows.Forms.Padding(2);
            this.cbNvShowTicks.Name = "cbNvShowTicks";
            this.cbNvShowTicks.Size = new System.Drawing.Size(396, 17);
            this.cbNvShowTicks.TabIndex = 21;
            this.cbNvShowTicks.Text = "SHOW TICKS";
            this.cbNvShowTicks.UseVisualStyleBackColor = true;
            // 
            // cbNvShowText
            // 
            this.cbNvShowText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNvShowText.Location = new System.Drawing.Point(330, 220);
            this.cbNvShowText.Margin = new System.Windows.Forms.Padding(2);
            this.cbNvShowText.Name = "cbNvShowText";
            this.cbNvShowText.Size = new System.Drawing.Size(396, 17);
            this.cbNvShowText.TabIndex = 26;
            this.cbNvShowText.Text = "SHOW LABELS";
            this.cbNvShowText.UseVisualStyleBackColor = true;
            // 
            // cbNvShowAxis
            // 
            this.cbNvShowAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNvShowAxis.Location = new System.Drawing.Point(330, 120);
            this.cbNvShowAxis.Margin = new System.Windows.Forms.Padding(2);
            this.cbNvShowAxis.Name = "cbNvShowAxis";
            this.cbNvShowAxis.Size = new System.Drawing.Size(396, 17);
            this.cbNvShowAxis.TabIndex = 14;
            this.cbNvShowAxis.Text = "SHOW AXIS LINES";
            this.cbNvShowAxis.UseVisualStyleBackColor = true;
            // 
            // lbNvCenterlinesColor
            // 
            this.lbNvCenterlinesColor.AutoSize = true;
            this.lbNvCenterlinesColor.Location = new System.Drawing.Point(4, 181);
            this.lbNvCenterlinesColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvCenterlinesColor.Name = "lbNvCenterlinesColor";
            this.lbNvCenterlinesColor.Size = new System.Drawing.Size(114, 13);
            this.lbNvCenterlinesColor.TabIndex = 19;
            this.lbNvCenterlinesColor.Text = "CENTERLINES COLOR";
            // 
            // lbNvReferenceSurfaceColor
            // 
            this.lbNvReferenceSurfaceColor.AutoSize = true;
            this.lbNvReferenceSurfaceColor.Location = new System.Drawing.Point(4, 141);
            this.lbNvReferenceSurfaceColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvReferenceSurfaceColor.Name = "lbNvReferenceSurfaceColor";
            this.lbNvReferenceSurfaceColor.Size = new System.Drawing.Size(155, 13);
            this.lbNvReferenceSurfaceColor.TabIndex = 15;
            this.lbNvReferenceSurfaceColor.Text = "REFERENCE SURFACE COLOR";
            // 
            // btnNvBackgroundColor
            // 
            this.btnNvBackgroundColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvBackgroundColor.BackColor = System.Drawing.Color.Transparent;
            this.btnNvBackgroundColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvBackgroundColor.Location = new System.Drawing.Point(310, 20);
            this.btnNvBackgroundColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvBackgroundColor.Name = "btnNvBackgroundColor";
            this.btnNvBackgroundColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvBackgroundColor.TabIndex = 1;
            this.btnNvBackgroundColor.UseVisualStyleBackColor = false;
            this.btnNvBackgroundColor.Click += new System.EventHandler(this.btnNvBackgroundColor_Click);
            // 
            // btnNvPrimaryPartColor
            // 
            this.btnNvPrimaryPartColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvPrimaryPartColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvPrimaryPartColor.Location = new System.Drawing.Point(310, 40);
            this.btnNvPrimaryPartColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvPrimaryPartColor.Name = "btnNvPrimaryPartColor";
            this.btnNvPrimaryPartColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvPrimaryPartColor.TabIndex = 3;
            this.btnNvPrimaryPartColor.UseVisualStyleBackColor = true;
            this.btnNvPrimaryPartColor.Click += new System.EventHandler(this.btnNvPrimaryProfileColor_Click);
            // 
            // lbNvAxisLineColor
            // 
            this.lbNvAxisLineColor.AutoSize = true;
            this.lbNvAxisLineColor.Location = new System.Drawing.Point(4, 121);
            this.lbNvAxisLineColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvAxisLineColor.Name = "lbNvAxisLineColor";
            this.lbNvAxisLineColor.Size = new System.Drawing.Size(94, 13);
            this.lbNvAxisLineColor.TabIndex = 12;
            this.lbNvAxisLineColor.Text = "AXIS LINE COLOR";
            // 
            // btnNvCoverZoneColor
            // 
            this.btnNvCoverZoneColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvCoverZoneColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvCoverZoneColor.Location = new System.Drawing.Point(310, 80);
            this.btnNvCoverZoneColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvCoverZoneColor.Name = "btnNvCoverZoneColor";
            this.btnNvCoverZoneColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvCoverZoneColor.TabIndex = 7;
            this.btnNvCoverZoneColor.UseVisualStyleBackColor = true;
            this.btnNvCoverZoneColor.Click += new System.EventHandler(this.btnNvPrimaryOrdinatesColor_Click);
            // 
            // lbNvGridLinesColor
            // 
            this.lbNvGridLinesColor.AutoSize = true;
            this.lbNvGridLinesColor.Location = new System.Drawing.Point(4, 101);
            this.lbNvGridLinesColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvGridLinesColor.Name = "lbNvGridLinesColor";
            this.lbNvGridLinesColor.Size = new System.Drawing.Size(73, 13);
            this.lbNvGridLinesColor.TabIndex = 9;
            this.lbNvGridLinesColor.Text = "GRID COLOR";
            // 
            // btnNvSecondaryPartColor
            // 
            this.btnNvSecondaryPartColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvSecondaryPartColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvSecondaryPartColor.Location = new System.Drawing.Point(310, 60);
            this.btnNvSecondaryPartColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvSecondaryPartColor.Name = "btnNvSecondaryPartColor";
            this.btnNvSecondaryPartColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvSecondaryPartColor.TabIndex = 5;
            this.btnNvSecondaryPartColor.UseVisualStyleBackColor = true;
            this.btnNvSecondaryPartColor.Click += new System.EventHandler(this.btnNvSecondaryProfileColor_Click);
            // 
            // lbNvSecondaryPartColor
            // 
            this.lbNvSecondaryPartColor.AutoSize = true;
            this.lbNvSecondaryPartColor.Location = new System.Drawing.Point(4, 61);
            this.lbNvSecondaryPartColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvSecondaryPartColor.Name = "lbNvSecondaryPartColor";
            this.lbNvSecondaryPartColor.Size = new System.Drawing.Size(135, 13);
            this.lbNvSecondaryPartColor.TabIndex = 4;
            this.lbNvSecondaryPartColor.Text = "SECONDARY LINE COLOR";
            // 
            // btnNvGridLinesColor
            // 
            this.btnNvGridLinesColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvGridLinesColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvGridLinesColor.Location = new System.Drawing.Point(310, 100);
            this.btnNvGridLinesColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvGridLinesColor.Name = "btnNvGridLinesColor";
            this.btnNvGridLinesColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvGridLinesColor.TabIndex = 10;
            this.btnNvGridLinesColor.UseVisualStyleBackColor = true;
            this.btnNvGridLinesColor.Click += new System.EventHandler(this.btnNvGridLinesColor_Click);
            // 
            // lbNvCoverZoneFillColor
            // 
            this.lbNvCoverZoneFillColor.AutoSize = true;
            this.lbNvCoverZoneFillColor.Location = new System.Drawing.Point(4, 81);
            this.lbNvCoverZoneFillColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvCoverZoneFillColor.Name = "lbNvCoverZoneFillColor";
            this.lbNvCoverZoneFillColor.Size = new System.Drawing.Size(115, 13);
            this.lbNvCoverZoneFillColor.TabIndex = 6;
            this.lbNvCoverZoneFillColor.Text = "COVER ZONE COLOR";
            // 
            // btnNvAxisLineColor
            // 
            this.btnNvAxisLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvAxisLineColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvAxisLineColor.Location = new System.Drawing.Point(310, 120);
            this.btnNvAxisLineColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvAxisLineColor.Name = "btnNvAxisLineColor";
            this.btnNvAxisLineColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvAxisLineColor.TabIndex = 13;
            this.btnNvAxisLineColor.UseVisualStyleBackColor = true;
            this.btnNvAxisLineColor.Click += new System.EventHandler(this.btnNvAxisLineColor_Click);
            // 
            // lbNvPrimaryPartColor
            // 
            this.lbNvPrimaryPartColor.AutoSize = true;
            this.lbNvPrimaryPartColor.Location = new System.Drawing.Point(4, 41);
            this.lbNvPrimaryPartColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvPrimaryPartColor.Name = "lbNvPrimaryPartColor";
            this.lbNvPrimaryPartColor.Size = new System.Drawing.Size(117, 13);
            this.lbNvPrimaryPartColor.TabIndex = 2;
            this.lbNvPrimaryPartColor.Text = "PRIMARY LINE COLOR";
            // 
            // btnNvCentrelinesColor
            // 
            this.btnNvCentrelinesColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvCentrelinesColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvCentrelinesColor.Location = new System.Drawing.Point(310, 180);
            this.btnNvCentrelinesColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvCentrelinesColor.Name = "btnNvCentrelinesColor";
            this.btnNvCentrelinesColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvCentrelinesColor.TabIndex = 20;
            this.btnNvCentrelinesColor.UseVisualStyleBackColor = true;
            this.btnNvCentrelinesColor.Click += new System.EventHandler(this.btnNvTickLinesColor_Click);
            // 
            // lbNvBackgroundColor
            // 
            this.lbNvBackgroundColor.AutoSize = true;
            this.lbNvBackgroundColor.Location = new System.Drawing.Point(4, 21);
            this.lbNvBackgroundColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNvBackgroundColor.Name = "lbNvBackgroundColor";
            this.lbNvBackgroundColor.Size = new System.Drawing.Size(122, 13);
            this.lbNvBackgroundColor.TabIndex = 0;
            this.lbNvBackgroundColor.Text = "BACKGROUND COLOR";
            // 
            // btnNvReferenceSurfaceColor
            // 
            this.btnNvReferenceSurfaceColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNvReferenceSurfaceColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNvReferenceSurfaceColor.Location = new System.Drawing.Point(310, 140);
            this.btnNvReferenceSurfaceColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnNvReferenceSurfaceColor.Name = "btnNvReferenceSurfaceColor";
            this.btnNvReferenceSurfaceColor.Size = new System.Drawing.Size(16, 14);
            this.btnNvReferenceSurfaceColor.TabIndex = 16;
            this.btnNvReferenceSurfaceColor.UseVisualStyleBackColor = true;
            this.btnNvReferenceSurfaceColor.Click += new System.EventHandler(this.btnNvReferenceSurfaceColor_Click);
            // 
            // tPagePressureNetworks
            // 
            this.tPagePressureNetworks.Controls.Add(this.gbPressureNetworkView);
            this.tPagePressureNetworks.ImageIndex = 8;
            this.tPagePressureNetworks.Location = new System.Drawing.Point(4, 25);
            this.tPagePressureNetworks.Margin = new System.Windows.Forms.Padding(2);
            this.tPagePressureNetworks.Name = "tPagePressureNetworks";
            this.tPagePressureNetworks.Padding = new System.Windows.Forms.Padding(2);
            this.tPagePressureNetworks.Size = new System.Drawing.Size(734, 487);
            this.tPagePressureNetworks.TabIndex = 17;
            this.tPagePressureNetworks.Text = "PRESSURE NETWORK VIEW";
            this.tPagePressureNetworks.UseVisualStyleBackColor = true;
            // 
            // gbPressureNetworkView
            // 
            this.gbPressureNetworkView.Controls.Add(this.btnRvPipeRunProfileColor);
            this.gbPressureNetworkView.Controls.Add(this.cbRvShowPipeRunProfile);
            this.gbPressureNetworkView.Controls.Add(this.lbRvPipeRunProfileColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvHighlightSymbolColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvHighlightSymbolColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvComparedSurfaceColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvComparedSurfaceColor);
            this.gbPressureNetworkView.Controls.Add(this.cbRvVerticalExaggeration);
            this.gbPressureNetworkView.Controls.Add(this.lbRvVerticalExaggeration);
            this.gbPressureNetworkView.Controls.Add(this.nmRvGridIntervalX);
            this.gbPressureNetworkView.Controls.Add(this.nmRvGridIntervalZ);
            this.gbPressureNetworkView.Controls.Add(this.lbRvGridIntervalX);
            this.gbPressureNetworkView.Controls.Add(this.lbRvGridIntervalZ);
            this.gbPressureNetworkView.Controls.Add(this.lbRvTextColor);
            this.gbPressureNetworkView.Controls.Add(this.cbRvShowGrid);
            this.gbPressureNetworkView.Controls.Add(this.cbRvShowReferenceProfile);
            this.gbPressureNetworkView.Controls.Add(this.btnRvTextColor);
            this.gbPressureNetworkView.Controls.Add(this.cbRvShowTicks);
            this.gbPressureNetworkView.Controls.Add(this.cbRvShowText);
            this.gbPressureNetworkView.Controls.Add(this.cbRvShowAxis);
            this.gbPressureNetworkView.Controls.Add(this.lbRvCenterlinesColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvReferenceSurfaceColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvBackgroundColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvPrimaryPartColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvAxisLineColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvReferenceProfileColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvGridLinesColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvSecondaryPartColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvSecondaryPartColor);
            this.gbPressureNetworkView.Controls.Add(btnRvGridLinesColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvReferenceProfileColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvAxisLineColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvPrimaryPartColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvCentrelinesColor);
            this.gbPressureNetworkView.Controls.Add(this.lbRvBackgroundColor);
            this.gbPressureNetworkView.Controls.Add(this.btnRvReferenceSurfaceColor);
            this.gbPressureNetworkView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPressureNetworkView.Location = new System.Drawing.Point(2, 2);
            this.gbPressureNetworkView.Margin = new System.Windows.Forms.Padding(2);
            this.gbPressureNetworkView.Name = "gbPressureNetworkView";
            this.gbPressureNetworkView.Padding = new System.Windows.Forms.Padding(2);
            this.gbPressureNetworkView.Size = new System.Drawing.Size(730, 483);
            this.gbPressureNetworkView.TabIndex = 0;
            this.gbPressureNetworkView.TabStop = false;
            this.gbPressureNetworkView.Text = "PRESSURE NETWORK VIEW";
            // 
            // btnRvPipeRunProfileColor
            // 
            this.btnRvPipeRunProfileColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRvPipeRunProfileColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRvPipeRunProfileColor.Location = new System.Drawing.Point(310, 80);
            this.btnRvPipeRunProfileColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnRvPipeRunProfileColor.Name = "btnRvPipeRunProfileColor";
            this.btnRvPipeRunProfileColor.Size = new System.Drawing.Size(16, 14);
            this.btnRvPipeRunProfileColor.TabIndex = 7;
            this.btnRvPipeRunProfileColor.UseVisualStyleBackColor = true;
            this.btnRvPipeRunProfileColor.Click += new System.EventHandler(this.btnRvPipeRunProfileColor_Click);
            // 
            // cbRvShowPipeRunProfile
            // 
            this.cbRvShowPipeRunProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRvShowPipeRunProfile.Location = new System.Drawing.Point(330, 80);
            this.cbRvShowPipeRunProfile.Margin = new System.Windows.Forms.Padding(2);
            this.cbRvShowPipeRunProfile.Name = "cbRvShowPipeRunProfile";
            this.cbRvShowPipeRunProfile.Size = new System.Drawing.Size(396, 17);
            this.cbRvShowPipeRunProfile.TabIndex = 8;
            this.cbRvShowPipeRunProfile.Text = "SHOW PIPE RUN PROFILE";
            this.cbRvShowPipeRunProfile.UseVisualStyleBackColor = true;
            // 
            // lbRvPipeRunProfileColor
            // 
            this.lbRvPipeRunProfileColor.AutoSize = true;
            this.lbRvPipeRunProfileColor.Location = new System.Drawing.Point(4, 81);
            this.lbRvPipeRunProfileColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvPipeRunProfileColor.Name = "lbRvPipeRunProfileColor";
            this.lbRvPipeRunProfileColor.Size = new System.Drawing.Size(139, 13);
            this.lbRvPipeRunProfileColor.TabIndex = 6;
            this.lbRvPipeRunProfileColor.Text = "PIPE RUN PROFILE COLOR";
            // 
            // lbRvHighlightSymbolColor
            // 
            this.lbRvHighlightSymbolColor.AutoSize = true;
            this.lbRvHighlightSymbolColor.Location = new System.Drawing.Point(4, 221);
            this.lbRvHighlightSymbolColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvHighlightSymbolColor.Name = "lbRvHighlightSymbolColor";
            this.lbRvHighlightSymbolColor.Size = new System.Drawing.Size(148, 13);
            this.lbRvHighlightSymbolColor.TabIndex = 25;
            this.lbRvHighlightSymbolColor.Text = "HIGHLIGHT SYMBOL COLOR";
            // 
            // btnRvHighlightSymbolColor
            // 
            this.btnRvHighlightSymbolColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRvHighlightSymbolColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRvHighlightSymbolColor.Location = new System.Drawing.Point(310, 220);
            this.btnRvHighlightSymbolColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnRvHighlightSymbolColor.Name = "btnRvHighlightSymbolColor";
            this.btnRvHighlightSymbolColor.Size = new System.Drawing.Size(16, 14);
            this.btnRvHighlightSymbolColor.TabIndex = 26;
            this.btnRvHighlightSymbolColor.UseVisualStyleBackColor = true;
            this.btnRvHighlightSymbolColor.Click += new System.EventHandler(this.btnRvHighlightSymbolColor_Click);
            // 
            // lbRvComparedSurfaceColor
            // 
            this.lbRvComparedSurfaceColor.AutoSize = true;
            this.lbRvComparedSurfaceColor.Location = new System.Drawing.Point(4, 181);
            this.lbRvComparedSurfaceColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvComparedSurfaceColor.Name = "lbRvComparedSurfaceColor";
            this.lbRvComparedSurfaceColor.Size = new System.Drawing.Size(147, 13);
            this.lbRvComparedSurfaceColor.TabIndex = 20;
            this.lbRvComparedSurfaceColor.Text = "COMPARED OBJECT COLOR";
            // 
            // btnRvComparedSurfaceColor
            // 
            this.btnRvComparedSurfaceColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRvComparedSurfaceColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRvComparedSurfaceColor.Location = new System.Drawing.Point(310, 180);
            this.btnRvComparedSurfaceColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnRvComparedSurfaceColor.Name = "btnRvComparedSurfaceColor";
            this.btnRvComparedSurfaceColor.Size = new System.Drawing.Size(16, 14);
            this.btnRvComparedSurfaceColor.TabIndex = 21;
            this.btnRvComparedSurfaceColor.UseVisualStyleBackColor = true;
            this.btnRvComparedSurfaceColor.Click += new System.EventHandler(this.btnRvComparedSurfaceColor_Click);
            // 
            // cbRvVerticalExaggeration
            // 
            this.cbRvVerticalExaggeration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRvVerticalExaggeration.FormattingEnabled = true;
            this.cbRvVerticalExaggeration.Location = new System.Drawing.Point(310, 270);
            this.cbRvVerticalExaggeration.Margin = new System.Windows.Forms.Padding(2, 12, 2, 6);
            this.cbRvVerticalExaggeration.Name = "cbRvVerticalExaggeration";
            this.cbRvVerticalExaggeration.Size = new System.Drawing.Size(109, 21);
            this.cbRvVerticalExaggeration.TabIndex = 31;
            this.cbRvVerticalExaggeration.TextChanged += new System.EventHandler(this.cbRvVerticalExaggeration_TextChanged);
            // 
            // lbRvVerticalExaggeration
            // 
            this.lbRvVerticalExaggeration.AutoSize = true;
            this.lbRvVerticalExaggeration.Location = new System.Drawing.Point(4, 273);
            this.lbRvVerticalExaggeration.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvVerticalExaggeration.Name = "lbRvVerticalExaggeration";
            this.lbRvVerticalExaggeration.Size = new System.Drawing.Size(139, 13);
            this.lbRvVerticalExaggeration.TabIndex = 30;
            this.lbRvVerticalExaggeration.Text = "VERTICAL EXAGGERATION:";
            // 
            // nmRvGridIntervalX
            // 
            this.nmRvGridIntervalX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmRvGridIntervalX.Location = new System.Drawing.Point(310, 299);
            this.nmRvGridIntervalX.Margin = new System.Windows.Forms.Padding(2);
            this.nmRvGridIntervalX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmRvGridIntervalX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmRvGridIntervalX.Name = "nmRvGridIntervalX";
            this.nmRvGridIntervalX.Size = new System.Drawing.Size(109, 22);
            this.nmRvGridIntervalX.TabIndex = 33;
            this.nmRvGridIntervalX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmRvGridIntervalX.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmRvGridIntervalX.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmRvGridIntervalX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmRvGridIntervalX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmRvGridIntervalZ
            // 
            this.nmRvGridIntervalZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmRvGridIntervalZ.Location = new System.Drawing.Point(310, 325);
            this.nmRvGridIntervalZ.Margin = new System.Windows.Forms.Padding(2);
            this.nmRvGridIntervalZ.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmRvGridIntervalZ.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmRvGridIntervalZ.Name = "nmRvGridIntervalZ";
            this.nmRvGridIntervalZ.Size = new System.Drawing.Size(109, 22);
            this.nmRvGridIntervalZ.TabIndex = 35;
            this.nmRvGridIntervalZ.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmRvGridIntervalZ.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmRvGridIntervalZ.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmRvGridIntervalZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmRvGridIntervalZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbRvGridIntervalX
            // 
            this.lbRvGridIntervalX.AutoSize = true;
            this.lbRvGridIntervalX.Location = new System.Drawing.Point(4, 301);
            this.lbRvGridIntervalX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvGridIntervalX.Name = "lbRvGridIntervalX";
            this.lbRvGridIntervalX.Size = new System.Drawing.Size(95, 13);
            this.lbRvGridIntervalX.TabIndex = 32;
            this.lbRvGridIntervalX.Text = "GRID INTERVAL X:";
            // 
            // lbRvGridIntervalZ
            // 
            this.lbRvGridIntervalZ.AutoSize = true;
            this.lbRvGridIntervalZ.Location = new System.Drawing.Point(4, 327);
            this.lbRvGridIntervalZ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvGridIntervalZ.Name = "lbRvGridIntervalZ";
            this.lbRvGridIntervalZ.Size = new System.Drawing.Size(95, 13);
            this.lbRvGridIntervalZ.TabIndex = 34;
            this.lbRvGridIntervalZ.Text = "GRID INTERVAL Z:";
            // 
            // lbRvTextColor
            // 
            this.lbRvTextColor.AutoSize = true;
            this.lbRvTextColor.Location = new System.Drawing.Point(4, 241);
            this.lbRvTextColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvTextColor.Name = "lbRvTextColor";
            this.lbRvTextColor.Size = new System.Drawing.Size(69, 13);
            this.lbRvTextColor.TabIndex = 27;
            this.lbRvTextColor.Text = "TEXT COLOR";
            // 
            // cbRvShowGrid
            // 
            this.cbRvShowGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRvShowGrid.Location = new System.Drawing.Point(330, 120);
            this.cbRvShowGrid.Margin = new System.Windows.Forms.Padding(2);
            this.cbRvShowGrid.Name = "cbRvShowGrid";
            this.cbRvShowGrid.Size = new System.Drawing.Size(396, 17);
            this.cbRvShowGrid.TabIndex = 14;
            this.cbRvShowGrid.Text = "SHOW GRID LINES";
            this.cbRvShowGrid.UseVisualStyleBackColor = true;
            // 
            // cbRvShowReferenceProfile
            // 
            this.cbRvShowReferenceProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRvShowReferenceProfile.Location = new System.Drawing.Point(330, 100);
            this.cbRvShowReferenceProfile.Margin = new System.Windows.Forms.Padding(2);
            this.cbRvShowReferenceProfile.Name = "cbRvShowReferenceProfile";
            this.cbRvShowReferenceProfile.Size = new System.Drawing.Size(396, 17);
            this.cbRvShowReferenceProfile.TabIndex = 11;
            this.cbRvShowReferenceProfile.Text = "SHOW REFERENCE PROFILE";
            this.cbRvShowReferenceProfile.UseVisualStyleBackColor = true;
            // 
            // btnRvTextColor
            // 
            this.btnRvTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRvTextColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRvTextColor.Location = new System.Drawing.Point(310, 240);
            this.btnRvTextColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnRvTextColor.Name = "btnRvTextColor";
            this.btnRvTextColor.Size = new System.Drawing.Size(16, 14);
            this.btnRvTextColor.TabIndex = 28;
            this.btnRvTextColor.UseVisualStyleBackColor = true;
            this.btnRvTextColor.Click += new System.EventHandler(this.btnRvTextColor_Click);
            // 
            // cbRvShowTicks
            // 
            this.cbRvShowTicks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRvShowTicks.Location = new System.Drawing.Point(330, 200);
            this.cbRvShowTicks.Margin = new System.Windows.Forms.Padding(2);
            this.cbRvShowTicks.Name = "cbRvShowTicks";
            this.cbRvShowTicks.Size = new System.Drawing.Size(396, 17);
            this.cbRvShowTicks.TabIndex = 24;
            this.cbRvShowTicks.Text = "SHOW TICKS";
            this.cbRvShowTicks.UseVisualStyleBackColor = true;
            // 
            // cbRvShowText
            // 
            this.cbRvShowText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRvShowText.Location = new System.Drawing.Point(330, 240);
            this.cbRvShowText.Margin = new System.Windows.Forms.Padding(2);
            this.cbRvShowText.Name = "cbRvShowText";
            this.cbRvShowText.Size = new System.Drawing.Size(396, 17);
            this.cbRvShowText.TabIndex = 29;
            this.cbRvShowText.Text = "SHOW LABELS";
            this.cbRvShowText.UseVisualStyleBackColor = true;
            // 
            // cbRvShowAxis
            // 
            this.cbRvShowAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRvShowAxis.Location = new System.Drawing.Point(330, 140);
            this.cbRvShowAxis.Margin = new System.Windows.Forms.Padding(2);
            this.cbRvShowAxis.Name = "cbRvShowAxis";
            this.cbRvShowAxis.Size = new System.Drawing.Size(396, 17);
            this.cbRvShowAxis.TabIndex = 17;
            this.cbRvShowAxis.Text = "SHOW AXIS LINES";
            this.cbRvShowAxis.UseVisualStyleBackColor = true;
            // 
            // lbRvCenterlinesColor
            // 
            this.lbRvCenterlinesColor.AutoSize = true;
            this.lbRvCenterlinesColor.Location = new System.Drawing.Point(4, 201);
            this.lbRvCenterlinesColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvCenterlinesColor.Name = "lbRvCenterlinesColor";
            this.lbRvCenterlinesColor.Size = new System.Drawing.Size(114, 13);
            this.lbRvCenterlinesColor.TabIndex = 22;
            this.lbRvCenterlinesColor.Text = "CENTERLINES COLOR";
            // 
            // lbRvReferenceSurfaceColor
            // 
            this.lbRvReferenceSurfaceColor.AutoSize = true;
            this.lbRvReferenceSurfaceColor.Location = new System.Drawing.Point(4, 161);
            this.lbRvReferenceSurfaceColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvReferenceSurfaceColor.Name = "lbRvReferenceSurfaceColor";
            this.lbRvReferenceSurfaceColor.Size = new System.Drawing.Size(155, 13);
            this.lbRvReferenceSurfaceColor.TabIndex = 18;
            this.lbRvReferenceSurfaceColor.Text = "REFERENCE SURFACE COLOR";
            // 
            // btnRvBackgroundColor
            // 
            this.btnRvBackgroundColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRvBackgroundColor.BackColor = System.Drawing.Color.Transparent;
            this.btnRvBackgroundColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRvBackgroundColor.Location = new System.Drawing.Point(310, 20);
            this.btnRvBackgroundColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnRvBackgroundColor.Name = "btnRvBackgroundColor";
            this.btnRvBackgroundColor.Size = new System.Drawing.Size(16, 14);
            this.btnRvBackgroundColor.TabIndex = 1;
            this.btnRvBackgroundColor.UseVisualStyleBackColor = false;
            this.btnRvBackgroundColor.Click += new System.EventHandler(this.btnRvBackgroundColor_Click);
            // 
            // btnRvPrimaryPartColor
            // 
            this.btnRvPrimaryPartColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRvPrimaryPartColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRvPrimaryPartColor.Location = new System.Drawing.Point(310, 40);
            this.btnRvPrimaryPartColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnRvPrimaryPartColor.Name = "btnRvPrimaryPartColor";
            this.btnRvPrimaryPartColor.Size = new System.Drawing.Size(16, 14);
            this.btnRvPrimaryPartColor.TabIndex = 3;
            this.btnRvPrimaryPartColor.UseVisualStyleBackColor = true;
            this.btnRvPrimaryPartColor.Click += new System.EventHandler(this.btnRvPrimaryPartColor_Click);
            // 
            // lbRvAxisLineColor
            // 
            this.lbRvAxisLineColor.AutoSize = true;
            this.lbRvAxisLineColor.Location = new System.Drawing.Point(4, 141);
            this.lbRvAxisLineColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvAxisLineColor.Name = "lbRvAxisLineColor";
            this.lbRvAxisLineColor.Size = new System.Drawing.Size(94, 13);
            this.lbRvAxisLineColor.TabIndex = 15;
            this.lbRvAxisLineColor.Text = "AXIS LINE COLOR";
            // 
            // btnRvReferenceProfileColor
            // 
            this.btnRvReferenceProfileColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRvReferenceProfileColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRvReferenceProfileColor.Location = new System.Drawing.Point(310, 100);
            this.btnRvReferenceProfileColor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.btnRvReferenceProfileColor.Name = "btnRvReferenceProfileColor";
            this.btnRvReferenceProfileColor.Size = new System.Drawing.Size(16, 14);
            this.btnRvReferenceProfileColor.TabIndex = 10;
            this.btnRvReferenceProfileColor.UseVisualStyleBackColor = true;
            this.btnRvReferenceProfileColor.Click += new System.EventHandler(this.btnRvReferenceProfileColor_Click);
            // 
            // lbRvGridLinesColor
            // 
            this.lbRvGridLinesColor.AutoSize = true;
            this.lbRvGridLinesColor.Location = new System.Drawing.Point(4, 121);
            this.lbRvGridLinesColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRvGridLinesColor.Name = "lbRvGridLinesColor";
        }
    }
}
