using System.Windows.Forms;


namespace ObreRel.C3D.ProjectExplorer {
    internal partial class ExplorerForm : Form {
        /// <summary>
        /// Components created with this.components are disposed when that container is disposed.
        /// </summary>
        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager
                resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerForm));
            this.timerLvParcelSegmentsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvCogoPointsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvObjectSetItemDetailSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPointGroupsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvSiteFeatureLinesSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvParcelsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvCatchmentsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvFlowPathSegmentsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvCatchmentBoundarySelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvAlignmentsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvAssembliesSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerlvBaseSubassembliesSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvCorridorsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPipeNetworksSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPressureNetworksSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPressurePipesSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPressureFittingsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPressureAppurtenancesSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPressurePipeRunSamplesSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvSampleLineGroupsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvSampleLinesSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPropertySetDefsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvPropertySetRefsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerLvSubAssembliesSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerlvObjectSetItemsSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.lvObjectSetsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tTipViolations = new System.Windows.Forms.ToolTip(this.components);
            this.btnPreferences = new System.Windows.Forms.Button();
            this.lvBlockAttributesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lvBlockTableMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lvPropertySetDefsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lvPropertySetRefsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnReset = new System.Windows.Forms.Button();
            this.ilAlignmentPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ttExplorer = new System.Windows.Forms.ToolTip(this.components);
            this.ttPreferences = new System.Windows.Forms.ToolTip(this.components);
            this.ttLayout = new System.Windows.Forms.ToolTip(this.components);
            this.ttReset = new System.Windows.Forms.ToolTip(this.components);
            this.ilAssemblyPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilBaseSubassemblyPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilCorridorPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilPointGroupPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilSurfacePanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilFeatureLinesPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilPipeNetworkPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilSampleLinePanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilBlockPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilObjectSetPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilParcelsPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilCatchmentsPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.ilPropertySetDefsPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.lvSiteParcelsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lvCatchmentsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timerLvNetworkPipeRunSelectionManager = new System.Windows.Forms.Timer(this.components);
            this.timerObjectModified = new System.Windows.Forms.Timer(this.components);
            this.ilPressureNetworkPanesLayout = new System.Windows.Forms.ImageList(this.components);
            this.tCtrlCorridors.SuspendLayout();
            this.tPageCorridorBaselines.SuspendLayout();
            this.tPageCorridorFeaturelines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splCorridors3)).BeginInit();
            this.splCorridors3.Panel1.SuspendLayout();
            this.splCorridors3.Panel2.SuspendLayout();
            this.splCorridors3.SuspendLayout();
            this.tsCorridorLines.SuspendLayout();
            this.pnCorridors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCorridorView)).BeginInit();
            this.menu_pBoxCorridorView.SuspendLayout();
            this.ssCorridorView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splCorridors2)).BeginInit();
            this.splCorridors2.Panel1.SuspendLayout();
            this.splCorridors2.Panel2.SuspendLayout();
            this.splCorridors2.SuspendLayout();
            this.tsCorridors.SuspendLayout();
            this.menu_pBoxAssemblyView.SuspendLayout();
            this.menu_pBoxSubassemblyView.SuspendLayout();
            this.tCtrlExplorerForm.SuspendLayout();
            this.tPageAlignments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splAlignments1)).BeginInit();
            this.splAlignments1.Panel1.SuspendLayout();
            this.splAlignments1.Panel2.SuspendLayout();
            this.splAlignments1.SuspendLayout();
            this.pnAlignments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxProfileView)).BeginInit();
            this.menu_pBoxProfileView.SuspendLayout();
            this.ssProfileView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splAlignments2)).BeginInit();
            this.splAlignments2.Panel1.SuspendLayout();
            this.splAlignments2.Panel2.SuspendLayout();
            this.splAlignments2.SuspendLayout();
            this.tCtrlAlignments.SuspendLayout();
            this.tPageAlignmentStations.SuspendLayout();
            this.tsAlignmentStations.SuspendLayout();
            this.tPageAlignmentDesignSubEntities.SuspendLayout();
            this.tPageAlignmentDesignPIs.SuspendLayout();
            this.tsAlignmentDesignPIs.SuspendLayout();
            this.tPageProfileDesignEntities.SuspendLayout();
            this.tPageProfileDesignPVIs.SuspendLayout();
            this.tPageSuperelevation.SuspendLayout();
            this.tPageCantCurves.SuspendLayout();
            this.tPageAlignmentPropertySets.SuspendLayout();
            this.tsPropertySets.SuspendLayout();
            this.tsAlignments.SuspendLayout();
            this.tPageAssemblies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splAssemblies1)).BeginInit();
            this.splAssemblies1.Panel1.SuspendLayout();
            this.splAssemblies1.Panel2.SuspendLayout();
            this.splAssemblies1.SuspendLayout();
            this.pnAssemblies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxAssemblyView)).BeginInit();
            this.ssAssemblyView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splAssemblies2)).BeginInit();
            this.splAssemblies2.Panel1.SuspendLayout();
            this.splAssemblies2.Panel2.SuspendLayout();
            this.splAssemblies2.SuspendLayout();
            this.tCtrlAssemblies.SuspendLayout();
            this.tPageSubassemblies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splAssemblies3)).BeginInit();
            this.splAssemblies3.Panel1.SuspendLayout();
            this.splAssemblies3.Panel2.SuspendLayout();
            this.splAssemblies3.SuspendLayout();
            this.tPageAssemblyCorridorRefs.SuspendLayout();
            this.tsAssemblies.SuspendLayout();
            this.tPageBaseSubassemblies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splBaseSubassemblies1)).BeginInit();
            this.splBaseSubassemblies1.Panel1.SuspendLayout();
            this.splBaseSubassemblies1.Panel2.SuspendLayout();
            this.splBaseSubassemblies1.SuspendLayout();
            this.pnSubassemblyView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSubassemblyView)).BeginInit();
            this.ssSubassemblyView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splBaseSubassemblies2)).BeginInit();
            this.splBaseSubassemblies2.Panel1.SuspendLayout();
            this.splBaseSubassemblies2.Panel2.SuspendLayout();
            this.splBaseSubassemblies2.SuspendLayout();
            this.tCtrlBaseSubassemblies.SuspendLayout();
            this.tPageBaseSubassemblyParams.SuspendLayout();
            this.tPageBaseSubassemblyRefs.SuspendLayout();
            this.tsBaseSubassemblies.SuspendLayout();
            this.tPageCorridors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splCorridors1)).BeginInit();
            this.splCorridors1.Panel1.SuspendLayout();
            this.splCorridors1.Panel2.SuspendLayout();
            this.splCorridors1.SuspendLayout();
            this.tPagePointGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPointGroups1)).BeginInit();
            this.splPointGroups1.Panel1.SuspendLayout();
            this.splPointGroups1.Panel2.SuspendLayout();
            this.splPointGroups1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPointGroups2)).BeginInit();
            this.splPointGroups2.Panel1.SuspendLayout();
            this.splPointGroups2.Panel2.SuspendLayout();
            this.splPointGroups2.SuspendLayout();
            this.tCtrlPointGroups.SuspendLayout();
            this.tPagePoints.SuspendLayout();
            this.tCtrlPointGroups2.SuspendLayout();
            this.tsPointGroups.SuspendLayout();
            this.tPageSurfaces.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splSurfaces1)).BeginInit();
            this.splSurfaces1.Panel1.SuspendLayout();
            this.splSurfaces1.Panel2.SuspendLayout();
            this.splSurfaces1.SuspendLayout();
            this.pnSurfaces.SuspendLayout();
            this.tCtrlSurfaces.SuspendLayout();
            this.tPageTriangles.SuspendLayout();
            this.tsSurfaces.SuspendLayout();
            this.tPageFeatureLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splFeatureLines1)).BeginInit();
            this.splFeatureLines1.Panel1.SuspendLayout();
            this.splFeatureLines1.Panel2.SuspendLayout();
            this.splFeatureLines1.SuspendLayout();
            this.pnFeatureLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFeatureLineView)).BeginInit();
            this.menu_pBoxFeatureLineView.SuspendLayout();
            this.ssFeatureLineView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splFeatureLines2)).BeginInit();
            this.splFeatureLines2.Panel1.SuspendLayout();
            this.splFeatureLines2.Panel2.SuspendLayout();
            this.splFeatureLines2.SuspendLayout();
            this.tCtrlFeatureLines.SuspendLayout();
            this.tPageFeaturelinePoints.SuspendLayout();
            this.tsFeatureLines.SuspendLayout();
            this.tPageParcels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splParcels1)).BeginInit();
            this.splParcels1.Panel1.SuspendLayout();
            this.splParcels1.Panel2.SuspendLayout();
            this.splParcels1.SuspendLayout();
            this.tCtrlParcels.SuspendLayout();
            this.tPageSegments.SuspendLayout();
            this.tsParcels.SuspendLayout();
            this.tPageCatchments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splCatchments)).BeginInit();
            this.splCatchments.Panel1.SuspendLayout();
            this.splCatchments.Panel2.SuspendLayout();
            this.splCatchments.SuspendLayout();
            this.tCtrlCatchments.SuspendLayout();
            this.tPageCatchmentSegments.SuspendLayout();
            this.tPageCatchmentBoundary.SuspendLayout();
            this.tsCatchments.SuspendLayout();
            this.tPagePipeNetworks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPipeNetworks1)).BeginInit();
            this.splPipeNetworks1.Panel1.SuspendLayout();
            this.splPipeNetworks1.Panel2.SuspendLayout();
            this.splPipeNetworks1.SuspendLayout();
            this.pnNetworks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxNetworkView)).BeginInit();
            this.menu_pBoxNetworkView.SuspendLayout();
            this.ssNetworkView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPipeNetworks2)).BeginInit();
            this.splPipeNetworks2.Panel1.SuspendLayout();
            this.splPipeNetworks2.Panel2.SuspendLayout();
            this.splPipeNetworks2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPipeNetworks3)).BeginInit();
            this.splPipeNetworks3.Panel1.SuspendLayout();
            this.splPipeNetworks3.Panel2.SuspendLayout();
            this.splPipeNetworks3.SuspendLayout();
            this.tCtrlPipeNetworks.SuspendLayout();
            this.tPageStructures.SuspendLayout();
            this.tPagePipes.SuspendLayout();
            this.tPagePipeRun.SuspendLayout();
            this.tsNetworkPipeRun.SuspendLayout();
            this.tCtrlPipeNetworks2.SuspendLayout();
            this.tsPipeNetworks.SuspendLayout();
            this.tPagePressureNetworks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPressureNetworks1)).BeginInit();
            this.splPressureNetworks1.Panel1.SuspendLayout();
            this.splPressureNetworks1.Panel2.SuspendLayout();
            this.splPressureNetworks1.SuspendLayout();
            this.pnPressureView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxPressureView)).BeginInit();
            this.menu_pBoxPressureView.SuspendLayout();
            this.ssPressureView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPressureNetworks2)).BeginInit();
            this.splPressureNetworks2.Panel1.SuspendLayout();
            this.splPressureNetworks2.Panel2.SuspendLayout();
            this.splPressureNetworks2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPressureNetworks3)).BeginInit();
            this.splPressureNetworks3.Panel1.SuspendLayout();
            this.splPressureNetworks3.Panel2.SuspendLayout();
            this.splPressureNetworks3.SuspendLayout();
            this.tCtrlPressureNetworks.SuspendLayout();
            this.tPagePressurePipes.SuspendLayout();
            this.tPagePressureFittings.SuspendLayout();
            this.tPagePressureAppurtenances.SuspendLayout();
            this.tPagePressurePipeRun.SuspendLayout();
            this.tsPressurePipeRunSamples.SuspendLayout();
            this.tCtrlPressureNetworks2.SuspendLayout();
            this.tsPressureNetworks.SuspendLayout();
            this.tPageSampleLineGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splSampleLineGroups1)).BeginInit();
            this.splSampleLineGroups1.Panel1.SuspendLayout();
            this.splSampleLineGroups1.Panel2.SuspendLayout();
            this.splSampleLineGroups1.SuspendLayout();
            this.pnSampleLineGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSectionView)).BeginInit();
            this.menu_pBoxSectionView.SuspendLayout();
            this.ssSectionView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splSampleLineGroups2)).BeginInit();
            this.splSampleLineGroups2.Panel1.SuspendLayout();
            this.splSampleLineGroups2.Panel2.SuspendLayout();
            this.splSampleLineGroups2.SuspendLayout();
            this.tCtrlSampleLineGroups.SuspendLayout();
            this.tPageSampleLines.SuspendLayout();
            this.tPageSampleLinePoints.SuspendLayout();
            this.tsSampleLineGroups.SuspendLayout();
            this.tPageBlocks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splBlocks1)).BeginInit();
            this.splBlocks1.Panel1.SuspendLayout();
            this.splBlocks1.Panel2.SuspendLayout();
            this.splBlocks1.SuspendLayout();
            this.tCtrlBlocks.SuspendLayout();
            this.tPageBlockRefs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splBlocks2)).BeginInit();
            this.splBlocks2.Panel1.SuspendLayout();
            this.splBlocks2.Panel2.SuspendLayout();
            this.splBlocks2.SuspendLayout();
            this.tCtrlBlocks2.SuspendLayout();
            this.tPageBlockAttribs.SuspendLayout();
            this.tsBlocks.SuspendLayout();
            this.tPagePropertySetDefs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPropertySetDefs1)).BeginInit();
            this.splPropertySetDefs1.Panel1.SuspendLayout();
            this.splPropertySetDefs1.Panel2.SuspendLayout();
            this.splPropertySetDefs1.SuspendLayout();
            this.tCtrlPropertySetDefs.SuspendLayout();
            this.tPagePropertySetRefs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPropertySetRefs)).BeginInit();
            this.splPropertySetRefs.Panel1.SuspendLayout();
            this.splPropertySetRefs.SuspendLayout();
            this.tsPropertySetRefs.SuspendLayout();
            this.tsPropertySetDefs.SuspendLayout();
            this.tPageObjectSets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splObjectSets1)).BeginInit();
            this.splObjectSets1.Panel1.SuspendLayout();
            this.splObjectSets1.Panel2.SuspendLayout();
            this.splObjectSets1.SuspendLayout();
            this.tCtrlObjectSets.SuspendLayout();
            this.tPageObjectSetContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splObjectSets2)).BeginInit();
            this.splObjectSets2.Panel1.SuspendLayout();
            this.splObjectSets2.Panel2.SuspendLayout();
            this.splObjectSets2.SuspendLayout();
            this.tsObjectSetItems.SuspendLayout();
            this.tCtrlObjectSetContent.SuspendLayout();
            this.tPageObjectSetItemDetails.SuspendLayout();
            this.tsObjectSets.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList_16
            // 
            this.imageList_16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_16.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tCtrlCorridors
            // 
            this.tCtrlCorridors.Controls.Add(this.tPageCorridorBaselines);
            this.tCtrlCorridors.Controls.Add(this.tPageCorridorFeaturelines);
            this.tCtrlCorridors.Controls.Add(this.tPageCorridorPropertySets);
            this.tCtrlCorridors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCtrlCorridors.ImageList = this.imageList_16;
            this.tCtrlCorridors.Location = new System.Drawing.Point(0, 0);
            this.tCtrlCorridors.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlCorridors.Name = "tCtrlCorridors";
            this.tCtrlCorridors.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlCorridors.SelectedIndex = 0;
            this.tCtrlCorridors.Size = new System.Drawing.Size(608, 316);
            this.tCtrlCorridors.TabIndex = 0;
            // 
            // tPageCorridorBaselines
            // 
            this.tPageCorridorBaselines.Controls.Add(this.lvCorridorRegions);
            this.tPageCorridorBaselines.Location = new System.Drawing.Point(4, 25);
            this.tPageCorridorBaselines.Margin = new System.Windows.Forms.Padding(2);
            this.tPageCorridorBaselines.Name = "tPageCorridorBaselines";
            this.tPageCorridorBaselines.Padding = new System.Windows.Forms.Padding(2);
            this.tPageCorridorBaselines.Size = new System.Drawing.Size(600, 287);
            this.tPageCorridorBaselines.TabIndex = 3;
            this.tPageCorridorBaselines.Text = "CORRIDOR BASELINES";
            this.tPageCorridorBaselines.UseVisualStyleBackColor = true;
            // 
            // lvCorridorRegions
            // 
            this.lvCorridorRegions.AllowColumnReorder = true;
            this.lvCorridorRegions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvCorridorRegions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCorridorRegions.FullRowSelect = true;
            this.lvCorridorRegions.Location = new System.Drawing.Point(2, 2);
            this.lvCorridorRegions.Margin = new System.Windows.Forms.Padding(2);
            this.lvCorridorRegions.Name = "lvCorridorRegions";
            this.lvCorridorRegions.Size = new System.Drawing.Size(596, 283);
            this.lvCorridorRegions.SmallImageList = this.imageList_16;
            this.lvCorridorRegions.TabIndex = 0;
            this.lvCorridorRegions.UseCompatibleStateImageBehavior = false;
            this.lvCorridorRegions.View = System.Windows.Forms.View.Details;
            this.lvCorridorRegions.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvCorridorRegions.SelectedIndexChanged += new System.EventHandler(this.lvCorridorRegions_SelectedIndexChanged);
            this.lvCorridorRegions.DoubleClick += new System.EventHandler(this.lvCorridorRegions_DoubleClick);
            this.lvCorridorRegions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyDown);
            this.lvCorridorRegions.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvGeneric_KeyUp);
            this.lvCorridorRegions.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            // 
            // tPageCorridorFeaturelines
            // 
            this.tPageCorridorFeaturelines.Controls.Add(this.splCorridors3);
            this.tPageCorridorFeaturelines.Controls.Add(this.tsCorridorLines);
            this.tPageCorridorFeaturelines.Location = new System.Drawing.Point(4, 26);
            this.tPageCorridorFeaturelines.Margin = new System.Windows.Forms.Padding(2);
            this.tPageCorridorFeaturelines.Name = "tPageCorridorFeaturelines";
            this.tPageCorridorFeaturelines.Padding = new System.Windows.Forms.Padding(2);
            this.tPageCorridorFeaturelines.Size = new System.Drawing.Size(600, 286);
            this.tPageCorridorFeaturelines.TabIndex = 2;
            this.tPageCorridorFeaturelines.Text = "CORRIDOR FEATURE LINES";
            this.tPageCorridorFeaturelines.UseVisualStyleBackColor = true;
            // 
            // splCorridors3
            // 
            this.splCorridors3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splCorridors3.Location = new System.Drawing.Point(2, 27);
            this.splCorridors3.Margin = new System.Windows.Forms.Padding(2);
            this.splCorridors3.Name = "splCorridors3";
            this.splCorridors3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splCorridors3.Panel1
            // 
            this.splCorridors3.Panel1.Controls.Add(this.lvCorridorLines);
            this.splCorridors3.Panel1.Controls.Add(this.ssCorridorLines);
            this.splCorridors3.Panel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splCorridors3.Panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            // 
            // splCorridors3.Panel2
            // 
            this.splCorridors3.Panel2.Controls.Add(this.lvCorridorPoints);
            this.splCorridors3.Size = new System.Drawing.Size(596, 257);
            this.splCorridors3.SplitterDistance = 125;
            this.splCorridors3.SplitterWidth = 3;
            this.splCorridors3.TabIndex = 2;
            // 
            // lvCorridorLines
            // 
            this.lvCorridorLines.AllowColumnReorder = true;
            this.lvCorridorLines.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvCorridorLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCorridorLines.FullRowSelect = true;
            this.lvCorridorLines.Location = new System.Drawing.Point(0, 3);
            this.lvCorridorLines.Margin = new System.Windows.Forms.Padding(2);
            this.lvCorridorLines.Name = "lvCorridorLines";
            this.lvCorridorLines.Size = new System.Drawing.Size(596, 100);
            this.lvCorridorLines.SmallImageList = this.imageList_16;
            this.lvCorridorLines.TabIndex = 0;
            this.lvCorridorLines.UseCompatibleStateImageBehavior = false;
            this.lvCorridorLines.View = System.Windows.Forms.View.Details;
            this.lvCorridorLines.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvCorridorLines.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvCorridorLines_RetrieveVirtualItemForCorridorLines);
            this.lvCorridorLines.SelectedIndexChanged += new System.EventHandler(this.lvCorridorLines_SelectedIndexChanged);
            this.lvCorridorLines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvCorridorLines.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvCorridorLines.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            this.lvCorridorLines.MouseLeave += new System.EventHandler(this.lvGeneric_MouseLeave);
            this.lvCorridorLines.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseMove);
            // 
            // ssCorridorLines
            // 
            this.ssCorridorLines.Location = new System.Drawing.Point(0, 103);
            this.ssCorridorLines.Name = "ssCorridorLines";
            this.ssCorridorLines.Size = new System.Drawing.Size(596, 22);
            this.ssCorridorLines.TabIndex = 1;
            this.ssCorridorLines.Text = "statusStrip3";
            // 
            // lvCorridorPoints
            // 
            this.lvCorridorPoints.AllowColumnReorder = true;
            this.lvCorridorPoints.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvCorridorPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCorridorPoints.FullRowSelect = true;
            this.lvCorridorPoints.Location = new System.Drawing.Point(0, 0);
            this.lvCorridorPoints.Margin = new System.Windows.Forms.Padding(2);
            this.lvCorridorPoints.Name = "lvCorridorPoints";
            this.lvCorridorPoints.Size = new System.Drawing.Size(596, 129);
            this.lvCorridorPoints.SmallImageList = this.imageList_16;
            this.lvCorridorPoints.TabIndex = 0;
            this.lvCorridorPoints.UseCompatibleStateImageBehavior = false;
            this.lvCorridorPoints.View = System.Windows.Forms.View.Details;
            this.lvCorridorPoints.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGeneric_ColumnClick);
            this.lvCorridorPoints.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyDown);
            this.lvCorridorPoints.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            this.lvCorridorPoints.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvGeneric_MouseClick);
            // 
            // tsCorridorLines
            // 
            this.tsCorridorLines.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsCorridorLines.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCorridorLines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.cbCorridorCodeFilter,
            this.toolStripSeparator9,
            this.btnCorridorCodesLeft,
            this.btnCorridorCodesRight,
            this.toolStripSeparator10});
            this.tsCorridorLines.Location = new System.Drawing.Point(2, 2);
            this.tsCorridorLines.Name = "tsCorridorLines";
            this.tsCorridorLines.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsCorridorLines.Size = new System.Drawing.Size(596, 25);
            this.tsCorridorLines.TabIndex = 0;
            this.tsCorridorLines.Text = "toolStrip5";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel2.Text = "FILTER BY:";
            // 
            // cbCorridorCodeFilter
            // 
            this.cbCorridorCodeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCorridorCodeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbCorridorCodeFilter.Name = "cbCorridorCodeFilter";
            this.cbCorridorCodeFilter.Size = new System.Drawing.Size(120, 25);
            this.cbCorridorCodeFilter.SelectedIndexChanged += new System.EventHandler(this.cbCorridorCodeFilter_SelectedIndexChanged);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCorridorCodesLeft
            // 
            this.btnCorridorCodesLeft.Checked = true;
            this.btnCorridorCodesLeft.CheckOnClick = true;
            this.btnCorridorCodesLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCorridorCodesLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCorridorCodesLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCorridorCodesLeft.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnCorridorCodesLeft.Name = "btnCorridorCodesLeft";
            this.btnCorridorCodesLeft.Size = new System.Drawing.Size(23, 22);
            this.btnCorridorCodesLeft.CheckedChanged += new System.EventHandler(this.btnCorridorCodesLeft_CheckedChanged);
            // 
            // btnCorridorCodesRight
            // 
            this.btnCorridorCodesRight.Checked = true;
            this.btnCorridorCodesRight.CheckOnClick = true;
            this.btnCorridorCodesRight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCorridorCodesRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCorridorCodesRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCorridorCodesRight.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.btnCorridorCodesRight.Name = "btnCorridorCodesRight";
            this.btnCorridorCodesRight.Size = new System.Drawing.Size(23, 22);
            this.btnCorridorCodesRight.CheckedChanged += new System.EventHandler(this.btnCorridorCodesRight_CheckedChanged);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tPageCorridorPropertySets
            // 
            this.tPageCorridorPropertySets.Location = new System.Drawing.Point(4, 26);
            this.tPageCorridorPropertySets.Margin = new System.Windows.Forms.Padding(2);
            this.tPageCorridorPropertySets.Name = "tPageCorridorPropertySets";
            this.tPageCorridorPropertySets.Padding = new System.Windows.Forms.Padding(2);
            this.tPageCorridorPropertySets.Size = new System.Drawing.Size(600, 286);
            this.tPageCorridorPropertySets.TabIndex = 4;
            this.tPageCorridorPropertySets.Text = "PROPERTY SETS";
            this.tPageCorridorPropertySets.UseVisualStyleBackColor = true;
            // 
            // pnCorridors
            // 
            this.pnCorridors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnCorridors.Controls.Add(this.pBoxCorridorView);
            this.pnCorridors.Controls.Add(this.ssCorridorView);
            this.pnCorridors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCorridors.Location = new System.Drawing.Point(0, 0);
            this.pnCorridors.Name = "pnCorridors";
            this.pnCorridors.Size = new System.Drawing.Size(910, 171);
            this.pnCorridors.TabIndex = 0;
            // 
            // pBoxCorridorView
            // 
            this.pBoxCorridorView.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBoxCorridorView.ContextMenuStrip = this.menu_pBoxCorridorView;
            this.pBoxCorridorView.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pBoxCorridorView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBoxCorridorView.Location = new System.Drawing.Point(0, 0);
            this.pBoxCorridorView.Margin = new System.Windows.Forms.Padding(2);
            this.pBoxCorridorView.Name = "pBoxCorridorView";
            this.pBoxCorridorView.Size = new System.Drawing.Size(908, 145);
            this.pBoxCorridorView.TabIndex = 4;
            this.pBoxCorridorView.TabStop = false;
            this.pBoxCorridorView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxCorridorView_MouseDown);
            this.pBoxCorridorView.MouseEnter += new System.EventHandler(this.pBoxCorridorView_MouseEnter);
            this.pBoxCorridorView.MouseLeave += new System.EventHandler(this.pBoxCorridorView_MouseLeave);
            this.pBoxCorridorView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBoxCorridorView_MouseMove);
            this.pBoxCorridorView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBoxCorridorView_MouseUp);
            // 
            // menu_pBoxCorridorView
            // 
            this.menu_pBoxCorridorView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnCvCopy,
            this.toolStripSeparator99,
            this.mnCvZoomToStationVp,
            this.mnCvPanToStationVp,
            this.toolStripSeparator78,
            this.mnCvZoomToExtents,
            this.mnCvPanToCenter,
            this.toolStripSeparator48,
            this.mnCvOptions});
            this.menu_pBoxCorridorView.Name = "menu_pBoxSectionView";
            this.menu_pBoxCorridorView.Size = new System.Drawing.Size(246, 154);
            // 
            // mnCvCopy
            // 
            this.mnCvCopy.Name = "mnCvCopy";
            this.mnCvCopy.Size = new System.Drawing.Size(245, 22);
            this.mnCvCopy.Text = "COPY";
            this.mnCvCopy.Click += new System.EventHandler(this.mnCvCopy_Click);
            // 
            // toolStripSeparator99
            // 
            this.toolStripSeparator99.Name = "toolStripSeparator99";
            this.toolStripSeparator99.Size = new System.Drawing.Size(242, 6);
            // 
            // mnCvZoomToStationVp
            // 
            this.mnCvZoomToStationVp.Name = "mnCvZoomToStationVp";
            this.mnCvZoomToStationVp.Size = new System.Drawing.Size(245, 22);
            this.mnCvZoomToStationVp.Text = "ZOOM TO STATION (VIEWPORT)";
            this.mnCvZoomToStationVp.Click += new System.EventHandler(this.mnCvZoomToStationVp_Click);
            // 
            // mnCvPanToStationVp
            // 
            this.mnCvPanToStationVp.Name = "mnCvPanToStationVp";
            this.mnCvPanToStationVp.Size = new System.Drawing.Size(245, 22);
            this.mnCvPanToStationVp.Text = "PAN TO STATION (VIEWPORT)";
            this.mnCvPanToStationVp.Click += new System.EventHandler(this.mnCvPanToStationVp_Click);
            // 
            // toolStripSeparator78
            // 
            this.toolStripSeparator78.Name = "toolStripSeparator78";
            this.toolStripSeparator78.Size = new System.Drawing.Size(242, 6);
            // 
            // mnCvZoomToExtents
            // 
            this.mnCvZoomToExtents.Name = "mnCvZoomToExtents";
            this.mnCvZoomToExtents.Size = new System.Drawing.Size(245, 22);
            this.mnCvZoomToExtents.Text = "ZOOM TO OFFSET EXTENTS";
            this.mnCvZoomToExtents.Click += new System.EventHandler(this.mnCvZoomToExtents_Click);
            // 
            // mnCvPanToCenter
            // 
            this.mnCvPanToCenter.Name = "mnCvPanToCenter";
            this.mnCvPanToCenter.Size = new System.Drawing.Size(245, 22);
            this.mnCvPanToCenter.Text = "PAN TO BASELINE...";
            this.mnCvPanToCenter.Click += new System.EventHandler(this.mnCvPanToCenter_Click);
            // 
            // toolStripSeparator48
            // 
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            this.toolStripSeparator48.Size = new System.Drawing.Size(242, 6);
            // 
            // mnCvOptions
            // 
            this.mnCvOptions.Name = "mnCvOptions";
            this.mnCvOptions.Size = new System.Drawing.Size(245, 22);
            this.mnCvOptions.Text = "PREFERENCES...";
            this.mnCvOptions.Click += new System.EventHandler(this.mnCvOptions_Click);
            // 
            // ssCorridorView
            // 
            this.ssCorridorView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ssCorridorView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddCvScaleFactor,
            this.toolStripSeparator49,
            this.ddbtnCvZoomMode,
            this.toolStripSeparator58,
            this.btnCvShowGrid,
            this.btnCvShowAxis,
            this.btnCvShowPoints,
            this.btnCvShowText,
            this.btnCvShowShading,
            this.toolStripSeparator73,
            this.lbCvBaselineName,
            this.toolStripSeparator74,
            this.lbCvRegionName,
            this.toolStripSeparator75,
            this.lbCvAssemblyName,
            this.toolStripSeparator50,
            this.lblCvCursorCoords});
            this.ssCorridorView.Location = new System.Drawing.Point(0, 145);
            this.ssCorridorView.Name = "ssCorridorView";
            this.ssCorridorView.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this.ssCorridorView.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.ssCorridorView.ShowItemToolTips = true;
            this.ssCorridorView.Size = new System.Drawing.Size(908, 24);
            this.ssCorridorView.SizingGrip = false;
            this.ssCorridorView.TabIndex = 0;
            // 
            // ddCvScaleFactor
            // 
            this.ddCvScaleFactor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ddCvScaleFactor.Image = ((System.Drawing.Image)(resources.GetObject("ddCvScaleFactor.Image")));
            this.ddCvScaleFactor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddCvScaleFactor.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.ddCvScaleFactor.Name = "ddCvScaleFactor";
            this.ddCvScaleFactor.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ddCvScaleFactor.Size = new System.Drawing.Size(35, 20);
            this.ddCvScaleFactor.Text = "1:1";
            this.ddCvScaleFactor.DropDownOpened += new System.EventHandler(this.ddCvScaleFactor_DropDownOpened);
            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            this.toolStripSeparator49.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator49.Size = new System.Drawing.Size(6, 23);
            // 
            // ddbtnCvZoomMode
            // 
            this.ddbtnCvZoomMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddbtnCvZoomMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddItmCvZoomModeAll,
            this.ddItmCvZoomModeOffsetOnly,
            this.ddItmCvZoomModeElevOnly});
            this.ddbtnCvZoomMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddbtnCvZoomMode.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.ddbtnCvZoomMode.Name = "ddbtnCvZoomMode";
            this.ddbtnCvZoomMode.Size = new System.Drawing.Size(13, 20);
            this.ddbtnCvZoomMode.Text = "toolStripDropDownButton1";
            // 
            // ddItmCvZoomModeAll
            // 
            this.ddItmCvZoomModeAll.Name = "ddItmCvZoomModeAll";
            this.ddItmCvZoomModeAll.Size = new System.Drawing.Size(233, 22);
            this.ddItmCvZoomModeAll.Text = "ZOOM MODE: ALL";
            this.ddItmCvZoomModeAll.Click += new System.EventHandler(this.ddItmCvZoomModeAll_Click);
            // 
            // ddItmCvZoomModeOffsetOnly
            // 
            this.ddItmCvZoomModeOffsetOnly.Name = "ddItmCvZoomModeOffsetOnly";
            this.ddItmCvZoomModeOffsetOnly.Size = new System.Drawing.Size(233, 22);
            this.ddItmCvZoomModeOffsetOnly.Text = "ZOOM MODE: OFFSET ONLY";
            this.ddItmCvZoomModeOffsetOnly.Click += new System.EventHandler(this.ddItmCvZoomModeOffsetOnly_Click);
            // 
            // ddItmCvZoomModeElevOnly
            // 
            this.ddItmCvZoomModeElevOnly.Name = "ddItmCvZoomModeElevOnly";
            this.ddItmCvZoomModeElevOnly.Size = new System.Drawing.Size(233, 22);
            this.ddItmCvZoomModeElevOnly.Text = "ZOOM MODE: ELEVATION ONLY";
            this.ddItmCvZoomModeElevOnly.Click += new System.EventHandler(this.ddItmCvZoomModeElevOnly_Click);
            // 
            // toolStripSeparator58
            // 
            this.toolStripSeparator58.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator58.Name = "toolStripSeparator58";
            this.toolStripSeparator58.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator58.Size = new System.Drawing.Size(6, 23);
            // 
            // btnCvShowGrid
            // 
            this.btnCvShowGrid.Checked = true;
            this.btnCvShowGrid.CheckOnClick = true;
            this.btnCvShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCvShowGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCvShowGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvShowGrid.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnCvShowGrid.Name = "btnCvShowGrid";
            this.btnCvShowGrid.Size = new System.Drawing.Size(37, 20);
            this.btnCvShowGrid.Text = "GRID";
            this.btnCvShowGrid.CheckedChanged += new System.EventHandler(this.btnCvShowGrid_CheckedChanged);
            // 
            // btnCvShowAxis
            // 
            this.btnCvShowAxis.Checked = true;
            this.btnCvShowAxis.CheckOnClick = true;
            this.btnCvShowAxis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCvShowAxis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCvShowAxis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvShowAxis.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnCvShowAxis.Name = "btnCvShowAxis";
            this.btnCvShowAxis.Size = new System.Drawing.Size(33, 20);
            this.btnCvShowAxis.Text = "AXIS";
            this.btnCvShowAxis.CheckedChanged += new System.EventHandler(this.btnCvShowAxis_CheckedChanged);
            // 
            // btnCvShowPoints
            // 
            this.btnCvShowPoints.Checked = true;
            this.btnCvShowPoints.CheckOnClick = true;
            this.btnCvShowPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCvShowPoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCvShowPoints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvShowPoints.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnCvShowPoints.Name = "btnCvShowPoints";
            this.btnCvShowPoints.Size = new System.Drawing.Size(38, 20);
            this.btnCvShowPoints.Text = "TICKS";
            this.btnCvShowPoints.CheckedChanged += new System.EventHandler(this.btnCvShowTicks_CheckedChanged);
            // 
            // btnCvShowText
            // 
            this.btnCvShowText.Checked = true;
            this.btnCvShowText.CheckOnClick = true;
            this.btnCvShowText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCvShowText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCvShowText.Image = ((System.Drawing.Image)(resources.GetObject("btnCvShowText.Image")));
            this.btnCvShowText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvShowText.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnCvShowText.Name = "btnCvShowText";
            this.btnCvShowText.Size = new System.Drawing.Size(33, 20);
            this.btnCvShowText.Text = "TEXT";
            this.btnCvShowText.CheckedChanged += new System.EventHandler(this.btnCvShowText_CheckedChanged);
            // 
            // btnCvShowShading
            // 
            this.btnCvShowShading.Checked = true;
            this.btnCvShowShading.CheckOnClick = true;
            this.btnCvShowShading.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCvShowShading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCvShowShading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCvShowShading.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.btnCvShowShading.Name = "btnCvShowShading";
            this.btnCvShowShading.Size = new System.Drawing.Size(59, 20);
            this.btnCvShowShading.Text = "SHADING";
            this.btnCvShowShading.CheckedChanged += new System.EventHandler(this.btnCvShowOrds_CheckedChanged);
            // 
            // toolStripSeparator73
            // 
            this.toolStripSeparator73.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator73.Name = "toolStripSeparator73";
            this.toolStripSeparator73.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator73.Size = new System.Drawing.Size(6, 23);
            // 
            // lbCvBaselineName
            // 
            this.lbCvBaselineName.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.lbCvBaselineName.Name = "lbCvBaselineName";
            this.lbCvBaselineName.Size = new System.Drawing.Size(91, 20);
            this.lbCvBaselineName.Text = "BASELINE_NAME";
            // 
            // toolStripSeparator74
            // 
            this.toolStripSeparator74.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator74.Name = "toolStripSeparator74";
            this.toolStripSeparator74.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator74.Size = new System.Drawing.Size(6, 23);
            // 
            // lbCvRegionName
            // 
            this.lbCvRegionName.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.lbCvRegionName.Name = "lbCvRegionName";
            this.lbCvRegionName.Size = new System.Drawing.Size(84, 20);
            this.lbCvRegionName.Text = "REGION_NAME";
            // 
            // toolStripSeparator75
            // 
            this.toolStripSeparator75.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator75.Name = "toolStripSeparator75";
            this.toolStripSeparator75.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator75.Size = new System.Drawing.Size(6, 23);
            // 
            // lbCvAssemblyName
            // 
            this.lbCvAssemblyName.Margin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.lbCvAssemblyName.Name = "lbCvAssemblyName";
            this.lbCvAssemblyName.Size = new System.Drawing.Size(94, 20);
            this.lbCvAssemblyName.Text = "ASSEMBLY_NAME";
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            this.toolStripSeparator50.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator50.Size = new System.Drawing.Size(6, 23);
        }
    }
}
