using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Sets layout and handlers only; every control field must already exist.
        /// </summary>
        private void InitializeComponentPart8()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExplorerForm));
            lvFlowPathSegments.Margin = new Padding(2);
            lvFlowPathSegments.Name = "lvFlowPathSegments";
            lvFlowPathSegments.Size = new Size(898, 259);
            lvFlowPathSegments.SmallImageList = imageList_16;
            lvFlowPathSegments.TabIndex = 0;
            lvFlowPathSegments.UseCompatibleStateImageBehavior = false;
            lvFlowPathSegments.View = View.Details;
            lvFlowPathSegments.ColumnClick += lvGeneric_ColumnClick;
            lvFlowPathSegments.RetrieveVirtualItem += lvFlowPathSegments_RetrieveVirtualItemForCatchmentFlowSegments;
            lvFlowPathSegments.SelectedIndexChanged += lvFlowPathSegments_SelectedIndexChanged;
            lvFlowPathSegments.DoubleClick += lvFlowPathSegments_DoubleClick;
            lvFlowPathSegments.KeyDown += lvVirtualGeneric_KeyDown;
            lvFlowPathSegments.KeyUp += lvVirtualGeneric_KeyUp;
            lvFlowPathSegments.MouseClick += lvGeneric_MouseClick;
            lvFlowPathSegments.MouseLeave += lvGeneric_MouseLeave;
            lvFlowPathSegments.MouseMove += lvGeneric_MouseMove;
            ssFlowPathSegments.Location = new Point(2, 261);
            ssFlowPathSegments.Name = "ssFlowPathSegments";
            ssFlowPathSegments.Size = new Size(898, 22);
            ssFlowPathSegments.TabIndex = 1;
            ssFlowPathSegments.Text = "statusStrip4";
            tPageCatchmentBoundary.Controls.Add(lvCatchmentBoundary);
            tPageCatchmentBoundary.Location = new Point(4, 26);
            tPageCatchmentBoundary.Margin = new Padding(2);
            tPageCatchmentBoundary.Name = "tPageCatchmentBoundary";
            tPageCatchmentBoundary.Padding = new Padding(2);
            tPageCatchmentBoundary.Size = new Size(902, 284);
            tPageCatchmentBoundary.TabIndex = 4;
            tPageCatchmentBoundary.Text = "CATCHMENT BOUNDARY";
            tPageCatchmentBoundary.UseVisualStyleBackColor = true;
            lvCatchmentBoundary.AllowColumnReorder = true;
            lvCatchmentBoundary.BorderStyle = BorderStyle.None;
            lvCatchmentBoundary.Dock = DockStyle.Fill;
            lvCatchmentBoundary.FullRowSelect = true;
            lvCatchmentBoundary.Location = new Point(2, 2);
            lvCatchmentBoundary.Margin = new Padding(2);
            lvCatchmentBoundary.Name = "lvCatchmentBoundary";
            lvCatchmentBoundary.Size = new Size(898, 280);
            lvCatchmentBoundary.SmallImageList = imageList_16;
            lvCatchmentBoundary.TabIndex = 1;
            lvCatchmentBoundary.UseCompatibleStateImageBehavior = false;
            lvCatchmentBoundary.View = View.Details;
            lvCatchmentBoundary.ColumnClick += lvGeneric_ColumnClick;
            lvCatchmentBoundary.RetrieveVirtualItem += lvCatchmentBoundary_RetrieveVirtualItemForCatchmentBbryPoints;
            lvCatchmentBoundary.SelectedIndexChanged += lvCatchmentBoundary_SelectedIndexChanged;
            lvCatchmentBoundary.KeyDown += lvVirtualGeneric_KeyDown;
            lvCatchmentBoundary.KeyUp += lvVirtualGeneric_KeyUp;
            lvCatchmentBoundary.MouseClick += lvGeneric_MouseClick;
            lvCatchmentBoundary.MouseLeave += lvGeneric_MouseLeave;
            lvCatchmentBoundary.MouseMove += lvGeneric_MouseMove;
            tPageCatchmentPropertySets.Location = new Point(4, 26);
            tPageCatchmentPropertySets.Margin = new Padding(2);
            tPageCatchmentPropertySets.Name = "tPageCatchmentPropertySets";
            tPageCatchmentPropertySets.Padding = new Padding(2);
            tPageCatchmentPropertySets.Size = new Size(902, 284);
            tPageCatchmentPropertySets.TabIndex = 5;
            tPageCatchmentPropertySets.Text = "PROPERTY SETS";
            tPageCatchmentPropertySets.UseVisualStyleBackColor = true;
            tsCatchments.Font = new Font("Segoe UI", 8.25f);
            tsCatchments.GripStyle = ToolStripGripStyle.Hidden;
            tsCatchments.Items.AddRange(new ToolStripItem[] { ddCreateCatchment, btnCreateCatchmentGroup, toolStripSeparator97, lbCatchmentFilter, ddCatchmentFilter, ddCatchmentsTabLayout, toolStripSeparator100, btnSearchCatchments });
            tsCatchments.Location = new Point(2, 2);
            tsCatchments.Name = "tsCatchments";
            tsCatchments.Padding = new Padding(3, 0, 1, 0);
            tsCatchments.Size = new Size(910, 25);
            tsCatchments.TabIndex = 3;
            tsCatchments.Text = "toolStrip1";
            ddCreateCatchment.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ddCreateCatchment.DropDownItems.AddRange(new ToolStripItem[] { mnCreateCatchmentFromObject, mnCreateCatchmentFromSurface });
            ddCreateCatchment.ImageTransparentColor = Color.Magenta;
            ddCreateCatchment.Name = "ddCreateCatchment";
            ddCreateCatchment.Size = new Size(13, 22);
            ddCreateCatchment.Text = "toolStripDropDownButton1";
            mnCreateCatchmentFromObject.Name = "mnCreateCatchmentFromObject";
            mnCreateCatchmentFromObject.Size = new Size(201, 22);
            mnCreateCatchmentFromObject.Text = "PARCEL CREATION TOOLS";
            mnCreateCatchmentFromObject.Click += mnCreateCatchmentFromObject_Click;
            mnCreateCatchmentFromSurface.Name = "mnCreateCatchmentFromSurface";
            mnCreateCatchmentFromSurface.Size = new Size(201, 22);
            mnCreateCatchmentFromSurface.Text = "PARCEL CREATION TOOLS";
            mnCreateCatchmentFromSurface.Click += mnCreateCatchmentFromSurface_Click;
            btnCreateCatchmentGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnCreateCatchmentGroup.ImageTransparentColor = Color.Magenta;
            btnCreateCatchmentGroup.Margin = new Padding(1, 1, 0, 2);
            btnCreateCatchmentGroup.Name = "btnCreateCatchmentGroup";
            btnCreateCatchmentGroup.Size = new Size(23, 22);
            btnCreateCatchmentGroup.Text = "toolStripButton4";
            btnCreateCatchmentGroup.Click += btnCreateCatchmentGroup_Click;
            toolStripSeparator97.Name = "toolStripSeparator97";
            toolStripSeparator97.Size = new Size(6, 25);
            lbCatchmentFilter.Name = "lbCatchmentFilter";
            lbCatchmentFilter.Size = new Size(56, 22);
            lbCatchmentFilter.Text = "FILTER BY:";
            ddCatchmentFilter.BackColor = Color.Transparent;
            ddCatchmentFilter.ImageAlign = ContentAlignment.MiddleLeft;
            ddCatchmentFilter.ImageTransparentColor = Color.Magenta;
            ddCatchmentFilter.Name = "ddCatchmentFilter";
            ddCatchmentFilter.Overflow = ToolStripItemOverflow.Never;
            ddCatchmentFilter.Size = new Size(107, 22);
            ddCatchmentFilter.Text = "FILTER BY GROUP";
            ddCatchmentFilter.TextAlign = ContentAlignment.MiddleLeft;
            ddCatchmentFilter.DropDownOpening += ddCatchmentFilter_DropDownOpening;
            ddCatchmentsTabLayout.Alignment = ToolStripItemAlignment.Right;
            ddCatchmentsTabLayout.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ddCatchmentsTabLayout.ImageTransparentColor = Color.Magenta;
            ddCatchmentsTabLayout.Name = "ddCatchmentsTabLayout";
            ddCatchmentsTabLayout.Size = new Size(13, 22);
            ddCatchmentsTabLayout.Text = "toolStripDropDownButton1";
            ddCatchmentsTabLayout.DropDownClosed += ddGenericPaneButton_DropDownClosed;
            ddCatchmentsTabLayout.DropDownOpened += ddCatchmentsTabLayout_DropDownOpened;
            ddCatchmentsTabLayout.DropDownItemClicked += ddCatchmentsTabLayout_DropDownItemClicked;
            toolStripSeparator100.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator100.Name = "toolStripSeparator100";
            toolStripSeparator100.Size = new Size(6, 25);
            btnSearchCatchments.Alignment = ToolStripItemAlignment.Right;
            btnSearchCatchments.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnSearchCatchments.ImageTransparentColor = Color.Magenta;
            btnSearchCatchments.Name = "btnSearchCatchments";
            btnSearchCatchments.Size = new Size(23, 22);
            btnSearchCatchments.Text = "toolStripButton2";
            btnSearchCatchments.Click += btnSearchGeneric_Click;
            tPagePipeNetworks.Controls.Add(splPipeNetworks1);
            tPagePipeNetworks.Controls.Add(tsPipeNetworks);
            tPagePipeNetworks.Location = new Point(4, 25);
            tPagePipeNetworks.Margin = new Padding(2);
            tPagePipeNetworks.Name = "tPagePipeNetworks";
            tPagePipeNetworks.Padding = new Padding(2);
            tPagePipeNetworks.Size = new Size(914, 519);
            tPagePipeNetworks.TabIndex = 6;
            tPagePipeNetworks.Text = "PIPE NETWORKS";
            tPagePipeNetworks.UseVisualStyleBackColor = true;
            // 
            // splPipeNetworks1
            // 
            splPipeNetworks1.Dock = DockStyle.Fill;
            splPipeNetworks1.Location = new Point(2, 27);
            splPipeNetworks1.Margin = new Padding(2);
            splPipeNetworks1.Name = "splPipeNetworks1";
            splPipeNetworks1.Orientation = Orientation.Horizontal;
            // 
            // splPipeNetworks1.Panel1
            // 
            splPipeNetworks1.Panel1.Controls.Add(pnNetworks);
            // 
            // splPipeNetworks1.Panel2
            // 
            splPipeNetworks1.Panel2.Controls.Add(splPipeNetworks2);
            splPipeNetworks1.Size = new Size(910, 490);
            splPipeNetworks1.SplitterDistance = 171;
            splPipeNetworks1.SplitterWidth = 3;
            splPipeNetworks1.TabIndex = 0;
            // 
            // pnNetworks
            // 
            pnNetworks.BorderStyle = BorderStyle.FixedSingle;
            pnNetworks.Controls.Add(pBoxNetworkView);
            pnNetworks.Controls.Add(ssNetworkView);
            pnNetworks.Dock = DockStyle.Fill;
            pnNetworks.Location = new Point(0, 0);
            pnNetworks.Name = "pnNetworks";
            pnNetworks.Size = new Size(910, 171);
            pnNetworks.TabIndex = 0;
            // 
            // pBoxNetworkView
            // 
            pBoxNetworkView.BackColor = SystemColors.AppWorkspace;
            pBoxNetworkView.ContextMenuStrip = menu_pBoxNetworkView;
            pBoxNetworkView.Cursor = Cursors.Cross;
            pBoxNetworkView.Dock = DockStyle.Fill;
            pBoxNetworkView.Location = new Point(0, 0);
            pBoxNetworkView.Margin = new Padding(2);
            pBoxNetworkView.Name = "pBoxNetworkView";
            pBoxNetworkView.Size = new Size(908, 145);
            pBoxNetworkView.TabIndex = 0;
            pBoxNetworkView.TabStop = false;
            pBoxNetworkView.MouseDown += pBoxNetworkView_MouseDown;
            pBoxNetworkView.MouseEnter += pBoxNetworkView_MouseEnter;
            pBoxNetworkView.MouseLeave += pBoxNetworkView_MouseLeave;
            pBoxNetworkView.MouseMove += pBoxNetworkView_MouseMove;
            pBoxNetworkView.MouseUp += pBoxNetworkView_MouseUp;
            // 
            // menu_pBoxNetworkView
            // 
            menu_pBoxNetworkView.Items.AddRange(new ToolStripItem[] { mnNvCopy, toolStripSeparator24, mnNvZoomToViewportExtents, toolStripSeparator34, mnNvZoomToExtents, mnNvPanToCenter, toolStripSeparator25, mnNvOptions });
            menu_pBoxNetworkView.Name = "menu_pBoxProfileView";
            menu_pBoxNetworkView.Size = new Size(277, 132);
            // 
            // mnNvCopy
            // 
            mnNvCopy.Name = "mnNvCopy";
            mnNvCopy.Size = new Size(276, 22);
            mnNvCopy.Text = "COPY";
            mnNvCopy.Click += mnNvCopy_Click;
            // 
            // toolStripSeparator24
            // 
            toolStripSeparator24.Name = "toolStripSeparator24";
            toolStripSeparator24.Size = new Size(273, 6);
            // 
            // mnNvZoomToViewportExtents
            // 
            mnNvZoomToViewportExtents.Name = "mnNvZoomToViewportExtents";
            mnNvZoomToViewportExtents.Size = new Size(276, 22);
            mnNvZoomToViewportExtents.Text = "ZOOM TO EXTENTS (VIEWPORT)";
            mnNvZoomToViewportExtents.Click += mnNvZoomToViewportExtents_Click;
            // 
            // toolStripSeparator34
            // 
            toolStripSeparator34.Name = "toolStripSeparator34";
            toolStripSeparator34.Size = new Size(273, 6);
            // 
            // mnNvZoomToExtents
            // 
            mnNvZoomToExtents.Name = "mnNvZoomToExtents";
            mnNvZoomToExtents.Size = new Size(276, 22);
            mnNvZoomToExtents.Text = "ZOOM TO EXTENTS (NETWORK VIEW)";
            mnNvZoomToExtents.Click += mnNvZoomToExtents_Click;
            // 
            // mnNvPanToCenter
            // 
            mnNvPanToCenter.Name = "mnNvPanToCenter";
            mnNvPanToCenter.Size = new Size(276, 22);
            mnNvPanToCenter.Text = "PAN TO CENTER (NETWORK VIEW)";
            mnNvPanToCenter.Click += mnNvPanToCenter_Click;
            // 
            // toolStripSeparator25
            // 
            toolStripSeparator25.Name = "toolStripSeparator25";
            toolStripSeparator25.Size = new Size(273, 6);
            // 
            // mnNvOptions
            // 
            mnNvOptions.Name = "mnNvOptions";
            mnNvOptions.Size = new Size(276, 22);
            mnNvOptions.Text = "PREFERENCES...";
            mnNvOptions.Click += mnNvOptions_Click;
            // 
            // ssNetworkView
            // 
            ssNetworkView.Font = new Font("Segoe UI", 8.25f);
            ssNetworkView.Items.AddRange(new ToolStripItem[] { ddNvScaleFactor, toolStripSeparator20, ddbtnNvZoomMode, toolStripSeparator21, btnNvShowGrid, btnNvShowAxis, btnNvShowText, btnNvShowCoverZone, btnNvShowCLs, toolStripSeparator22, lblNvShortestDistance, toolStripSeparator33, lblNetworkCursorCoords });
            ssNetworkView.Location = new Point(0, 145);
            ssNetworkView.Name = "ssNetworkView";
            ssNetworkView.Padding = new Padding(1, 0, 11, 0);
            ssNetworkView.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            ssNetworkView.ShowItemToolTips = true;
            ssNetworkView.Size = new Size(908, 24);
            ssNetworkView.SizingGrip = false;
            ssNetworkView.TabIndex = 0;
            ssNetworkView.Text = "statusStrip2";
            ddNvScaleFactor.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ddNvScaleFactor.Image = (Image)resources.GetObject("ddNvScaleFactor.Image");
            ddNvScaleFactor.ImageTransparentColor = Color.Magenta;
            ddNvScaleFactor.Margin = new Padding(1, 2, 0, 2);
            ddNvScaleFactor.Name = "ddNvScaleFactor";
            ddNvScaleFactor.Overflow = ToolStripItemOverflow.Never;
            ddNvScaleFactor.Size = new Size(35, 20);
            ddNvScaleFactor.Text = "1:1";
            ddNvScaleFactor.DropDownOpened += ddNvScaleFactor_DropDownOpened;
            toolStripSeparator20.Margin = new Padding(0, 0, 0, 1);
            toolStripSeparator20.Name = "toolStripSeparator20";
            toolStripSeparator20.Overflow = ToolStripItemOverflow.Never;
            toolStripSeparator20.Size = new Size(6, 23);
            ddbtnNvZoomMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ddbtnNvZoomMode.DropDownItems.AddRange(new ToolStripItem[] { ddItmNvZoomModeAll, ddItmNvZoomModeStationOnly, ddItmNvZoomModeElevOnly });
            ddbtnNvZoomMode.ImageTransparentColor = Color.Magenta;
            ddbtnNvZoomMode.Margin = new Padding(1, 2, 0, 2);
            ddbtnNvZoomMode.Name = "ddbtnNvZoomMode";
            ddbtnNvZoomMode.Size = new Size(13, 20);
            ddbtnNvZoomMode.Text = "toolStripDropDownButton1";
            ddItmNvZoomModeAll.Name = "ddItmNvZoomModeAll";
            ddItmNvZoomModeAll.Size = new Size(233, 22);
            ddItmNvZoomModeAll.Text = "ZOOM MODE: ALL";
            ddItmNvZoomModeAll.Click += ddItmNvZoomModeAll_Click;
            ddItmNvZoomModeStationOnly.Name = "ddItmNvZoomModeStationOnly";
            ddItmNvZoomModeStationOnly.Size = new Size(233, 22);
            ddItmNvZoomModeStationOnly.Text = "ZOOM MODE: DISTANCE ONLY";
            ddItmNvZoomModeStationOnly.Click += ddItmNvZoomModeStationOnly_Click;
            ddItmNvZoomModeElevOnly.Name = "ddItmNvZoomModeElevOnly";
            ddItmNvZoomModeElevOnly.Size = new Size(233, 22);
            ddItmNvZoomModeElevOnly.Text = "ZOOM MODE: ELEVATION ONLY";
            ddItmNvZoomModeElevOnly.Click += ddItmNvZoomModeElevOnly_Click;
            toolStripSeparator21.Margin = new Padding(0, 0, 0, 1);
            toolStripSeparator21.Name = "toolStripSeparator21";
            toolStripSeparator21.Overflow = ToolStripItemOverflow.Never;
            toolStripSeparator21.Size = new Size(6, 23);
            btnNvShowGrid.Checked = true;
            btnNvShowGrid.CheckOnClick = true;
            btnNvShowGrid.CheckState = CheckState.Checked;
            btnNvShowGrid.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnNvShowGrid.ImageTransparentColor = Color.Magenta;
            btnNvShowGrid.Margin = new Padding(1, 2, 0, 2);
            btnNvShowGrid.Name = "btnNvShowGrid";
            btnNvShowGrid.Size = new Size(37, 20);
            btnNvShowGrid.Text = "GRID";
            btnNvShowGrid.CheckedChanged += btnNvGrid_CheckedChanged;
            btnNvShowAxis.Checked = true;
            btnNvShowAxis.CheckOnClick = true;
            btnNvShowAxis.CheckState = CheckState.Checked;
            btnNvShowAxis.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnNvShowAxis.ImageTransparentColor = Color.Magenta;
            btnNvShowAxis.Margin = new Padding(1, 2, 0, 2);
            btnNvShowAxis.Name = "btnNvShowAxis";
            btnNvShowAxis.Size = new Size(33, 20);
            btnNvShowAxis.Text = "AXIS";
            btnNvShowAxis.CheckedChanged += btnNvAxis_CheckedChanged;
            btnNvShowText.Checked = true;
            btnNvShowText.CheckOnClick = true;
            btnNvShowText.CheckState = CheckState.Checked;
            btnNvShowText.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnNvShowText.ImageTransparentColor = Color.Magenta;
            btnNvShowText.Margin = new Padding(1, 2, 0, 2);
            btnNvShowText.Name = "btnNvShowText";
            btnNvShowText.Size = new Size(33, 20);
            btnNvShowText.Text = "TEXT";
            btnNvShowText.CheckedChanged += btnNvText_CheckedChanged;
            btnNvShowCoverZone.Checked = true;
            btnNvShowCoverZone.CheckOnClick = true;
            btnNvShowCoverZone.CheckState = CheckState.Checked;
            btnNvShowCoverZone.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnNvShowCoverZone.ImageTransparentColor = Color.Magenta;
            btnNvShowCoverZone.Margin = new Padding(1, 2, 0, 2);
            btnNvShowCoverZone.Name = "btnNvShowCoverZone";
            btnNvShowCoverZone.Size = new Size(35, 20);
            btnNvShowCoverZone.Text = "VTPS";
            btnNvShowCoverZone.CheckedChanged += btnNvOrds_CheckedChanged;
            btnNvShowCLs.Checked = true;
            btnNvShowCLs.CheckOnClick = true;
            btnNvShowCLs.CheckState = CheckState.Checked;
            btnNvShowCLs.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnNvShowCLs.ImageTransparentColor = Color.Magenta;
            btnNvShowCLs.Margin = new Padding(1, 2, 0, 2);
            btnNvShowCLs.Name = "btnNvShowCLs";
            btnNvShowCLs.Size = new Size(38, 20);
            btnNvShowCLs.Text = "TICKS";
            btnNvShowCLs.CheckedChanged += btnNvTicks_CheckedChanged;
            toolStripSeparator22.Margin = new Padding(0, 0, 0, 1);
            toolStripSeparator22.Name = "toolStripSeparator22";
            toolStripSeparator22.Overflow = ToolStripItemOverflow.Never;
            toolStripSeparator22.Size = new Size(6, 23);
            lblNvShortestDistance.Margin = new Padding(1, 2, 0, 2);
            lblNvShortestDistance.Name = "lblNvShortestDistance";
            lblNvShortestDistance.Size = new Size(77, 20);
            lblNvShortestDistance.Text = "DISTANCE: 0.0";
            toolStripSeparator33.Margin = new Padding(0, 0, 0, 1);
            toolStripSeparator33.Name = "toolStripSeparator33";
            toolStripSeparator33.Overflow = ToolStripItemOverflow.Never;
            toolStripSeparator33.Size = new Size(6, 23);
            lblNetworkCursorCoords.BackColor = SystemColors.Control;
            lblNetworkCursorCoords.DisplayStyle = ToolStripItemDisplayStyle.Text;
            lblNetworkCursorCoords.Margin = new Padding(1, 2, 0, 2);
            lblNetworkCursorCoords.Name = "lblNetworkCursorCoords";
            lblNetworkCursorCoords.Size = new Size(562, 20);
            lblNetworkCursorCoords.Spring = true;
            lblNetworkCursorCoords.Text = "0.000,0.000";
            lblNetworkCursorCoords.TextAlign = ContentAlignment.MiddleRight;
            // 
            // splPipeNetworks2
            // 
            splPipeNetworks2.Dock = DockStyle.Fill;
            splPipeNetworks2.Location = new Point(0, 0);
            splPipeNetworks2.Margin = new Padding(2);
            splPipeNetworks2.Name = "splPipeNetworks2";
            // 
            // splPipeNetworks2.Panel1
            // 
            splPipeNetworks2.Panel1.Controls.Add(lvPipeNetworks);
            splPipeNetworks2.Panel1.Controls.Add(ssPipeNetworks);
            // 
            // splPipeNetworks2.Panel2
            // 
            splPipeNetworks2.Panel2.Controls.Add(splPipeNetworks3);
            splPipeNetworks2.Size = new Size(910, 316);
            splPipeNetworks2.SplitterDistance = 299;
            splPipeNetworks2.SplitterWidth = 3;
            splPipeNetworks2.TabIndex = 2;
            // 
            // lvPipeNetworks
            // 
            lvPipeNetworks.AllowColumnReorder = true;
            lvPipeNetworks.BorderStyle = BorderStyle.None;
            lvPipeNetworks.Dock = DockStyle.Fill;
            lvPipeNetworks.FullRowSelect = true;
            lvPipeNetworks.Location = new Point(0, 0);
            lvPipeNetworks.Margin = new Padding(2);
            lvPipeNetworks.Name = "lvPipeNetworks";
            lvPipeNetworks.Size = new Size(299, 294);
            lvPipeNetworks.SmallImageList = imageList_16;
            lvPipeNetworks.TabIndex = 0;
            lvPipeNetworks.UseCompatibleStateImageBehavior = false;
            lvPipeNetworks.View = View.Details;
            lvPipeNetworks.ColumnClick += lvGeneric_ColumnClick;
            lvPipeNetworks.SelectedIndexChanged += lvPipeNetworks_SelectedIndexChanged;
            lvPipeNetworks.DoubleClick += lvPipeNetworks_DoubleClick;
            lvPipeNetworks.KeyDown += lvPipeNetworks_KeyDown;
            lvPipeNetworks.KeyUp += lvPipeNetworks_KeyUp;
            lvPipeNetworks.MouseClick += lvGeneric_MouseClick;
            lvPipeNetworks.MouseLeave += lvGeneric_MouseLeave;
            lvPipeNetworks.MouseMove += lvGeneric_MouseMove;
            // 
            // ssPipeNetworks
            // 
            ssPipeNetworks.Location = new Point(0, 294);
            ssPipeNetworks.Name = "ssPipeNetworks";
            ssPipeNetworks.Size = new Size(299, 22);
            ssPipeNetworks.TabIndex = 1;
            ssPipeNetworks.Text = "statusStrip1";
            // 
            // splPipeNetworks3
            // 
            splPipeNetworks3.Dock = DockStyle.Fill;
            splPipeNetworks3.Location = new Point(0, 0);
            splPipeNetworks3.Margin = new Padding(2);
            splPipeNetworks3.Name = "splPipeNetworks3";
            splPipeNetworks3.Orientation = Orientation.Horizontal;
            // 
            // splPipeNetworks3.Panel1
            // 
            splPipeNetworks3.Panel1.Controls.Add(tCtrlPipeNetworks);
            // 
            // splPipeNetworks3.Panel2
            // 
            splPipeNetworks3.Panel2.Controls.Add(tCtrlPipeNetworks2);
            splPipeNetworks3.Size = new Size(608, 316);
            splPipeNetworks3.SplitterDistance = 177;
            splPipeNetworks3.TabIndex = 2;
            // 
            // tCtrlPipeNetworks
            // 
            tCtrlPipeNetworks.Controls.Add(tPageStructures);
            tCtrlPipeNetworks.Controls.Add(tPagePipes);
            tCtrlPipeNetworks.Controls.Add(tPagePipeRun);
            tCtrlPipeNetworks.Dock = DockStyle.Fill;
            tCtrlPipeNetworks.ImageList = imageList_16;
            tCtrlPipeNetworks.Location = new Point(0, 0);
            tCtrlPipeNetworks.Margin = new Padding(0);
            tCtrlPipeNetworks.Name = "tCtrlPipeNetworks";
            tCtrlPipeNetworks.Padding = new Point(9, 4);
            tCtrlPipeNetworks.SelectedIndex = 0;
            tCtrlPipeNetworks.Size = new Size(608, 177);
            tCtrlPipeNetworks.TabIndex = 0;
            // 
            // tPageStructures
            // 
            tPageStructures.Controls.Add(lvStructures);
            tPageStructures.Controls.Add(ssStructures);
            tPageStructures.Location = new Point(4, 25);
            tPageStructures.Margin = new Padding(2);
            tPageStructures.Name = "tPageStructures";
            tPageStructures.Padding = new Padding(2);
            tPageStructures.Size = new Size(600, 148);
            tPageStructures.TabIndex = 0;
            tPageStructures.Text = "STRUCTURES (X)";
            tPageStructures.UseVisualStyleBackColor = true;
            // 
            // lvStructures
            // 
            lvStructures.AllowColumnReorder = true;
            lvStructures.BorderStyle = BorderStyle.None;
            lvStructures.Dock = DockStyle.Fill;
            lvStructures.FullRowSelect = true;
            lvStructures.Location = new Point(2, 2);
            lvStructures.Margin = new Padding(2);
            lvStructures.Name = "lvStructures";
            lvStructures.Size = new Size(596, 122);
            lvStructures.SmallImageList = imageList_16;
            lvStructures.TabIndex = 0;
            lvStructures.UseCompatibleStateImageBehavior = false;
            lvStructures.View = View.Details;
            lvStructures.ColumnClick += lvGeneric_ColumnClick;
            lvStructures.RetrieveVirtualItem += lvStructures_RetrieveVirtualItemForStructures;
            lvStructures.SelectedIndexChanged += lvStructures_SelectedIndexChanged;
            lvStructures.DoubleClick += lvStructures_DoubleClick;
            lvStructures.KeyDown += lvVirtualGeneric_KeyDown;
            lvStructures.KeyUp += lvVirtualGeneric_KeyUp;
            lvStructures.MouseClick += lvGeneric_MouseClick;
            lvStructures.MouseLeave += lvGeneric_MouseLeave;
            lvStructures.MouseMove += lvGeneric_MouseMove;
            // 
            // ssStructures
            // 
            ssStructures.Location = new Point(2, 124);
            ssStructures.Name = "ssStructures";
            ssStructures.Size = new Size(596, 22);
            ssStructures.TabIndex = 1;
            ssStructures.Text = "statusStrip2";
            // 
            // tPagePipes
            // 
            tPagePipes.Controls.Add(lvPipes);
            tPagePipes.Controls.Add(ssPipes);
            tPagePipes.Location = new Point(4, 26);
            tPagePipes.Margin = new Padding(2);
            tPagePipes.Name = "tPagePipes";
            tPagePipes.Padding = new Padding(2);
            tPagePipes.Size = new Size(600, 147);
            tPagePipes.TabIndex = 1;
            tPagePipes.Text = "PIPES (X)";
            tPagePipes.UseVisualStyleBackColor = true;
            // 
            // lvPipes
            // 
            lvPipes.AllowColumnReorder = true;
            lvPipes.BorderStyle = BorderStyle.None;
            lvPipes.Dock = DockStyle.Fill;
            lvPipes.FullRowSelect = true;
            lvPipes.Location = new Point(2, 2);
            lvPipes.Margin = new Padding(2);
            lvPipes.Name = "lvPipes";
            lvPipes.Size = new Size(596, 121);
            lvPipes.SmallImageList = imageList_16;
            lvPipes.TabIndex = 0;
            lvPipes.UseCompatibleStateImageBehavior = false;
            lvPipes.View = View.Details;
            lvPipes.ColumnClick += lvGeneric_ColumnClick;
            lvPipes.RetrieveVirtualItem += lvPipes_RetrieveVirtualItemForPipes;
            lvPipes.SelectedIndexChanged += lvPipes_SelectedIndexChanged;
            lvPipes.DoubleClick += lvPipes_DoubleClick;
            lvPipes.KeyDown += lvVirtualGeneric_KeyDown;
            lvPipes.KeyUp += lvVirtualGeneric_KeyUp;
            lvPipes.MouseClick += lvGeneric_MouseClick;
            lvPipes.MouseLeave += lvGeneric_MouseLeave;
            lvPipes.MouseMove += lvGeneric_MouseMove;
            // 
            // ssPipes
            // 
            ssPipes.Location = new Point(2, 123);
            ssPipes.Name = "ssPipes";
            ssPipes.Size = new Size(596, 22);
            ssPipes.TabIndex = 1;
            ssPipes.Text = "statusStrip3";
            // 
            // tPagePipeRun
            // 
            tPagePipeRun.Controls.Add(lvNetworkPipeRun);
            tPagePipeRun.Controls.Add(tsNetworkPipeRun);
            tPagePipeRun.Location = new Point(4, 26);
            tPagePipeRun.Margin = new Padding(2);
            tPagePipeRun.Name = "tPagePipeRun";
            tPagePipeRun.Padding = new Padding(2);
            tPagePipeRun.Size = new Size(600, 147);
            tPagePipeRun.TabIndex = 2;
            tPagePipeRun.Text = "PIPE RUN";
            tPagePipeRun.UseVisualStyleBackColor = true;
            // 
            // lvNetworkPipeRun
            // 
            lvNetworkPipeRun.AllowColumnReorder = true;
            lvNetworkPipeRun.BorderStyle = BorderStyle.None;
            lvNetworkPipeRun.Dock = DockStyle.Fill;
            lvNetworkPipeRun.FullRowSelect = true;
            lvNetworkPipeRun.Location = new Point(2, 2);
            lvNetworkPipeRun.Margin = new Padding(2);
            lvNetworkPipeRun.Name = "lvNetworkPipeRun";
            lvNetworkPipeRun.Size = new Size(596, 115);
            lvNetworkPipeRun.SmallImageList = imageList_16;
            lvNetworkPipeRun.TabIndex = 0;
            lvNetworkPipeRun.UseCompatibleStateImageBehavior = false;
            lvNetworkPipeRun.View = View.Details;
            lvNetworkPipeRun.ColumnClick += lvGeneric_ColumnClick;
            lvNetworkPipeRun.RetrieveVirtualItem += lvNetworkPipeRun_RetrieveVirtualItemForPipeRunPoints;
            lvNetworkPipeRun.SelectedIndexChanged += lvNetworkPipeRun_SelectedIndexChanged;
            lvNetworkPipeRun.DoubleClick += lvNetworkPipeRun_DoubleClick;
            lvNetworkPipeRun.KeyDown += lvVirtualGeneric_KeyDown;
            lvNetworkPipeRun.KeyUp += lvVirtualGeneric_KeyUp;
            lvNetworkPipeRun.MouseClick += lvGeneric_MouseClick;
            lvNetworkPipeRun.MouseLeave += lvGeneric_MouseLeave;
            lvNetworkPipeRun.MouseMove += lvGeneric_MouseMove;
            // 
            // tsNetworkPipeRun
            // 
            tsNetworkPipeRun.Dock = DockStyle.Bottom;
            tsNetworkPipeRun.Font = new Font("Segoe UI", 8.25f);
            tsNetworkPipeRun.GripStyle = ToolStripGripStyle.Hidden;
            tsNetworkPipeRun.Items.AddRange(new ToolStripItem[] { lbPipeRunInterval, nmPipeRunInterval });
            tsNetworkPipeRun.Location = new Point(2, 117);
            tsNetworkPipeRun.Name = "tsNetworkPipeRun";
            tsNetworkPipeRun.Padding = new Padding(3, 1, 1, 1);
            tsNetworkPipeRun.Size = new Size(596, 28);
            tsNetworkPipeRun.TabIndex = 3;
            tsNetworkPipeRun.Text = "toolStrip1";
            // 
            // lbPipeRunInterval
            // 
            lbPipeRunInterval.Margin = new Padding(0, 4, 5, 2);
            lbPipeRunInterval.Name = "lbPipeRunInterval";
            lbPipeRunInterval.Size = new Size(57, 20);
            lbPipeRunInterval.Text = "INTERVAL:";
            // 
            // nmPipeRunInterval
            // 
            nmPipeRunInterval.DecimalPlaces = 1;
            nmPipeRunInterval.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            nmPipeRunInterval.Margin = new Padding(2);
            nmPipeRunInterval.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nmPipeRunInterval.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nmPipeRunInterval.Name = "nmPipeRunInterval";
            nmPipeRunInterval.Size = new Size(68, 22);
            nmPipeRunInterval.Text = "0.0";
            nmPipeRunInterval.TextAlign = HorizontalAlignment.Right;
            nmPipeRunInterval.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nmPipeRunInterval.ValueChanged += nmPipeRunInterval_ValueChanged;
            nmPipeRunInterval.Enter += nmGeneric_Enter;
            nmPipeRunInterval.KeyDown += nmGeneric_KeyDown;
            nmPipeRunInterval.KeyUp += nmGeneric_KeyUp;
            nmPipeRunInterval.Click += nmGeneric_Click;
            // 
            // tCtrlPipeNetworks2
            // 
            tCtrlPipeNetworks2.Controls.Add(tPageNetworkPartPropertySets);
            tCtrlPipeNetworks2.Dock = DockStyle.Fill;
            tCtrlPipeNetworks2.ImageList = imageList_16;
            tCtrlPipeNetworks2.Location = new Point(0, 0);
            tCtrlPipeNetworks2.Margin = new Padding(2);
            tCtrlPipeNetworks2.Name = "tCtrlPipeNetworks2";
            tCtrlPipeNetworks2.Padding = new Point(9, 4);
            tCtrlPipeNetworks2.SelectedIndex = 0;
            tCtrlPipeNetworks2.Size = new Size(608, 135);
            tCtrlPipeNetworks2.TabIndex = 4;
            // 
            // tPageNetworkPartPropertySets
            // 
            tPageNetworkPartPropertySets.Location = new Point(4, 25);
            tPageNetworkPartPropertySets.Margin = new Padding(2);
            tPageNetworkPartPropertySets.Name = "tPageNetworkPartPropertySets";
            tPageNetworkPartPropertySets.Padding = new Padding(2);
            tPageNetworkPartPropertySets.Size = new Size(600, 106);
            tPageNetworkPartPropertySets.TabIndex = 1;
            tPageNetworkPartPropertySets.Text = "PROPERTY SETS";
            tPageNetworkPartPropertySets.UseVisualStyleBackColor = true;
            // 
            // tsPipeNetworks
            // 
            tsPipeNetworks.Font = new Font("Segoe UI", 8.25f);
            tsPipeNetworks.GripStyle = ToolStripGripStyle.Hidden;
            tsPipeNetworks.Items.AddRange(new ToolStripItem[] { ddCreateNetwork, toolStripSeparator79, btnEditPipeRun, toolStripSeparator26, ddStartStructure, btnPickStartStructure, toolStripSeparator27, ddEndStructure, btnPickEndStructure, toolStripSeparator35, cbLockToSelectedPipe, toolStripSeparator52, lbNetworkCompareTo, ddNetworkCompareTo, ddPipeNetworksTabLayout, cbShowPipeNetworkPropertySets, sepPipeNetworkPanes, btnSearchPipeNetworks });
            tsPipeNetworks.Location = new Point(2, 2);
            tsPipeNetworks.Name = "tsPipeNetworks";
            tsPipeNetworks.Padding = new Padding(3, 0, 1, 0);
            tsPipeNetworks.Size = new Size(910, 25);
            tsPipeNetworks.TabIndex = 0;
            tsPipeNetworks.Text = "toolStrip1";
            // 
            // ddCreateNetwork
            // 
            ddCreateNetwork.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ddCreateNetwork.DropDownItems.AddRange(new ToolStripItem[] { mnCreatePipeNetwork, mnCreateNetworkFromObjects });
            ddCreateNetwork.ImageTransparentColor = Color.Magenta;
            ddCreateNetwork.Name = "ddCreateNetwork";
            ddCreateNetwork.Size = new Size(13, 22);
            ddCreateNetwork.Text = "toolStripDropDownButton2";
            mnCreatePipeNetwork.Name = "mnCreatePipeNetwork";
            mnCreatePipeNetwork.Size = new Size(240, 22);
            mnCreatePipeNetwork.Text = "PIPE NETWORK CREATION TOOLS";
            mnCreatePipeNetwork.Click += mnCreatePipeNetwork_Click;
            mnCreateNetworkFromObjects.Name = "mnCreateNetworkFromObjects";
            mnCreateNetworkFromObjects.Size = new Size(240, 22);
            mnCreateNetworkFromObjects.Click += mnCreateNetworkFromObjects_Click;
            toolStripSeparator79.Name = "toolStripSeparator79";
            toolStripSeparator79.Size = new Size(6, 25);
            btnEditPipeRun.ImageTransparentColor = Color.Magenta;
            btnEditPipeRun.Name = "btnEditPipeRun";
            btnEditPipeRun.Size = new Size(42, 22);
            btnEditPipeRun.Text = "EDIT...";
            btnEditPipeRun.Click += btnEditPipeRun_Click;
            toolStripSeparator26.Name = "toolStripSeparator26";
            toolStripSeparator26.Overflow = ToolStripItemOverflow.Never;
            toolStripSeparator26.Size = new Size(6, 25);
            ddStartStructure.Image = null;
            ddStartStructure.Margin = new Padding(2, 1, 4, 2);
            ddStartStructure.Name = "ddStartStructure";
            ddStartStructure.Overflow = ToolStripItemOverflow.Never;
            ddStartStructure.SelectedIndex = -1;
            ddStartStructure.SelectedItem = null;
            ddStartStructure.Size = new Size(125, 22);
            ddStartStructure.Text = "START STRUCTURE";
            ddStartStructure.PopupClosing += ddPipeRunStructure_PopupClosing;
            ddStartStructure.PopupOpened += ddStartStructure_PopupOpened;
            ddStartStructure.PopupOpening += ddPipeRunStructure_PopupOpening;
            ddStartStructure.SelectedIndexChanged += ddPipeRunStructure_SelectedIndexChanged;
            toolStripSeparator27.Name = "toolStripSeparator27";
            toolStripSeparator27.Overflow = ToolStripItemOverflow.Never;
            toolStripSeparator27.Size = new Size(6, 25);
            ddEndStructure.Image = null;
            ddEndStructure.Margin = new Padding(2, 1, 4, 2);
            ddEndStructure.Name = "ddEndStructure";
            ddEndStructure.Overflow = ToolStripItemOverflow.Never;
            ddEndStructure.SelectedIndex = -1;
            ddEndStructure.SelectedItem = null;
            ddEndStructure.Size = new Size(125, 22);
            ddEndStructure.Text = "END STRUCTURE";
            ddEndStructure.PopupClosing += ddPipeRunStructure_PopupClosing;
            ddEndStructure.PopupOpened += ddEndStructure_PopupOpened;
            ddEndStructure.PopupOpening += ddPipeRunStructure_PopupOpening;
            ddEndStructure.SelectedIndexChanged += ddPipeRunStructure_SelectedIndexChanged;
            toolStripSeparator35.Name = "toolStripSeparator35";
            toolStripSeparator35.Overflow = ToolStripItemOverflow.Never;
            toolStripSeparator35.Size = new Size(6, 25);
            cbLockToSelectedPipe.Checked = true;
            cbLockToSelectedPipe.CheckOnClick = true;
        }
    }
}
