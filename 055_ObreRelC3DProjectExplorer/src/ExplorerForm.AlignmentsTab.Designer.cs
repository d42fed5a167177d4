using System.Drawing;
using System.Windows.Forms;
using System;
using System.ComponentModel;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only configures controls, so every field it touches must already be instantiated.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerForm));
            // 
            // lblCvCursorCoords
            // 
            this.lblCvCursorCoords.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.lblCvCursorCoords.Name = "lblCvCursorCoords";
            this.lblCvCursorCoords.Size = new System.Drawing.Size(332, 20);
            this.lblCvCursorCoords.Spring = true;
            this.lblCvCursorCoords.Text = "0.000,0.000";
            this.lblCvCursorCoords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splCorridors2
            // 
            this.splCorridors2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splCorridors2.Location = new System.Drawing.Point(0, 0);
            this.splCorridors2.Margin = new System.Windows.Forms.Padding(2);
            this.splCorridors2.Name = "splCorridors2";
            // 
            // splCorridors2.Panel1
            // 
            this.splCorridors2.Panel1.Controls.Add(this.lvCorridors);
            this.splCorridors2.Panel1.Controls.Add(this.ssCorridors);
            // 
            // splCorridors2.Panel2
            // 
            this.splCorridors2.Panel2.Controls.Add(this.tCtrlCorridors);
            this.splCorridors2.Size = new System.Drawing.Size(910, 316);
            this.splCorridors2.SplitterDistance = 299;
            this.splCorridors2.SplitterWidth = 3;
            this.splCorridors2.TabIndex = 2;
            // 
            // lvCorridors
            // 
            this.lvCorridors.AllowColumnReorder = true;
            this.lvCorridors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvCorridors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCorridors.FullRowSelect = true;
            this.lvCorridors.Location = new System.Drawing.Point(0, 0);
            this.lvCorridors.Margin = new System.Windows.Forms.Padding(2);
            this.lvCorridors.Name = "lvCorridors";
            this.lvCorridors.Size = new System.Drawing.Size(299, 294);
            this.lvCorridors.SmallImageList = this.imageList_16;
            this.lvCorridors.TabIndex = 0;
            this.lvCorridors.UseCompatibleStateImageBehavior = false;
            this.lvCorridors.View = System.Windows.Forms.View.Details;
            this.lvCorridors.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvCorridors.SelectedIndexChanged += new System.EventHandler(this.lvCorridors_SelectedIndexChanged);
            this.lvCorridors.DoubleClick += new System.EventHandler(this.lvCorridors_DoubleClick);
            this.lvCorridors.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyDown);
            this.lvCorridors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyUp);
            this.lvCorridors.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvCorridors.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvCorridors.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // ssCorridors
            // 
            this.ssCorridors.Location = new System.Drawing.Point(0, 294);
            this.ssCorridors.Name = "ssCorridors";
            this.ssCorridors.Size = new System.Drawing.Size(299, 22);
            this.ssCorridors.TabIndex = 1;
            this.ssCorridors.Text = "statusStrip1";
            // 
            // tsCorridors
            // 
            this.tsCorridors.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsCorridors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCorridors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCreateCorridor,
            this.btnRebuildCorridors,
            this.toolStripSeparator62,
            this.btnCvMoveToStartStation,
            this.btnCvMoveToPreviousStation,
            this.cbCvStationList,
            this.btnCvMoveToNextStation,
            this.btnCvMoveToEndStation,
            this.toolStripSeparator51,
            this.lbCvSearchBy,
            this.ddCvSearchBy,
            this.cbCvSearchList,
            this.toolStripSeparator77,
            this.lbCorridorCompareTo,
            this.ddCorridorCompareTo,
            this.ddCorridorsTabLayout,
            this.toolStripSeparator45,
            this.btnSearchCorridors});
            this.tsCorridors.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsCorridors.Location = new System.Drawing.Point(2, 2);
            this.tsCorridors.Name = "tsCorridors";
            this.tsCorridors.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsCorridors.Size = new System.Drawing.Size(910, 25);
            this.tsCorridors.TabIndex = 0;
            this.tsCorridors.Text = "toolStrip1";
            // 
            // btnCreateCorridor
            // 
            this.btnCreateCorridor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCreateCorridor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateCorridor.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnCreateCorridor.Name = "btnCreateCorridor";
            this.btnCreateCorridor.Size = new System.Drawing.Size(23, 22);
            this.btnCreateCorridor.Text = "toolStripButton7";
            this.btnCreateCorridor.Click += new System.EventHandler(this.btnCreateCorridor_Click);
            // 
            // btnRebuildCorridors
            // 
            this.btnRebuildCorridors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRebuildCorridors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRebuildCorridors.Name = "btnRebuildCorridors";
            this.btnRebuildCorridors.Size = new System.Drawing.Size(23, 22);
            this.btnRebuildCorridors.Text = "toolStripButton1";
            this.btnRebuildCorridors.Click += new System.EventHandler(this.btnRebuildCorridors_Click);
            // 
            // toolStripSeparator62
            // 
            this.toolStripSeparator62.Name = "toolStripSeparator62";
            this.toolStripSeparator62.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCvMoveToStartStation
            // 
            this.btnCvMoveToStartStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCvMoveToStartStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvMoveToStartStation.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnCvMoveToStartStation.Name = "btnCvMoveToStartStation";
            this.btnCvMoveToStartStation.Size = new System.Drawing.Size(23, 22);
            this.btnCvMoveToStartStation.Click += new System.EventHandler(this.btnCvMoveToStartStation_Click);
            // 
            // btnCvMoveToPreviousStation
            // 
            this.btnCvMoveToPreviousStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCvMoveToPreviousStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvMoveToPreviousStation.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnCvMoveToPreviousStation.Name = "btnCvMoveToPreviousStation";
            this.btnCvMoveToPreviousStation.Size = new System.Drawing.Size(23, 22);
            this.btnCvMoveToPreviousStation.Click += new System.EventHandler(this.btnCvMoveToPreviousStation_Click);
            // 
            // cbCvStationList
            // 
            this.cbCvStationList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCvStationList.DropDownWidth = 60;
            this.cbCvStationList.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbCvStationList.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.cbCvStationList.Name = "cbCvStationList";
            this.cbCvStationList.Size = new System.Drawing.Size(100, 24);
            this.cbCvStationList.DropDownClosed += new System.EventHandler(this.cbCvStationList_DropDownClosed);
            // 
            // btnCvMoveToNextStation
            // 
            this.btnCvMoveToNextStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCvMoveToNextStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvMoveToNextStation.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnCvMoveToNextStation.Name = "btnCvMoveToNextStation";
            this.btnCvMoveToNextStation.Size = new System.Drawing.Size(23, 22);
            this.btnCvMoveToNextStation.Click += new System.EventHandler(this.btnCvMoveToNextStation_Click);
            // 
            // btnCvMoveToEndStation
            // 
            this.btnCvMoveToEndStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCvMoveToEndStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvMoveToEndStation.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnCvMoveToEndStation.Name = "btnCvMoveToEndStation";
            this.btnCvMoveToEndStation.Size = new System.Drawing.Size(23, 22);
            this.btnCvMoveToEndStation.Click += new System.EventHandler(this.btnCvMoveToEndStation_Click);
            // 
            // toolStripSeparator51
            // 
            this.toolStripSeparator51.Name = "toolStripSeparator51";
            this.toolStripSeparator51.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator51.Size = new System.Drawing.Size(6, 25);
            // 
            // lbCvSearchBy
            // 
            this.lbCvSearchBy.Name = "lbCvSearchBy";
            this.lbCvSearchBy.Size = new System.Drawing.Size(35, 22);
            this.lbCvSearchBy.Text = "FIND:";
            // 
            // ddCvSearchBy
            // 
            this.ddCvSearchBy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddCvSearchBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddCvSearchBy.Name = "ddCvSearchBy";
            this.ddCvSearchBy.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddCvSearchBy.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.ddCvSearchBy.Size = new System.Drawing.Size(81, 22);
            this.ddCvSearchBy.Text = "CODE TYPE";
            this.ddCvSearchBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCvSearchList
            // 
            this.cbCvSearchList.DropDownWidth = 225;
            this.cbCvSearchList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbCvSearchList.Margin = new System.Windows.Forms.Padding(3, 0, 1, 1);
            this.cbCvSearchList.Name = "cbCvSearchList";
            this.cbCvSearchList.Size = new System.Drawing.Size(200, 24);
            this.cbCvSearchList.DropDownClosed += new System.EventHandler(this.cbCvSearchList_DropDownClosed);
            this.cbCvSearchList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbCvSearchList_KeyUp);
            // 
            // toolStripSeparator77
            // 
            this.toolStripSeparator77.Name = "toolStripSeparator77";
            this.toolStripSeparator77.Size = new System.Drawing.Size(6, 25);
            // 
            // lbCorridorCompareTo
            // 
            this.lbCorridorCompareTo.Name = "lbCorridorCompareTo";
            this.lbCorridorCompareTo.Size = new System.Drawing.Size(77, 22);
            this.lbCorridorCompareTo.Text = "COMPARE TO:";
            // 
            // ddCorridorCompareTo
            // 
            this.ddCorridorCompareTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddCorridorCompareTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddCorridorCompareTo.Name = "ddCorridorCompareTo";
            this.ddCorridorCompareTo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddCorridorCompareTo.Size = new System.Drawing.Size(88, 22);
            this.ddCorridorCompareTo.Text = "REF SURFACE";
            this.ddCorridorCompareTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddCorridorCompareTo.DropDownOpening += new System.EventHandler(this.ddCorridorCompareTo_DropDownOpening);
            this.ddCorridorCompareTo.MouseEnter += new System.EventHandler(this.ddGeneric_MouseEnter);
            this.ddCorridorCompareTo.MouseLeave += new System.EventHandler(this.ddGeneric_MouseLeave);
            // 
            // ddCorridorsTabLayout
            // 
            this.ddCorridorsTabLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ddCorridorsTabLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddCorridorsTabLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddCorridorsTabLayout.Name = "ddCorridorsTabLayout";
            this.ddCorridorsTabLayout.Size = new System.Drawing.Size(13, 22);
            this.ddCorridorsTabLayout.Text = "toolStripDropDownButton1";
            this.ddCorridorsTabLayout.DropDownClosed += new System.EventHandler(this.ddGenericPaneButton_DropDownClosed);
            this.ddCorridorsTabLayout.DropDownOpened += new System.EventHandler(this.ddCorridorsTabLayout_DropDownOpened);
            this.ddCorridorsTabLayout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ddCorridorsTabLayout_DropDownItemClicked);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            this.toolStripSeparator45.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSearchCorridors
            // 
            this.btnSearchCorridors.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSearchCorridors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearchCorridors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchCorridors.Name = "btnSearchCorridors";
            this.btnSearchCorridors.Size = new System.Drawing.Size(23, 22);
            this.btnSearchCorridors.Text = "toolStripButton2";
            this.btnSearchCorridors.Click += new System.EventHandler(this.btnSearchGeneric_Click);
            // 
            // menu_pBoxAssemblyView
            // 
            this.menu_pBoxAssemblyView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAvCopy,
            this.toolStripSeparator31,
            this.mnAvZoomToExtents,
            this.mnAvPanToCenter,
            this.toolStripSeparator32,
            this.mnAvOptions});
            this.menu_pBoxAssemblyView.Name = "menu_pBoxSectionView";
            this.menu_pBoxAssemblyView.Size = new System.Drawing.Size(223, 104);
            // 
            // mnAvCopy
            // 
            this.mnAvCopy.Name = "mnAvCopy";
            this.mnAvCopy.Size = new System.Drawing.Size(222, 22);
            this.mnAvCopy.Text = "COPY";
            this.mnAvCopy.Click += new System.EventHandler(this.mnAvCopy_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(219, 6);
            // 
            // mnAvZoomToExtents
            // 
            this.mnAvZoomToExtents.Name = "mnAvZoomToExtents";
            this.mnAvZoomToExtents.Size = new System.Drawing.Size(222, 22);
            this.mnAvZoomToExtents.Text = "ZOOM TO OFFSET EXTENTS";
            this.mnAvZoomToExtents.Click += new System.EventHandler(this.mnAvZoomToExtents_Click);
            // 
            // mnAvPanToCenter
            // 
            this.mnAvPanToCenter.Name = "mnAvPanToCenter";
            this.mnAvPanToCenter.Size = new System.Drawing.Size(222, 22);
            this.mnAvPanToCenter.Text = "PAN TO ALIGNMENT...";
            this.mnAvPanToCenter.Click += new System.EventHandler(this.mnAvPanToCenter_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(219, 6);
            // 
            // mnAvOptions
            // 
            this.mnAvOptions.Name = "mnAvOptions";
            this.mnAvOptions.Size = new System.Drawing.Size(222, 22);
            this.mnAvOptions.Text = "PREFERENCES...";
            this.mnAvOptions.Click += new System.EventHandler(this.mnAvOptions_Click);
            // 
            // menu_pBoxSubassemblyView
            // 
            this.menu_pBoxSubassemblyView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnUvCopy,
            this.toolStripSeparator108,
            this.mnUvZoomToExtents,
            this.mnUvPanToCenter,
            this.toolStripSeparator109,
            this.mnUvOptions});
            this.menu_pBoxSubassemblyView.Name = "menu_pBoxSubassemblyView";
            this.menu_pBoxSubassemblyView.Size = new System.Drawing.Size(223, 104);
            // 
            // mnUvCopy
            // 
            this.mnUvCopy.Name = "mnUvCopy";
            this.mnUvCopy.Size = new System.Drawing.Size(222, 22);
            this.mnUvCopy.Text = "COPY";
            this.mnUvCopy.Click += new System.EventHandler(this.mnUvCopy_Click);
            // 
            // toolStripSeparator108
            // 
            this.toolStripSeparator108.Name = "toolStripSeparator108";
            this.toolStripSeparator108.Size = new System.Drawing.Size(219, 6);
            // 
            // mnUvZoomToExtents
            // 
            this.mnUvZoomToExtents.Name = "mnUvZoomToExtents";
            this.mnUvZoomToExtents.Size = new System.Drawing.Size(222, 22);
            this.mnUvZoomToExtents.Text = "ZOOM TO OFFSET EXTENTS";
            this.mnUvZoomToExtents.Click += new System.EventHandler(this.mnUvZoomToExtents_Click);
            // 
            // mnUvPanToCenter
            // 
            this.mnUvPanToCenter.Name = "mnUvPanToCenter";
            this.mnUvPanToCenter.Size = new System.Drawing.Size(222, 22);
            this.mnUvPanToCenter.Text = "PAN TO ALIGNMENT...";
            this.mnUvPanToCenter.Click += new System.EventHandler(this.mnUvPanToCenter_Click);
            // 
            // toolStripSeparator109
            // 
            this.toolStripSeparator109.Name = "toolStripSeparator109";
            this.toolStripSeparator109.Size = new System.Drawing.Size(219, 6);
            // 
            // mnUvOptions
            // 
            this.mnUvOptions.Name = "mnUvOptions";
            this.mnUvOptions.Size = new System.Drawing.Size(222, 22);
            this.mnUvOptions.Text = "PREFERENCES...";
            this.mnUvOptions.Click += new System.EventHandler(this.mnUvOptions_Click);
            // 
            // lvCorridorsMenu
            // 
            this.lvCorridorsMenu.Name = "menu_lvCorridors";
            this.lvCorridorsMenu.Size = new System.Drawing.Size(61, 4);
            this.lvCorridorsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.lvCorridorsMenu_Opening);
            // 
            // tCtrlExplorerForm
            // 
            this.tCtrlExplorerForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tCtrlExplorerForm.Controls.Add(this.tPageAlignments);
            this.tCtrlExplorerForm.Controls.Add(this.tPageAssemblies);
            this.tCtrlExplorerForm.Controls.Add(this.tPageBaseSubassemblies);
            this.tCtrlExplorerForm.Controls.Add(this.tPageCorridors);
            this.tCtrlExplorerForm.Controls.Add(this.tPagePointGroups);
            this.tCtrlExplorerForm.Controls.Add(this.tPageSurfaces);
            this.tCtrlExplorerForm.Controls.Add(this.tPageFeatureLines);
            this.tCtrlExplorerForm.Controls.Add(this.tPageParcels);
            this.tCtrlExplorerForm.Controls.Add(this.tPageCatchments);
            this.tCtrlExplorerForm.Controls.Add(this.tPagePipeNetworks);
            this.tCtrlExplorerForm.Controls.Add(this.tPagePressureNetworks);
            this.tCtrlExplorerForm.Controls.Add(this.tPageSampleLineGroups);
            this.tCtrlExplorerForm.Controls.Add(this.tPageBlocks);
            this.tCtrlExplorerForm.Controls.Add(this.tPagePropertySetDefs);
            this.tCtrlExplorerForm.Controls.Add(this.tPageObjectSets);
            this.tCtrlExplorerForm.ImageList = this.imageList_16;
            this.tCtrlExplorerForm.Location = new System.Drawing.Point(11, 11);
            this.tCtrlExplorerForm.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlExplorerForm.Name = "tCtrlExplorerForm";
            this.tCtrlExplorerForm.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlExplorerForm.SelectedIndex = 0;
            this.tCtrlExplorerForm.ShowToolTips = true;
            this.tCtrlExplorerForm.Size = new System.Drawing.Size(922, 548);
            this.tCtrlExplorerForm.TabIndex = 0;
            this.tCtrlExplorerForm.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tCtrlExplorerForm_Selecting);
            this.tCtrlExplorerForm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tCtrlExplorerForm_MouseClick);
            // 
            // tPageAlignments
            // 
            this.tPageAlignments.Controls.Add(this.splAlignments1);
            this.tPageAlignments.Controls.Add(this.tsAlignments);
            this.tPageAlignments.Location = new System.Drawing.Point(4, 25);
            this.tPageAlignments.Margin = new System.Windows.Forms.Padding(2);
            this.tPageAlignments.Name = "tPageAlignments";
            this.tPageAlignments.Padding = new System.Windows.Forms.Padding(2);
            this.tPageAlignments.Size = new System.Drawing.Size(914, 519);
            this.tPageAlignments.TabIndex = 2;
            this.tPageAlignments.Text = "ALIGNMENTS";
            this.tPageAlignments.UseVisualStyleBackColor = true;
            // 
            // splAlignments1
            // 
            this.splAlignments1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splAlignments1.Location = new System.Drawing.Point(2, 27);
            this.splAlignments1.Margin = new System.Windows.Forms.Padding(2);
            this.splAlignments1.Name = "splAlignments1";
            this.splAlignments1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splAlignments1.Panel1
            // 
            this.splAlignments1.Panel1.Controls.Add(this.pnAlignments);
            // 
            // splAlignments1.Panel2
            // 
            this.splAlignments1.Panel2.Controls.Add(this.splAlignments2);
            this.splAlignments1.Size = new System.Drawing.Size(910, 490);
            this.splAlignments1.SplitterDistance = 171;
            this.splAlignments1.SplitterWidth = 3;
            this.splAlignments1.TabIndex = 0;
            // 
            // pnAlignments
            // 
            this.pnAlignments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnAlignments.Controls.Add(this.pBoxProfileView);
            this.pnAlignments.Controls.Add(this.ssProfileView);
            this.pnAlignments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAlignments.Location = new System.Drawing.Point(0, 0);
            this.pnAlignments.Name = "pnAlignments";
            this.pnAlignments.Size = new System.Drawing.Size(910, 171);
            this.pnAlignments.TabIndex = 0;
            // 
            // pBoxProfileView
            // 
            this.pBoxProfileView.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBoxProfileView.ContextMenuStrip = this.menu_pBoxProfileView;
            this.pBoxProfileView.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pBoxProfileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBoxProfileView.Location = new System.Drawing.Point(0, 0);
            this.pBoxProfileView.Margin = new System.Windows.Forms.Padding(2);
            this.pBoxProfileView.Name = "pBoxProfileView";
            this.pBoxProfileView.Size = new System.Drawing.Size(908, 145);
            this.pBoxProfileView.TabIndex = 0;
            this.pBoxProfileView.TabStop = false;
            this.pBoxProfileView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxProfileView_MouseDown);
            this.pBoxProfileView.MouseEnter += new System.EventHandler(this.pBoxProfileView_MouseEnter);
            this.pBoxProfileView.MouseLeave += new System.EventHandler(this.pBoxProfileView_MouseLeave);
            this.pBoxProfileView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBoxProfileView_MouseMove);
            this.pBoxProfileView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBoxProfileView_MouseUp);
            // 
            // menu_pBoxProfileView
            // 
            this.menu_pBoxProfileView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnPvCopy,
            this.toolStripSeparator14,
            this.mnPvZoomToExtents,
            this.mnPvPanToCenter,
            this.toolStripSeparator13,
            this.mnPvOptions});
            this.menu_pBoxProfileView.Name = "menu_pBoxProfileView";
            this.menu_pBoxProfileView.Size = new System.Drawing.Size(227, 104);
            // 
            // mnPvCopy
            // 
            this.mnPvCopy.Name = "mnPvCopy";
            this.mnPvCopy.Size = new System.Drawing.Size(226, 22);
            this.mnPvCopy.Text = "COPY";
            this.mnPvCopy.Click += new System.EventHandler(this.mnPvCopy_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(223, 6);
            // 
            // mnPvZoomToExtents
            // 
            this.mnPvZoomToExtents.Name = "mnPvZoomToExtents";
            this.mnPvZoomToExtents.Size = new System.Drawing.Size(226, 22);
            this.mnPvZoomToExtents.Text = "ZOOM TO PROFILE EXTENTS";
            this.mnPvZoomToExtents.Click += new System.EventHandler(this.mnPvZoomToExtents_Click);
            // 
            // mnPvPanToCenter
            // 
            this.mnPvPanToCenter.Name = "mnPvPanToCenter";
            this.mnPvPanToCenter.Size = new System.Drawing.Size(226, 22);
            this.mnPvPanToCenter.Text = "PAN TO PROFILE CENTER";
            this.mnPvPanToCenter.Click += new System.EventHandler(this.mnPvPanToCenter_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(223, 6);
            // 
            // mnPvOptions
            // 
            this.mnPvOptions.Name = "mnPvOptions";
            this.mnPvOptions.Size = new System.Drawing.Size(226, 22);
            this.mnPvOptions.Text = "PREFERENCES...";
            this.mnPvOptions.Click += new System.EventHandler(this.mnPvOptions_Click);
            // 
            // ssProfileView
            // 
            this.ssProfileView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ssProfileView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddPvScaleFactor,
            this.toolStripSeparator11,
            this.ddbtnPvZoomMode,
            this.toolStripSeparator12,
            this.btnPvShowGrid,
            this.btnPvShowAxis,
            this.btnPvShowText,
            this.btnPvShowAlignmentOrds,
            this.btnPvShowProfileOrds,
            this.btnPvShowTicks,
            this.btnPvShowShading,
            this.toolStripSeparator15,
            this.lblPvCursorCoords});
            this.ssProfileView.Location = new System.Drawing.Point(0, 145);
            this.ssProfileView.Name = "ssProfileView";
            this.ssProfileView.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this.ssProfileView.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.ssProfileView.ShowItemToolTips = true;
            this.ssProfileView.Size = new System.Drawing.Size(908, 24);
            this.ssProfileView.SizingGrip = false;
            this.ssProfileView.TabIndex = 0;
            this.ssProfileView.Text = "statusStrip2";
            // 
            // ddPvScaleFactor
            // 
            this.ddPvScaleFactor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ddPvScaleFactor.Image = ((System.Drawing.Image)(resources.GetObject("ddPvScaleFactor.Image")));
            this.ddPvScaleFactor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddPvScaleFactor.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.ddPvScaleFactor.Name = "ddPvScaleFactor";
            this.ddPvScaleFactor.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddPvScaleFactor.Size = new System.Drawing.Size(35, 20);
            this.ddPvScaleFactor.Text = "1:1";
            this.ddPvScaleFactor.DropDownOpened += new System.EventHandler(this.ddPvScaleFactor_DropDownOpened);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 23);
            // 
            // ddbtnPvZoomMode
            // 
            this.ddbtnPvZoomMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddbtnPvZoomMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddItmPvZoomModeAll,
            this.ddItmPvZoomModeStationOnly,
            this.ddItmPvZoomModeElevOnly});
            this.ddbtnPvZoomMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddbtnPvZoomMode.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.ddbtnPvZoomMode.Name = "ddbtnPvZoomMode";
            this.ddbtnPvZoomMode.Size = new System.Drawing.Size(13, 20);
            this.ddbtnPvZoomMode.Text = "toolStripDropDownButton1";
            // 
            // ddItmPvZoomModeAll
            // 
            this.ddItmPvZoomModeAll.Name = "ddItmPvZoomModeAll";
            this.ddItmPvZoomModeAll.Size = new System.Drawing.Size(233, 22);
            this.ddItmPvZoomModeAll.Text = "ZOOM MODE: ALL";
            this.ddItmPvZoomModeAll.Click += new System.EventHandler(this.ddItmPvZoomModeAll_Click);
            // 
            // ddItmPvZoomModeStationOnly
            // 
            this.ddItmPvZoomModeStationOnly.Name = "ddItmPvZoomModeStationOnly";
            this.ddItmPvZoomModeStationOnly.Size = new System.Drawing.Size(233, 22);
            this.ddItmPvZoomModeStationOnly.Text = "ZOOM MODE: STATION ONLY";
            this.ddItmPvZoomModeStationOnly.Click += new System.EventHandler(this.ddItmPvZoomModeStationOnly_Click);
            // 
            // ddItmPvZoomModeElevOnly
            // 
            this.ddItmPvZoomModeElevOnly.Name = "ddItmPvZoomModeElevOnly";
            this.ddItmPvZoomModeElevOnly.Size = new System.Drawing.Size(233, 22);
            this.ddItmPvZoomModeElevOnly.Text = "ZOOM MODE: ELEVATION ONLY";
            this.ddItmPvZoomModeElevOnly.Click += new System.EventHandler(this.ddItmPvZoomModeElevOnly_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 23);
            // 
            // btnPvShowGrid
            // 
            this.btnPvShowGrid.BackColor = System.Drawing.Color.Transparent;
            this.btnPvShowGrid.Checked = true;
            this.btnPvShowGrid.CheckOnClick = true;
            this.btnPvShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPvShowGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPvShowGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPvShowGrid.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnPvShowGrid.Name = "btnPvShowGrid";
            this.btnPvShowGrid.Size = new System.Drawing.Size(37, 20);
            this.btnPvShowGrid.Text = "GRID";
            this.btnPvShowGrid.CheckedChanged += new System.EventHandler(this.btnPvGrid_CheckedChanged);
            // 
            // btnPvShowAxis
            // 
            this.btnPvShowAxis.Checked = true;
            this.btnPvShowAxis.CheckOnClick = true;
            this.btnPvShowAxis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPvShowAxis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPvShowAxis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPvShowAxis.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnPvShowAxis.Name = "btnPvShowAxis";
            this.btnPvShowAxis.Size = new System.Drawing.Size(33, 20);
            this.btnPvShowAxis.Text = "AXIS";
            this.btnPvShowAxis.CheckedChanged += new System.EventHandler(this.btnPvAxis_CheckedChanged);
            // 
            // btnPvShowText
            // 
            this.btnPvShowText.Checked = true;
            this.btnPvShowText.CheckOnClick = true;
            this.btnPvShowText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPvShowText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPvShowText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPvShowText.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnPvShowText.Name = "btnPvShowText";
            this.btnPvShowText.Size = new System.Drawing.Size(33, 20);
            this.btnPvShowText.Text = "TEXT";
            this.btnPvShowText.CheckedChanged += new System.EventHandler(this.btnPvText_CheckedChanged);
            // 
            // btnPvShowAlignmentOrds
            // 
            this.btnPvShowAlignmentOrds.Checked = true;
            this.btnPvShowAlignmentOrds.CheckOnClick = true;
            this.btnPvShowAlignmentOrds.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPvShowAlignmentOrds.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPvShowAlignmentOrds.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPvShowAlignmentOrds.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnPvShowAlignmentOrds.Name = "btnPvShowAlignmentOrds";
            this.btnPvShowAlignmentOrds.Size = new System.Drawing.Size(36, 20);
            this.btnPvShowAlignmentOrds.Text = "HTPS";
            this.btnPvShowAlignmentOrds.CheckedChanged += new System.EventHandler(this.btnPvShowAlignmentOrds_CheckedChanged);
            // 
            // btnPvShowProfileOrds
            // 
            this.btnPvShowProfileOrds.Checked = true;
            this.btnPvShowProfileOrds.CheckOnClick = true;
            this.btnPvShowProfileOrds.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPvShowProfileOrds.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPvShowProfileOrds.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPvShowProfileOrds.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnPvShowProfileOrds.Name = "btnPvShowProfileOrds";
            this.btnPvShowProfileOrds.Size = new System.Drawing.Size(35, 20);
            this.btnPvShowProfileOrds.Text = "VTPS";
            this.btnPvShowProfileOrds.CheckedChanged += new System.EventHandler(this.btnPvProfileOrds_CheckedChanged);
            // 
            // btnPvShowTicks
            // 
            this.btnPvShowTicks.Checked = true;
            this.btnPvShowTicks.CheckOnClick = true;
            this.btnPvShowTicks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPvShowTicks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPvShowTicks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPvShowTicks.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnPvShowTicks.Name = "btnPvShowTicks";
            this.btnPvShowTicks.Size = new System.Drawing.Size(38, 20);
            this.btnPvShowTicks.Text = "TICKS";
            this.btnPvShowTicks.CheckedChanged += new System.EventHandler(this.btnPvTicks_CheckedChanged);
            // 
            // btnPvShowShading
            // 
            this.btnPvShowShading.Checked = true;
            this.btnPvShowShading.CheckOnClick = true;
            this.btnPvShowShading.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPvShowShading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPvShowShading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPvShowShading.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnPvShowShading.Name = "btnPvShowShading";
            this.btnPvShowShading.Size = new System.Drawing.Size(59, 20);
            this.btnPvShowShading.Text = "SHADING";
            this.btnPvShowShading.CheckedChanged += new System.EventHandler(this.btnPvShowShading_CheckedChanged);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 23);
            // 
            // lblPvCursorCoords
            // 
            this.lblPvCursorCoords.BackColor = System.Drawing.SystemColors.Control;
            this.lblPvCursorCoords.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblPvCursorCoords.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.lblPvCursorCoords.Name = "lblPvCursorCoords";
            this.lblPvCursorCoords.Size = new System.Drawing.Size(549, 20);
            this.lblPvCursorCoords.Spring = true;
            this.lblPvCursorCoords.Text = "0.000,0.000";
            this.lblPvCursorCoords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splAlignments2
            // 
            this.splAlignments2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splAlignments2.Location = new System.Drawing.Point(0, 0);
            this.splAlignments2.Margin = new System.Windows.Forms.Padding(2);
            this.splAlignments2.Name = "splAlignments2";
            // 
            // splAlignments2.Panel1
            // 
            this.splAlignments2.Panel1.Controls.Add(this.lvAlignments);
            this.splAlignments2.Panel1.Controls.Add(this.ssAlignments);
            // 
            // splAlignments2.Panel2
            // 
            this.splAlignments2.Panel2.Controls.Add(this.tCtrlAlignments);
            this.splAlignments2.Size = new System.Drawing.Size(910, 316);
            this.splAlignments2.SplitterDistance = 299;
            this.splAlignments2.SplitterWidth = 3;
            this.splAlignments2.TabIndex = 1;
            // 
            // lvAlignments
            // 
            this.lvAlignments.AllowColumnReorder = true;
            this.lvAlignments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvAlignments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAlignments.FullRowSelect = true;
            this.lvAlignments.Location = new System.Drawing.Point(0, 0);
            this.lvAlignments.Margin = new System.Windows.Forms.Padding(2);
            this.lvAlignments.Name = "lvAlignments";
            this.lvAlignments.Size = new System.Drawing.Size(299, 294);
            this.lvAlignments.SmallImageList = this.imageList_16;
            this.lvAlignments.TabIndex = 0;
            this.lvAlignments.UseCompatibleStateImageBehavior = false;
            this.lvAlignments.View = System.Windows.Forms.View.Details;
            this.lvAlignments.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvAlignments.SelectedIndexChanged += new System.EventHandler(this.lvAlignments_SelectedIndexChanged);
            this.lvAlignments.DoubleClick += new System.EventHandler(this.lvAlignments_DoubleClick);
            this.lvAlignments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyDown);
            this.lvAlignments.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyUp);
            this.lvAlignments.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvAlignments.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvAlignments.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // ssAlignments
            // 
            this.ssAlignments.Location = new System.Drawing.Point(0, 294);
            this.ssAlignments.Name = "ssAlignments";
            this.ssAlignments.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.ssAlignments.Size = new System.Drawing.Size(299, 22);
            this.ssAlignments.SizingGrip = false;
            this.ssAlignments.TabIndex = 1;
            this.ssAlignments.Text = "statusStrip1";
            // 
            // tCtrlAlignments
            // 
            this.tCtrlAlignments.Controls.Add(this.tPageAlignmentStations);
            this.tCtrlAlignments.Controls.Add(this.tPageAlignmentDesignSubEntities);
            this.tCtrlAlignments.Controls.Add(this.tPageAlignmentDesignPIs);
            this.tCtrlAlignments.Controls.Add(this.tPageProfileDesignEntities);
            this.tCtrlAlignments.Controls.Add(this.tPageProfileDesignPVIs);
            this.tCtrlAlignments.Controls.Add(this.tPageSuperelevation);
            this.tCtrlAlignments.Controls.Add(this.tPageCantCurves);
            this.tCtrlAlignments.Controls.Add(this.tPageAlignmentPropertySets);
            this.tCtrlAlignments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCtrlAlignments.ImageList = this.imageList_16;
            this.tCtrlAlignments.Location = new System.Drawing.Point(0, 0);
            this.tCtrlAlignments.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlAlignments.Name = "tCtrlAlignments";
            this.tCtrlAlignments.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlAlignments.SelectedIndex = 0;
            this.tCtrlAlignments.Size = new System.Drawing.Size(608, 316);
            this.tCtrlAlignments.TabIndex = 0;
            // 
            // tPageAlignmentStations
            // 
            this.tPageAlignmentStations.Controls.Add(this.lvAlignmentStations);
            this.tPageAlignmentStations.Controls.Add(this.tsAlignmentStations);
            this.tPageAlignmentStations.Location = new System.Drawing.Point(4, 25);
            this.tPageAlignmentStations.Margin = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentStations.Name = "tPageAlignmentStations";
            this.tPageAlignmentStations.Padding = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentStations.Size = new System.Drawing.Size(600, 287);
            this.tPageAlignmentStations.TabIndex = 0;
            this.tPageAlignmentStations.Text = "STATION INTERVAL (X)";
            this.tPageAlignmentStations.UseVisualStyleBackColor = true;
            // 
            // lvAlignmentStations
            // 
            this.lvAlignmentStations.AllowColumnReorder = true;
            this.lvAlignmentStations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvAlignmentStations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAlignmentStations.FullRowSelect = true;
            this.lvAlignmentStations.Location = new System.Drawing.Point(2, 2);
            this.lvAlignmentStations.Margin = new System.Windows.Forms.Padding(2);
            this.lvAlignmentStations.Name = "lvAlignmentStations";
            this.lvAlignmentStations.Size = new System.Drawing.Size(596, 255);
            this.lvAlignmentStations.SmallImageList = this.imageList_16;
            this.lvAlignmentStations.TabIndex = 0;
            this.lvAlignmentStations.UseCompatibleStateImageBehavior = false;
            this.lvAlignmentStations.View = System.Windows.Forms.View.Details;
            this.lvAlignmentStations.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvAlignmentStations.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvAlignmentEntities_RetrieveVirtualItemForAlignmentEntities);
            this.lvAlignmentStations.SelectedIndexChanged += new System.EventHandler(this.lvAlignmentEntities_SelectedIndexChanged);
            this.lvAlignmentStations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvAlignmentStations.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvAlignmentStations.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvAlignmentStations.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvAlignmentStations.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // tsAlignmentStations
            // 
            this.tsAlignmentStations.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsAlignmentStations.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsAlignmentStations.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAlignmentStations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbIntervalTangents,
            this.nmIntervalTangents,
            this.toolStripSeparator112,
            this.lbIntervalCurves,
            this.nmIntervalCurves,
            this.toolStripSeparator111,
            this.lbIntervalSpirals,
            this.nmIntervalSpirals,
            this.cbStationLock,
            this.toolStripSeparator110,
            this.lbFilterStationsBySLG,
            this.ddFilterStationsBySLG});
            this.tsAlignmentStations.Location = new System.Drawing.Point(2, 257);
            this.tsAlignmentStations.Name = "tsAlignmentStations";
            this.tsAlignmentStations.Padding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.tsAlignmentStations.Size = new System.Drawing.Size(596, 28);
            this.tsAlignmentStations.TabIndex = 9;
            this.tsAlignmentStations.Text = "toolStrip1";
            // 
            // lbIntervalTangents
            // 
            this.lbIntervalTangents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lbIntervalTangents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lbIntervalTangents.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lbIntervalTangents.Margin = new System.Windows.Forms.Padding(4, 1, 6, 2);
            this.lbIntervalTangents.Name = "lbIntervalTangents";
            this.lbIntervalTangents.Size = new System.Drawing.Size(0, 23);
            // 
            // nmIntervalTangents
            // 
            this.nmIntervalTangents.DecimalPlaces = 1;
            this.nmIntervalTangents.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmIntervalTangents.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.nmIntervalTangents.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nmIntervalTangents.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nmIntervalTangents.Name = "nmIntervalTangents";
            this.nmIntervalTangents.Size = new System.Drawing.Size(68, 22);
            this.nmIntervalTangents.Text = "0.0";
            this.nmIntervalTangents.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmIntervalTangents.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nmIntervalTangents.ValueChanged += new System.EventHandler(this.nmIntervalTangents_ValueChanged);
            this.nmIntervalTangents.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmIntervalTangents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmIntervalTangents.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            this.nmIntervalTangents.Click += new System.EventHandler(this.nmGeneric_Click);
            // 
            // toolStripSeparator112
            // 
            this.toolStripSeparator112.Name = "toolStripSeparator112";
            this.toolStripSeparator112.Size = new System.Drawing.Size(6, 26);
            // 
            // lbIntervalCurves
            // 
            this.lbIntervalCurves.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lbIntervalCurves.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lbIntervalCurves.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lbIntervalCurves.Margin = new System.Windows.Forms.Padding(6, 1, 6, 2);
            this.lbIntervalCurves.Name = "lbIntervalCurves";
            this.lbIntervalCurves.Size = new System.Drawing.Size(0, 23);
            // 
            // nmIntervalCurves
            // 
            this.nmIntervalCurves.DecimalPlaces = 1;
            this.nmIntervalCurves.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmIntervalCurves.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.nmIntervalCurves.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nmIntervalCurves.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nmIntervalCurves.Name = "nmIntervalCurves";
            this.nmIntervalCurves.Size = new System.Drawing.Size(68, 22);
            this.nmIntervalCurves.Text = "0.0";
            this.nmIntervalCurves.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmIntervalCurves.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nmIntervalCurves.ValueChanged += new System.EventHandler(this.nmIntervalCurves_ValueChanged);
            this.nmIntervalCurves.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmIntervalCurves.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmIntervalCurves.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            this.nmIntervalCurves.Click += new System.EventHandler(this.nmGeneric_Click);
            // 
            // toolStripSeparator111
            // 
            this.toolStripSeparator111.Name = "toolStripSeparator111";
            this.toolStripSeparator111.Size = new System.Drawing.Size(6, 26);
            // 
            // lbIntervalSpirals
            // 
            this.lbIntervalSpirals.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lbIntervalSpirals.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lbIntervalSpirals.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        }
    }
}
