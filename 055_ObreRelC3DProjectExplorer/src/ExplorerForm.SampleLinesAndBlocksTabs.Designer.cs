#pragma warning disable CA1416

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart10()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExplorerForm));
            this.ddPressureNetworkCompareTo.DropDownOpening += new System.EventHandler(this.ddPressureNetworkCompareTo_DropDownOpening);
            this.ddPressureNetworkCompareTo.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
            this.ddPressureNetworkCompareTo.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);

            //  ddPressureNetworksTabLayout
            this.ddPressureNetworksTabLayout.Alignment = ToolStripItemAlignment.Right;
            this.ddPressureNetworksTabLayout.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ddPressureNetworksTabLayout.ImageTransparentColor = Color.Magenta;
            this.ddPressureNetworksTabLayout.Name = "ddPressureNetworksTabLayout";
            this.ddPressureNetworksTabLayout.Size = new Size(13, 22);
            this.ddPressureNetworksTabLayout.Text = "toolStripDropDownButton1";
            this.ddPressureNetworksTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
            this.ddPressureNetworksTabLayout.DropDownOpened += new System.EventHandler(this.ddPressureNetworksTabLayout_DropDownOpened);
            this.ddPressureNetworksTabLayout.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.ddPressureNetworksTabLayout_DropDownItemClicked);

            //  cbShowPressureNetworkPropertySets
            this.cbShowPressureNetworkPropertySets.Alignment = ToolStripItemAlignment.Right;
            this.cbShowPressureNetworkPropertySets.Checked = true;
            this.cbShowPressureNetworkPropertySets.CheckOnClick = true;
            this.cbShowPressureNetworkPropertySets.CheckState = CheckState.Checked;
            this.cbShowPressureNetworkPropertySets.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.cbShowPressureNetworkPropertySets.ImageTransparentColor = Color.Magenta;
            this.cbShowPressureNetworkPropertySets.Margin = new Padding(1, 1, 0, 2);
            this.cbShowPressureNetworkPropertySets.Name = "cbShowPressureNetworkPropertySets";
            this.cbShowPressureNetworkPropertySets.Size = new Size(23, 22);
            this.cbShowPressureNetworkPropertySets.CheckedChanged += new System.EventHandler(this.cbShowPressureNetworkPropertySets_CheckedChanged);

            //  toolStripSeparator90
            this.toolStripSeparator90.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator90.Name = "toolStripSeparator90";
            this.toolStripSeparator90.Size = new Size(6, 25);

            //  btnSearchPressureNetworks
            this.btnSearchPressureNetworks.Alignment = ToolStripItemAlignment.Right;
            this.btnSearchPressureNetworks.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSearchPressureNetworks.ImageTransparentColor = Color.Magenta;
            this.btnSearchPressureNetworks.Name = "btnSearchPressureNetworks";
            this.btnSearchPressureNetworks.Size = new Size(23, 22);
            this.btnSearchPressureNetworks.Text = "toolStripButton2";
            this.btnSearchPressureNetworks.Click += new System.EventHandler(this.btnSearchGeneric_Click);


            //  tPageSampleLineGroups
            this.tPageSampleLineGroups.Controls.Add(this.splSampleLineGroups1);
            this.tPageSampleLineGroups.Controls.Add(this.tsSampleLineGroups);
            this.tPageSampleLineGroups.Location = new Point(4, 25);
            this.tPageSampleLineGroups.Margin = new Padding(2);
            this.tPageSampleLineGroups.Name = "tPageSampleLineGroups";
            this.tPageSampleLineGroups.Padding = new Padding(2);
            this.tPageSampleLineGroups.Size = new Size(914, 519);
            this.tPageSampleLineGroups.TabIndex = 7;
            this.tPageSampleLineGroups.Text = "SAMPLE LINE GROUPS";
            this.tPageSampleLineGroups.UseVisualStyleBackColor = true;

            //  splSampleLineGroups1
            this.splSampleLineGroups1.Dock = DockStyle.Fill;
            this.splSampleLineGroups1.Location = new Point(2, 27);
            this.splSampleLineGroups1.Margin = new Padding(2);
            this.splSampleLineGroups1.Name = "splSampleLineGroups1";
            this.splSampleLineGroups1.Orientation = Orientation.Horizontal;
            this.splSampleLineGroups1.Panel1.Controls.Add(this.pnSampleLineGroups);
            this.splSampleLineGroups1.Panel2.Controls.Add(this.splSampleLineGroups2);
            this.splSampleLineGroups1.Size = new Size(910, 490);
            this.splSampleLineGroups1.SplitterDistance = 171;
            this.splSampleLineGroups1.SplitterWidth = 3;
            this.splSampleLineGroups1.TabIndex = 0;

            
            //  pnSampleLineGroups
            this.pnSampleLineGroups.BorderStyle = BorderStyle.FixedSingle;
            this.pnSampleLineGroups.Controls.Add(this.pBoxSectionView);
            this.pnSampleLineGroups.Controls.Add(this.ssSectionView);
            this.pnSampleLineGroups.Dock = DockStyle.Fill;
            this.pnSampleLineGroups.Location = new Point(0, 0);
            this.pnSampleLineGroups.Name = "pnSampleLineGroups";
            this.pnSampleLineGroups.Size = new Size(910, 171);
            this.pnSampleLineGroups.TabIndex = 0;

            //  pBoxSectionView
            this.pBoxSectionView.BackColor = SystemColors.AppWorkspace;
            this.pBoxSectionView.ContextMenuStrip = this.menu_pBoxSectionView;
            this.pBoxSectionView.Cursor = Cursors.Cross;
            this.pBoxSectionView.Dock = DockStyle.Fill;
            this.pBoxSectionView.ImeMode = ImeMode.NoControl;
            this.pBoxSectionView.Location = new Point(0, 0);
            this.pBoxSectionView.Margin = new Padding(2);
            this.pBoxSectionView.Name = "pBoxSectionView";
            this.pBoxSectionView.Size = new Size(908, 145);
            this.pBoxSectionView.TabIndex = 2;
            this.pBoxSectionView.TabStop = false;
            this.pBoxSectionView.MouseDown += new MouseEventHandler(this.pBoxSectionView_MouseDown);
            this.pBoxSectionView.MouseEnter += new System.EventHandler(this.pBoxSectionView_MouseEnter);
            this.pBoxSectionView.MouseLeave += new System.EventHandler(this.pBoxSectionView_MouseLeave);
            this.pBoxSectionView.MouseMove += new MouseEventHandler(this.pBoxSectionView_MouseMove);
            this.pBoxSectionView.MouseUp += new MouseEventHandler(this.pBoxSectionView_MouseUp);

            this.menu_pBoxSectionView.Items.AddRange(new ToolStripItem[] {
                this.mnSvCopy, this.toolStripSeparator4,
                this.mnSvZoomToSampleLineVp, this.mnSvPanToSampleLineVp,
                this.toolStripSeparator47,
                this.mnSvZoomToExtents, this.mnSvPanToCenter,
                this.toolStripSeparator3, this.mnSvOptions});
            this.menu_pBoxSectionView.Name = "menu_pBoxSectionView";
            this.menu_pBoxSectionView.Size = new Size(270, 154);
            this.mnSvCopy.Name = "mnSvCopy";
            this.mnSvCopy.Size = new Size(269, 22);
            this.mnSvCopy.Text = "COPY";
            this.mnSvCopy.Click += new System.EventHandler(this.mnSvCopy_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(266, 6);
            this.mnSvZoomToSampleLineVp.Name = "mnSvZoomToSampleLineVp";
            this.mnSvZoomToSampleLineVp.Size = new Size(269, 22);
            this.mnSvZoomToSampleLineVp.Text = "ZOOM TO SAMPLE LINE (VIEWPORT)";
            this.mnSvZoomToSampleLineVp.Click += new System.EventHandler(this.mnSvZoomToSampleLineVp_Click);
            this.mnSvPanToSampleLineVp.Name = "mnSvPanToSampleLineVp";
            this.mnSvPanToSampleLineVp.Size = new Size(269, 22);
            this.mnSvPanToSampleLineVp.Text = "PAN TO SAMPLE LINE (VIEWPORT)";
            this.mnSvPanToSampleLineVp.Click += new System.EventHandler(this.mnSvPanToSampleLineVp_Click);
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            this.toolStripSeparator47.Size = new Size(266, 6);
            this.mnSvZoomToExtents.Name = "mnSvZoomToExtents";
            this.mnSvZoomToExtents.Size = new Size(269, 22);
            this.mnSvZoomToExtents.Text = "ZOOM TO OFFSET EXTENTS";
            this.mnSvZoomToExtents.Click += new System.EventHandler(this.mnSvZoomToExtents_Click);
            this.mnSvPanToCenter.Name = "mnSvPanToCenter";
            this.mnSvPanToCenter.Size = new Size(269, 22);
            this.mnSvPanToCenter.Text = "PAN TO ALIGNMENT...";
            this.mnSvPanToCenter.Click += new System.EventHandler(this.mnSvPanToCenter_Click); 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(266, 6);
            this.mnSvOptions.Name = "mnSvOptions";
            this.mnSvOptions.Size = new Size(269, 22);
            this.mnSvOptions.Text = "PREFERENCES...";
            this.mnSvOptions.Click += new System.EventHandler(this.mnSvOptions_Click);


            //  ssSectionView
            this.ssSectionView.Font = new Font("Segoe UI", 8.25F);
            this.ssSectionView.Items.AddRange(new ToolStripItem[] {
                this.ddSvScaleFactor, this.toolStripSeparator1,
                this.ddbtnSvZoomMode, this.toolStripSeparator59,
                this.btnSvShowGrid, this.btnSvShowAxis, this.btnSvShowOrds, this.btnSvShowTicks,
                this.btnSvShowText, this.btnSvShowShading, this.toolStripSeparator2, this.lblSvCursorCoords});
            this.ssSectionView.Location = new Point(0, 145);
            this.ssSectionView.Name = "ssSectionView";
            this.ssSectionView.Padding = new Padding(1, 0, 11, 0);
            this.ssSectionView.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.ssSectionView.ShowItemToolTips = true;
            this.ssSectionView.Size = new Size(908, 24);
            this.ssSectionView.SizingGrip = false;
            this.ssSectionView.TabIndex = 0;
            this.ddSvScaleFactor.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ddSvScaleFactor.Image = ((Image)(resources.GetObject("ddSvScaleFactor.Image")));
            this.ddSvScaleFactor.ImageTransparentColor = Color.Magenta;
            this.ddSvScaleFactor.Margin = new Padding(1, 2, 0, 2);
            this.ddSvScaleFactor.Name = "ddSvScaleFactor";
            this.ddSvScaleFactor.Overflow = ToolStripItemOverflow.Never;
            this.ddSvScaleFactor.Size = new Size(35, 20);
            this.ddSvScaleFactor.Text = "1:1";
            this.ddSvScaleFactor.DropDownOpened += new System.EventHandler(this.ddSvScaleFactor_DropDownOpened);
            this.toolStripSeparator1.Margin = new Padding(0, 0, 0, 1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Overflow = ToolStripItemOverflow.Never;
            this.toolStripSeparator1.Size = new Size(6, 23);
            this.ddbtnSvZoomMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ddbtnSvZoomMode.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItmSvZoomModeAll,
                this.ddItmSvZoomModeOffsetOnly,
                this.ddItmSvZoomModeElevOnly});
            this.ddbtnSvZoomMode.ImageTransparentColor = Color.Magenta;
            this.ddbtnSvZoomMode.Margin = new Padding(1, 2, 0, 2);
            this.ddbtnSvZoomMode.Name = "ddbtnSvZoomMode";
            this.ddbtnSvZoomMode.Size = new Size(13, 20);
            this.ddbtnSvZoomMode.Text = "toolStripDropDownButton1";
            this.ddItmSvZoomModeAll.Name = "ddItmSvZoomModeAll";
            this.ddItmSvZoomModeAll.Size = new Size(233, 22);
            this.ddItmSvZoomModeAll.Text = "ZOOM MODE: ALL";
            this.ddItmSvZoomModeAll.Click += new System.EventHandler(this.ddItmSvZoomModeAll_Click);
            this.ddItmSvZoomModeOffsetOnly.Name = "ddItmSvZoomModeOffsetOnly";
            this.ddItmSvZoomModeOffsetOnly.Size = new Size(233, 22);
            this.ddItmSvZoomModeOffsetOnly.Text = "ZOOM MODE: OFFSET ONLY";
            this.ddItmSvZoomModeOffsetOnly.Click += new System.EventHandler(this.ddItmSvZoomModeOffsetOnly_Click);
            this.ddItmSvZoomModeElevOnly.Name = "ddItmSvZoomModeElevOnly";
            this.ddItmSvZoomModeElevOnly.Size = new Size(233, 22);
            this.ddItmSvZoomModeElevOnly.Text = "ZOOM MODE: ELEVATION ONLY";
            this.ddItmSvZoomModeElevOnly.Click += new System.EventHandler(this.ddItmSvZoomModeElevOnly_Click);
            this.toolStripSeparator59.Margin = new Padding(0, 0, 0, 1);
            this.toolStripSeparator59.Name = "toolStripSeparator59";
            this.toolStripSeparator59.Overflow = ToolStripItemOverflow.Never;
            this.toolStripSeparator59.Size = new Size(6, 23);
            //  btnSvShowGrid
            this.btnSvShowGrid.Checked = true;
            this.btnSvShowGrid.CheckOnClick = true;
            this.btnSvShowGrid.CheckState = CheckState.Checked;
            this.btnSvShowGrid.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSvShowGrid.ImageTransparentColor = Color.Magenta;
            this.btnSvShowGrid.Margin = new Padding(1, 2, 0, 2);
            this.btnSvShowGrid.Name = "btnSvShowGrid";
            this.btnSvShowGrid.Size = new Size(37, 20);
            this.btnSvShowGrid.Text = "GRID";
            this.btnSvShowGrid.CheckedChanged += new System.EventHandler(this.btnSvShowGrid_CheckedChanged);
            //  btnSvShowAxis
            this.btnSvShowAxis.Checked = true;
            this.btnSvShowAxis.CheckOnClick = true;
            this.btnSvShowAxis.CheckState = CheckState.Checked;
            this.btnSvShowAxis.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSvShowAxis.ImageTransparentColor = Color.Magenta;
            this.btnSvShowAxis.Margin = new Padding(1, 2, 0, 2);
            this.btnSvShowAxis.Name = "btnSvShowAxis";
            this.btnSvShowAxis.Size = new Size(33, 20);
            this.btnSvShowAxis.Text = "AXIS";
            this.btnSvShowAxis.CheckedChanged += new System.EventHandler(this.btnSvShowAxis_CheckedChanged);
            //  btnSvShowOrds
            this.btnSvShowOrds.Checked = true;
            this.btnSvShowOrds.CheckOnClick = true;
            this.btnSvShowOrds.CheckState = CheckState.Checked;
            this.btnSvShowOrds.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSvShowOrds.ImageTransparentColor = Color.Magenta;
            this.btnSvShowOrds.Margin = new Padding(1, 2, 0, 2);
            this.btnSvShowOrds.Name = "btnSvShowOrds";
            this.btnSvShowOrds.Size = new Size(41, 20);
            this.btnSvShowOrds.Text = "ORDS";
            this.btnSvShowOrds.CheckedChanged += new System.EventHandler(this.btnSvShowOrds_CheckedChanged);
            //  btnSvShowTicks
            this.btnSvShowTicks.Checked = true;
            this.btnSvShowTicks.CheckOnClick = true;
            this.btnSvShowTicks.CheckState = CheckState.Checked;
            this.btnSvShowTicks.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSvShowTicks.ImageTransparentColor = Color.Magenta;
            this.btnSvShowTicks.Margin = new Padding(1, 2, 0, 2);
            this.btnSvShowTicks.Name = "btnSvShowTicks";
            this.btnSvShowTicks.Size = new Size(38, 20);
            this.btnSvShowTicks.Text = "TICKS";
            this.btnSvShowTicks.CheckedChanged += new System.EventHandler(this.btnSvShowTicks_CheckedChanged);
            //  btnSvShowText
            this.btnSvShowText.Checked = true;
            this.btnSvShowText.CheckOnClick = true;
            this.btnSvShowText.CheckState = CheckState.Checked;
            this.btnSvShowText.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSvShowText.Image = ((Image)(resources.GetObject("btnSvShowText.Image")));
            this.btnSvShowText.ImageTransparentColor = Color.Magenta;
            this.btnSvShowText.Margin = new Padding(1, 2, 0, 2);
            this.btnSvShowText.Name = "btnSvShowText";
            this.btnSvShowText.Size = new Size(33, 20);
            this.btnSvShowText.Text = "TEXT";
            this.btnSvShowText.CheckedChanged += new System.EventHandler(this.btnSvShowText_CheckedChanged);
            //  btnSvShowShading
            this.btnSvShowShading.Checked = true;
            this.btnSvShowShading.CheckOnClick = true;
            this.btnSvShowShading.CheckState = CheckState.Checked;
            this.btnSvShowShading.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSvShowShading.Image = ((Image)(resources.GetObject("btnSvShowShading.Image")));
            this.btnSvShowShading.ImageTransparentColor = Color.Magenta;
            this.btnSvShowShading.Margin = new Padding(1, 2, 0, 2);
            this.btnSvShowShading.Name = "btnSvShowShading";
            this.btnSvShowShading.Size = new Size(59, 20);
            this.btnSvShowShading.Text = "SHADING";
            this.btnSvShowShading.CheckedChanged += new System.EventHandler(this.btnSvShowShading_CheckedChanged);
            //  toolStripSeparator2
            this.toolStripSeparator2.Margin = new Padding(0, 0, 0, 1);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Overflow = ToolStripItemOverflow.Never;
            this.toolStripSeparator2.Size = new Size(6, 23);
            this.lblSvCursorCoords.Margin = new Padding(1, 2, 0, 2);
            this.lblSvCursorCoords.Name = "lblSvCursorCoords";
            this.lblSvCursorCoords.Size = new Size(580, 20);
            this.lblSvCursorCoords.Spring = true;
            this.lblSvCursorCoords.Text = "0.000,0.000";
            this.lblSvCursorCoords.TextAlign = ContentAlignment.MiddleRight;

            //  splSampleLineGroups2
            this.splSampleLineGroups2.Dock = DockStyle.Fill;
            this.splSampleLineGroups2.Location = new Point(0, 0);
            this.splSampleLineGroups2.Margin = new Padding(2);
            this.splSampleLineGroups2.Name = "splSampleLineGroups2";
            this.splSampleLineGroups2.Panel1.Controls.Add(this.lvSampleLineGroups);
            this.splSampleLineGroups2.Panel1.Controls.Add(this.ssSampleLineGroups);
            this.splSampleLineGroups2.Panel2.Controls.Add(this.tCtrlSampleLineGroups);
            this.splSampleLineGroups2.Size = new Size(910, 316);
            this.splSampleLineGroups2.SplitterDistance = 299;
            this.splSampleLineGroups2.SplitterWidth = 3;
            this.splSampleLineGroups2.TabIndex = 0;

            // lvSampleLineGroups
            this.lvSampleLineGroups.BorderStyle = BorderStyle.None;
            this.lvSampleLineGroups.Dock = DockStyle.Fill;
            this.lvSampleLineGroups.FullRowSelect = true;
            this.lvSampleLineGroups.Location = new Point(0, 0);
            this.lvSampleLineGroups.Margin = new Padding(2);
            this.lvSampleLineGroups.Name = "lvSampleLineGroups";
            this.lvSampleLineGroups.Size = new Size(299, 294);
            this.lvSampleLineGroups.SmallImageList = this.imageList_16;
            this.lvSampleLineGroups.TabIndex = 0;
            this.lvSampleLineGroups.UseCompatibleStateImageBehavior = false;
            this.lvSampleLineGroups.View = View.Details;
            this.lvSampleLineGroups.ColumnClick += new ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvSampleLineGroups.SelectedIndexChanged += new System.EventHandler(this.lvSampleLineGroups_SelectedIndexChanged);
            this.lvSampleLineGroups.DoubleClick += new System.EventHandler(this.lvSampleLineGroups_DoubleClick);
            this.lvSampleLineGroups.KeyDown += new KeyEventHandler(this.lvSampleLineGroups_KeyDown);
            this.lvSampleLineGroups.KeyUp += new KeyEventHandler(this.lvSampleLineGroups_KeyUp);
            this.lvSampleLineGroups.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvSampleLineGroups.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvSampleLineGroups.MouseMove += new MouseEventHandler(this.lvGeneric_MouseMove);
            //  ssSampleLineGroups
            this.ssSampleLineGroups.Location = new Point(0, 294);
            this.ssSampleLineGroups.Name = "ssSampleLineGroups";
            this.ssSampleLineGroups.Size = new Size(299, 22);
            this.ssSampleLineGroups.TabIndex = 1;
            this.ssSampleLineGroups.Text = "statusStrip1";
            
            //  tCtrlSampleLineGroups
            this.tCtrlSampleLineGroups.Controls.Add(this.tPageSampleLines);
            this.tCtrlSampleLineGroups.Controls.Add(this.tPageSampleLinePoints);
            this.tCtrlSampleLineGroups.Controls.Add(this.tPageSampleLinePropertySets);
            this.tCtrlSampleLineGroups.Dock = DockStyle.Fill;
            this.tCtrlSampleLineGroups.ImageList = this.imageList_16;
            this.tCtrlSampleLineGroups.Location = new Point(0, 0);
            this.tCtrlSampleLineGroups.Margin = new Padding(2);
            this.tCtrlSampleLineGroups.Name = "tCtrlSampleLineGroups";
            this.tCtrlSampleLineGroups.Padding = new Point(9, 4);
            this.tCtrlSampleLineGroups.SelectedIndex = 0;
            this.tCtrlSampleLineGroups.Size = new Size(608, 316);
            this.tCtrlSampleLineGroups.TabIndex = 0;
            this.tPageSampleLines.Controls.Add(this.lvSampleLines);
            this.tPageSampleLines.Controls.Add(this.ssSampleLines);
            this.tPageSampleLines.Location = new Point(4, 25);
            this.tPageSampleLines.Margin = new Padding(2);
            this.tPageSampleLines.Name = "tPageSampleLines";
            this.tPageSampleLines.Padding = new Padding(2);
            this.tPageSampleLines.Size = new Size(600, 287);
            this.tPageSampleLines.TabIndex = 4;
            this.tPageSampleLines.Text = "SAMPLE LINES";
            this.tPageSampleLines.UseVisualStyleBackColor = true;
            this.lvSampleLines.BorderStyle = BorderStyle.None;
            this.lvSampleLines.Dock = DockStyle.Fill;
            this.lvSampleLines.FullRowSelect = true;
            this.lvSampleLines.Location = new Point(2, 2);
            this.lvSampleLines.Margin = new Padding(2);
            this.lvSampleLines.Name = "lvSampleLines";
            this.lvSampleLines.Size = new Size(596, 261);
            this.lvSampleLines.SmallImageList = imageList_16;
            this.lvSampleLines.TabIndex = 0;
            this.lvSampleLines.UseCompatibleStateImageBehavior = false;
            this.lvSampleLines.View = View.Details;
            this.lvSampleLines.ColumnClick += new ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvSampleLines.SelectedIndexChanged += new System.EventHandler(this.lvSampleLines_SelectedIndexChanged);
            this.lvSampleLines.DoubleClick += new System.EventHandler(this.lvSampleLines_DoubleClick);
            this.lvSampleLines.KeyDown += new KeyEventHandler(this.lvGeneric_KeyDown);
            this.lvSampleLines.KeyUp += new KeyEventHandler(this.lvGeneric_KeyUp);
            this.lvSampleLines.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
            this.ssSampleLines.Location = new Point(2, 263);
            this.ssSampleLines.Name = "ssSampleLines";
            this.ssSampleLines.Size = new Size(596, 22);
            this.ssSampleLines.TabIndex = 1;
            this.ssSampleLines.Text = "statusStrip2";
            this.tPageSampleLinePoints.Controls.Add(this.lvSampleLinePoints);
            this.tPageSampleLinePoints.Location = new Point(4, 26);
            this.tPageSampleLinePoints.Margin = new Padding(2);
            this.tPageSampleLinePoints.Name = "tPageSampleLinePoints";
            this.tPageSampleLinePoints.Padding = new Padding(2);
            this.tPageSampleLinePoints.Size = new Size(600, 286);
            this.tPageSampleLinePoints.TabIndex = 3;
            this.tPageSampleLinePoints.Text = "PRIMARY SECTION POINTS";
            this.tPageSampleLinePoints.UseVisualStyleBackColor = true;
            this.lvSampleLinePoints.BorderStyle = BorderStyle.None;
            this.lvSampleLinePoints.Dock = DockStyle.Fill;
            this.lvSampleLinePoints.FullRowSelect = true;
            this.lvSampleLinePoints.Location = new Point(2, 2);
            this.lvSampleLinePoints.Margin = new Padding(2);
            this.lvSampleLinePoints.Name = "lvSampleLinePoints";
            this.lvSampleLinePoints.Size = new Size(596, 282);
            this.lvSampleLinePoints.SmallImageList = imageList_16;
            this.lvSampleLinePoints.TabIndex = 0;
            this.lvSampleLinePoints.UseCompatibleStateImageBehavior = false;
            this.lvSampleLinePoints.View = View.Details;
            this.lvSampleLinePoints.ColumnClick += new ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvSampleLinePoints.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvSampleLinePoints_RetrieveVirtualItemForSampleLineSectionPoints);
            this.lvSampleLinePoints.SelectedIndexChanged += new System.EventHandler(this.lvSampleLinePoints_SelectedIndexChanged);
            this.lvSampleLinePoints.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvSampleLinePoints.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvSampleLinePoints.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvSampleLinePoints.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvSampleLinePoints.MouseMove += new MouseEventHandler(this.lvGeneric_MouseMove);
            this.tPageSampleLinePropertySets.Location = new Point(4, 26);
            this.tPageSampleLinePropertySets.Margin = new Padding(2);
            this.tPageSampleLinePropertySets.Name = "tPageSampleLinePropertySets";
            this.tPageSampleLinePropertySets.Padding = new Padding(2);
            this.tPageSampleLinePropertySets.Size = new Size(600, 286);
            this.tPageSampleLinePropertySets.TabIndex = 5;
            this.tPageSampleLinePropertySets.Text = "PROPERTY SETS";
            this.tPageSampleLinePropertySets.UseVisualStyleBackColor = true;

            this.tsSampleLineGroups.Font = new Font("Segoe UI", 8.25F);
            this.tsSampleLineGroups.GripStyle = ToolStripGripStyle.Hidden;
            this.tsSampleLineGroups.Items.AddRange(new ToolStripItem[] {
                this.ddSampleLinesTabLayout, this.sepSampleLinePanes,
                this.btnCreateSampleLines,
                this.toolStripSeparator60, 
                this.btnSvMoveToStartStation, this.btnSvMoveToPreviousStation,
                this.cbSvStationList,
                this.btnSvMoveToNextStation, this.btnSvMoveToEndStation,
                this.toolStripSeparator39,
                this.lblSvPrimaryLine, this.ddSvPrimarySection,
                this.toolStripSeparator18,
                this.btnSearchSampleLineGroups,
                this.lbSampleLineCompareTo, this.ddSampleLineCompareTo});
            this.tsSampleLineGroups.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsSampleLineGroups.Location = new Point(2, 2);
            this.tsSampleLineGroups.Name = "tsSampleLineGroups";
            this.tsSampleLineGroups.Padding = new Padding(3, 0, 1, 0);
            this.tsSampleLineGroups.Size = new Size(910, 25);
            this.tsSampleLineGroups.TabIndex = 0;
            this.tsSampleLineGroups.Text = "toolStrip1";
            //  ddSampleLinesTabLayout
            this.ddSampleLinesTabLayout.Alignment = ToolStripItemAlignment.Right;
            this.ddSampleLinesTabLayout.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ddSampleLinesTabLayout.ImageTransparentColor = Color.Magenta;
            this.ddSampleLinesTabLayout.Name = "ddSampleLinesTabLayout";
            this.ddSampleLinesTabLayout.Size = new Size(13, 22);
            this.ddSampleLinesTabLayout.Text = "toolStripDropDownButton1";
            this.ddSampleLinesTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
            this.ddSampleLinesTabLayout.DropDownOpened += new System.EventHandler(this.ddSampleLinesTabLayout_DropDownOpened);
            this.ddSampleLinesTabLayout.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.ddSampleLinesTabLayout_DropDownItemClicked);

            //  sepSampleLinePanes
            this.sepSampleLinePanes.Alignment = ToolStripItemAlignment.Right;
            this.sepSampleLinePanes.Name = "sepSampleLinePanes";
            this.sepSampleLinePanes.Size = new Size(6, 25);
            this.btnCreateSampleLines.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnCreateSampleLines.ImageTransparentColor = Color.Magenta;
            this.btnCreateSampleLines.Margin = new Padding(1, 1, 0, 2);
            this.btnCreateSampleLines.Name = "btnCreateSampleLines";
            this.btnCreateSampleLines.Size = new Size(23, 22);
            this.btnCreateSampleLines.Text = "toolStripButton2";
            this.btnCreateSampleLines.Click += new System.EventHandler(this.btnCreateSampleLines_Click);
            this.toolStripSeparator60.Name = "toolStripSeparator60";
            this.toolStripSeparator60.Size = new Size(6, 25);
            this.btnSvMoveToStartStation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSvMoveToStartStation.ImageTransparentColor = Color.Magenta;
            this.btnSvMoveToStartStation.Margin = new Padding(1, 1, 0, 2);
            this.btnSvMoveToStartStation.Name = "btnSvMoveToStartStation";
            this.btnSvMoveToStartStation.Size = new Size(23, 22);
            this.btnSvMoveToStartStation.Click += new System.EventHandler(this.btnSvMoveToStartStation_Click);
            this.btnSvMoveToPreviousStation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSvMoveToPreviousStation.ImageTransparentColor = Color.Magenta;
            this.btnSvMoveToPreviousStation.Margin = new Padding(1, 1, 0, 2);
            this.btnSvMoveToPreviousStation.Name = "btnSvMoveToPreviousStation";
            this.btnSvMoveToPreviousStation.Size = new Size(23, 22);
            this.btnSvMoveToPreviousStation.Click += new System.EventHandler(this.btnSvMoveToPreviousStation_Click);
            this.cbSvStationList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSvStationList.DropDownWidth = 60;
            this.cbSvStationList.FlatStyle = FlatStyle.Standard;
            this.cbSvStationList.Margin = new Padding(1, 0, 1, 1);
            this.cbSvStationList.Name = "cbSvStationList";
            this.cbSvStationList.Size = new Size(120, 24);
            this.cbSvStationList.DropDownClosed += new System.EventHandler(this.cbSvStationList_DropDownClosed);
            this.btnSvMoveToNextStation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSvMoveToNextStation.ImageTransparentColor = Color.Magenta;
            this.btnSvMoveToNextStation.Margin = new Padding(1, 1, 0, 2);
            this.btnSvMoveToNextStation.Name = "btnSvMoveToNextStation";
            this.btnSvMoveToNextStation.Size = new Size(23, 22);
            this.btnSvMoveToNextStation.Click += new System.EventHandler(this.btnSvMoveToNextStation_Click);
            this.btnSvMoveToEndStation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSvMoveToEndStation.ImageTransparentColor = Color.Magenta;
            this.btnSvMoveToEndStation.Margin = new Padding(1, 1, 0, 2);
            this.btnSvMoveToEndStation.Name = "btnSvMoveToEndStation";
            this.btnSvMoveToEndStation.Size = new Size(23, 22);
            this.btnSvMoveToEndStation.Click += new System.EventHandler(this.btnSvMoveToEndStation_Click);
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Overflow = ToolStripItemOverflow.Never;
            this.toolStripSeparator39.Size = new Size(6, 25);
            this.lblSvPrimaryLine.Name = "lblSvPrimaryLine";
            this.lblSvPrimaryLine.Size = new Size(102, 22);
            this.lblSvPrimaryLine.Text = "PRIMARY SECTION:";
            this.ddSvPrimarySection.ImageAlign = ContentAlignment.MiddleLeft;
            this.ddSvPrimarySection.ImageTransparentColor = Color.Magenta;
            this.ddSvPrimarySection.Name = "ddSvPrimarySection";
            this.ddSvPrimarySection.Overflow = ToolStripItemOverflow.Never;
            this.ddSvPrimarySection.Size = new Size(112, 22);
            this.ddSvPrimarySection.Text = "PRIMARY SECTION";
            this.ddSvPrimarySection.TextAlign = ContentAlignment.MiddleLeft;
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Overflow = ToolStripItemOverflow.Never;
            this.toolStripSeparator18.Size = new Size(6, 25);
            this.btnSearchSampleLineGroups.Alignment = ToolStripItemAlignment.Right;
            this.btnSearchSampleLineGroups.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSearchSampleLineGroups.ImageTransparentColor = Color.Magenta;
            this.btnSearchSampleLineGroups.Name = "btnSearchSampleLineGroups";
            this.btnSearchSampleLineGroups.Size = new Size(23, 22);
            this.btnSearchSampleLineGroups.Text = "toolStripButton2";
            this.btnSearchSampleLineGroups.Click += new System.EventHandler(this.btnSearchGeneric_Click);
            //  lbSampleLineCompareTo
            this.lbSampleLineCompareTo.Name = "lbSampleLineCompareTo";
            this.lbSampleLineCompareTo.Size = new Size(77, 22);
            this.lbSampleLineCompareTo.Text = "COMPARE TO:";

            //  ddSampleLineCompareTo
            this.ddSampleLineCompareTo.ImageAlign = ContentAlignment.MiddleLeft;
            this.ddSampleLineCompareTo.ImageTransparentColor = Color.Magenta;
            this.ddSampleLineCompareTo.Name = "ddSampleLineCompareTo";
            this.ddSampleLineCompareTo.Overflow = ToolStripItemOverflow.Never;
            this.ddSampleLineCompareTo.Size = new Size(128, 22);
            this.ddSampleLineCompareTo.Text = "REFERENCE SURFACE";
            this.ddSampleLineCompareTo.TextAlign = ContentAlignment.MiddleLeft;
            this.ddSampleLineCompareTo.DropDownOpening += new System.EventHandler(this.ddSampleLineCompareTo_DropDownOpening);
            this.ddSampleLineCompareTo.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
            this.ddSampleLineCompareTo.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);


            //  tPageBlocks
            this.tPageBlocks.Controls.Add(this.splBlocks1);
            this.tPageBlocks.Controls.Add(this.tsBlocks);
            this.tPageBlocks.Location = new Point(4, 25);
            this.tPageBlocks.Margin = new Padding(2);
            this.tPageBlocks.Name = "tPageBlocks";
            this.tPageBlocks.Padding = new Padding(2);
            this.tPageBlocks.Size = new Size(914, 519);
            this.tPageBlocks.TabIndex = 11;
            this.tPageBlocks.Text = "BLOCKS";
            this.tPageBlocks.UseVisualStyleBackColor = true;
            //  splBlocks1
            this.splBlocks1.Dock = DockStyle.Fill;
            this.splBlocks1.Location = new Point(2, 27);
            this.splBlocks1.Margin = new Padding(2);
            this.splBlocks1.Name = "splBlocks1";
            this.splBlocks1.Panel1.Controls.Add(this.lvBlockTableRecords);
            this.splBlocks1.Panel1.Controls.Add(this.ssBlockTableRecords);
            this.splBlocks1.Panel1.Padding = new Padding(0, 3, 0, 0);
            this.splBlocks1.Panel2.Controls.Add(this.tCtrlBlocks);
            this.splBlocks1.Panel2.Padding = new Padding(0, 3, 0, 0);
            this.splBlocks1.Size = new Size(910, 490);
            this.splBlocks1.SplitterDistance = 283;
            this.splBlocks1.SplitterWidth = 3;
            this.splBlocks1.TabIndex = 1;
            //  lvBlockTableRecords
            this.lvBlockTableRecords.BorderStyle = BorderStyle.None;
            this.lvBlockTableRecords.Dock = DockStyle.Fill;
            this.lvBlockTableRecords.FullRowSelect = true;            
            this.lvBlockTableRecords.Location = new Point(0, 3);
            this.lvBlockTableRecords.Margin = new Padding(2);
            this.lvBlockTableRecords.Name = "lvBlockTableRecords";
            this.lvBlockTableRecords.Size = new Size(283, 465);
            this.lvBlockTableRecords.SmallImageList = this.imageList_16;
            this.lvBlockTableRecords.TabIndex = 0;
            this.lvBlockTableRecords.UseCompatibleStateImageBehavior = false;
            this.lvBlockTableRecords.View = View.Details;
            this.lvBlockTableRecords.ColumnClick += new ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvBlockTableRecords.SelectedIndexChanged += new System.EventHandler(this.lvBlockTableRecords_SelectedIndexChanged);
            this.lvBlockTableRecords.KeyDown += new KeyEventHandler(this.lvGeneric_KeyDown);
            this.lvBlockTableRecords.KeyUp += new KeyEventHandler(this.lvGeneric_KeyUp);
            this.lvBlockTableRecords.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvBlockTableRecords.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvBlockTableRecords.MouseMove += new MouseEventHandler(this.lvGeneric_MouseMove);
            this.ssBlockTableRecords.Location = new Point(0, 468);
            this.ssBlockTableRecords.Name = "ssBlockTableRecords";
            this.ssBlockTableRecords.Size = new Size(283, 22);
            this.ssBlockTableRecords.TabIndex = 1;
            this.ssBlockTableRecords.Text = "statusStrip3";
            this.tCtrlBlocks.Controls.Add(this.tPageBlockRefs);
            this.tCtrlBlocks.Dock = DockStyle.Fill;
            this.tCtrlBlocks.ImageList = this.imageList_16;
            this.tCtrlBlocks.Location = new Point(0, 3);
            this.tCtrlBlocks.Margin = new Padding(2);
            this.tCtrlBlocks.Name = "tCtrlBlocks";
            this.tCtrlBlocks.Padding = new Point(9, 4);
            this.tCtrlBlocks.SelectedIndex = 0;
            this.tCtrlBlocks.Size = new Size(624, 487);
            this.tCtrlBlocks.TabIndex = 0;
            this.tPageBlockRefs.Controls.Add(this.splBlocks2);
            this.tPageBlockRefs.Location = new Point(4, 25);
            this.tPageBlockRefs.Margin = new Padding(2);
            this.tPageBlockRefs.Name = "tPageBlockRefs";
            this.tPageBlockRefs.Padding = new Padding(2);
            this.tPageBlockRefs.Size = new Size(616, 458);
            this.tPageBlockRefs.TabIndex = 3;
            this.tPageBlockRefs.Text = "BLOCK REFERENCES";
            this.tPageBlockRefs.UseVisualStyleBackColor = true;
            this.splBlocks2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splBlocks2.Location = new System.Drawing.Point(2, 2);
            this.splBlocks2.Margin = new System.Windows.Forms.Padding(2);
            this.splBlocks2.Name = "splBlocks2";
            this.splBlocks2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splBlocks2.Panel1.Controls.Add(this.lvBlockReferences);
            this.splBlocks2.Panel1.Controls.Add(this.ssBlockReferences);
            this.splBlocks2.Panel2.Controls.Add(this.tCtrlBlocks2);
            this.splBlocks2.Size = new System.Drawing.Size(612, 454);
            this.splBlocks2.SplitterDistance = 233;
            this.splBlocks2.SplitterWidth = 3;
            this.splBlocks2.TabIndex = 0;
            //  lvBlockReferences
            this.lvBlockReferences.BorderStyle = BorderStyle.None;
            this.lvBlockReferences.Dock = DockStyle.Fill;
            this.lvBlockReferences.FullRowSelect = true;
            this.lvBlockReferences.Location = new Point(0, 0);
            this.lvBlockReferences.Margin = new Padding(2);
            this.lvBlockReferences.Name = "lvBlockReferences";
            this.lvBlockReferences.Size = new Size(612, 211);
            this.lvBlockReferences.SmallImageList = this.imageList_16;
            this.lvBlockReferences.TabIndex = 0;
            this.lvBlockReferences.UseCompatibleStateImageBehavior = false;
            this.lvBlockReferences.View = View.Details;
            this.lvBlockReferences.ColumnClick += new ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvBlockReferences.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvBlockReferences_RetrieveVirtualItemForBlockReferences);
            this.lvBlockReferences.SelectedIndexChanged += new System.EventHandler(this.lvBlockReferences_SelectedIndexChanged);
            this.lvBlockReferences.DoubleClick += new System.EventHandler(this.lvBlockReferences_DoubleClick);
            this.lvBlockReferences.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvBlockReferences.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvBlockReferences.MouseClick += new MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvBlockReferences.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvBlockReferences.MouseMove += new MouseEventHandler(this.lvGeneric_MouseMove);
            this.ssBlockReferences.Location = new System.Drawing.Point(0, 211);
            this.ssBlockReferences.Name = "ssBlockReferences";
            this.ssBlockReferences.Size = new System.Drawing.Size(612, 22);
            this.ssBlockReferences.TabIndex = 1;
            this.ssBlockReferences.Text = "statusStrip4";
            this.tCtrlBlocks2.Controls.Add(this.tPageBlockAttribs);
            this.tCtrlBlocks2.Controls.Add(this.tPageBlockRefPropertySets);
            this.tCtrlBlocks2.Dock = DockStyle.Fill;
            this.tCtrlBlocks2.ImageList = this.imageList_16;
            this.tCtrlBlocks2.Location = new Point(0, 0);
            this.tCtrlBlocks2.Margin = new Padding(2);
            this.tCtrlBlocks2.Name = "tCtrlBlocks2";
            this.tCtrlBlocks2.Padding = new Point(9, 4);
            this.tCtrlBlocks2.SelectedIndex = 0;
            this.tCtrlBlocks2.Size = new Size(612, 218);
            this.tCtrlBlocks2.TabIndex = 1;
            this.tPageBlockAttribs.Controls.Add(this.lvBlockAttributes);
            this.tPageBlockAttribs.Location = new Point(4, 25);
            this.tPageBlockAttribs.Margin = new Padding(2);
            this.tPageBlockAttribs.Name = "tPageBlockAttribs";
            this.tPageBlockAttribs.Padding = new Padding(2);
            this.tPageBlockAttribs.Size = new Size(604, 189);
            this.tPageBlockAttribs.TabIndex = 0;
            this.tPageBlockAttribs.Text = "BLOCK ATTRIBUTES";
            this.tPageBlockAttribs.UseVisualStyleBackColor = true;
            this.lvBlockAttributes.BorderStyle = BorderStyle.None;
            this.lvBlockAttributes.Dock = DockStyle.Fill;
            this.lvBlockAttributes.FullRowSelect = true;            
            this.lvBlockAttributes.Location = new Point(2, 2);
            this.lvBlockAttributes.Margin = new Padding(2);
            this.lvBlockAttributes.Name = "lvBlockAttributes";
            this.lvBlockAttributes.Size = new Size(600, 185);
            this.lvBlockAttributes.SmallImageList = this.imageList_16;
        }

        #endregion

    }
}

#pragma warning restore CA1416
