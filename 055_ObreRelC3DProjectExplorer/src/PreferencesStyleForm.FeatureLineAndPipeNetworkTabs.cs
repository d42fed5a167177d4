/*
 * Lays out preference controls for several view tabs; grid-interval inputs share generic handlers,
 * each clamped between 1 and 1000.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class PreferencesStyleForm : Form
    {
        private void InitializeComponentPart4()
        {
            // lbCvVerticalExaggeration
            this.lbCvVerticalExaggeration.Text = "VERTICAL EXAGGERATION:";

            // nmCvGridIntervalX
            this.nmCvGridIntervalX.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.nmCvGridIntervalX.Location = new System.Drawing.Point(311, 239);
            this.nmCvGridIntervalX.Margin = new Padding(2);
            this.nmCvGridIntervalX.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmCvGridIntervalX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmCvGridIntervalX.Name = "nmCvGridIntervalX";
            this.nmCvGridIntervalX.Size = new Size(109, 22);
            this.nmCvGridIntervalX.TabIndex = 26;
            this.nmCvGridIntervalX.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmCvGridIntervalX.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmCvGridIntervalX.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmCvGridIntervalX.KeyDown += new KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmCvGridIntervalX.KeyUp += new KeyEventHandler(this.nmGeneric_KeyUp);

            // nmCvGridIntervalZ
            this.nmCvGridIntervalZ.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.nmCvGridIntervalZ.Location = new System.Drawing.Point(310, 265);
            this.nmCvGridIntervalZ.Margin = new Padding(2);
            this.nmCvGridIntervalZ.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmCvGridIntervalZ.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmCvGridIntervalZ.Name = "nmCvGridIntervalZ";
            this.nmCvGridIntervalZ.Size = new Size(109, 22);
            this.nmCvGridIntervalZ.TabIndex = 28;
            this.nmCvGridIntervalZ.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmCvGridIntervalZ.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmCvGridIntervalZ.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmCvGridIntervalZ.KeyDown += new KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmCvGridIntervalZ.KeyUp += new KeyEventHandler(this.nmGeneric_KeyUp);

            // lbCvGridIntervalX
            this.lbCvGridIntervalX.AutoSize = true;
            this.lbCvGridIntervalX.Location = new System.Drawing.Point(4, 241);
            this.lbCvGridIntervalX.Margin = new Padding(2, 0, 2, 0);
            this.lbCvGridIntervalX.Name = "lbCvGridIntervalX";
            this.lbCvGridIntervalX.Size = new Size(95, 13);
            this.lbCvGridIntervalX.TabIndex = 25;
            this.lbCvGridIntervalX.Text = "GRID INTERVAL X:";

            // lbCvGridIntervalZ
            this.lbCvGridIntervalZ.AutoSize = true;
            this.lbCvGridIntervalZ.Location = new System.Drawing.Point(4, 267);
            this.lbCvGridIntervalZ.Margin = new Padding(2, 0, 2, 0);
            this.lbCvGridIntervalZ.Name = "lbCvGridIntervalZ";
            this.lbCvGridIntervalZ.Size = new Size(95, 13);
            this.lbCvGridIntervalZ.TabIndex = 27;
            this.lbCvGridIntervalZ.Text = "GRID INTERVAL Z:";

            // lbCvTextColor
            this.lbCvTextColor.AutoSize = true;
            this.lbCvTextColor.Location = new System.Drawing.Point(4, 181);
            this.lbCvTextColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvTextColor.Name = "lbCvTextColor";
            this.lbCvTextColor.Size = new Size(69, 13);
            this.lbCvTextColor.TabIndex = 20;
            this.lbCvTextColor.Text = "TEXT COLOR";

            // cbCvShowGrid
            this.cbCvShowGrid.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbCvShowGrid.Location = new System.Drawing.Point(330, 100);
            this.cbCvShowGrid.Margin = new Padding(2);
            this.cbCvShowGrid.Name = "cbCvShowGrid";
            this.cbCvShowGrid.Size = new Size(396, 17);
            this.cbCvShowGrid.TabIndex = 11;
            this.cbCvShowGrid.Text = "SHOW GRID LINES";
            this.cbCvShowGrid.UseVisualStyleBackColor = true;

            // cbCvShowShading
            this.cbCvShowShading.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbCvShowShading.Location = new System.Drawing.Point(330, 80);
            this.cbCvShowShading.Margin = new Padding(2);
            this.cbCvShowShading.Name = "cbCvShowShading";
            this.cbCvShowShading.Size = new Size(396, 17);
            this.cbCvShowShading.TabIndex = 8;
            this.cbCvShowShading.Text = "SHOW SECONDARY SHADING";
            this.cbCvShowShading.UseVisualStyleBackColor = true;

            // btnCvTextColor
            this.btnCvTextColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvTextColor.FlatStyle = FlatStyle.Flat;
            this.btnCvTextColor.Location = new System.Drawing.Point(310, 180);
            this.btnCvTextColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvTextColor.Name = "btnCvTextColor";
            this.btnCvTextColor.Size = new Size(16, 14);
            this.btnCvTextColor.TabIndex = 21;
            this.btnCvTextColor.UseVisualStyleBackColor = true;
            this.btnCvTextColor.Click += new System.EventHandler(this.btnCvTextColor_Click);

            // cbCvShowPoints
            this.cbCvShowPoints.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbCvShowPoints.Location = new System.Drawing.Point(330, 160);
            this.cbCvShowPoints.Margin = new Padding(2);
            this.cbCvShowPoints.Name = "cbCvShowPoints";
            this.cbCvShowPoints.Size = new Size(396, 17);
            this.cbCvShowPoints.TabIndex = 19;
            this.cbCvShowPoints.Text = "SHOW TICKS";
            this.cbCvShowPoints.UseVisualStyleBackColor = true;

            // cbCvShowText
            this.cbCvShowText.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbCvShowText.Location = new System.Drawing.Point(330, 180);
            this.cbCvShowText.Margin = new Padding(2);
            this.cbCvShowText.Name = "cbCvShowText";
            this.cbCvShowText.Size = new Size(396, 17);
            this.cbCvShowText.TabIndex = 22;
            this.cbCvShowText.Text = "SHOW LABELS";
            this.cbCvShowText.UseVisualStyleBackColor = true;

            // cbCvShowAxis
            this.cbCvShowAxis.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbCvShowAxis.Location = new System.Drawing.Point(330, 120);
            this.cbCvShowAxis.Margin = new Padding(2);
            this.cbCvShowAxis.Name = "cbCvShowAxis";
            this.cbCvShowAxis.Size = new Size(396, 17);
            this.cbCvShowAxis.TabIndex = 14;
            this.cbCvShowAxis.Text = "SHOW AXIS LINES";
            this.cbCvShowAxis.UseVisualStyleBackColor = true;

            // lbCvTickLinesColor
            this.lbCvTickLinesColor.AutoSize = true;
            this.lbCvTickLinesColor.Location = new System.Drawing.Point(4, 161);
            this.lbCvTickLinesColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvTickLinesColor.Name = "lbCvTickLinesColor";
            this.lbCvTickLinesColor.Size = new Size(99, 13);
            this.lbCvTickLinesColor.TabIndex = 17;
            this.lbCvTickLinesColor.Text = "TICK LINES COLOR";

            // lbCvComparedSurfaceColor
            this.lbCvComparedSurfaceColor.AutoSize = true;
            this.lbCvComparedSurfaceColor.Location = new System.Drawing.Point(4, 141);
            this.lbCvComparedSurfaceColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvComparedSurfaceColor.Name = "lbCvComparedSurfaceColor";
            this.lbCvComparedSurfaceColor.Size = new Size(147, 13);
            this.lbCvComparedSurfaceColor.TabIndex = 15;
            this.lbCvComparedSurfaceColor.Text = "COMPARED OBJECT COLOR";

            // btnCvBackgroundColor
            this.btnCvBackgroundColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvBackgroundColor.BackColor = Color.Transparent;
            this.btnCvBackgroundColor.FlatStyle = FlatStyle.Flat;
            this.btnCvBackgroundColor.Location = new System.Drawing.Point(310, 20);
            this.btnCvBackgroundColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvBackgroundColor.Name = "btnCvBackgroundColor";
            this.btnCvBackgroundColor.Size = new Size(16, 14);
            this.btnCvBackgroundColor.TabIndex = 1;
            this.btnCvBackgroundColor.UseVisualStyleBackColor = false;
            this.btnCvBackgroundColor.Click += new System.EventHandler(this.btnCvBackgroundColor_Click);

            // btnCvPrimarySectionColor
            this.btnCvPrimarySectionColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvPrimarySectionColor.FlatStyle = FlatStyle.Flat;
            this.btnCvPrimarySectionColor.Location = new System.Drawing.Point(310, 40);
            this.btnCvPrimarySectionColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvPrimarySectionColor.Name = "btnCvPrimarySectionColor";
            this.btnCvPrimarySectionColor.Size = new Size(16, 14);
            this.btnCvPrimarySectionColor.TabIndex = 3;
            this.btnCvPrimarySectionColor.UseVisualStyleBackColor = true;
            this.btnCvPrimarySectionColor.Click += new System.EventHandler(this.btnCvPrimarySectionColor_Click);

            // lbCvAxisLineColor
            this.lbCvAxisLineColor.AutoSize = true;
            this.lbCvAxisLineColor.Location = new System.Drawing.Point(4, 121);
            this.lbCvAxisLineColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvAxisLineColor.Name = "lbCvAxisLineColor";
            this.lbCvAxisLineColor.Size = new Size(94, 13);
            this.lbCvAxisLineColor.TabIndex = 12;
            this.lbCvAxisLineColor.Text = "AXIS LINE COLOR";

            // btnCvSecondaryShadingColor
            this.btnCvSecondaryShadingColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvSecondaryShadingColor.FlatStyle = FlatStyle.Flat;
            this.btnCvSecondaryShadingColor.Location = new System.Drawing.Point(310, 80);
            this.btnCvSecondaryShadingColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvSecondaryShadingColor.Name = "btnCvSecondaryShadingColor";
            this.btnCvSecondaryShadingColor.Size = new Size(16, 14);
            this.btnCvSecondaryShadingColor.TabIndex = 7;
            this.btnCvSecondaryShadingColor.UseVisualStyleBackColor = true;
            this.btnCvSecondaryShadingColor.Click += new System.EventHandler(this.btnCvPrimaryOrdinatesColor_Click);

            // lbCvGridLinesColor
            this.lbCvGridLinesColor.AutoSize = true;
            this.lbCvGridLinesColor.Location = new System.Drawing.Point(4, 101);
            this.lbCvGridLinesColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvGridLinesColor.Name = "lbCvGridLinesColor";
            this.lbCvGridLinesColor.Size = new Size(73, 13);
            this.lbCvGridLinesColor.TabIndex = 9;
            this.lbCvGridLinesColor.Text = "GRID COLOR";

            // btnCvSecondarySectionColor
            this.btnCvSecondarySectionColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvSecondarySectionColor.FlatStyle = FlatStyle.Flat;
            this.btnCvSecondarySectionColor.Location = new System.Drawing.Point(310, 60);
            this.btnCvSecondarySectionColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvSecondarySectionColor.Name = "btnCvSecondarySectionColor";
            this.btnCvSecondarySectionColor.Size = new Size(16, 14);
            this.btnCvSecondarySectionColor.TabIndex = 5;
            this.btnCvSecondarySectionColor.UseVisualStyleBackColor = true;
            this.btnCvSecondarySectionColor.Click += new System.EventHandler(this.btnCvSecondarySectionColor_Click);

            // lbCvSecondarySectionColor
            this.lbCvSecondarySectionColor.AutoSize = true;
            this.lbCvSecondarySectionColor.Location = new System.Drawing.Point(4, 61);
            this.lbCvSecondarySectionColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvSecondarySectionColor.Name = "lbCvSecondarySectionColor";
            this.lbCvSecondarySectionColor.Size = new Size(135, 13);
            this.lbCvSecondarySectionColor.TabIndex = 4;
            this.lbCvSecondarySectionColor.Text = "SECONDARY LINE COLOR";

            // btnCvGridLinesColor
            this.btnCvGridLinesColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvGridLinesColor.FlatStyle = FlatStyle.Flat;
            this.btnCvGridLinesColor.Location = new System.Drawing.Point(310, 100);
            this.btnCvGridLinesColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvGridLinesColor.Name = "btnCvGridLinesColor";
            this.btnCvGridLinesColor.Size = new Size(16, 14);
            this.btnCvGridLinesColor.TabIndex = 10;
            this.btnCvGridLinesColor.UseVisualStyleBackColor = true;
            this.btnCvGridLinesColor.Click += new System.EventHandler(this.btnCvGridLinesColor_Click);

            // lbCvSecondaryShadingColor
            this.lbCvSecondaryShadingColor.AutoSize = true;
            this.lbCvSecondaryShadingColor.Location = new System.Drawing.Point(4, 81);
            this.lbCvSecondaryShadingColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvSecondaryShadingColor.Name = "lbCvSecondaryShadingColor";
            this.lbCvSecondaryShadingColor.Size = new Size(146, 13);
            this.lbCvSecondaryShadingColor.TabIndex = 6;
            this.lbCvSecondaryShadingColor.Text = "SECONDARY SHAPE COLOR";

            // btnCvAxisLineColor
            this.btnCvAxisLineColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvAxisLineColor.FlatStyle = FlatStyle.Flat;
            this.btnCvAxisLineColor.Location = new System.Drawing.Point(310, 120);
            this.btnCvAxisLineColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvAxisLineColor.Name = "btnCvAxisLineColor";
            this.btnCvAxisLineColor.Size = new Size(16, 14);
            this.btnCvAxisLineColor.TabIndex = 13;
            this.btnCvAxisLineColor.UseVisualStyleBackColor = true;
            this.btnCvAxisLineColor.Click += new System.EventHandler(this.btnCvAxisLineColor_Click);

            // lbCvPrimarySectionColor
            this.lbCvPrimarySectionColor.AutoSize = true;
            this.lbCvPrimarySectionColor.Location = new System.Drawing.Point(4, 41);
            this.lbCvPrimarySectionColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvPrimarySectionColor.Name = "lbCvPrimarySectionColor";
            this.lbCvPrimarySectionColor.Size = new Size(117, 13);
            this.lbCvPrimarySectionColor.TabIndex = 2;
            this.lbCvPrimarySectionColor.Text = "PRIMARY LINE COLOR";

            // btnCvTickLinesColor
            this.btnCvTickLinesColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvTickLinesColor.FlatStyle = FlatStyle.Flat;
            this.btnCvTickLinesColor.Location = new System.Drawing.Point(310, 160);
            this.btnCvTickLinesColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvTickLinesColor.Name = "btnCvTickLinesColor";
            this.btnCvTickLinesColor.Size = new Size(16, 14);
            this.btnCvTickLinesColor.TabIndex = 18;
            this.btnCvTickLinesColor.UseVisualStyleBackColor = true;
            this.btnCvTickLinesColor.Click += new System.EventHandler(this.btnCvTickLinesColor_Click);

            // lbCvBackgroundColor
            this.lbCvBackgroundColor.AutoSize = true;
            this.lbCvBackgroundColor.Location = new System.Drawing.Point(4, 21);
            this.lbCvBackgroundColor.Margin = new Padding(2, 0, 2, 0);
            this.lbCvBackgroundColor.Name = "lbCvBackgroundColor";
            this.lbCvBackgroundColor.Size = new Size(122, 13);
            this.lbCvBackgroundColor.TabIndex = 0;
            this.lbCvBackgroundColor.Text = "BACKGROUND COLOR";

            // btnCvComparedSurfaceColor
            this.btnCvComparedSurfaceColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnCvComparedSurfaceColor.FlatStyle = FlatStyle.Flat;
            this.btnCvComparedSurfaceColor.Location = new System.Drawing.Point(310, 140);
            this.btnCvComparedSurfaceColor.Margin = new Padding(2, 2, 2, 4);
            this.btnCvComparedSurfaceColor.Name = "btnCvComparedSurfaceColor";
            this.btnCvComparedSurfaceColor.Size = new Size(16, 14);
            this.btnCvComparedSurfaceColor.TabIndex = 16;
            this.btnCvComparedSurfaceColor.UseVisualStyleBackColor = true;
            this.btnCvComparedSurfaceColor.Click += new System.EventHandler(this.btnCvHighlightSymbolColor_Click);

            // tPageFeatureLines
            this.tPageFeatureLines.Controls.Add(this.gbFeatureLineView);
            this.tPageFeatureLines.ImageIndex = 7;
            this.tPageFeatureLines.Location = new System.Drawing.Point(4, 25);
            this.tPageFeatureLines.Margin = new Padding(2);
            this.tPageFeatureLines.Name = "tPageFeatureLines";
            this.tPageFeatureLines.Padding = new Padding(2);
            this.tPageFeatureLines.Size = new Size(734, 487);
            this.tPageFeatureLines.TabIndex = 16;
            this.tPageFeatureLines.Text = "FEATURE LINE VIEW";
            this.tPageFeatureLines.UseVisualStyleBackColor = true;

            // gbFeatureLineView
            this.gbFeatureLineView.Controls.Add(this.btnFvComparedObjectColor);
            this.gbFeatureLineView.Controls.Add(this.lbFvComparedObjectColor);
            this.gbFeatureLineView.Controls.Add(this.cbFvShowShading);
            this.gbFeatureLineView.Controls.Add(this.lbFvSurfaceShadingColor);
            this.gbFeatureLineView.Controls.Add(this.btnFvSurfaceShadingColor);
            this.gbFeatureLineView.Controls.Add(this.cbFvVerticalExaggeration);
            this.gbFeatureLineView.Controls.Add(this.lbFvVerticalExaggeration);
            this.gbFeatureLineView.Controls.Add(this.nmFvGridIntervalX);
            this.gbFeatureLineView.Controls.Add(this.nmFvGridIntervalZ);
            this.gbFeatureLineView.Controls.Add(this.lbFvGridIntervalX);
            this.gbFeatureLineView.Controls.Add(this.lbFvGridIntervalZ);
            this.gbFeatureLineView.Controls.Add(this.lbFvTextColor);
            this.gbFeatureLineView.Controls.Add(this.cbFvShowGrid);
            this.gbFeatureLineView.Controls.Add(this.cbFvShowProfileOrds);
            this.gbFeatureLineView.Controls.Add(this.btnFvTextColor);
            this.gbFeatureLineView.Controls.Add(this.cbFvShowTicks);
            this.gbFeatureLineView.Controls.Add(this.cbFvShowText);
            this.gbFeatureLineView.Controls.Add(this.cbFvShowAxis);
            this.gbFeatureLineView.Controls.Add(this.lbFvTickLinesColor);
            this.gbFeatureLineView.Controls.Add(this.lbFvHighlightSymbolColor);
            this.gbFeatureLineView.Controls.Add(this.btnFvBackgroundColor);
            this.gbFeatureLineView.Controls.Add(this.btnFvPrimaryProfileColor);
            this.gbFeatureLineView.Controls.Add(this.lbFvAxisLineColor);
            this.gbFeatureLineView.Controls.Add(this.btnFvPrimaryOrdinatesColor);
            this.gbFeatureLineView.Controls.Add(this.lbFvGridLinesColor);
            this.gbFeatureLineView.Controls.Add(this.btnFvGridLinesColor);
            this.gbFeatureLineView.Controls.Add(this.lbFvPrimaryOrdinatesColor);
            this.gbFeatureLineView.Controls.Add(this.btnFvAxisLineColor);
            this.gbFeatureLineView.Controls.Add(this.lbFvPrimaryProfileColor);
            this.gbFeatureLineView.Controls.Add(this.btnFvTickLinesColor);
            this.gbFeatureLineView.Controls.Add(this.lbFvBackgroundColor);
            this.gbFeatureLineView.Controls.Add(this.btnFvHighlightSymbolColor);
            this.gbFeatureLineView.Dock = DockStyle.Fill;
            this.gbFeatureLineView.Location = new System.Drawing.Point(2, 2);
            this.gbFeatureLineView.Margin = new Padding(2);
            this.gbFeatureLineView.Name = "gbFeatureLineView";
            this.gbFeatureLineView.Padding = new Padding(2);
            this.gbFeatureLineView.Size = new Size(730, 483);
            this.gbFeatureLineView.TabIndex = 0;
            this.gbFeatureLineView.TabStop = false;
            this.gbFeatureLineView.Text = "FEATURE LINE VIEW";

            // btnFvComparedObjectColor
            this.btnFvComparedObjectColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvComparedObjectColor.FlatStyle = FlatStyle.Flat;
            this.btnFvComparedObjectColor.Location = new System.Drawing.Point(310, 60);
            this.btnFvComparedObjectColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvComparedObjectColor.Name = "btnFvComparedObjectColor";
            this.btnFvComparedObjectColor.Size = new Size(16, 14);
            this.btnFvComparedObjectColor.TabIndex = 5;
            this.btnFvComparedObjectColor.UseVisualStyleBackColor = true;
            this.btnFvComparedObjectColor.Click += new System.EventHandler(this.btnFvComparedObjectColor_Click);

            // lbFvComparedObjectColor
            this.lbFvComparedObjectColor.AutoSize = true;
            this.lbFvComparedObjectColor.Location = new System.Drawing.Point(4, 61);
            this.lbFvComparedObjectColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvComparedObjectColor.Name = "lbFvComparedObjectColor";
            this.lbFvComparedObjectColor.Size = new Size(147, 13);
            this.lbFvComparedObjectColor.TabIndex = 4;
            this.lbFvComparedObjectColor.Text = "COMPARED OBJECT COLOR";

            // cbFvShowShading
            this.cbFvShowShading.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbFvShowShading.Location = new System.Drawing.Point(330, 200);
            this.cbFvShowShading.Margin = new Padding(2);
            this.cbFvShowShading.Name = "cbFvShowShading";
            this.cbFvShowShading.Size = new Size(396, 17);
            this.cbFvShowShading.TabIndex = 25;
            this.cbFvShowShading.Text = "SHOW SHADING";
            this.cbFvShowShading.UseVisualStyleBackColor = true;

            // lbFvSurfaceShadingColor
            this.lbFvSurfaceShadingColor.AutoSize = true;
            this.lbFvSurfaceShadingColor.Location = new System.Drawing.Point(4, 201);
            this.lbFvSurfaceShadingColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvSurfaceShadingColor.Name = "lbFvSurfaceShadingColor";
            this.lbFvSurfaceShadingColor.Size = new Size(95, 13);
            this.lbFvSurfaceShadingColor.TabIndex = 23;
            this.lbFvSurfaceShadingColor.Text = "SHADING COLOR";

            // btnFvSurfaceShadingColor
            this.btnFvSurfaceShadingColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvSurfaceShadingColor.FlatStyle = FlatStyle.Flat;
            this.btnFvSurfaceShadingColor.Location = new System.Drawing.Point(310, 200);
            this.btnFvSurfaceShadingColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvSurfaceShadingColor.Name = "btnFvSurfaceShadingColor";
            this.btnFvSurfaceShadingColor.Size = new Size(16, 14);
            this.btnFvSurfaceShadingColor.TabIndex = 24;
            this.btnFvSurfaceShadingColor.UseVisualStyleBackColor = true;
            this.btnFvSurfaceShadingColor.Click += new System.EventHandler(this.btnFvSurfaceShadingColor_Click);

            // cbFvVerticalExaggeration
            this.cbFvVerticalExaggeration.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbFvVerticalExaggeration.FormattingEnabled = true;
            this.cbFvVerticalExaggeration.Location = new System.Drawing.Point(310, 230);
            this.cbFvVerticalExaggeration.Margin = new Padding(2, 12, 2, 6);
            this.cbFvVerticalExaggeration.Name = "cbFvVerticalExaggeration";
            this.cbFvVerticalExaggeration.Size = new Size(109, 21);
            this.cbFvVerticalExaggeration.TabIndex = 27;
            this.cbFvVerticalExaggeration.TextChanged += new System.EventHandler(this.cbFvVerticalExaggeration_TextChanged);

            // lbFvVerticalExaggeration
            this.lbFvVerticalExaggeration.AutoSize = true;
            this.lbFvVerticalExaggeration.Location = new System.Drawing.Point(4, 233);
            this.lbFvVerticalExaggeration.Margin = new Padding(2, 0, 2, 0);
            this.lbFvVerticalExaggeration.Name = "lbFvVerticalExaggeration";
            this.lbFvVerticalExaggeration.Size = new Size(139, 13);
            this.lbFvVerticalExaggeration.TabIndex = 26;
            this.lbFvVerticalExaggeration.Text = "VERTICAL EXAGGERATION:";

            // nmFvGridIntervalX
            this.nmFvGridIntervalX.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.nmFvGridIntervalX.Location = new System.Drawing.Point(310, 259);
            this.nmFvGridIntervalX.Margin = new Padding(2);
            this.nmFvGridIntervalX.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmFvGridIntervalX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmFvGridIntervalX.Name = "nmFvGridIntervalX";
            this.nmFvGridIntervalX.RightToLeft = RightToLeft.No;
            this.nmFvGridIntervalX.Size = new Size(109, 22);
            this.nmFvGridIntervalX.TabIndex = 29;
            this.nmFvGridIntervalX.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmFvGridIntervalX.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFvGridIntervalX.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFvGridIntervalX.KeyDown += new KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFvGridIntervalX.KeyUp += new KeyEventHandler(this.nmGeneric_KeyUp);

            // nmFvGridIntervalZ
            this.nmFvGridIntervalZ.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.nmFvGridIntervalZ.Location = new System.Drawing.Point(310, 285);
            this.nmFvGridIntervalZ.Margin = new Padding(2);
            this.nmFvGridIntervalZ.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmFvGridIntervalZ.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmFvGridIntervalZ.Name = "nmFvGridIntervalZ";
            this.nmFvGridIntervalZ.Size = new Size(109, 22);
            this.nmFvGridIntervalZ.TabIndex = 31;
            this.nmFvGridIntervalZ.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmFvGridIntervalZ.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmFvGridIntervalZ.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmFvGridIntervalZ.KeyDown += new KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmFvGridIntervalZ.KeyUp += new KeyEventHandler(this.nmGeneric_KeyUp);

            // lbFvGridIntervalX
            this.lbFvGridIntervalX.AutoSize = true;
            this.lbFvGridIntervalX.Location = new System.Drawing.Point(4, 261);
            this.lbFvGridIntervalX.Margin = new Padding(2, 0, 2, 0);
            this.lbFvGridIntervalX.Name = "lbFvGridIntervalX";
            this.lbFvGridIntervalX.Size = new Size(95, 13);
            this.lbFvGridIntervalX.TabIndex = 28;
            this.lbFvGridIntervalX.Text = "GRID INTERVAL X:";

            // lbFvGridIntervalZ
            this.lbFvGridIntervalZ.AutoSize = true;
            this.lbFvGridIntervalZ.Location = new System.Drawing.Point(4, 287);
            this.lbFvGridIntervalZ.Margin = new Padding(2, 0, 2, 0);
            this.lbFvGridIntervalZ.Name = "lbFvGridIntervalZ";
            this.lbFvGridIntervalZ.Size = new Size(95, 13);
            this.lbFvGridIntervalZ.TabIndex = 30;
            this.lbFvGridIntervalZ.Text = "GRID INTERVAL Z:";

            // lbFvTextColor
            this.lbFvTextColor.AutoSize = true;
            this.lbFvTextColor.Location = new System.Drawing.Point(4, 181);
            this.lbFvTextColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvTextColor.Name = "lbFvTextColor";
            this.lbFvTextColor.Size = new Size(69, 13);
            this.lbFvTextColor.TabIndex = 20;
            this.lbFvTextColor.Text = "TEXT COLOR";

            // cbFvShowGrid
            this.cbFvShowGrid.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbFvShowGrid.Location = new System.Drawing.Point(330, 100);
            this.cbFvShowGrid.Margin = new Padding(2);
            this.cbFvShowGrid.Name = "cbFvShowGrid";
            this.cbFvShowGrid.Size = new Size(396, 17);
            this.cbFvShowGrid.TabIndex = 11;
            this.cbFvShowGrid.Text = "SHOW GRID LINES";
            this.cbFvShowGrid.UseVisualStyleBackColor = true;

            // cbFvShowProfileOrds
            this.cbFvShowProfileOrds.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbFvShowProfileOrds.Location = new System.Drawing.Point(330, 80);
            this.cbFvShowProfileOrds.Margin = new Padding(2);
            this.cbFvShowProfileOrds.Name = "cbFvShowProfileOrds";
            this.cbFvShowProfileOrds.Size = new Size(396, 17);
            this.cbFvShowProfileOrds.TabIndex = 8;
            this.cbFvShowProfileOrds.Text = "SHOW PROFILE ORDINATES";
            this.cbFvShowProfileOrds.UseVisualStyleBackColor = true;

            // btnFvTextColor
            this.btnFvTextColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvTextColor.FlatStyle = FlatStyle.Flat;
            this.btnFvTextColor.Location = new System.Drawing.Point(310, 180);
            this.btnFvTextColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvTextColor.Name = "btnFvTextColor";
            this.btnFvTextColor.Size = new Size(16, 14);
            this.btnFvTextColor.TabIndex = 21;
            this.btnFvTextColor.UseVisualStyleBackColor = true;
            this.btnFvTextColor.Click += new System.EventHandler(this.btnFvTextColor_Click);

            // cbFvShowTicks
            this.cbFvShowTicks.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbFvShowTicks.Location = new System.Drawing.Point(330, 160);
            this.cbFvShowTicks.Margin = new Padding(2);
            this.cbFvShowTicks.Name = "cbFvShowTicks";
            this.cbFvShowTicks.Size = new Size(396, 17);
            this.cbFvShowTicks.TabIndex = 19;
            this.cbFvShowTicks.Text = "SHOW TICKS";
            this.cbFvShowTicks.UseVisualStyleBackColor = true;

            // cbFvShowText
            this.cbFvShowText.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbFvShowText.Location = new System.Drawing.Point(330, 180);
            this.cbFvShowText.Margin = new Padding(2);
            this.cbFvShowText.Name = "cbFvShowText";
            this.cbFvShowText.Size = new Size(396, 17);
            this.cbFvShowText.TabIndex = 22;
            this.cbFvShowText.Text = "SHOW LABELS";
            this.cbFvShowText.UseVisualStyleBackColor = true;

            // cbFvShowAxis
            this.cbFvShowAxis.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.cbFvShowAxis.Location = new System.Drawing.Point(330, 120);
            this.cbFvShowAxis.Margin = new Padding(2);
            this.cbFvShowAxis.Name = "cbFvShowAxis";
            this.cbFvShowAxis.Size = new Size(396, 17);
            this.cbFvShowAxis.TabIndex = 14;
            this.cbFvShowAxis.Text = "SHOW AXIS LINES";
            this.cbFvShowAxis.UseVisualStyleBackColor = true;

            // lbFvTickLinesColor
            this.lbFvTickLinesColor.AutoSize = true;
            this.lbFvTickLinesColor.Location = new System.Drawing.Point(4, 161);
            this.lbFvTickLinesColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvTickLinesColor.Name = "lbFvTickLinesColor";
            this.lbFvTickLinesColor.Size = new Size(99, 13);
            this.lbFvTickLinesColor.TabIndex = 17;
            this.lbFvTickLinesColor.Text = "TICK LINES COLOR";

            // lbFvHighlightSymbolColor
            this.lbFvHighlightSymbolColor.AutoSize = true;
            this.lbFvHighlightSymbolColor.Location = new System.Drawing.Point(4, 141);
            this.lbFvHighlightSymbolColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvHighlightSymbolColor.Name = "lbFvHighlightSymbolColor";
            this.lbFvHighlightSymbolColor.Size = new Size(148, 13);
            this.lbFvHighlightSymbolColor.TabIndex = 15;
            this.lbFvHighlightSymbolColor.Text = "HIGHLIGHT SYMBOL COLOR";

            // btnFvBackgroundColor
            this.btnFvBackgroundColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvBackgroundColor.AutoSizeMode =  AutoSizeMode.GrowAndShrink;
            this.btnFvBackgroundColor.BackColor = Color.Transparent;
            this.btnFvBackgroundColor.FlatStyle = FlatStyle.Flat;
            this.btnFvBackgroundColor.Location = new System.Drawing.Point(310, 20);
            this.btnFvBackgroundColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvBackgroundColor.Name = "btnFvBackgroundColor";
            this.btnFvBackgroundColor.Size = new Size(16, 14);
            this.btnFvBackgroundColor.TabIndex = 1;
            this.btnFvBackgroundColor.UseVisualStyleBackColor = false;
            this.btnFvBackgroundColor.Click += new System.EventHandler(this.btnFvBackgroundColor_Click);

            // btnFvPrimaryProfileColor
            this.btnFvPrimaryProfileColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvPrimaryProfileColor.FlatStyle = FlatStyle.Flat;
            this.btnFvPrimaryProfileColor.Location = new System.Drawing.Point(310, 40);
            this.btnFvPrimaryProfileColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvPrimaryProfileColor.Name = "btnFvPrimaryProfileColor";
            this.btnFvPrimaryProfileColor.Size = new Size(16, 14);
            this.btnFvPrimaryProfileColor.TabIndex = 3;
            this.btnFvPrimaryProfileColor.UseVisualStyleBackColor = true;
            this.btnFvPrimaryProfileColor.Click += new System.EventHandler(this.btnFvPrimaryProfileColor_Click);

            // lbFvAxisLineColor
            this.lbFvAxisLineColor.AutoSize = true;
            this.lbFvAxisLineColor.Location = new System.Drawing.Point(4, 121);
            this.lbFvAxisLineColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvAxisLineColor.Name = "lbFvAxisLineColor";
            this.lbFvAxisLineColor.Size = new Size(94, 13);
            this.lbFvAxisLineColor.TabIndex = 12;
            this.lbFvAxisLineColor.Text = "AXIS LINE COLOR";

            // btnFvPrimaryOrdinatesColor
            this.btnFvPrimaryOrdinatesColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvPrimaryOrdinatesColor.FlatStyle = FlatStyle.Flat;
            this.btnFvPrimaryOrdinatesColor.Location = new System.Drawing.Point(310, 80);
            this.btnFvPrimaryOrdinatesColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvPrimaryOrdinatesColor.Name = "btnFvPrimaryOrdinatesColor";
            this.btnFvPrimaryOrdinatesColor.Size = new Size(16, 14);
            this.btnFvPrimaryOrdinatesColor.TabIndex = 7;
            this.btnFvPrimaryOrdinatesColor.UseVisualStyleBackColor = true;
            this.btnFvPrimaryOrdinatesColor.Click += new System.EventHandler(this.btnFvPrimaryOrdinatesColor_Click);

            // lbFvGridLinesColor
            this.lbFvGridLinesColor.AutoSize = true;
            this.lbFvGridLinesColor.Location = new System.Drawing.Point(4, 101);
            this.lbFvGridLinesColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvGridLinesColor.Name = "lbFvGridLinesColor";
            this.lbFvGridLinesColor.Size = new Size(73, 13);
            this.lbFvGridLinesColor.TabIndex = 9;
            this.lbFvGridLinesColor.Text = "GRID COLOR";

            // btnFvGridLinesColor
            this.btnFvGridLinesColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvGridLinesColor.FlatStyle = FlatStyle.Flat;
            this.btnFvGridLinesColor.Location = new System.Drawing.Point(310, 100);
            this.btnFvGridLinesColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvGridLinesColor.Name = "btnFvGridLinesColor";
            this.btnFvGridLinesColor.Size = new Size(16, 14);
            this.btnFvGridLinesColor.TabIndex = 10;
            this.btnFvGridLinesColor.UseVisualStyleBackColor = true;
            this.btnFvGridLinesColor.Click += new System.EventHandler(this.btnFvGridLinesColor_Click);

            // lbFvPrimaryOrdinatesColor
            this.lbFvPrimaryOrdinatesColor.AutoSize = true;
            this.lbFvPrimaryOrdinatesColor.Location = new System.Drawing.Point(4, 81);
            this.lbFvPrimaryOrdinatesColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvPrimaryOrdinatesColor.Name = "lbFvPrimaryOrdinatesColor";
            this.lbFvPrimaryOrdinatesColor.Size = new Size(153, 13);
            this.lbFvPrimaryOrdinatesColor.TabIndex = 6;
            this.lbFvPrimaryOrdinatesColor.Text = "PRIMARY ORDINATES COLOR";

            // btnFvAxisLineColor
            this.btnFvAxisLineColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvAxisLineColor.FlatStyle = FlatStyle.Flat;
            this.btnFvAxisLineColor.Location = new System.Drawing.Point(310, 120);
            this.btnFvAxisLineColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvAxisLineColor.Name = "btnFvAxisLineColor";
            this.btnFvAxisLineColor.Size = new Size(16, 14);
            this.btnFvAxisLineColor.TabIndex = 13;
            this.btnFvAxisLineColor.UseVisualStyleBackColor = true;
            this.btnFvAxisLineColor.Click += new System.EventHandler(this.btnFvAxisLineColor_Click);

            // lbFvPrimaryProfileColor
            this.lbFvPrimaryProfileColor.AutoSize = true;
            this.lbFvPrimaryProfileColor.Location = new System.Drawing.Point(4, 41);
            this.lbFvPrimaryProfileColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvPrimaryProfileColor.Name = "lbFvPrimaryProfileColor";
            this.lbFvPrimaryProfileColor.Size = new Size(117, 13);
            this.lbFvPrimaryProfileColor.TabIndex = 2;
            this.lbFvPrimaryProfileColor.Text = "PRIMARY LINE COLOR";

            // btnFvTickLinesColor
            this.btnFvTickLinesColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvTickLinesColor.FlatStyle = FlatStyle.Flat;
            this.btnFvTickLinesColor.Location = new System.Drawing.Point(310, 160);
            this.btnFvTickLinesColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvTickLinesColor.Name = "btnFvTickLinesColor";
            this.btnFvTickLinesColor.Size = new Size(16, 14);
            this.btnFvTickLinesColor.TabIndex = 18;
            this.btnFvTickLinesColor.UseVisualStyleBackColor = true;
            this.btnFvTickLinesColor.Click += new System.EventHandler(this.btnFvTickLinesColor_Click);

            // lbFvBackgroundColor
            this.lbFvBackgroundColor.AutoSize = true;
            this.lbFvBackgroundColor.Location = new System.Drawing.Point(4, 21);
            this.lbFvBackgroundColor.Margin = new Padding(2, 0, 2, 0);
            this.lbFvBackgroundColor.Name = "lbFvBackgroundColor";
            this.lbFvBackgroundColor.Size = new Size(122, 13);
            this.lbFvBackgroundColor.TabIndex = 0;
            this.lbFvBackgroundColor.Text = "BACKGROUND COLOR";

            // btnFvHighlightSymbolColor
            this.btnFvHighlightSymbolColor.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            this.btnFvHighlightSymbolColor.FlatStyle = FlatStyle.Flat;
            this.btnFvHighlightSymbolColor.Location = new System.Drawing.Point(310, 140);
            this.btnFvHighlightSymbolColor.Margin = new Padding(2, 2, 2, 4);
            this.btnFvHighlightSymbolColor.Name = "btnFvHighlightSymbolColor";
            this.btnFvHighlightSymbolColor.Size = new Size(16, 14);
            this.btnFvHighlightSymbolColor.TabIndex = 16;
            this.btnFvHighlightSymbolColor.UseVisualStyleBackColor = true;
            this.btnFvHighlightSymbolColor.Click += new System.EventHandler(this.btnFvHighlightSymbolColor_Click);

            // tPagePipeNetworks
            this.tPagePipeNetworks.Controls.Add(this.gbNetworkView);
            this.tPagePipeNetworks.ImageIndex = 3;
            this.tPagePipeNetworks.Location = new System.Drawing.Point(4, 25);
            this.tPagePipeNetworks.Margin = new Padding(2);
            this.tPagePipeNetworks.Name = "tPagePipeNetworks";
            this.tPagePipeNetworks.Padding = new Padding(2);
            this.tPagePipeNetworks.Size = new Size(734, 487);
            this.tPagePipeNetworks.TabIndex = 9;
            this.tPagePipeNetworks.Text = "PIPE NETWORK VIEW";
            this.tPagePipeNetworks.UseVisualStyleBackColor = true;

            // gbNetworkView
            this.gbNetworkView.Controls.Add(this.lbNvHighlightSymbolColor);
            this.gbNetworkView.Controls.Add(this.btnNvHighlightSymbolColor);
            this.gbNetworkView.Controls.Add(this.lbNvComparedSurfaceColor);
            this.gbNetworkView.Controls.Add(this.btnNvComparedSurfaceColor);
            this.gbNetworkView.Controls.Add(this.cbLockPipeNetworkView);
            this.gbNetworkView.Controls.Add(this.cbNvVerticalExaggeration);
            this.gbNetworkView.Controls.Add(this.lbNvVerticalExaggeration);
            this.gbNetworkView.Controls.Add(this.nmNvGridIntervalX);
            this.gbNetworkView.Controls.Add(this.nmNvGridIntervalZ);
            this.gbNetworkView.Controls.Add(this.lbNvGridIntervalX);
            this.gbNetworkView.Controls.Add(this.lbNvGridIntervalZ);
            this.gbNetworkView.Controls.Add(this.lbNvTextColor);
            this.gbNetworkView.Controls.Add(this.cbNvShowGrid);
            this.gbNetworkView.Controls.Add(this.cbNvShowGradient);
            this.gbNetworkView.Controls.Add(this.btnNvTextColor);
            this.gbNetworkView.Controls.Add(this.cbNvShowTicks);
            this.gbNetworkView.Controls.Add(this.cbNvShowText);
            this.gbNetworkView.Controls.Add(this.cbNvShowAxis);
            this.gbNetworkView.Controls.Add(this.lbNvCenterlinesColor);
            this.gbNetworkView.Controls.Add(this.lbNvReferenceSurfaceColor);
            this.gbNetworkView.Controls.Add(this.btnNvBackgroundColor);
            this.gbNetworkView.Controls.Add(this.btnNvPrimaryPartColor);
            this.gbNetworkView.Controls.Add(this.lbNvAxisLineColor);
            this.gbNetworkView.Controls.Add(this.btnNvCoverZoneColor);
            this.gbNetworkView.Controls.Add(this.lbNvGridLinesColor);
        }
    }
}
