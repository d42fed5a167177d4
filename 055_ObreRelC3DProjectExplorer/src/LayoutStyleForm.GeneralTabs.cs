using Autodesk.AutoCAD.ApplicationServices;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ObreRel.C3D.ProjectExplorer.Properties;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : Form
    {/// <summary>
     /// Method initializes component part 5 of this class.
     /// </summary>
     //---------------------------------------------------------
        private void InitializeComponentPart5()
        {
            this.cbPropSetDefListContent.Name = "cbPropSetDefListContent";
            this.cbPropSetDefListContent.Size = new System.Drawing.Size(774, 21);
            this.cbPropSetDefListContent.TabIndex = 0;
            this.cbPropSetDefListContent.SelectedIndexChanged += new System.EventHandler(this.cbPropSetDefListContent_SelectedIndexChanged);
            this.cbPropSetDefListContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPropSetDefListContent_KeyDown);
            this.cbPropSetDefListContent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbPropSetDefListContent_MouseDown);
            // 
            // btnPropSetDefColumnClearAll
            // 
            this.btnPropSetDefColumnClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPropSetDefColumnClearAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPropSetDefColumnClearAll.ImageList = imageList16;
            this.btnPropSetDefColumnClearAll.Location = new System.Drawing.Point(784, 414);
            this.btnPropSetDefColumnClearAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnPropSetDefColumnClearAll.Name = "btnPropSetDefColumnClearAll";
            this.btnPropSetDefColumnClearAll.Size = new System.Drawing.Size(24, 24);
            this.btnPropSetDefColumnClearAll.TabIndex = 7;
            this.btnPropSetDefColumnClearAll.UseVisualStyleBackColor = true;
            this.btnPropSetDefColumnClearAll.Click += new System.EventHandler(this.btnPropSetDefColumnClearAll_Click);
            // 
            // btnPropSetDefColumnCheckAll
            // 
            this.btnPropSetDefColumnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPropSetDefColumnCheckAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPropSetDefColumnCheckAll.ImageList = imageList16;
            this.btnPropSetDefColumnCheckAll.Location = new System.Drawing.Point(784, 386);
            this.btnPropSetDefColumnCheckAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnPropSetDefColumnCheckAll.Name = "btnPropSetDefColumnCheckAll";
            this.btnPropSetDefColumnCheckAll.Size = new System.Drawing.Size(24, 24);
            this.btnPropSetDefColumnCheckAll.TabIndex = 6;
            this.btnPropSetDefColumnCheckAll.UseVisualStyleBackColor = true;
            this.btnPropSetDefColumnCheckAll.Click += new System.EventHandler(this.btnPropSetDefColumnCheckAll_Click);
            // 
            // btnPropSetDefColumnMoveDown
            // 
            this.btnPropSetDefColumnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPropSetDefColumnMoveDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPropSetDefColumnMoveDown.ImageList = imageList16;
            this.btnPropSetDefColumnMoveDown.Location = new System.Drawing.Point(784, 103);
            this.btnPropSetDefColumnMoveDown.Margin = new System.Windows.Forms.Padding(2);
            this.btnPropSetDefColumnMoveDown.Name = "btnPropSetDefColumnMoveDown";
            this.btnPropSetDefColumnMoveDown.Size = new System.Drawing.Size(24, 24);
            this.btnPropSetDefColumnMoveDown.TabIndex = 4;
            this.btnPropSetDefColumnMoveDown.UseVisualStyleBackColor = true;
            this.btnPropSetDefColumnMoveDown.Click += new System.EventHandler(this.btnPropSetDefColumnMoveDown_Click);
            // 
            // lvPropSetDefColumnOrder
            // 
            this.lvPropSetDefColumnOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPropSetDefColumnOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvPropSetDefColumnOrder.CheckBoxes = true;
            this.lvPropSetDefColumnOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader30,
            columnHeader31});
            this.lvPropSetDefColumnOrder.FullRowSelect = true;
            this.lvPropSetDefColumnOrder.GridLines = true;
            this.lvPropSetDefColumnOrder.LabelEdit = true;
            this.lvPropSetDefColumnOrder.Location = new System.Drawing.Point(6, 47);
            this.lvPropSetDefColumnOrder.Margin = new System.Windows.Forms.Padding(2);
            this.lvPropSetDefColumnOrder.Name = "lvPropSetDefColumnOrder";
            this.lvPropSetDefColumnOrder.Size = new System.Drawing.Size(774, 391);
            this.lvPropSetDefColumnOrder.TabIndex = 1;
            this.lvPropSetDefColumnOrder.UseCompatibleStateImageBehavior = false;
            this.lvPropSetDefColumnOrder.View = System.Windows.Forms.View.Details;
            this.lvPropSetDefColumnOrder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvPropSetDefsColumnOrder_MouseClick);
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "COLUMN";
            this.columnHeader30.Width = 145;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "DESCRIPTION";
            this.columnHeader31.Width = 150;
            // 
            // btnPropSetDefColumnMoveUp
            // 
            this.btnPropSetDefColumnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPropSetDefColumnMoveUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPropSetDefColumnMoveUp.ImageList = imageList16;
            this.btnPropSetDefColumnMoveUp.Location = new System.Drawing.Point(784, 75);
            this.btnPropSetDefColumnMoveUp.Margin = new System.Windows.Forms.Padding(2);
            this.btnPropSetDefColumnMoveUp.Name = "btnPropSetDefColumnMoveUp";
            this.btnPropSetDefColumnMoveUp.Size = new System.Drawing.Size(24, 24);
            this.btnPropSetDefColumnMoveUp.TabIndex = 3;
            this.btnPropSetDefColumnMoveUp.UseVisualStyleBackColor = true;
            this.btnPropSetDefColumnMoveUp.Click += new System.EventHandler(this.btnPropSetDefColumnMoveUp_Click);
            // 
            // tPageUnits
            // 
            this.tPageUnits.Controls.Add(this.tableLayoutPanel1);
            this.tPageUnits.ImageIndex = 15;
            this.tPageUnits.Location = new System.Drawing.Point(4, 25);
            this.tPageUnits.Margin = new System.Windows.Forms.Padding(2);
            this.tPageUnits.Name = "tPageUnits";
            this.tPageUnits.Padding = new System.Windows.Forms.Padding(2);
            this.tPageUnits.Size = new System.Drawing.Size(817, 447);
            this.tPageUnits.TabIndex = 0;
            this.tPageUnits.Text = "GENERAL";
            this.tPageUnits.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(gbSpeedOptions, 1, 1);
            this.tableLayoutPanel1.Controls.Add(tCtrlGeneralOptions, 0, 2);
            this.tableLayoutPanel1.Controls.Add(groupBox10, 2, 0);
            this.tableLayoutPanel1.Controls.Add(gbGeneralSlopeOptions, 0, 1);
            this.tableLayoutPanel1.Controls.Add(groupBox12, 1, 0);
            this.tableLayoutPanel1.Controls.Add(gbGeneralOptions, 0, 0);
            this.tableLayoutPanel1.Controls.Add(gbContentOptions, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(813, 443);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbSpeedOptions
            // 
            this.gbSpeedOptions.Controls.Add(this.lbSpeedDecimalPlaces);
            this.gbSpeedOptions.Controls.Add(this.cbSpeedType);
            this.gbSpeedOptions.Controls.Add(this.nmSpeedDecimalPlaces);
            this.gbSpeedOptions.Controls.Add(this.lbSpeedOptions);
            this.gbSpeedOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSpeedOptions.Location = new System.Drawing.Point(273, 172);
            this.gbSpeedOptions.Margin = new System.Windows.Forms.Padding(3, 2, 2, 3);
            this.gbSpeedOptions.Name = "gbSpeedOptions";
            this.gbSpeedOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbSpeedOptions.Size = new System.Drawing.Size(266, 100);
            this.gbSpeedOptions.TabIndex = 6;
            this.gbSpeedOptions.TabStop = false;
            this.gbSpeedOptions.Text = "SPEED/VELOCITY DISPLAY OPTIONS";
            // 
            // lbSpeedDecimalPlaces
            // 
            this.lbSpeedDecimalPlaces.AutoSize = true;
            this.lbSpeedDecimalPlaces.Location = new System.Drawing.Point(5, 69);
            this.lbSpeedDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbSpeedDecimalPlaces.Name = "lbSpeedDecimalPlaces";
            this.lbSpeedDecimalPlaces.Size = new System.Drawing.Size(96, 13);
            this.lbSpeedDecimalPlaces.TabIndex = 2;
            this.lbSpeedDecimalPlaces.Text = "DECIMAL PLACES:";
            // 
            // cbSpeedType
            // 
            this.cbSpeedType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSpeedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeedType.FormattingEnabled = true;
            this.cbSpeedType.Location = new System.Drawing.Point(7, 39);
            this.cbSpeedType.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.cbSpeedType.Name = "cbSpeedType";
            this.cbSpeedType.Size = new System.Drawing.Size(254, 21);
            this.cbSpeedType.TabIndex = 1;
            // 
            // nmSpeedDecimalPlaces
            // 
            this.nmSpeedDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmSpeedDecimalPlaces.Location = new System.Drawing.Point(213, 67);
            this.nmSpeedDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 8);
            this.nmSpeedDecimalPlaces.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmSpeedDecimalPlaces.Name = "nmSpeedDecimalPlaces";
            this.nmSpeedDecimalPlaces.Size = new System.Drawing.Size(48, 22);
            this.nmSpeedDecimalPlaces.TabIndex = 3;
            this.nmSpeedDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmSpeedDecimalPlaces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmSpeedDecimalPlaces.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmSpeedDecimalPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmSpeedDecimalPlaces.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbSpeedOptions
            // 
            this.lbSpeedOptions.AutoSize = true;
            this.lbSpeedOptions.Location = new System.Drawing.Point(5, 21);
            this.lbSpeedOptions.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbSpeedOptions.Name = "lbSpeedOptions";
            this.lbSpeedOptions.Size = new System.Drawing.Size(123, 13);
            this.lbSpeedOptions.TabIndex = 0;
            this.lbSpeedOptions.Text = "SPEED/VELOCITY UNITS";
            // 
            // tCtrlGeneralOptions
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tCtrlGeneralOptions, 3);
            this.tCtrlGeneralOptions.Controls.Add(this.tPageGeneralLabels);
            this.tCtrlGeneralOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCtrlGeneralOptions.ImageList = imageList16;
            this.tCtrlGeneralOptions.Location = new System.Drawing.Point(2, 277);
            this.tCtrlGeneralOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlGeneralOptions.Name = "tCtrlGeneralOptions";
            this.tCtrlGeneralOptions.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlGeneralOptions.SelectedIndex = 0;
            this.tCtrlGeneralOptions.ShowToolTips = true;
            this.tCtrlGeneralOptions.Size = new System.Drawing.Size(809, 164);
            this.tCtrlGeneralOptions.TabIndex = 5;
            // 
            // tPageGeneralLabels
            // 
            this.tPageGeneralLabels.Controls.Add(this.lvGenericCodes);
            this.tPageGeneralLabels.ImageIndex = 15;
            this.tPageGeneralLabels.Location = new System.Drawing.Point(4, 25);
            this.tPageGeneralLabels.Margin = new System.Windows.Forms.Padding(2);
            this.tPageGeneralLabels.Name = "tPageGeneralLabels";
            this.tPageGeneralLabels.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tPageGeneralLabels.Size = new System.Drawing.Size(801, 135);
            this.tPageGeneralLabels.TabIndex = 1;
            this.tPageGeneralLabels.Text = "GENERAL LABELS";
            this.tPageGeneralLabels.UseVisualStyleBackColor = true;
            // 
            // lvGenericCodes
            // 
            this.lvGenericCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvGenericCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader9,
            columnHeader10});
            this.lvGenericCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGenericCodes.FullRowSelect = true;
            this.lvGenericCodes.GridLines = true;
            this.lvGenericCodes.LabelEdit = true;
            this.lvGenericCodes.Location = new System.Drawing.Point(0, 3);
            this.lvGenericCodes.Margin = new System.Windows.Forms.Padding(2);
            this.lvGenericCodes.Name = "lvGenericCodes";
            this.lvGenericCodes.Size = new System.Drawing.Size(801, 132);
            this.lvGenericCodes.TabIndex = 0;
            this.lvGenericCodes.UseCompatibleStateImageBehavior = false;
            this.lvGenericCodes.View = System.Windows.Forms.View.Details;
            this.lvGenericCodes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGenericCodes_MouseClick);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "LABEL";
            this.columnHeader9.Width = 300;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "DESCRIPTION";
            this.columnHeader10.Width = 300;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.rbRawStations);
            this.groupBox10.Controls.Add(this.rbFormattedStations);
            this.groupBox10.Controls.Add(this.nmStationPlaces);
            this.groupBox10.Controls.Add(this.lbStationPlaces);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox10.Location = new System.Drawing.Point(544, 2);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(3, 2, 2, 2);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox10.Size = new System.Drawing.Size(267, 166);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "STATION DISPLAY OPTIONS";
            // 
            // rbRawStations
            // 
            this.rbRawStations.AutoSize = true;
            this.rbRawStations.Location = new System.Drawing.Point(8, 43);
            this.rbRawStations.Name = "rbRawStations";
            this.rbRawStations.Size = new System.Drawing.Size(157, 17);
            this.rbRawStations.TabIndex = 1;
            this.rbRawStations.TabStop = true;
            this.rbRawStations.Text = "USE RAW STATION VALUES";
            this.rbRawStations.UseVisualStyleBackColor = true;
            this.rbRawStations.CheckedChanged += new System.EventHandler(this.rbRawStations_CheckedChanged);
            // 
            // rbFormattedStations
            // 
            this.rbFormattedStations.AutoSize = true;
            this.rbFormattedStations.Location = new System.Drawing.Point(8, 20);
            this.rbFormattedStations.Name = "rbFormattedStations";
            this.rbFormattedStations.Size = new System.Drawing.Size(195, 17);
            this.rbFormattedStations.TabIndex = 0;
            this.rbFormattedStations.TabStop = true;
            this.rbFormattedStations.Text = "USE FORMATTED STATION VALUES";
            this.rbFormattedStations.UseVisualStyleBackColor = true;
            this.rbFormattedStations.CheckedChanged += new System.EventHandler(this.rbFormattedStations_CheckedChanged);
            // 
            // nmStationPlaces
            // 
            this.nmStationPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmStationPlaces.Location = new System.Drawing.Point(215, 66);
            this.nmStationPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 8);
            this.nmStationPlaces.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmStationPlaces.Name = "nmStationPlaces";
            this.nmStationPlaces.Size = new System.Drawing.Size(48, 22);
            this.nmStationPlaces.TabIndex = 3;
            this.nmStationPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmStationPlaces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmStationPlaces.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmStationPlaces.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmStationPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmStationPlaces.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbStationPlaces
            // 
            this.lbStationPlaces.AutoSize = true;
            this.lbStationPlaces.Location = new System.Drawing.Point(5, 68);
            this.lbStationPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbStationPlaces.Name = "lbStationPlaces";
            this.lbStationPlaces.Size = new System.Drawing.Size(96, 13);
            this.lbStationPlaces.TabIndex = 2;
            this.lbStationPlaces.Text = "DECIMAL PLACES:";
            // 
            // gbGeneralSlopeOptions
            // 
            this.gbGeneralSlopeOptions.Controls.Add(this.lbPercentPlaces);
            this.gbGeneralSlopeOptions.Controls.Add(this.cbSlopeType);
            this.gbGeneralSlopeOptions.Controls.Add(this.nmPercentPlaces);
            this.gbGeneralSlopeOptions.Controls.Add(this.lbSlopeUnits);
            this.gbGeneralSlopeOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneralSlopeOptions.Location = new System.Drawing.Point(3, 172);
            this.gbGeneralSlopeOptions.Margin = new System.Windows.Forms.Padding(3, 2, 2, 3);
            this.gbGeneralSlopeOptions.Name = "gbGeneralSlopeOptions";
            this.gbGeneralSlopeOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbGeneralSlopeOptions.Size = new System.Drawing.Size(265, 100);
            this.gbGeneralSlopeOptions.TabIndex = 3;
            this.gbGeneralSlopeOptions.TabStop = false;
            this.gbGeneralSlopeOptions.Text = "SLOPE/GRADE DISPLAY OPTIONS";
            // 
            // lbPercentPlaces
            // 
            this.lbPercentPlaces.AutoSize = true;
            this.lbPercentPlaces.Location = new System.Drawing.Point(5, 69);
            this.lbPercentPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbPercentPlaces.Name = "lbPercentPlaces";
            this.lbPercentPlaces.Size = new System.Drawing.Size(96, 13);
            this.lbPercentPlaces.TabIndex = 2;
            this.lbPercentPlaces.Text = "DECIMAL PLACES:";
            // 
            // cbSlopeType
            // 
            this.cbSlopeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSlopeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlopeType.FormattingEnabled = true;
            this.cbSlopeType.Items.AddRange(new object[] {
            "NORTH AZIMUTH, CLOCKWISE",
            "NORTH AZIMUTH, ANTI-CLOCKWISE",
            "SOUTH AZIMUTH, CLOCKWISE",
            "SOUTH AZIMUTH, ANTI-CLOCKWISE"});
            this.cbSlopeType.Location = new System.Drawing.Point(7, 39);
            this.cbSlopeType.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.cbSlopeType.Name = "cbSlopeType";
            this.cbSlopeType.Size = new System.Drawing.Size(253, 21);
            this.cbSlopeType.TabIndex = 1;
            // 
            // nmPercentPlaces
            // 
            this.nmPercentPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmPercentPlaces.Location = new System.Drawing.Point(212, 67);
            this.nmPercentPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 8);
            this.nmPercentPlaces.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmPercentPlaces.Name = "nmPercentPlaces";
            this.nmPercentPlaces.Size = new System.Drawing.Size(48, 22);
            this.nmPercentPlaces.TabIndex = 3;
            this.nmPercentPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmPercentPlaces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmPercentPlaces.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmPercentPlaces.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmPercentPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmPercentPlaces.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbSlopeUnits
            // 
            this.lbSlopeUnits.AutoSize = true;
            this.lbSlopeUnits.Location = new System.Drawing.Point(5, 21);
            this.lbSlopeUnits.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbSlopeUnits.Name = "lbSlopeUnits";
            this.lbSlopeUnits.Size = new System.Drawing.Size(112, 13);
            this.lbSlopeUnits.TabIndex = 0;
            this.lbSlopeUnits.Text = "SLOPE/GRADE UNITS";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rbGrads);
            this.groupBox12.Controls.Add(this.cbAzimuthType);
            this.groupBox12.Controls.Add(this.rbDecDegrees);
            this.groupBox12.Controls.Add(this.rbDegMinSecs);
            this.groupBox12.Controls.Add(this.nmBearingPlaces);
            this.groupBox12.Controls.Add(this.lbBearingPlaces);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox12.Location = new System.Drawing.Point(273, 2);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox12.Size = new System.Drawing.Size(265, 166);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "BEARING DISPLAY OPTIONS";
            // 
            // rbGrads
            // 
            this.rbGrads.AutoSize = true;
            this.rbGrads.Location = new System.Drawing.Point(8, 94);
            this.rbGrads.Name = "rbGrads";
            this.rbGrads.Size = new System.Drawing.Size(84, 17);
            this.rbGrads.TabIndex = 3;
            this.rbGrads.TabStop = true;
            this.rbGrads.Text = "USE GRADS";
            this.rbGrads.UseVisualStyleBackColor = true;
            // 
            // cbAzimuthType
            // 
            this.cbAzimuthType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAzimuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAzimuthType.FormattingEnabled = true;
            this.cbAzimuthType.Items.AddRange(new object[] {
            "NORTH AZIMUTH, CLOCKWISE",
            "NORTH AZIMUTH, ANTI-CLOCKWISE",
            "SOUTH AZIMUTH, CLOCKWISE",
            "SOUTH AZIMUTH, ANTI-CLOCKWISE"});
            this.cbAzimuthType.Location = new System.Drawing.Point(8, 20);
            this.cbAzimuthType.Name = "cbAzimuthType";
            this.cbAzimuthType.Size = new System.Drawing.Size(252, 21);
            this.cbAzimuthType.TabIndex = 0;
            // 
            // rbDecDegrees
            // 
            this.rbDecDegrees.AutoSize = true;
            this.rbDecDegrees.Location = new System.Drawing.Point(8, 71);
            this.rbDecDegrees.Name = "rbDecDegrees";
            this.rbDecDegrees.Size = new System.Drawing.Size(144, 17);
            this.rbDecDegrees.TabIndex = 2;
            this.rbDecDegrees.TabStop = true;
            this.rbDecDegrees.Text = "USE DECIMAL DEGREES";
            this.rbDecDegrees.UseVisualStyleBackColor = true;
            // 
            // rbDegMinSecs
            // 
            this.rbDegMinSecs.AutoSize = true;
            this.rbDegMinSecs.Location = new System.Drawing.Point(8, 48);
            this.rbDegMinSecs.Name = "rbDegMinSecs";
            this.rbDegMinSecs.Size = new System.Drawing.Size(203, 17);
            this.rbDegMinSecs.TabIndex = 1;
            this.rbDegMinSecs.TabStop = true;
            this.rbDegMinSecs.Text = "USE DEGREES, MINUTES, SECONDS";
            this.rbDegMinSecs.UseVisualStyleBackColor = true;
            // 
            // nmBearingPlaces
            // 
            this.nmBearingPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nmBearingPlaces.Location = new System.Drawing.Point(212, 127);
            this.nmBearingPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 8);
            this.nmBearingPlaces.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmBearingPlaces.Name = "nmBearingPlaces";
            this.nmBearingPlaces.Size = new System.Drawing.Size(48, 22);
            this.nmBearingPlaces.TabIndex = 5;
            this.nmBearingPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmBearingPlaces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmBearingPlaces.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmBearingPlaces.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmBearingPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmBearingPlaces.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbBearingPlaces
            // 
            this.lbBearingPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbBearingPlaces.AutoSize = true;
            this.lbBearingPlaces.Location = new System.Drawing.Point(8, 129);
            this.lbBearingPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbBearingPlaces.Name = "lbBearingPlaces";
            this.lbBearingPlaces.Size = new System.Drawing.Size(96, 13);
            this.lbBearingPlaces.TabIndex = 4;
            this.lbBearingPlaces.Text = "DECIMAL PLACES:";
            // 
            // gbGeneralOptions
            // 
            this.gbGeneralOptions.Controls.Add(this.lbVolumeDecimalPlaces);
            this.gbGeneralOptions.Controls.Add(this.lbAreaDecimalPlaces);
            this.gbGeneralOptions.Controls.Add(this.nmVolumeDecimalPlaces);
            this.gbGeneralOptions.Controls.Add(this.nmAreaDecimalPlaces);
            this.gbGeneralOptions.Controls.Add(this.nmElevationPlaces);
            this.gbGeneralOptions.Controls.Add(this.lbElevationPlaces);
            this.gbGeneralOptions.Controls.Add(this.nmDecimalPlaces);
            this.gbGeneralOptions.Controls.Add(this.lbDecimalPlaces);
            this.gbGeneralOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneralOptions.Location = new System.Drawing.Point(2, 2);
            this.gbGeneralOptions.Margin = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.gbGeneralOptions.Name = "gbGeneralOptions";
            this.gbGeneralOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbGeneralOptions.Size = new System.Drawing.Size(266, 165);
            this.gbGeneralOptions.TabIndex = 0;
            this.gbGeneralOptions.TabStop = false;
            this.gbGeneralOptions.Text = "GENERAL DISPLAY OPTIONS";
            // 
            // lbVolumeDecimalPlaces
            // 
            this.lbVolumeDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVolumeDecimalPlaces.AutoSize = true;
            this.lbVolumeDecimalPlaces.Location = new System.Drawing.Point(4, 107);
            this.lbVolumeDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbVolumeDecimalPlaces.Name = "lbVolumeDecimalPlaces";
            this.lbVolumeDecimalPlaces.Size = new System.Drawing.Size(144, 13);
            this.lbVolumeDecimalPlaces.TabIndex = 6;
            this.lbVolumeDecimalPlaces.Text = "VOLUME DECIMAL PLACES:";
            // 
            // lbAreaDecimalPlaces
            // 
            this.lbAreaDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAreaDecimalPlaces.AutoSize = true;
            this.lbAreaDecimalPlaces.Location = new System.Drawing.Point(4, 79);
            this.lbAreaDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbAreaDecimalPlaces.Name = "lbAreaDecimalPlaces";
            this.lbAreaDecimalPlaces.Size = new System.Drawing.Size(126, 13);
            this.lbAreaDecimalPlaces.TabIndex = 4;
            this.lbAreaDecimalPlaces.Text = "AREA DECIMAL PLACES:";
            // 
            // nmVolumeDecimalPlaces
            // 
            this.nmVolumeDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmVolumeDecimalPlaces.Location = new System.Drawing.Point(212, 105);
            this.nmVolumeDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.nmVolumeDecimalPlaces.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmVolumeDecimalPlaces.Name = "nmVolumeDecimalPlaces";
            this.nmVolumeDecimalPlaces.Size = new System.Drawing.Size(49, 22);
            this.nmVolumeDecimalPlaces.TabIndex = 7;
            this.nmVolumeDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmVolumeDecimalPlaces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmVolumeDecimalPlaces.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmVolumeDecimalPlaces.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmVolumeDecimalPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmVolumeDecimalPlaces.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmAreaDecimalPlaces
            // 
            this.nmAreaDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmAreaDecimalPlaces.Location = new System.Drawing.Point(212, 77);
            this.nmAreaDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.nmAreaDecimalPlaces.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmAreaDecimalPlaces.Name = "nmAreaDecimalPlaces";
            this.nmAreaDecimalPlaces.Size = new System.Drawing.Size(49, 22);
            this.nmAreaDecimalPlaces.TabIndex = 5;
            this.nmAreaDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmAreaDecimalPlaces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmAreaDecimalPlaces.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmAreaDecimalPlaces.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmAreaDecimalPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmAreaDecimalPlaces.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmElevationPlaces
            // 
            this.nmElevationPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmElevationPlaces.Location = new System.Drawing.Point(212, 49);
            this.nmElevationPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.nmElevationPlaces.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmElevationPlaces.Name = "nmElevationPlaces";
            this.nmElevationPlaces.Size = new System.Drawing.Size(49, 22);
            this.nmElevationPlaces.TabIndex = 3;
            this.nmElevationPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmElevationPlaces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmElevationPlaces.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmElevationPlaces.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmElevationPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmElevationPlaces.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbElevationPlaces
            // 
            this.lbElevationPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbElevationPlaces.AutoSize = true;
            this.lbElevationPlaces.Location = new System.Drawing.Point(4, 51);
            this.lbElevationPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbElevationPlaces.Name = "lbElevationPlaces";
            this.lbElevationPlaces.Size = new System.Drawing.Size(153, 13);
            this.lbElevationPlaces.TabIndex = 2;
            this.lbElevationPlaces.Text = "ELEVATION DECIMAL PLACES:";
            // 
            // nmDecimalPlaces
            // 
            this.nmDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmDecimalPlaces.Location = new System.Drawing.Point(212, 21);
            this.nmDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.nmDecimalPlaces.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmDecimalPlaces.Name = "nmDecimalPlaces";
            this.nmDecimalPlaces.Size = new System.Drawing.Size(49, 22);
            this.nmDecimalPlaces.TabIndex = 1;
            this.nmDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmDecimalPlaces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmDecimalPlaces.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmDecimalPlaces.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmDecimalPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmDecimalPlaces.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbDecimalPlaces
            // 
            this.lbDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDecimalPlaces.AutoSize = true;
            this.lbDecimalPlaces.Location = new System.Drawing.Point(4, 23);
            this.lbDecimalPlaces.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbDecimalPlaces.Name = "lbDecimalPlaces";
            this.lbDecimalPlaces.Size = new System.Drawing.Size(146, 13);
            this.lbDecimalPlaces.TabIndex = 0;
            this.lbDecimalPlaces.Text = "GENERAL DECIMAL PLACES:";
            // 
            // gbContentOptions
            // 
            this.gbContentOptions.Controls.Add(this.nmTruncateDesc);
            this.gbContentOptions.Controls.Add(this.lbTruncateDesc);
            this.gbContentOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbContentOptions.Location = new System.Drawing.Point(544, 172);
            this.gbContentOptions.Margin = new System.Windows.Forms.Padding(3, 2, 2, 3);
            this.gbContentOptions.Name = "gbContentOptions";
            this.gbContentOptions.Padding = new System.Windows.Forms.Padding(2);
            this.gbContentOptions.Size = new System.Drawing.Size(267, 100);
            this.gbContentOptions.TabIndex = 4;
            this.gbContentOptions.TabStop = false;
            this.gbContentOptions.Text = "OTHER OPTIONS";
            // 
            // nmTruncateDesc
            // 
            this.nmTruncateDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmTruncateDesc.Location = new System.Drawing.Point(215, 21);
            this.nmTruncateDesc.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.nmTruncateDesc.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmTruncateDesc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmTruncateDesc.Name = "nmTruncateDesc";
            this.nmTruncateDesc.Size = new System.Drawing.Size(48, 22);
            this.nmTruncateDesc.TabIndex = 1;
            this.nmTruncateDesc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmTruncateDesc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmTruncateDesc.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmTruncateDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmTruncateDesc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbTruncateDesc
            // 
            this.lbTruncateDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTruncateDesc.Location = new System.Drawing.Point(5, 23);
            this.lbTruncateDesc.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            this.lbTruncateDesc.Name = "lbTruncateDesc";
            this.lbTruncateDesc.Size = new System.Drawing.Size(206, 75);
            this.lbTruncateDesc.TabIndex = 0;
            this.lbTruncateDesc.Text = "TRUNCATE DESCRIPTION TO:";
            // 
            // myDataGridViewsMenu
            // 
            this.myDataGridViewsMenu.Name = "menuForListViews";
            this.myDataGridViewsMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(588, 507);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(672, 507);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(756, 507);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(80, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "HELP";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnResetLayoutStyle
            // 
            this.btnResetLayoutStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetLayoutStyle.Location = new System.Drawing.Point(11, 507);
            this.btnResetLayoutStyle.Margin = new System.Windows.Forms.Padding(2);
            this.btnResetLayoutStyle.Name = "btnResetLayoutStyle";
            this.btnResetLayoutStyle.Size = new System.Drawing.Size(120, 23);
            this.btnResetLayoutStyle.TabIndex = 2;
            this.btnResetLayoutStyle.Text = "RESTORE DEFAULTS";
            this.btnResetLayoutStyle.UseVisualStyleBackColor = true;
            this.btnResetLayoutStyle.Click += new System.EventHandler(this.btnResetLayoutStyle_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xmpt";
            this.openFileDialog1.Filter = "LAYOUT STYLE (*.XMPT)|*.XMPT";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xmpt";
            this.saveFileDialog1.Filter = "LAYOUT STYLE (*.XMPT)|*.XMPT";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // myAlignmentsMenu
            // 
            this.myAlignmentsMenu.Name = "menuForListViews";
            this.myAlignmentsMenu.Size = new System.Drawing.Size(61, 4);
            this.myAlignmentsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.myAlignmentsMenu_Opening);
            // 
            // myCorridorsMenu
            // 
            this.myCorridorsMenu.Name = "menuForListViews";
            this.myCorridorsMenu.Size = new System.Drawing.Size(61, 4);
            this.myCorridorsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.myCorridorsMenu_Opening);
            // 
            // myPointGroupsMenu
            // 
            this.myPointGroupsMenu.Name = "menuForListViews";
            this.myPointGroupsMenu.Size = new System.Drawing.Size(61, 4);
            this.myPointGroupsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.myPointGroupsMenu_Opening);
            // 
            // mySurfacesMenu
            // 
            this.mySurfacesMenu.Name = "menuForListViews";
            this.mySurfacesMenu.Size = new System.Drawing.Size(61, 4);
            this.mySurfacesMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mySurfacesMenu_Opening);
            // 
            // myFeatureLineMenu
            // 
            this.myFeatureLineMenu.Name = "menuForListViews";
            this.myFeatureLineMenu.Size = new System.Drawing.Size(61, 4);
            this.myFeatureLineMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mySiteFeatureLineMenu_Opening);
            // 
            // myPipeNetworksMenu
            // 
            this.myPipeNetworksMenu.Name = "menuForListViews";
            this.myPipeNetworksMenu.Size = new System.Drawing.Size(61, 4);
            this.myPipeNetworksMenu.Opening += new System.ComponentModel.CancelEventHandler(this.myPipeNetworksMenu_Opening);
            // 
            // mySampleLineGroupMenu
            // 
            this.mySampleLineGroupMenu.Name = "menuForListViews";
            this.mySampleLineGroupMenu.Size = new System.Drawing.Size(61, 4);
            this.mySampleLineGroupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mySampleLineGroupMenu_Opening);
            // 
            // myPropSetDefMenu
            // 
            this.myPropSetDefMenu.Name = "menuForListViews";
            this.myPropSetDefMenu.Size = new System.Drawing.Size(61, 4);
            this.myPropSetDefMenu.Opening += new System.ComponentModel.CancelEventHandler(this.myPropSetDefMenu_Opening);
            // 
            // myAssembliesMenu
            // 
            this.myAssembliesMenu.Name = "menuForListViews";
            this.myAssembliesMenu.Size = new System.Drawing.Size(61, 4);
            this.myAssembliesMenu.Opening += new System.ComponentModel.CancelEventHandler(this.myAssembliesMenu_Opening);
            // 
            // myBlockTableMenu
            // 
            this.myBlockTableMenu.Name = "menuForListViews";
            this.myBlockTableMenu.Size = new System.Drawing.Size(61, 4);
        }
    }
}
