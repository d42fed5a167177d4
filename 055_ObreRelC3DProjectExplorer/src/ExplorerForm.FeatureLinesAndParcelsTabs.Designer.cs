using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm : Form {
    private void InitializeComponentPart7() {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerForm));
        ssFeatureLineView.Items.AddRange(new ToolStripItem[] {
            ddFvScaleFactor,
            toolStripSeparator17,
            ddbtnFvZoomMode,
            toolStripSeparator55,
            btnFvShowGrid,
            btnFvShowAxis,
            btnFvShowText,
            btnFvShowVOrds,
            btnFvShowTicks,
            btnFvShowShading,
            toolStripSeparator76,
            lblFvTestCoordsGreen,
            lblFvTestCoordsCherry,
            lblFvCursorCoords
        });
        ssFeatureLineView.Location = new System.Drawing.Point(0, 144);
        ssFeatureLineView.Name = "ssFeatureLineView";
        ssFeatureLineView.Padding = new Padding(1, 0, 11, 0);
        ssFeatureLineView.RenderMode = ToolStripRenderMode.ManagerRenderMode;
        ssFeatureLineView.ShowItemToolTips = true;
        ssFeatureLineView.Size = new System.Drawing.Size(908, 24);
        ssFeatureLineView.SizingGrip = false;
        ssFeatureLineView.TabIndex = 0;
        ssFeatureLineView.Text = "statusStrip2";
        // 
        // ddFvScaleFactor
        // 
        ddFvScaleFactor.DisplayStyle = ToolStripItemDisplayStyle.Text;
        ddFvScaleFactor.Image = ((System.Drawing.Image)resources.GetObject("ddFvScaleFactor.Image"));
        ddFvScaleFactor.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddFvScaleFactor.Margin = new Padding(1, 2, 0, 2);
        ddFvScaleFactor.Name = "ddFvScaleFactor";
        ddFvScaleFactor.Overflow = ToolStripItemOverflow.Never;
        ddFvScaleFactor.Size = new System.Drawing.Size(35, 20);
        ddFvScaleFactor.Text = "1:1";
        ddFvScaleFactor.DropDownOpened += ddFvScaleFactor_DropDownOpened;
        // 
        // toolStripSeparator17
        // 
        toolStripSeparator17.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator17.Name = "toolStripSeparator17";
        toolStripSeparator17.Overflow = ToolStripItemOverflow.Never;
        toolStripSeparator17.Size = new System.Drawing.Size(6, 23);
        // 
        // ddbtnFvZoomMode
        // 
        ddbtnFvZoomMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
        ddbtnFvZoomMode.DropDownItems.AddRange(new ToolStripItem[] { ddItmFvZoomModeAll, ddItmFvZoomModeStationOnly, ddItmFvZoomModeElevOnly });
        ddbtnFvZoomMode.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddbtnFvZoomMode.Margin = new Padding(1, 2, 0, 2);
        ddbtnFvZoomMode.Name = "ddbtnFvZoomMode";
        ddbtnFvZoomMode.Size = new System.Drawing.Size(13, 20);
        ddbtnFvZoomMode.Text = "toolStripDropDownButton1";
        // 
        // ddItmFvZoomModeAll
        // 
        ddItmFvZoomModeAll.Name = "ddItmFvZoomModeAll";
        ddItmFvZoomModeAll.Size = new System.Drawing.Size(233, 22);
        ddItmFvZoomModeAll.Text = "ZOOM MODE: ALL";
        ddItmFvZoomModeAll.Click += ddItmFvZoomModeAll_Click;
        // 
        // ddItmFvZoomModeStationOnly
        // 
        ddItmFvZoomModeStationOnly.Name = "ddItmFvZoomModeStationOnly";
        ddItmFvZoomModeStationOnly.Size = new System.Drawing.Size(233, 22);
        ddItmFvZoomModeStationOnly.Text = "ZOOM MODE: STATION ONLY";
        ddItmFvZoomModeStationOnly.Click += ddItmFvZoomModeStationOnly_Click;
        // 
        // ddItmFvZoomModeElevOnly
        // 
        ddItmFvZoomModeElevOnly.Name = "ddItmFvZoomModeElevOnly";
        ddItmFvZoomModeElevOnly.Size = new System.Drawing.Size(233, 22);
        ddItmFvZoomModeElevOnly.Text = "ZOOM MODE: ELEVATION ONLY";
        ddItmFvZoomModeElevOnly.Click += ddItmFvZoomModeElevOnly_Click;
        // 
        // toolStripSeparator55
        // 
        toolStripSeparator55.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator55.Name = "toolStripSeparator55";
        toolStripSeparator55.Overflow = ToolStripItemOverflow.Never;
        toolStripSeparator55.Size = new System.Drawing.Size(6, 23);
        // 
        // btnFvShowGrid
        // 
        btnFvShowGrid.BackColor = System.Drawing.Color.Transparent;
        btnFvShowGrid.Checked = true;
        btnFvShowGrid.CheckOnClick = true;
        btnFvShowGrid.CheckState = CheckState.Checked;
        btnFvShowGrid.DisplayStyle = ToolStripItemDisplayStyle.Text;
        btnFvShowGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnFvShowGrid.Margin = new Padding(1, 2, 0, 2);
        btnFvShowGrid.Name = "btnFvShowGrid";
        btnFvShowGrid.Size = new System.Drawing.Size(37, 20);
        btnFvShowGrid.Text = "GRID";
        btnFvShowGrid.CheckedChanged += btnFvGrid_CheckedChanged;
        // 
        // btnFvShowAxis
        // 
        btnFvShowAxis.Checked = true;
        btnFvShowAxis.CheckOnClick = true;
        btnFvShowAxis.CheckState = CheckState.Checked;
        btnFvShowAxis.DisplayStyle = ToolStripItemDisplayStyle.Text;
        btnFvShowAxis.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnFvShowAxis.Margin = new Padding(1, 2, 0, 2);
        btnFvShowAxis.Name = "btnFvShowAxis";
        btnFvShowAxis.Size = new System.Drawing.Size(33, 20);
        btnFvShowAxis.Text = "AXIS";
        btnFvShowAxis.CheckedChanged += btnFvAxis_CheckedChanged;
        // 
        // btnFvShowText
        // 
        btnFvShowText.Checked = true;
        btnFvShowText.CheckOnClick = true;
        btnFvShowText.CheckState = CheckState.Checked;
        btnFvShowText.DisplayStyle = ToolStripItemDisplayStyle.Text;
        btnFvShowText.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnFvShowText.Margin = new Padding(1, 2, 0, 2);
        btnFvShowText.Name = "btnFvShowText";
        btnFvShowText.Size = new System.Drawing.Size(33, 20);
        btnFvShowText.Text = "TEXT";
        btnFvShowText.CheckedChanged += btnFvText_CheckedChanged;
        // 
        // btnFvShowVOrds
        // 
        btnFvShowVOrds.Checked = true;
        btnFvShowVOrds.CheckOnClick = true;
        btnFvShowVOrds.CheckState = CheckState.Checked;
        btnFvShowVOrds.DisplayStyle = ToolStripItemDisplayStyle.Text;
        btnFvShowVOrds.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnFvShowVOrds.Margin = new Padding(1, 2, 0, 2);
        btnFvShowVOrds.Name = "btnFvShowVOrds";
        btnFvShowVOrds.Size = new System.Drawing.Size(35, 20);
        btnFvShowVOrds.Text = "VTPS";
        btnFvShowVOrds.CheckedChanged += btnFvProfileOrds_CheckedChanged;
        // 
        // btnFvShowTicks
        // 
        btnFvShowTicks.Checked = true;
        btnFvShowTicks.CheckOnClick = true;
        btnFvShowTicks.CheckState = CheckState.Checked;
        btnFvShowTicks.DisplayStyle = ToolStripItemDisplayStyle.Text;
        btnFvShowTicks.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnFvShowTicks.Margin = new Padding(1, 2, 0, 2);
        btnFvShowTicks.Name = "btnFvShowTicks";
        btnFvShowTicks.Size = new System.Drawing.Size(38, 20);
        btnFvShowTicks.Text = "TICKS";
        btnFvShowTicks.CheckedChanged += btnFvTicks_CheckedChanged;
        // 
        // btnFvShowShading
        // 
        btnFvShowShading.Checked = true;
        btnFvShowShading.CheckOnClick = true;
        btnFvShowShading.CheckState = CheckState.Checked;
        btnFvShowShading.DisplayStyle = ToolStripItemDisplayStyle.Text;
        btnFvShowShading.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnFvShowShading.Margin = new Padding(1, 2, 0, 2);
        btnFvShowShading.Name = "btnFvShowShading";
        btnFvShowShading.Size = new System.Drawing.Size(59, 20);
        btnFvShowShading.Text = "SHADING";
        btnFvShowShading.CheckedChanged += btnFvShowShading_CheckedChanged;
        // 
        // toolStripSeparator76
        // 
        toolStripSeparator76.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator76.Name = "toolStripSeparator76";
        toolStripSeparator76.Overflow = ToolStripItemOverflow.Never;
        toolStripSeparator76.Size = new System.Drawing.Size(6, 23);
        // 
        // lblFvTestCoordsGreen
        // 
        lblFvTestCoordsGreen.BackColor = System.Drawing.SystemColors.Control;
        lblFvTestCoordsGreen.ForeColor = System.Drawing.Color.Red;
        lblFvTestCoordsGreen.Name = "lblFvTestCoordsGreen";
        lblFvTestCoordsGreen.Size = new System.Drawing.Size(195, 19);
        lblFvTestCoordsGreen.Spring = true;
        lblFvTestCoordsGreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblFvTestCoordsCherry
        // 
        lblFvTestCoordsCherry.BackColor = System.Drawing.SystemColors.Control;
        lblFvTestCoordsCherry.ForeColor = System.Drawing.Color.OliveDrab;
        lblFvTestCoordsCherry.Name = "lblFvTestCoordsCherry";
        lblFvTestCoordsCherry.Size = new System.Drawing.Size(195, 19);
        lblFvTestCoordsCherry.Spring = true;
        lblFvTestCoordsCherry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblFvCursorCoords
        // 
        lblFvCursorCoords.BackColor = System.Drawing.SystemColors.Control;
        lblFvCursorCoords.DisplayStyle = ToolStripItemDisplayStyle.Text;
        lblFvCursorCoords.Margin = new Padding(1, 2, 0, 2);
        lblFvCursorCoords.Name = "lblFvCursorCoords";
        lblFvCursorCoords.Size = new System.Drawing.Size(194, 20);
        lblFvCursorCoords.Spring = true;
        lblFvCursorCoords.Text = "0.000,0.000";
        lblFvCursorCoords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // splFeatureLines2
        // 
        splFeatureLines2.Dock = DockStyle.Fill;
        splFeatureLines2.Location = new System.Drawing.Point(0, 0);
        splFeatureLines2.Margin = new Padding(2);
        splFeatureLines2.Name = "splFeatureLines2";
        splFeatureLines2.Panel1.Controls.Add(lvSiteFeaturelines);
        splFeatureLines2.Panel1.Controls.Add(ssSiteFeaturelines);
        splFeatureLines2.Panel2.Controls.Add(tCtrlFeatureLines);
        splFeatureLines2.Size = new System.Drawing.Size(910, 317);
        splFeatureLines2.SplitterDistance = 265;
        splFeatureLines2.SplitterWidth = 3;
        splFeatureLines2.TabIndex = 0;
        // 
        // lvSiteFeaturelines
        // 
        lvSiteFeaturelines.AllowColumnReorder = true;
        lvSiteFeaturelines.BorderStyle = BorderStyle.None;
        lvSiteFeaturelines.Dock = DockStyle.Fill;
        lvSiteFeaturelines.FullRowSelect = true;
        lvSiteFeaturelines.Location = new System.Drawing.Point(0, 0);
        lvSiteFeaturelines.Margin = new Padding(2);
        lvSiteFeaturelines.Name = "lvSiteFeaturelines";
        lvSiteFeaturelines.Size = new System.Drawing.Size(265, 295);
        lvSiteFeaturelines.SmallImageList = imageList_16;
        lvSiteFeaturelines.TabIndex = 0;
        lvSiteFeaturelines.UseCompatibleStateImageBehavior = false;
        lvSiteFeaturelines.View = View.Details;
        lvSiteFeaturelines.ColumnClick += lvGeneric_ColumnClick;
        lvSiteFeaturelines.SelectedIndexChanged += lvSiteFeaturelines_SelectedIndexChanged;
        lvSiteFeaturelines.DoubleClick += lvSiteFeaturelines_DoubleClick;
        lvSiteFeaturelines.KeyDown += lvGeneric_KeyDown;
        lvSiteFeaturelines.KeyUp += lvGeneric_KeyUp;
        lvSiteFeaturelines.MouseClick += lvGeneric_MouseClick;
        lvSiteFeaturelines.MouseLeave += lvGeneric_MouseLeave;
        lvSiteFeaturelines.MouseMove += lvGeneric_MouseMove;
        // 
        // ssSiteFeaturelines
        // 
        ssSiteFeaturelines.Location = new System.Drawing.Point(0, 295);
        ssSiteFeaturelines.Name = "ssSiteFeaturelines";
        ssSiteFeaturelines.Size = new System.Drawing.Size(265, 22);
        ssSiteFeaturelines.TabIndex = 1;
        ssSiteFeaturelines.Text = "statusStrip1";
        // 
        // tCtrlFeatureLines
        // 
        tCtrlFeatureLines.Controls.Add(tPageFeaturelinePoints);
        tCtrlFeatureLines.Controls.Add(tPageFeatureLinePropertySets);
        tCtrlFeatureLines.Dock = DockStyle.Fill;
        tCtrlFeatureLines.ImageList = imageList_16;
        tCtrlFeatureLines.Location = new System.Drawing.Point(0, 0);
        tCtrlFeatureLines.Margin = new Padding(2);
        tCtrlFeatureLines.Name = "tCtrlFeatureLines";
        tCtrlFeatureLines.Padding = new System.Drawing.Point(9, 4);
        tCtrlFeatureLines.SelectedIndex = 0;
        tCtrlFeatureLines.Size = new System.Drawing.Size(642, 317);
        tCtrlFeatureLines.TabIndex = 0;
        // 
        // tPageFeaturelinePoints
        // 
        tPageFeaturelinePoints.Controls.Add(lvSiteFeaturelinePoints);
        tPageFeaturelinePoints.Controls.Add(ssSiteFeaturelinePoints);
        tPageFeaturelinePoints.Location = new System.Drawing.Point(4, 25);
        tPageFeaturelinePoints.Margin = new Padding(2);
        tPageFeaturelinePoints.Name = "tPageFeaturelinePoints";
        tPageFeaturelinePoints.Padding = new Padding(2);
        tPageFeaturelinePoints.Size = new System.Drawing.Size(634, 288);
        tPageFeaturelinePoints.TabIndex = 3;
        tPageFeaturelinePoints.Text = "FEATURELINE POINTS";
        tPageFeaturelinePoints.UseVisualStyleBackColor = true;
        // 
        // lvSiteFeaturelinePoints
        // 
        lvSiteFeaturelinePoints.BorderStyle = BorderStyle.None;
        lvSiteFeaturelinePoints.Dock = DockStyle.Fill;
        lvSiteFeaturelinePoints.FullRowSelect = true;
        lvSiteFeaturelinePoints.Location = new System.Drawing.Point(2, 2);
        lvSiteFeaturelinePoints.Margin = new Padding(2);
        lvSiteFeaturelinePoints.Name = "lvSiteFeaturelinePoints";
        lvSiteFeaturelinePoints.Size = new System.Drawing.Size(630, 262);
        lvSiteFeaturelinePoints.SmallImageList = imageList_16;
        lvSiteFeaturelinePoints.TabIndex = 0;
        lvSiteFeaturelinePoints.UseCompatibleStateImageBehavior = false;
        lvSiteFeaturelinePoints.View = View.Details;
        lvSiteFeaturelinePoints.ColumnClick += lvGeneric_ColumnClick;
        lvSiteFeaturelinePoints.RetrieveVirtualItem += lvSiteFeaturelinePoints_RetrieveVirtualItemForSiteFeatureLinePoints;
        lvSiteFeaturelinePoints.SelectedIndexChanged += lvSiteFeaturelinePoints_SelectedIndexChanged;
        lvSiteFeaturelinePoints.DoubleClick += lvSiteFeaturelinePoints_DoubleClick;
        lvSiteFeaturelinePoints.KeyDown += lvVirtualGeneric_KeyDown;
        lvSiteFeaturelinePoints.KeyUp += lvVirtualGeneric_KeyUp;
        lvSiteFeaturelinePoints.MouseClick += lvGeneric_MouseClick;
        lvSiteFeaturelinePoints.MouseLeave += lvGeneric_MouseLeave;
        lvSiteFeaturelinePoints.MouseMove += lvGeneric_MouseMove;
        // 
        // ssSiteFeaturelinePoints
        // 
        ssSiteFeaturelinePoints.Location = new System.Drawing.Point(2, 264);
        ssSiteFeaturelinePoints.Name = "ssSiteFeaturelinePoints";
        ssSiteFeaturelinePoints.Size = new System.Drawing.Size(630, 22);
        ssSiteFeaturelinePoints.TabIndex = 1;
        ssSiteFeaturelinePoints.Text = "statusStrip2";
        // 
        // tPageFeatureLinePropertySets
        // 
        tPageFeatureLinePropertySets.Location = new System.Drawing.Point(4, 26);
        tPageFeatureLinePropertySets.Margin = new Padding(2);
        tPageFeatureLinePropertySets.Name = "tPageFeatureLinePropertySets";
        tPageFeatureLinePropertySets.Padding = new Padding(2);
        tPageFeatureLinePropertySets.Size = new System.Drawing.Size(634, 287);
        tPageFeatureLinePropertySets.TabIndex = 4;
        tPageFeatureLinePropertySets.Text = "PROPERTY SETS";
        tPageFeatureLinePropertySets.UseVisualStyleBackColor = true;
        // 
        // tsFeatureLines
        // 
        tsFeatureLines.Font = new System.Drawing.Font("Segoe UI", 8.25f);
        tsFeatureLines.GripStyle = ToolStripGripStyle.Hidden;
        tsFeatureLines.Items.AddRange(new ToolStripItem[] {
            ddCreateSiteFeatureLine,
            btnCreateFeatureLinesSite,
            toolStripSeparator5,
            lbSiteFilterFeatureLines,
            ddSiteFilterFeatureLines,
            toolStripSeparator53,
            lbSiteFeatureLineCompareTo,
            ddSiteFeatureLineCompareTo,
            ddFeatureLinesTabLayout,
            sepSiteFeatureLinePanes,
            btnSearchSites
        });
        tsFeatureLines.Location = new System.Drawing.Point(2, 2);
        tsFeatureLines.Name = "tsFeatureLines";
        tsFeatureLines.Padding = new Padding(3, 0, 1, 0);
        tsFeatureLines.Size = new System.Drawing.Size(910, 25);
        tsFeatureLines.TabIndex = 0;
        tsFeatureLines.Text = "toolStrip1";
        // 
        // ddCreateSiteFeatureLine
        // 
        ddCreateSiteFeatureLine.DisplayStyle = ToolStripItemDisplayStyle.Image;
        ddCreateSiteFeatureLine.DropDownItems.AddRange(new ToolStripItem[] {
            mnCreateFeatureLine,
            toolStripSeparator66,
            mnCreateFeatureLineFromObjects,
            mnCreateFeatureLineFromAlignment,
            mnCreateFeatureLineFromCorridor,
            mnCreateFeatureLineFromOffset
        });
        ddCreateSiteFeatureLine.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddCreateSiteFeatureLine.Name = "ddCreateSiteFeatureLine";
        ddCreateSiteFeatureLine.Size = new System.Drawing.Size(13, 22);
        // 
        // mnCreateFeatureLine
        // 
        mnCreateFeatureLine.Name = "mnCreateFeatureLine";
        mnCreateFeatureLine.Size = new System.Drawing.Size(67, 22);
        mnCreateFeatureLine.Click += mnCreateFeatureLine_Click;
        // 
        // toolStripSeparator66
        // 
        toolStripSeparator66.Name = "toolStripSeparator66";
        toolStripSeparator66.Size = new System.Drawing.Size(64, 6);
        // 
        // mnCreateFeatureLineFromObjects
        // 
        mnCreateFeatureLineFromObjects.Name = "mnCreateFeatureLineFromObjects";
        mnCreateFeatureLineFromObjects.Size = new System.Drawing.Size(67, 22);
        mnCreateFeatureLineFromObjects.Click += mnCreateFeatureLineFromObjects_Click;
        // 
        // mnCreateFeatureLineFromAlignment
        // 
        mnCreateFeatureLineFromAlignment.Name = "mnCreateFeatureLineFromAlignment";
        mnCreateFeatureLineFromAlignment.Size = new System.Drawing.Size(67, 22);
        mnCreateFeatureLineFromAlignment.Click += mnCreateFeatureLineFromAlignment_Click;
        // 
        // mnCreateFeatureLineFromCorridor
        // 
        mnCreateFeatureLineFromCorridor.Name = "mnCreateFeatureLineFromCorridor";
        mnCreateFeatureLineFromCorridor.Size = new System.Drawing.Size(67, 22);
        mnCreateFeatureLineFromCorridor.Click += mnCreateFeatureLineFromCorridor_Click;
        // 
        // mnCreateFeatureLineFromOffset
        // 
        mnCreateFeatureLineFromOffset.Name = "mnCreateFeatureLineFromOffset";
        mnCreateFeatureLineFromOffset.Size = new System.Drawing.Size(67, 22);
        mnCreateFeatureLineFromOffset.Click += mnCreateFeatureLineFromOffset_Click;
        // 
        // btnCreateFeatureLinesSite
        // 
        btnCreateFeatureLinesSite.DisplayStyle = ToolStripItemDisplayStyle.Image;
        btnCreateFeatureLinesSite.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnCreateFeatureLinesSite.Margin = new Padding(1, 1, 0, 2);
        btnCreateFeatureLinesSite.Name = "btnCreateFeatureLinesSite";
        btnCreateFeatureLinesSite.Size = new System.Drawing.Size(23, 22);
        btnCreateFeatureLinesSite.Text = "toolStripButton4";
        btnCreateFeatureLinesSite.Click += btnCreateFeatureLinesSite_Click;
        // 
        // toolStripSeparator5
        // 
        toolStripSeparator5.Name = "toolStripSeparator5";
        toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
        // 
        // lbSiteFilterFeatureLines
        // 
        lbSiteFilterFeatureLines.Name = "lbSiteFilterFeatureLines";
        lbSiteFilterFeatureLines.Size = new System.Drawing.Size(56, 22);
        lbSiteFilterFeatureLines.Text = "FILTER BY:";
        // 
        // ddSiteFilterFeatureLines
        // 
        ddSiteFilterFeatureLines.BackColor = System.Drawing.Color.Transparent;
        ddSiteFilterFeatureLines.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ddSiteFilterFeatureLines.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddSiteFilterFeatureLines.Name = "ddSiteFilterFeatureLines";
        ddSiteFilterFeatureLines.Overflow = ToolStripItemOverflow.Never;
        ddSiteFilterFeatureLines.Size = new System.Drawing.Size(89, 22);
        ddSiteFilterFeatureLines.Text = "FILTER BY SITE";
        ddSiteFilterFeatureLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ddSiteFilterFeatureLines.DropDownOpening += ddSiteFilterFeatureLines_DropDownOpening;
        // 
        // toolStripSeparator53
        // 
        toolStripSeparator53.Name = "toolStripSeparator53";
        toolStripSeparator53.Size = new System.Drawing.Size(6, 25);
        // 
        // lbSiteFeatureLineCompareTo
        // 
        lbSiteFeatureLineCompareTo.Name = "lbSiteFeatureLineCompareTo";
        lbSiteFeatureLineCompareTo.Size = new System.Drawing.Size(77, 22);
        lbSiteFeatureLineCompareTo.Text = "COMPARE TO:";
        // 
        // ddSiteFeatureLineCompareTo
        // 
        ddSiteFeatureLineCompareTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ddSiteFeatureLineCompareTo.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddSiteFeatureLineCompareTo.Name = "ddSiteFeatureLineCompareTo";
        ddSiteFeatureLineCompareTo.Overflow = ToolStripItemOverflow.Never;
        ddSiteFeatureLineCompareTo.Size = new System.Drawing.Size(88, 22);
        ddSiteFeatureLineCompareTo.Text = "REF SURFACE";
        ddSiteFeatureLineCompareTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ddSiteFeatureLineCompareTo.DropDownOpening += ddSiteFeatureLineCompareTo_DropDownOpening;
        ddSiteFeatureLineCompareTo.MouseEnter += ddGeneric_MouseEnter;
        ddSiteFeatureLineCompareTo.MouseLeave += ddGeneric_MouseLeave;
        // 
        // ddFeatureLinesTabLayout
        // 
        ddFeatureLinesTabLayout.Alignment = ToolStripItemAlignment.Right;
        ddFeatureLinesTabLayout.DisplayStyle = ToolStripItemDisplayStyle.Image;
        ddFeatureLinesTabLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddFeatureLinesTabLayout.Name = "ddFeatureLinesTabLayout";
        ddFeatureLinesTabLayout.Size = new System.Drawing.Size(13, 22);
        ddFeatureLinesTabLayout.Text = "toolStripDropDownButton1";
        ddFeatureLinesTabLayout.DropDownClosed += ddGenericPaneButton_DropDownClosed;
        ddFeatureLinesTabLayout.DropDownOpened += ddFeatureLinesTabLayout_DropDownItemOpened;
        ddFeatureLinesTabLayout.DropDownItemClicked += ddSitesTabLayout_DropDownItemClicked;
        // 
        // sepSiteFeatureLinePanes
        // 
        sepSiteFeatureLinePanes.Alignment = ToolStripItemAlignment.Right;
        sepSiteFeatureLinePanes.Name = "sepSiteFeatureLinePanes";
        sepSiteFeatureLinePanes.Size = new System.Drawing.Size(6, 25);
        // 
        // btnSearchSites
        // 
        btnSearchSites.Alignment = ToolStripItemAlignment.Right;
        btnSearchSites.DisplayStyle = ToolStripItemDisplayStyle.Image;
        btnSearchSites.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnSearchSites.Name = "btnSearchSites";
        btnSearchSites.Size = new System.Drawing.Size(23, 22);
        btnSearchSites.Text = "toolStripButton2";
        btnSearchSites.Click += btnSearchGeneric_Click;
        // 
        // tPageParcels
        // 
        tPageParcels.Controls.Add(splParcels1);
        tPageParcels.Controls.Add(tsParcels);
        tPageParcels.Location = new System.Drawing.Point(4, 25);
        tPageParcels.Margin = new Padding(2);
        tPageParcels.Name = "tPageParcels";
        tPageParcels.Padding = new Padding(2);
        tPageParcels.Size = new System.Drawing.Size(914, 519);
        tPageParcels.TabIndex = 12;
        tPageParcels.Text = "PARCELS";
        tPageParcels.UseVisualStyleBackColor = true;
        // 
        // splParcels1
        // 
        splParcels1.Dock = DockStyle.Fill;
        splParcels1.Location = new System.Drawing.Point(2, 27);
        splParcels1.Margin = new Padding(2);
        splParcels1.Name = "splParcels1";
        splParcels1.Orientation = Orientation.Horizontal;
        // 
        // splParcels1.Panel1
        // 
        splParcels1.Panel1.Controls.Add(lvParcels);
        splParcels1.Panel1.Controls.Add(ssParcels);
        splParcels1.Panel1.Padding = new Padding(0, 3, 0, 0);
        // 
        // splParcels1.Panel2
        // 
        splParcels1.Panel2.Controls.Add(tCtrlParcels);
        splParcels1.Panel2.Padding = new Padding(0, 3, 0, 0);
        splParcels1.Size = new System.Drawing.Size(910, 490);
        splParcels1.SplitterDistance = 171;
        splParcels1.SplitterWidth = 3;
        splParcels1.TabIndex = 1;
        // 
        // lvParcels
        // 
        lvParcels.AllowColumnReorder = true;
        lvParcels.BorderStyle = BorderStyle.None;
        lvParcels.Dock = DockStyle.Fill;
        lvParcels.FullRowSelect = true;
        lvParcels.Location = new System.Drawing.Point(0, 3);
        lvParcels.Margin = new Padding(2);
        lvParcels.Name = "lvParcels";
        lvParcels.Size = new System.Drawing.Size(910, 146);
        lvParcels.SmallImageList = imageList_16;
        lvParcels.TabIndex = 0;
        lvParcels.UseCompatibleStateImageBehavior = false;
        lvParcels.View = View.Details;
        lvParcels.ColumnClick += lvGeneric_ColumnClick;
        lvParcels.SelectedIndexChanged += lvParcels_SelectedIndexChanged;
        lvParcels.DoubleClick += lvParcels_DoubleClick;
        lvParcels.KeyDown += lvGeneric_KeyDown;
        lvParcels.KeyUp += lvGeneric_KeyUp;
        lvParcels.MouseClick += lvGeneric_MouseClick;
        lvParcels.MouseLeave += lvGeneric_MouseLeave;
        lvParcels.MouseMove += lvGeneric_MouseMove;
        // 
        // ssParcels
        // 
        ssParcels.Location = new System.Drawing.Point(0, 149);
        ssParcels.Name = "ssParcels";
        ssParcels.Size = new System.Drawing.Size(910, 22);
        ssParcels.TabIndex = 1;
        ssParcels.Text = "statusStrip3";
        // 
        // tCtrlParcels
        // 
        tCtrlParcels.Controls.Add(tPageSegments);
        tCtrlParcels.Controls.Add(tPageParcelPropertySets);
        tCtrlParcels.Dock = DockStyle.Fill;
        tCtrlParcels.ImageList = imageList_16;
        tCtrlParcels.Location = new System.Drawing.Point(0, 3);
        tCtrlParcels.Margin = new Padding(2);
        tCtrlParcels.Name = "tCtrlParcels";
        tCtrlParcels.Padding = new System.Drawing.Point(9, 4);
        tCtrlParcels.SelectedIndex = 0;
        tCtrlParcels.Size = new System.Drawing.Size(910, 313);
        tCtrlParcels.TabIndex = 0;
        // 
        // tPageSegments
        // 
        tPageSegments.Controls.Add(lvParcelSegments);
        tPageSegments.Controls.Add(ssParcelSegments);
        tPageSegments.Location = new System.Drawing.Point(4, 25);
        tPageSegments.Margin = new Padding(2);
        tPageSegments.Name = "tPageSegments";
        tPageSegments.Padding = new Padding(2);
        tPageSegments.Size = new System.Drawing.Size(902, 284);
        tPageSegments.TabIndex = 3;
        tPageSegments.Text = "PARCEL SEGMENTS";
        tPageSegments.UseVisualStyleBackColor = true;
        // 
        // lvParcelSegments
        // 
        lvParcelSegments.AllowColumnReorder = true;
        lvParcelSegments.BorderStyle = BorderStyle.None;
        lvParcelSegments.Dock = DockStyle.Fill;
        lvParcelSegments.FullRowSelect = true;
        lvParcelSegments.Location = new System.Drawing.Point(2, 2);
        lvParcelSegments.Margin = new Padding(2);
        lvParcelSegments.Name = "lvParcelSegments";
        lvParcelSegments.Size = new System.Drawing.Size(898, 258);
        lvParcelSegments.SmallImageList = imageList_16;
        lvParcelSegments.TabIndex = 0;
        lvParcelSegments.UseCompatibleStateImageBehavior = false;
        lvParcelSegments.View = View.Details;
        lvParcelSegments.ColumnClick += lvGeneric_ColumnClick;
        lvParcelSegments.RetrieveVirtualItem += lvParcelSegments_RetrieveVirtualItemForParcelSegments;
        lvParcelSegments.SelectedIndexChanged += lvParcelSegments_SelectedIndexChanged;
        lvParcelSegments.KeyDown += lvVirtualGeneric_KeyDown;
        lvParcelSegments.KeyUp += lvVirtualGeneric_KeyUp;
        lvParcelSegments.MouseClick += lvGeneric_MouseClick;
        lvParcelSegments.MouseLeave += lvGeneric_MouseLeave;
        lvParcelSegments.MouseMove += lvGeneric_MouseMove;
        // 
        // ssParcelSegments
        // 
        ssParcelSegments.Location = new System.Drawing.Point(2, 260);
        ssParcelSegments.Name = "ssParcelSegments";
        ssParcelSegments.Size = new System.Drawing.Size(898, 22);
        ssParcelSegments.TabIndex = 1;
        ssParcelSegments.Text = "statusStrip4";
        // 
        // tPageParcelPropertySets
        // 
        tPageParcelPropertySets.Location = new System.Drawing.Point(4, 26);
        tPageParcelPropertySets.Margin = new Padding(2);
        tPageParcelPropertySets.Name = "tPageParcelPropertySets";
        tPageParcelPropertySets.Padding = new Padding(2);
        tPageParcelPropertySets.Size = new System.Drawing.Size(902, 283);
        tPageParcelPropertySets.TabIndex = 4;
        tPageParcelPropertySets.Text = "PROPERTY SETS";
        tPageParcelPropertySets.UseVisualStyleBackColor = true;
        // 
        // tsParcels
        // 
        tsParcels.Font = new System.Drawing.Font("Segoe UI", 8.25f);
        tsParcels.GripStyle = ToolStripGripStyle.Hidden;
        tsParcels.Items.AddRange(new ToolStripItem[] {
            ddCreateSiteParcel,
            btnCreateParcelsSite,
            toolStripSeparator54,
            lbSiteFilterParcels,
            ddSiteFilterParcels,
            toolStripSeparator7,
            lbSiteParcelCompareTo,
            ddSiteParcelCompareTo,
            ddParcelsTabLayout,
            sepSiteParcelPanes,
            btnSearchParcels
        });
        tsParcels.Location = new System.Drawing.Point(2, 2);
        tsParcels.Name = "tsParcels";
        tsParcels.Padding = new Padding(3, 0, 1, 0);
        tsParcels.Size = new System.Drawing.Size(910, 25);
        tsParcels.TabIndex = 0;
        tsParcels.Text = "toolStrip1";
        // 
        // ddCreateSiteParcel
        // 
        ddCreateSiteParcel.DisplayStyle = ToolStripItemDisplayStyle.Image;
        ddCreateSiteParcel.DropDownItems.AddRange(new ToolStripItem[] {
            mnCreateParcels,
            toolStripSeparator67,
            mnCreateParcelFromObjects,
            mnCreateRightOfWay
        });
        ddCreateSiteParcel.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddCreateSiteParcel.Name = "ddCreateSiteParcel";
        ddCreateSiteParcel.Size = new System.Drawing.Size(13, 22);
        ddCreateSiteParcel.Text = "toolStripDropDownButton1";
        // 
        // mnCreateParcels
        // 
        mnCreateParcels.Name = "mnCreateParcels";
        mnCreateParcels.Size = new System.Drawing.Size(201, 22);
        mnCreateParcels.Text = "PARCEL CREATION TOOLS";
        mnCreateParcels.Click += mnCreateParcels_Click;
        // 
        // toolStripSeparator67
        // 
        toolStripSeparator67.Name = "toolStripSeparator67";
        toolStripSeparator67.Size = new System.Drawing.Size(198, 6);
        // 
        // mnCreateParcelFromObjects
        // 
        mnCreateParcelFromObjects.Name = "mnCreateParcelFromObjects";
        mnCreateParcelFromObjects.Size = new System.Drawing.Size(201, 22);
        mnCreateParcelFromObjects.Click += mnCreateParcelFromObjects_Click;
        // 
        // mnCreateRightOfWay
        // 
        mnCreateRightOfWay.Name = "mnCreateRightOfWay";
        mnCreateRightOfWay.Size = new System.Drawing.Size(201, 22);
        mnCreateRightOfWay.Click += mnCreateRightOfWay_Click;
        // 
        // btnCreateParcelsSite
        // 
        btnCreateParcelsSite.DisplayStyle = ToolStripItemDisplayStyle.Image;
        btnCreateParcelsSite.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnCreateParcelsSite.Margin = new Padding(1, 1, 0, 2);
        btnCreateParcelsSite.Name = "btnCreateParcelsSite";
        btnCreateParcelsSite.Size = new System.Drawing.Size(23, 22);
        btnCreateParcelsSite.Text = "toolStripButton4";
        btnCreateParcelsSite.Click += btnCreateParcelsSite_Click;
        // 
        // toolStripSeparator54
        // 
        toolStripSeparator54.Name = "toolStripSeparator54";
        toolStripSeparator54.Size = new System.Drawing.Size(6, 25);
        // 
        // lbSiteFilterParcels
        // 
        lbSiteFilterParcels.Name = "lbSiteFilterParcels";
        lbSiteFilterParcels.Size = new System.Drawing.Size(56, 22);
        lbSiteFilterParcels.Text = "FILTER BY:";
        // 
        // ddSiteFilterParcels
        // 
        ddSiteFilterParcels.BackColor = System.Drawing.Color.Transparent;
        ddSiteFilterParcels.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ddSiteFilterParcels.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddSiteFilterParcels.Name = "ddSiteFilterParcels";
        ddSiteFilterParcels.Overflow = ToolStripItemOverflow.Never;
        ddSiteFilterParcels.Size = new System.Drawing.Size(89, 22);
        ddSiteFilterParcels.Text = "FILTER BY SITE";
        ddSiteFilterParcels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ddSiteFilterParcels.DropDownOpening += ddSiteFilterParcels_DropDownOpening;
        // 
        // toolStripSeparator7
        // 
        toolStripSeparator7.Name = "toolStripSeparator7";
        toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
        // 
        // lbSiteParcelCompareTo
        // 
        lbSiteParcelCompareTo.Name = "lbSiteParcelCompareTo";
        lbSiteParcelCompareTo.Size = new System.Drawing.Size(77, 22);
        lbSiteParcelCompareTo.Text = "COMPARE TO:";
        // 
        // ddSiteParcelCompareTo
        // 
        ddSiteParcelCompareTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ddSiteParcelCompareTo.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddSiteParcelCompareTo.Name = "ddSiteParcelCompareTo";
        ddSiteParcelCompareTo.Overflow = ToolStripItemOverflow.Never;
        ddSiteParcelCompareTo.Size = new System.Drawing.Size(88, 22);
        ddSiteParcelCompareTo.Text = "REF SURFACE";
        ddSiteParcelCompareTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ddSiteParcelCompareTo.DropDownOpening += ddSiteParcelCompareTo_DropDownOpening;
        ddSiteParcelCompareTo.MouseEnter += ddGeneric_MouseEnter;
        ddSiteParcelCompareTo.MouseLeave += ddGeneric_MouseLeave;
        // 
        // ddParcelsTabLayout
        // 
        ddParcelsTabLayout.Alignment = ToolStripItemAlignment.Right;
        ddParcelsTabLayout.DisplayStyle = ToolStripItemDisplayStyle.Image;
        ddParcelsTabLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
        ddParcelsTabLayout.Name = "ddParcelsTabLayout";
        ddParcelsTabLayout.Size = new System.Drawing.Size(13, 22);
        ddParcelsTabLayout.Text = "toolStripDropDownButton1";
        ddParcelsTabLayout.DropDownClosed += ddGenericPaneButton_DropDownClosed;
        ddParcelsTabLayout.DropDownOpened += ddParcelsTabLayout_DropDownOpened;
        ddParcelsTabLayout.DropDownItemClicked += ddParcelsTabLayout_DropDownItemClicked;
        // 
        // sepSiteParcelPanes
        // 
        sepSiteParcelPanes.Alignment = ToolStripItemAlignment.Right;
        sepSiteParcelPanes.Name = "sepSiteParcelPanes";
        sepSiteParcelPanes.Size = new System.Drawing.Size(6, 25);
        // 
        // btnSearchParcels
        // 
        btnSearchParcels.Alignment = ToolStripItemAlignment.Right;
        btnSearchParcels.DisplayStyle = ToolStripItemDisplayStyle.Image;
        btnSearchParcels.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnSearchParcels.Name = "btnSearchParcels";
        btnSearchParcels.Size = new System.Drawing.Size(23, 22);
        btnSearchParcels.Text = "toolStripButton2";
        btnSearchParcels.Click += btnSearchGeneric_Click;
        // 
        // tPageCatchments
        // 
        tPageCatchments.Controls.Add(splCatchments);
        tPageCatchments.Controls.Add(tsCatchments);
        tPageCatchments.Location = new System.Drawing.Point(4, 25);
        tPageCatchments.Margin = new Padding(2);
        tPageCatchments.Name = "tPageCatchments";
        tPageCatchments.Padding = new Padding(2);
        tPageCatchments.Size = new System.Drawing.Size(914, 519);
        tPageCatchments.TabIndex = 14;
        tPageCatchments.Text = "CATCHMENTS";
        tPageCatchments.UseVisualStyleBackColor = true;
        // 
        // splCatchments
        // 
        splCatchments.Dock = DockStyle.Fill;
        splCatchments.Location = new System.Drawing.Point(2, 27);
        splCatchments.Margin = new Padding(2);
        splCatchments.Name = "splCatchments";
        splCatchments.Orientation = Orientation.Horizontal;
        // 
        // splCatchments.Panel1
        // 
        splCatchments.Panel1.Controls.Add(lvCatchments);
        splCatchments.Panel1.Controls.Add(ssCatchments);
        splCatchments.Panel1.Padding = new Padding(0, 3, 0, 0);
        // 
        // splCatchments.Panel2
        // 
        splCatchments.Panel2.Controls.Add(tCtrlCatchments);
        splCatchments.Panel2.Padding = new Padding(0, 3, 0, 0);
        splCatchments.Size = new System.Drawing.Size(910, 490);
        splCatchments.SplitterDistance = 170;
        splCatchments.SplitterWidth = 3;
        splCatchments.TabIndex = 2;
        // 
        // lvCatchments
        // 
        lvCatchments.AllowColumnReorder = true;
        lvCatchments.BorderStyle = BorderStyle.None;
        lvCatchments.Dock = DockStyle.Fill;
        lvCatchments.FullRowSelect = true;
        lvCatchments.Location = new System.Drawing.Point(0, 3);
        lvCatchments.Margin = new Padding(2);
        lvCatchments.Name = "lvCatchments";
        lvCatchments.Size = new System.Drawing.Size(910, 145);
        lvCatchments.SmallImageList = imageList_16;
        lvCatchments.TabIndex = 0;
        lvCatchments.UseCompatibleStateImageBehavior = false;
        lvCatchments.View = View.Details;
        lvCatchments.ColumnClick += lvGeneric_ColumnClick;
        lvCatchments.SelectedIndexChanged += lvCatchments_SelectedIndexChanged;
        lvCatchments.DoubleClick += lvCatchments_DoubleClick;
        lvCatchments.KeyDown += lvGeneric_KeyDown;
        lvCatchments.KeyUp += lvGeneric_KeyUp;
        lvCatchments.MouseClick += lvGeneric_MouseClick;
        lvCatchments.MouseLeave += lvGeneric_MouseLeave;
        lvCatchments.MouseMove += lvGeneric_MouseMove;
        // 
        // ssCatchments
        // 
        ssCatchments.Location = new System.Drawing.Point(0, 148);
        ssCatchments.Name = "ssCatchments";
        ssCatchments.Size = new System.Drawing.Size(910, 22);
        ssCatchments.TabIndex = 1;
        ssCatchments.Text = "statusStrip3";
        // 
        // tCtrlCatchments
        // 
        tCtrlCatchments.Controls.Add(tPageCatchmentSegments);
        tCtrlCatchments.Controls.Add(tPageCatchmentBoundary);
        tCtrlCatchments.Controls.Add(tPageCatchmentPropertySets);
        tCtrlCatchments.Dock = DockStyle.Fill;
        tCtrlCatchments.ImageList = imageList_16;
        tCtrlCatchments.Location = new System.Drawing.Point(0, 3);
        tCtrlCatchments.Margin = new Padding(2);
        tCtrlCatchments.Name = "tCtrlCatchments";
        tCtrlCatchments.Padding = new System.Drawing.Point(9, 4);
        tCtrlCatchments.SelectedIndex = 0;
        tCtrlCatchments.Size = new System.Drawing.Size(910, 314);
        tCtrlCatchments.TabIndex = 0;
        // 
        // tPageCatchmentSegments
        // 
        tPageCatchmentSegments.Controls.Add(lvFlowPathSegments);
        tPageCatchmentSegments.Controls.Add(ssFlowPathSegments);
        tPageCatchmentSegments.Location = new System.Drawing.Point(4, 25);
        tPageCatchmentSegments.Margin = new Padding(2);
        tPageCatchmentSegments.Name = "tPageCatchmentSegments";
        tPageCatchmentSegments.Padding = new Padding(2);
        tPageCatchmentSegments.Size = new System.Drawing.Size(902, 285);
        tPageCatchmentSegments.TabIndex = 3;
        tPageCatchmentSegments.Text = "FLOW PATH SEGMENTS";
        tPageCatchmentSegments.UseVisualStyleBackColor = true;
        // 
        // lvFlowPathSegments
        // 
        lvFlowPathSegments.AllowColumnReorder = true;
        lvFlowPathSegments.BorderStyle = BorderStyle.None;
        lvFlowPathSegments.Dock = DockStyle.Fill;
        lvFlowPathSegments.FullRowSelect = true;
        lvFlowPathSegments.Location = new System.Drawing.Point(2, 2);
    }
}
