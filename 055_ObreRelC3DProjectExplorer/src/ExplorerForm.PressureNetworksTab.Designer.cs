using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
	partial class ExplorerForm
	{

		// NOTE : Required method for Designer support
		private void InitializeComponentPart9()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerForm));
			this.cbLockToSelectedPipe.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLockToSelectedPipe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cbLockToSelectedPipe.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cbLockToSelectedPipe.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
			this.cbLockToSelectedPipe.Name = "cbLockToSelectedPipe";
			this.cbLockToSelectedPipe.Size = new System.Drawing.Size(23, 22);
			// 
			// toolStripSeparator52
			// 
			this.toolStripSeparator52.Name = "toolStripSeparator52";
			this.toolStripSeparator52.Size = new System.Drawing.Size(6, 25);
			// 
			// lbNetworkCompareTo
			// 
			this.lbNetworkCompareTo.Name = "lbNetworkCompareTo";
			this.lbNetworkCompareTo.Size = new System.Drawing.Size(77, 22);
			this.lbNetworkCompareTo.Text = "COMPARE TO:";
			// 
			// ddNetworkCompareTo
			// 
			this.ddNetworkCompareTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ddNetworkCompareTo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddNetworkCompareTo.Name = "ddNetworkCompareTo";
			this.ddNetworkCompareTo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.ddNetworkCompareTo.Size = new System.Drawing.Size(128, 22);
			this.ddNetworkCompareTo.Text = "REFERENCE SURFACE";
			this.ddNetworkCompareTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ddNetworkCompareTo.DropDownOpening += new System.EventHandler(this.ddNetworkCompareTo_DropDownOpening);
			this.ddNetworkCompareTo.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
			this.ddNetworkCompareTo.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);
			// 
			// ddPipeNetworksTabLayout
			// 
			this.ddPipeNetworksTabLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ddPipeNetworksTabLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddPipeNetworksTabLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddPipeNetworksTabLayout.Name = "ddPipeNetworksTabLayout";
			this.ddPipeNetworksTabLayout.Size = new System.Drawing.Size(13, 22);
			this.ddPipeNetworksTabLayout.Text = "toolStripDropDownButton1";
			this.ddPipeNetworksTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
			this.ddPipeNetworksTabLayout.DropDownOpened += new System.EventHandler(this.ddPipeNetworksTabLayout_DropDownOpened);
			this.ddPipeNetworksTabLayout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ddPipeNetworksTabLayout_DropDownItemClicked);
			// 
			// cbShowPipeNetworkPropertySets
			// 
			this.cbShowPipeNetworkPropertySets.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cbShowPipeNetworkPropertySets.Checked = true;
			this.cbShowPipeNetworkPropertySets.CheckOnClick = true;
			this.cbShowPipeNetworkPropertySets.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowPipeNetworkPropertySets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cbShowPipeNetworkPropertySets.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cbShowPipeNetworkPropertySets.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
			this.cbShowPipeNetworkPropertySets.Name = "cbShowPipeNetworkPropertySets";
			this.cbShowPipeNetworkPropertySets.Size = new System.Drawing.Size(23, 22);
			this.cbShowPipeNetworkPropertySets.CheckedChanged += new System.EventHandler(this.cbShowPipeNetworkPropertySets_CheckedChanged);
			// 
			// sepPipeNetworkPanes
			// 
			this.sepPipeNetworkPanes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.sepPipeNetworkPanes.Name = "sepPipeNetworkPanes";
			this.sepPipeNetworkPanes.Size = new System.Drawing.Size(6, 25);
			// 
			// btnSearchPipeNetworks
			// 
			this.btnSearchPipeNetworks.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnSearchPipeNetworks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSearchPipeNetworks.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSearchPipeNetworks.Name = "btnSearchPipeNetworks";
			this.btnSearchPipeNetworks.Size = new System.Drawing.Size(23, 22);
			this.btnSearchPipeNetworks.Text = "toolStripButton2";
			this.btnSearchPipeNetworks.Click += new System.EventHandler(this.btnSearchGeneric_Click);
			// 
			// tPagePressureNetworks
			// 
			this.tPagePressureNetworks.Controls.Add(this.splPressureNetworks1);
			this.tPagePressureNetworks.Controls.Add(this.tsPressureNetworks);
			this.tPagePressureNetworks.Location = new System.Drawing.Point(4, 25);
			this.tPagePressureNetworks.Margin = new System.Windows.Forms.Padding(2);
			this.tPagePressureNetworks.Name = "tPagePressureNetworks";
			this.tPagePressureNetworks.Padding = new System.Windows.Forms.Padding(2);
			this.tPagePressureNetworks.Size = new System.Drawing.Size(914, 519);
			this.tPagePressureNetworks.TabIndex = 13;
			this.tPagePressureNetworks.Text = "PRESSURE NETWORKS";
			this.tPagePressureNetworks.UseVisualStyleBackColor = true;
			// 
			// splPressureNetworks1
			// 
			this.splPressureNetworks1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splPressureNetworks1.Location = new System.Drawing.Point(2, 27);
			this.splPressureNetworks1.Margin = new System.Windows.Forms.Padding(2);
			this.splPressureNetworks1.Name = "splPressureNetworks1";
			this.splPressureNetworks1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splPressureNetworks1.Panel1
			// 
			this.splPressureNetworks1.Panel1.Controls.Add(this.pnPressureView);
			// 
			// splPressureNetworks1.Panel2
			// 
			this.splPressureNetworks1.Panel2.Controls.Add(this.splPressureNetworks2);
			this.splPressureNetworks1.Size = new System.Drawing.Size(910, 490);
			this.splPressureNetworks1.SplitterDistance = 170;
			this.splPressureNetworks1.SplitterWidth = 3;
			this.splPressureNetworks1.TabIndex = 7;
			// 
			// pnPressureView
			// 
			this.pnPressureView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnPressureView.Controls.Add(this.pBoxPressureView);
			this.pnPressureView.Controls.Add(this.ssPressureView);
			this.pnPressureView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnPressureView.Location = new System.Drawing.Point(0, 0);
			this.pnPressureView.Name = "pnPressureView";
			this.pnPressureView.Size = new System.Drawing.Size(910, 170);
			this.pnPressureView.TabIndex = 0;
			// 
			// pBoxPressureView
			// 
            this.pBoxPressureView.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBoxPressureView.ContextMenuStrip = this.menu_pBoxPressureView;
			this.pBoxPressureView.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pBoxPressureView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pBoxPressureView.Location = new System.Drawing.Point(0, 0);
			this.pBoxPressureView.Margin = new System.Windows.Forms.Padding(2);
			this.pBoxPressureView.Name = "pBoxPressureView";
			this.pBoxPressureView.Size = new System.Drawing.Size(908, 144);
			this.pBoxPressureView.TabIndex = 0;
			this.pBoxPressureView.TabStop = false;
			this.pBoxPressureView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxPressureView_MouseDown);
			this.pBoxPressureView.MouseEnter += new System.EventHandler(this.pBoxPressureView_MouseEnter);
			this.pBoxPressureView.MouseLeave += new System.EventHandler(this.pBoxPressureView_MouseLeave);
			this.pBoxPressureView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBoxPressureView_MouseMove);
			this.pBoxPressureView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBoxPressureView_MouseUp);
			// 
			// menu_pBoxPressureView
			// 
			this.menu_pBoxPressureView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnRvCopy,
            this.toolStripSeparator86,
            this.mnRvZoomToViewportExtents,
            this.toolStripSeparator88,
            this.mnRvZoomToExtents,
            this.mnRvPanToCenter,
            this.toolStripSeparator91,
            this.mnRvOptions});
			this.menu_pBoxPressureView.Name = "menu_pBoxProfileView";
			this.menu_pBoxPressureView.Size = new System.Drawing.Size(333, 132);
			// 
			// mnRvCopy
			// 
			this.mnRvCopy.Name = "mnRvCopy";
			this.mnRvCopy.Size = new System.Drawing.Size(332, 22);
			this.mnRvCopy.Text = "COPY";
			this.mnRvCopy.Click += new System.EventHandler(this.mnRvCopy_Click);
			// 
			// toolStripSeparator86
			// 
			this.toolStripSeparator86.Name = "toolStripSeparator86";
			this.toolStripSeparator86.Size = new System.Drawing.Size(329, 6);
			// 
			// mnRvZoomToViewportExtents
			// 
			this.mnRvZoomToViewportExtents.Name = "mnRvZoomToViewportExtents";
			this.mnRvZoomToViewportExtents.Size = new System.Drawing.Size(332, 22);
			this.mnRvZoomToViewportExtents.Text = "ZOOM TO EXTENTS (VIEWPORT)";
			this.mnRvZoomToViewportExtents.Click += new System.EventHandler(this.mnRvZoomToViewportExtents_Click);
			// 
			// toolStripSeparator88
			// 
			this.toolStripSeparator88.Name = "toolStripSeparator88";
			this.toolStripSeparator88.Size = new System.Drawing.Size(329, 6);
			// 
			// mnRvZoomToExtents
			// 
			this.mnRvZoomToExtents.Name = "mnRvZoomToExtents";
			this.mnRvZoomToExtents.Size = new System.Drawing.Size(332, 22);
			this.mnRvZoomToExtents.Text = "ZOOM TO EXTENTS (PRESSURE NETWORK VIEW)";
			this.mnRvZoomToExtents.Click += new System.EventHandler(this.mnRvZoomToExtents_Click);
			// 
			// mnRvPanToCenter
			// 
			this.mnRvPanToCenter.Name = "mnRvPanToCenter";
			this.mnRvPanToCenter.Size = new System.Drawing.Size(332, 22);
			this.mnRvPanToCenter.Text = "PAN TO CENTER (PRESSURE NETWORK VIEW)";
			this.mnRvPanToCenter.Click += new System.EventHandler(this.mnRvPanToCenter_Click);
			// 
			// toolStripSeparator91
			// 
			this.toolStripSeparator91.Name = "toolStripSeparator91";
			this.toolStripSeparator91.Size = new System.Drawing.Size(329, 6);
			// 
			// mnRvOptions
			// 
			this.mnRvOptions.Name = "mnRvOptions";
			this.mnRvOptions.Size = new System.Drawing.Size(332, 22);
			this.mnRvOptions.Text = "PREFERENCES...";
			this.mnRvOptions.Click += new System.EventHandler(this.mnRvOptions_Click);
			// 
			// ssPressureView
			// 
			this.ssPressureView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ssPressureView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddRvScaleFactor,
            this.toolStripSeparator80,
            this.ddbtnRvZoomMode,
            this.toolStripSeparator82,
            this.btnRvShowGrid,
            this.btnRvShowAxis,
            this.btnRvShowText,
            this.btnRvShowPipeRunProfile,
            this.btnRvShowReferenceProfile,
            this.btnRvShowCLs,
            this.toolStripSeparator83,
            this.lbRvPipeRunProfileName,
            this.toolStripSeparator84,
            this.lbRvReferenceProfileName,
            this.toolStripSeparator92,
            this.lbRvProfileOffset,
            this.toolStripSeparator95,
            this.lblPressureCursorCoords});
			this.ssPressureView.Location = new System.Drawing.Point(0, 144);
			this.ssPressureView.Name = "ssPressureView";
			this.ssPressureView.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
			this.ssPressureView.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
			this.ssPressureView.ShowItemToolTips = true;
			this.ssPressureView.Size = new System.Drawing.Size(908, 24);
			this.ssPressureView.SizingGrip = false;
			this.ssPressureView.TabIndex = 0;
			this.ssPressureView.Text = "statusStrip2";
			// 
			// ddRvScaleFactor
			// 
			this.ddRvScaleFactor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ddRvScaleFactor.Image = (System.Drawing.Image)resources.GetObject("ddRvScaleFactor.Image");
			this.ddRvScaleFactor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddRvScaleFactor.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.ddRvScaleFactor.Name = "ddRvScaleFactor";
			this.ddRvScaleFactor.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.ddRvScaleFactor.Size = new System.Drawing.Size(35, 20);
			this.ddRvScaleFactor.Text = "1:1";
			this.ddRvScaleFactor.DropDownOpened += new System.EventHandler(this.ddRvScaleFactor_DropDownOpened);
			// 
			// toolStripSeparator80
			// 
			this.toolStripSeparator80.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.toolStripSeparator80.Name = "toolStripSeparator80";
			this.toolStripSeparator80.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator80.Size = new System.Drawing.Size(6, 23);
			// 
			// ddbtnRvZoomMode
			// 
			this.ddbtnRvZoomMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbtnRvZoomMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddItmRvZoomModeAll,
            this.ddItmRvZoomModeStationOnly,
            this.ddItmRvZoomModeElevOnly});
			this.ddbtnRvZoomMode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbtnRvZoomMode.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.ddbtnRvZoomMode.Name = "ddbtnRvZoomMode";
			this.ddbtnRvZoomMode.Size = new System.Drawing.Size(13, 20);
			this.ddbtnRvZoomMode.Text = "toolStripDropDownButton1";
			// 
			// ddItmRvZoomModeAll
			// 
			this.ddItmRvZoomModeAll.Name = "ddItmRvZoomModeAll";
			this.ddItmRvZoomModeAll.Size = new System.Drawing.Size(233, 22);
			this.ddItmRvZoomModeAll.Text = "ZOOM MODE: ALL";
			this.ddItmRvZoomModeAll.Click += new System.EventHandler(this.ddItmRvZoomModeAll_Click);
			// 
			// ddItmRvZoomModeStationOnly
			// 
			this.ddItmRvZoomModeStationOnly.Name = "ddItmRvZoomModeStationOnly";
			this.ddItmRvZoomModeStationOnly.Size = new System.Drawing.Size(233, 22);
			this.ddItmRvZoomModeStationOnly.Text = "ZOOM MODE: DISTANCE ONLY";
			this.ddItmRvZoomModeStationOnly.Click += new System.EventHandler(this.ddItmRvZoomModeStationOnly_Click);
			// 
			// ddItmRvZoomModeElevOnly
			// 
			this.ddItmRvZoomModeElevOnly.Name = "ddItmRvZoomModeElevOnly";
			this.ddItmRvZoomModeElevOnly.Size = new System.Drawing.Size(233, 22);
			this.ddItmRvZoomModeElevOnly.Text = "ZOOM MODE: ELEVATION ONLY";
			this.ddItmRvZoomModeElevOnly.Click += new System.EventHandler(this.ddItmRvZoomModeElevOnly_Click);
			// 
			// toolStripSeparator82
			// 
			this.toolStripSeparator82.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.toolStripSeparator82.Name = "toolStripSeparator82";
			this.toolStripSeparator82.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator82.Size = new System.Drawing.Size(6, 23);
			// 
			// btnRvShowGrid
			// 
			this.btnRvShowGrid.Checked = true;
			this.btnRvShowGrid.CheckOnClick = true;
			this.btnRvShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnRvShowGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnRvShowGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRvShowGrid.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.btnRvShowGrid.Name = "btnRvShowGrid";
			this.btnRvShowGrid.Size = new System.Drawing.Size(37, 20);
			this.btnRvShowGrid.Text = "GRID";
			this.btnRvShowGrid.CheckedChanged += new System.EventHandler(this.btnRvGrid_CheckedChanged);
			// 
			// btnRvShowAxis
			// 
			this.btnRvShowAxis.Checked = true;
			this.btnRvShowAxis.CheckOnClick = true;
			this.btnRvShowAxis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnRvShowAxis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnRvShowAxis.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRvShowAxis.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.btnRvShowAxis.Name = "btnRvShowAxis";
			this.btnRvShowAxis.Size = new System.Drawing.Size(33, 20);
			this.btnRvShowAxis.Text = "AXIS";
			this.btnRvShowAxis.CheckedChanged += new System.EventHandler(this.btnRvAxis_CheckedChanged);
			// 
			// btnRvShowText
			// 
			this.btnRvShowText.Checked = true;
			this.btnRvShowText.CheckOnClick = true;
			this.btnRvShowText.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnRvShowText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnRvShowText.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRvShowText.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.btnRvShowText.Name = "btnRvShowText";
			this.btnRvShowText.Size = new System.Drawing.Size(33, 20);
			this.btnRvShowText.Text = "TEXT";
			this.btnRvShowText.CheckedChanged += new System.EventHandler(this.btnRvText_CheckedChanged);
			// 
			// btnRvShowPipeRunProfile
			// 
			this.btnRvShowPipeRunProfile.Checked = true;
			this.btnRvShowPipeRunProfile.CheckOnClick = true;
			this.btnRvShowPipeRunProfile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnRvShowPipeRunProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnRvShowPipeRunProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRvShowPipeRunProfile.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.btnRvShowPipeRunProfile.Name = "btnRvShowPipeRunProfile";
			this.btnRvShowPipeRunProfile.Size = new System.Drawing.Size(53, 20);
			this.btnRvShowPipeRunProfile.Text = "PROFILE";
			this.btnRvShowPipeRunProfile.CheckedChanged += new System.EventHandler(this.btnRvShowPipeRunProfile_CheckedChanged);
			// 
			// btnRvShowReferenceProfile
			// 
			this.btnRvShowReferenceProfile.Checked = true;
			this.btnRvShowReferenceProfile.CheckOnClick = true;
			this.btnRvShowReferenceProfile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnRvShowReferenceProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnRvShowReferenceProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRvShowReferenceProfile.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.btnRvShowReferenceProfile.Name = "btnRvShowReferenceProfile";
			this.btnRvShowReferenceProfile.Size = new System.Drawing.Size(70, 20);
			this.btnRvShowReferenceProfile.Text = "REFERENCE";
			this.btnRvShowReferenceProfile.CheckedChanged += new System.EventHandler(this.btnRvShowReferenceProfile_CheckedChanged);
			// 
			// btnRvShowCLs
			// 
			this.btnRvShowCLs.Checked = true;
			this.btnRvShowCLs.CheckOnClick = true;
			this.btnRvShowCLs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnRvShowCLs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnRvShowCLs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRvShowCLs.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.btnRvShowCLs.Name = "btnRvShowCLs";
			this.btnRvShowCLs.Size = new System.Drawing.Size(38, 20);
			this.btnRvShowCLs.Text = "TICKS";
			this.btnRvShowCLs.CheckedChanged += new System.EventHandler(this.btnRvTicks_CheckedChanged);
			// 
			// toolStripSeparator83
			// 
			this.toolStripSeparator83.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.toolStripSeparator83.Name = "toolStripSeparator83";
			this.toolStripSeparator83.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator83.Size = new System.Drawing.Size(6, 23);
			// 
			// lbRvPipeRunProfileName
			// 
			this.lbRvPipeRunProfileName.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.lbRvPipeRunProfileName.Name = "lbRvPipeRunProfileName";
			this.lbRvPipeRunProfileName.Size = new System.Drawing.Size(101, 20);
			this.lbRvPipeRunProfileName.Text = "ALIGNMENT NAME";
			// 
			// toolStripSeparator84
			// 
			this.toolStripSeparator84.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.toolStripSeparator84.Name = "toolStripSeparator84";
			this.toolStripSeparator84.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator84.Size = new System.Drawing.Size(6, 23);
			// 
			// lbRvReferenceProfileName
			// 
			this.lbRvReferenceProfileName.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.lbRvReferenceProfileName.Name = "lbRvReferenceProfileName";
			this.lbRvReferenceProfileName.Size = new System.Drawing.Size(145, 20);
			this.lbRvReferenceProfileName.Text = "REFERENCE PROFILE NAME";
			// 
			// toolStripSeparator92
			// 
			this.toolStripSeparator92.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.toolStripSeparator92.Name = "toolStripSeparator92";
			this.toolStripSeparator92.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator92.Size = new System.Drawing.Size(6, 23);
			// 
			// lbRvProfileOffset
			// 
			this.lbRvProfileOffset.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.lbRvProfileOffset.Name = "lbRvProfileOffset";
			this.lbRvProfileOffset.Size = new System.Drawing.Size(83, 20);
			this.lbRvProfileOffset.Text = "PROFILE NAME";
			// 
			// toolStripSeparator95
			// 
			this.toolStripSeparator95.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.toolStripSeparator95.Name = "toolStripSeparator95";
			this.toolStripSeparator95.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator95.Size = new System.Drawing.Size(6, 23);
			// 
			// lblPressureCursorCoords
			// 
            this.lblPressureCursorCoords.BackColor = System.Drawing.SystemColors.Control;
			this.lblPressureCursorCoords.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.lblPressureCursorCoords.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
			this.lblPressureCursorCoords.Name = "lblPressureCursorCoords";
			this.lblPressureCursorCoords.Size = new System.Drawing.Size(207, 20);
			this.lblPressureCursorCoords.Spring = true;
			this.lblPressureCursorCoords.Text = "0.000,0.000";
			this.lblPressureCursorCoords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// splPressureNetworks2
			// 
			this.splPressureNetworks2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splPressureNetworks2.Location = new System.Drawing.Point(0, 0);
			this.splPressureNetworks2.Margin = new System.Windows.Forms.Padding(2);
			this.splPressureNetworks2.Name = "splPressureNetworks2";
			// 
			// splPressureNetworks2.Panel1
			// 
			this.splPressureNetworks2.Panel1.Controls.Add(this.lvPressureNetworks);
			this.splPressureNetworks2.Panel1.Controls.Add(this.ssPressureNetworks);
			// 
			// splPressureNetworks2.Panel2
			// 
			this.splPressureNetworks2.Panel2.Controls.Add(this.splPressureNetworks3);
			this.splPressureNetworks2.Size = new System.Drawing.Size(910, 317);
			this.splPressureNetworks2.SplitterDistance = 299;
			this.splPressureNetworks2.SplitterWidth = 3;
			this.splPressureNetworks2.TabIndex = 2;
			// 
			// lvPressureNetworks
			// 
			this.lvPressureNetworks.AllowColumnReorder = true;
            this.lvPressureNetworks.BackColor = System.Drawing.SystemColors.Window;
			this.lvPressureNetworks.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvPressureNetworks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPressureNetworks.FullRowSelect = true;
			this.lvPressureNetworks.Location = new System.Drawing.Point(0, 0);
			this.lvPressureNetworks.Margin = new System.Windows.Forms.Padding(2);
			this.lvPressureNetworks.Name = "lvPressureNetworks";
			this.lvPressureNetworks.Size = new System.Drawing.Size(299, 295);
			this.lvPressureNetworks.SmallImageList = this.imageList_16;
			this.lvPressureNetworks.TabIndex = 0;
			this.lvPressureNetworks.UseCompatibleStateImageBehavior = false;
			this.lvPressureNetworks.View = System.Windows.Forms.View.Details;
			this.lvPressureNetworks.SelectedIndexChanged += new System.EventHandler(this.lvPressureNetworks_SelectedIndexChanged);
			this.lvPressureNetworks.DoubleClick += new System.EventHandler(this.lvPressureNetworks_DoubleClick);
			this.lvPressureNetworks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvPressureNetworks_KeyDown);
			this.lvPressureNetworks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvPressureNetworks_KeyUp);
			this.lvPressureNetworks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
			this.lvPressureNetworks.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
			this.lvPressureNetworks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
			// 
			// ssPressureNetworks
			// 
			this.ssPressureNetworks.Location = new System.Drawing.Point(0, 295);
			this.ssPressureNetworks.Name = "ssPressureNetworks";
			this.ssPressureNetworks.Size = new System.Drawing.Size(299, 22);
			this.ssPressureNetworks.TabIndex = 1;
			this.ssPressureNetworks.Text = "statusStrip4";
			// 
			// splPressureNetworks3
			// 
			this.splPressureNetworks3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splPressureNetworks3.Location = new System.Drawing.Point(0, 0);
			this.splPressureNetworks3.Margin = new System.Windows.Forms.Padding(2);
			this.splPressureNetworks3.Name = "splPressureNetworks3";
			this.splPressureNetworks3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splPressureNetworks3.Panel1
			// 
			this.splPressureNetworks3.Panel1.Controls.Add(this.tCtrlPressureNetworks);
			// 
			// splPressureNetworks3.Panel2
			// 
			this.splPressureNetworks3.Panel2.Controls.Add(this.tCtrlPressureNetworks2);
			this.splPressureNetworks3.Size = new System.Drawing.Size(608, 317);
			this.splPressureNetworks3.SplitterDistance = 177;
			this.splPressureNetworks3.TabIndex = 1;
			// 
			// tCtrlPressureNetworks
			// 
			this.tCtrlPressureNetworks.Controls.Add(this.tPagePressurePipes);
			this.tCtrlPressureNetworks.Controls.Add(this.tPagePressureFittings);
			this.tCtrlPressureNetworks.Controls.Add(this.tPagePressureAppurtenances);
			this.tCtrlPressureNetworks.Controls.Add(this.tPagePressurePipeRun);
			this.tCtrlPressureNetworks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tCtrlPressureNetworks.ImageList = this.imageList_16;
			this.tCtrlPressureNetworks.Location = new System.Drawing.Point(0, 0);
			this.tCtrlPressureNetworks.Margin = new System.Windows.Forms.Padding(0);
			this.tCtrlPressureNetworks.Name = "tCtrlPressureNetworks";
			this.tCtrlPressureNetworks.Padding = new System.Drawing.Point(9, 4);
			this.tCtrlPressureNetworks.SelectedIndex = 0;
			this.tCtrlPressureNetworks.Size = new System.Drawing.Size(608, 177);
			this.tCtrlPressureNetworks.TabIndex = 0;
			// 
			// tPagePressurePipes
			// 
			this.tPagePressurePipes.Controls.Add(this.lvPressurePipes);
			this.tPagePressurePipes.Controls.Add(this.ssPressurePipes);
			this.tPagePressurePipes.Location = new System.Drawing.Point(4, 25);
			this.tPagePressurePipes.Margin = new System.Windows.Forms.Padding(2);
			this.tPagePressurePipes.Name = "tPagePressurePipes";
			this.tPagePressurePipes.Padding = new System.Windows.Forms.Padding(2);
			this.tPagePressurePipes.Size = new System.Drawing.Size(600, 148);
			this.tPagePressurePipes.TabIndex = 0;
			this.tPagePressurePipes.Text = "PRESSURE PIPES (X)";
			this.tPagePressurePipes.UseVisualStyleBackColor = true;
			// 
			// lvPressurePipes
			// 
			this.lvPressurePipes.AllowColumnReorder = true;
			this.lvPressurePipes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvPressurePipes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPressurePipes.FullRowSelect = true;
			this.lvPressurePipes.Location = new System.Drawing.Point(2, 2);
			this.lvPressurePipes.Margin = new System.Windows.Forms.Padding(2);
			this.lvPressurePipes.Name = "lvPressurePipes";
			this.lvPressurePipes.Size = new System.Drawing.Size(596, 122);
			this.lvPressurePipes.SmallImageList = this.imageList_16;
			this.lvPressurePipes.TabIndex = 0;
			this.lvPressurePipes.UseCompatibleStateImageBehavior = false;
			this.lvPressurePipes.View = System.Windows.Forms.View.Details;
			this.lvPressurePipes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
			this.lvPressurePipes.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvPressurePipes_RetrieveVirtualItemForPressurePipes);
			this.lvPressurePipes.SelectedIndexChanged += new System.EventHandler(this.lvPressurePipes_SelectedIndexChanged);
			this.lvPressurePipes.DoubleClick += new System.EventHandler(this.lvPressurePipes_DoubleClick);
			this.lvPressurePipes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
			this.lvPressurePipes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
			this.lvPressurePipes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
			this.lvPressurePipes.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
			this.lvPressurePipes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
			// 
			// ssPressurePipes
			// 
			this.ssPressurePipes.Location = new System.Drawing.Point(2, 124);
			this.ssPressurePipes.Name = "ssPressurePipes";
			this.ssPressurePipes.Size = new System.Drawing.Size(596, 22);
			this.ssPressurePipes.TabIndex = 1;
			this.ssPressurePipes.Text = "statusStrip5";
			// 
			// tPagePressureFittings
			// 
			this.tPagePressureFittings.Controls.Add(this.lvPressureFittings);
			this.tPagePressureFittings.Controls.Add(this.ssPressureFittings);
			this.tPagePressureFittings.Location = new System.Drawing.Point(4, 26);
			this.tPagePressureFittings.Margin = new System.Windows.Forms.Padding(2);
			this.tPagePressureFittings.Name = "tPagePressureFittings";
			this.tPagePressureFittings.Padding = new System.Windows.Forms.Padding(2);
			this.tPagePressureFittings.Size = new System.Drawing.Size(600, 147);
			this.tPagePressureFittings.TabIndex = 1;
			this.tPagePressureFittings.Text = "PRESSURE FITTINGS (X)";
			this.tPagePressureFittings.UseVisualStyleBackColor = true;
			// 
			// lvPressureFittings
			// 
			this.lvPressureFittings.AllowColumnReorder = true;
			this.lvPressureFittings.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvPressureFittings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPressureFittings.FullRowSelect = true;
			this.lvPressureFittings.Location = new System.Drawing.Point(2, 2);
			this.lvPressureFittings.Margin = new System.Windows.Forms.Padding(2);
			this.lvPressureFittings.Name = "lvPressureFittings";
			this.lvPressureFittings.Size = new System.Drawing.Size(596, 121);
			this.lvPressureFittings.SmallImageList = this.imageList_16;
			this.lvPressureFittings.TabIndex = 0;
			this.lvPressureFittings.UseCompatibleStateImageBehavior = false;
			this.lvPressureFittings.View = System.Windows.Forms.View.Details;
			this.lvPressureFittings.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
			this.lvPressureFittings.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvPressureFittings_RetrieveVirtualItemForPressureFittings);
			this.lvPressureFittings.SelectedIndexChanged += new System.EventHandler(this.lvPressureFittings_SelectedIndexChanged);
			this.lvPressureFittings.DoubleClick += new System.EventHandler(this.lvPressureFittings_DoubleClick);
			this.lvPressureFittings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
			this.lvPressureFittings.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
			this.lvPressureFittings.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
			this.lvPressureFittings.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
			this.lvPressureFittings.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
			// 
			// ssPressureFittings
			// 
			this.ssPressureFittings.Location = new System.Drawing.Point(2, 123);
			this.ssPressureFittings.Name = "ssPressureFittings";
			this.ssPressureFittings.Size = new System.Drawing.Size(596, 22);
			this.ssPressureFittings.TabIndex = 1;
			this.ssPressureFittings.Text = "statusStrip6";
			// 
			// tPagePressureAppurtenances
			// 
			this.tPagePressureAppurtenances.Controls.Add(this.lvPressureAppurtenances);
			this.tPagePressureAppurtenances.Controls.Add(this.ssPressureAppurtenances);
			this.tPagePressureAppurtenances.Location = new System.Drawing.Point(4, 26);
			this.tPagePressureAppurtenances.Margin = new System.Windows.Forms.Padding(2);
			this.tPagePressureAppurtenances.Name = "tPagePressureAppurtenances";
			this.tPagePressureAppurtenances.Padding = new System.Windows.Forms.Padding(2);
			this.tPagePressureAppurtenances.Size = new System.Drawing.Size(600, 147);
			this.tPagePressureAppurtenances.TabIndex = 3;
			this.tPagePressureAppurtenances.Text = "PRESSURE APPURTENANCES (X)";
			this.tPagePressureAppurtenances.UseVisualStyleBackColor = true;
			// 
			// lvPressureAppurtenances
			// 
			this.lvPressureAppurtenances.AllowColumnReorder = true;
			this.lvPressureAppurtenances.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvPressureAppurtenances.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPressureAppurtenances.FullRowSelect = true;
			this.lvPressureAppurtenances.Location = new System.Drawing.Point(2, 2);
			this.lvPressureAppurtenances.Margin = new System.Windows.Forms.Padding(2);
			this.lvPressureAppurtenances.Name = "lvPressureAppurtenances";
			this.lvPressureAppurtenances.Size = new System.Drawing.Size(596, 121);
			this.lvPressureAppurtenances.SmallImageList = this.imageList_16;
			this.lvPressureAppurtenances.TabIndex = 0;
			this.lvPressureAppurtenances.UseCompatibleStateImageBehavior = false;
			this.lvPressureAppurtenances.View = System.Windows.Forms.View.Details;
			this.lvPressureAppurtenances.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
			this.lvPressureAppurtenances.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvPressureAppurtenances_RetrieveVirtualItemForPressureAppurtenances);
			this.lvPressureAppurtenances.SelectedIndexChanged += new System.EventHandler(this.lvPressureAppurtenances_SelectedIndexChanged);
			this.lvPressureAppurtenances.DoubleClick += new System.EventHandler(this.lvPressureAppurtenances_DoubleClick);
			this.lvPressureAppurtenances.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
			this.lvPressureAppurtenances.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
			this.lvPressureAppurtenances.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
			this.lvPressureAppurtenances.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
			this.lvPressureAppurtenances.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
			// 
			// ssPressureAppurtenances
			// 
			this.ssPressureAppurtenances.Location = new System.Drawing.Point(2, 123);
			this.ssPressureAppurtenances.Name = "ssPressureAppurtenances";
			this.ssPressureAppurtenances.Size = new System.Drawing.Size(596, 22);
			this.ssPressureAppurtenances.TabIndex = 1;
			this.ssPressureAppurtenances.Text = "statusStrip7";
			// 
			// tPagePressurePipeRun
			// 
			this.tPagePressurePipeRun.Controls.Add(this.lvPressurePipeRunSamples);
			this.tPagePressurePipeRun.Controls.Add(this.tsPressurePipeRunSamples);
			this.tPagePressurePipeRun.Location = new System.Drawing.Point(4, 26);
			this.tPagePressurePipeRun.Margin = new System.Windows.Forms.Padding(2);
			this.tPagePressurePipeRun.Name = "tPagePressurePipeRun";
			this.tPagePressurePipeRun.Padding = new System.Windows.Forms.Padding(2);
			this.tPagePressurePipeRun.Size = new System.Drawing.Size(600, 147);
			this.tPagePressurePipeRun.TabIndex = 2;
			this.tPagePressurePipeRun.Text = "PRESSURE PIPE RUN";
			this.tPagePressurePipeRun.UseVisualStyleBackColor = true;
			// 
			// lvPressurePipeRunSamples
			// 
			this.lvPressurePipeRunSamples.AllowColumnReorder = true;
			this.lvPressurePipeRunSamples.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvPressurePipeRunSamples.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPressurePipeRunSamples.FullRowSelect = true;
			this.lvPressurePipeRunSamples.Location = new System.Drawing.Point(2, 2);
			this.lvPressurePipeRunSamples.Margin = new System.Windows.Forms.Padding(2);
			this.lvPressurePipeRunSamples.Name = "lvPressurePipeRunSamples";
			this.lvPressurePipeRunSamples.Size = new System.Drawing.Size(596, 115);
			this.lvPressurePipeRunSamples.SmallImageList = this.imageList_16;
			this.lvPressurePipeRunSamples.TabIndex = 0;
			this.lvPressurePipeRunSamples.UseCompatibleStateImageBehavior = false;
			this.lvPressurePipeRunSamples.View = System.Windows.Forms.View.Details;
			this.lvPressurePipeRunSamples.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvPressurePipeRunSamplePoints_RetrieveVirtualItemForPressurePipeRunSamplePoints);
			this.lvPressurePipeRunSamples.SelectedIndexChanged += new System.EventHandler(this.lvPressurePipeRunSamplePoints_SelectedIndexChanged);
			this.lvPressurePipeRunSamples.DoubleClick += new System.EventHandler(this.lvPressurePipeRunSamples_DoubleClick);
			this.lvPressurePipeRunSamples.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
			this.lvPressurePipeRunSamples.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
			this.lvPressurePipeRunSamples.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
			this.lvPressurePipeRunSamples.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
			this.lvPressurePipeRunSamples.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
			// 
			// tsPressurePipeRunSamples
			// 
			this.tsPressurePipeRunSamples.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsPressurePipeRunSamples.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tsPressurePipeRunSamples.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsPressurePipeRunSamples.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbPressurePipeRunInterval,
            this.nmPressurePipeRunInterval});
			this.tsPressurePipeRunSamples.Location = new System.Drawing.Point(2, 117);
			this.tsPressurePipeRunSamples.Name = "tsPressurePipeRunSamples";
			this.tsPressurePipeRunSamples.Padding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.tsPressurePipeRunSamples.Size = new System.Drawing.Size(596, 28);
			this.tsPressurePipeRunSamples.TabIndex = 1;
			this.tsPressurePipeRunSamples.Text = "toolStrip1";
			// 
			// lbPressurePipeRunInterval
			// 
			this.lbPressurePipeRunInterval.Name = "lbPressurePipeRunInterval";
			this.lbPressurePipeRunInterval.Padding = new System.Windows.Forms.Padding(0, 4, 5, 2);
			this.lbPressurePipeRunInterval.Size = new System.Drawing.Size(62, 23);
			this.lbPressurePipeRunInterval.Text = "INTERVAL:";
			// 
			// nmPressurePipeRunInterval
			// 
			this.nmPressurePipeRunInterval.DecimalPlaces = 1;
			this.nmPressurePipeRunInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nmPressurePipeRunInterval.Margin = new System.Windows.Forms.Padding(2);
			this.nmPressurePipeRunInterval.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.nmPressurePipeRunInterval.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nmPressurePipeRunInterval.Name = "nmPressurePipeRunInterval";
			this.nmPressurePipeRunInterval.Size = new System.Drawing.Size(68, 22);
			this.nmPressurePipeRunInterval.Text = "0.0";
			this.nmPressurePipeRunInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nmPressurePipeRunInterval.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nmPressurePipeRunInterval.ValueChanged += new System.EventHandler(this.nmPressurePipeRunInterval_ValueChanged);
			this.nmPressurePipeRunInterval.Enter += new System.EventHandler(this.nmGeneric_Enter);
			this.nmPressurePipeRunInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
			this.nmPressurePipeRunInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
			this.nmPressurePipeRunInterval.Click += new System.EventHandler(this.nmGeneric_Click);
			// 
			// tCtrlPressureNetworks2
			// 
			this.tCtrlPressureNetworks2.Controls.Add(this.tPagePressurePartPropertySets);
			this.tCtrlPressureNetworks2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tCtrlPressureNetworks2.ImageList = this.imageList_16;
			this.tCtrlPressureNetworks2.Location = new System.Drawing.Point(0, 0);
			this.tCtrlPressureNetworks2.Margin = new System.Windows.Forms.Padding(2);
			this.tCtrlPressureNetworks2.Name = "tCtrlPressureNetworks2";
			this.tCtrlPressureNetworks2.Padding = new System.Drawing.Point(9, 4);
			this.tCtrlPressureNetworks2.SelectedIndex = 0;
			this.tCtrlPressureNetworks2.Size = new System.Drawing.Size(608, 136);
			this.tCtrlPressureNetworks2.TabIndex = 4;
			// 
			// tPagePressurePartPropertySets
			// 
			this.tPagePressurePartPropertySets.Location = new System.Drawing.Point(4, 25);
			this.tPagePressurePartPropertySets.Margin = new System.Windows.Forms.Padding(2);
			this.tPagePressurePartPropertySets.Name = "tPagePressurePartPropertySets";
			this.tPagePressurePartPropertySets.Padding = new System.Windows.Forms.Padding(2);
			this.tPagePressurePartPropertySets.Size = new System.Drawing.Size(600, 107);
			this.tPagePressurePartPropertySets.TabIndex = 1;
			this.tPagePressurePartPropertySets.Text = "PROPERTY SETS";
			this.tPagePressurePartPropertySets.UseVisualStyleBackColor = true;
			// 
			// tsPressureNetworks
			// 
			this.tsPressureNetworks.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tsPressureNetworks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsPressureNetworks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddCreatePressureNetwork,
            this.toolStripSeparator85,
            this.lbPressurePipeRun,
            this.ddPressurePipeRun,
            this.toolStripSeparator87,
            this.lbPressureNetworkCompareTo,
            this.ddPressureNetworkCompareTo,
            this.ddPressureNetworksTabLayout,
            this.cbShowPressureNetworkPropertySets,
            this.toolStripSeparator90,
            this.btnSearchPressureNetworks});
			this.tsPressureNetworks.Location = new System.Drawing.Point(2, 2);
			this.tsPressureNetworks.Name = "tsPressureNetworks";
			this.tsPressureNetworks.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
			this.tsPressureNetworks.Size = new System.Drawing.Size(910, 25);
			this.tsPressureNetworks.TabIndex = 0;
			this.tsPressureNetworks.Text = "toolStrip1";
			// 
			// ddCreatePressureNetwork
			// 
			this.ddCreatePressureNetwork.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddCreatePressureNetwork.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnCreatePressureNetwork});
			this.ddCreatePressureNetwork.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddCreatePressureNetwork.Name = "ddCreatePressureNetwork";
			this.ddCreatePressureNetwork.Size = new System.Drawing.Size(13, 22);
			this.ddCreatePressureNetwork.Text = "toolStripDropDownButton2";
			// 
			// mnCreatePressureNetwork
			// 
			this.mnCreatePressureNetwork.Name = "mnCreatePressureNetwork";
			this.mnCreatePressureNetwork.Size = new System.Drawing.Size(272, 22);
			this.mnCreatePressureNetwork.Text = "CREATE PRESSURE NETWORK BY PATH...";
			this.mnCreatePressureNetwork.Click += new System.EventHandler(this.mnCreatePressureNetwork_Click);
			// 
			// toolStripSeparator85
			// 
			this.toolStripSeparator85.Name = "toolStripSeparator85";
			this.toolStripSeparator85.Size = new System.Drawing.Size(6, 25);
			// 
			// lbPressurePipeRun
			// 
			this.lbPressurePipeRun.Name = "lbPressurePipeRun";
			this.lbPressurePipeRun.Size = new System.Drawing.Size(57, 22);
			this.lbPressurePipeRun.Text = "PIPE RUN:";
			// 
			// ddPressurePipeRun
			// 
			this.ddPressurePipeRun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ddPressurePipeRun.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddPressurePipeRun.Name = "ddPressurePipeRun";
			this.ddPressurePipeRun.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.ddPressurePipeRun.Size = new System.Drawing.Size(67, 22);
			this.ddPressurePipeRun.Text = "PIPE RUN";
			this.ddPressurePipeRun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ddPressurePipeRun.DropDownOpening += new System.EventHandler(this.ddPressurePipeRun_DropDownOpening);
			this.ddPressurePipeRun.MouseEnter += new System.EventHandler(this.ddPressurePipeRun_MouseEnter);
			this.ddPressurePipeRun.MouseLeave += new System.EventHandler(this.ddPressurePipeRun_MouseLeave);
			// 
			// toolStripSeparator87
			// 
			this.toolStripSeparator87.Name = "toolStripSeparator87";
			this.toolStripSeparator87.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator87.Size = new System.Drawing.Size(6, 25);
			// 
			// lbPressureNetworkCompareTo
			// 
			this.lbPressureNetworkCompareTo.Name = "lbPressureNetworkCompareTo";
			this.lbPressureNetworkCompareTo.Size = new System.Drawing.Size(77, 22);
			this.lbPressureNetworkCompareTo.Text = "COMPARE TO:";
			// 
			// ddPressureNetworkCompareTo
			// 
			this.ddPressureNetworkCompareTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ddPressureNetworkCompareTo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddPressureNetworkCompareTo.Name = "ddPressureNetworkCompareTo";
			this.ddPressureNetworkCompareTo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.ddPressureNetworkCompareTo.Size = new System.Drawing.Size(128, 22);
			this.ddPressureNetworkCompareTo.Text = "REFERENCE SURFACE";
			this.ddPressureNetworkCompareTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		}
	}
}
