/*
 * Builds the nested tab pages, lists and numeric inputs of this options dialog with layout
 * suspended, then hands the remaining setup to InitializeComponentPart2 through
 * InitializeComponentPart6 in order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tCtrlLayoutOptions = new System.Windows.Forms.TabControl();
            this.tPageAlignments = new System.Windows.Forms.TabPage();
            this.tCtrlAlignmentOptions = new System.Windows.Forms.TabControl();
            this.tPageInterval = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbUseAlignmentIntervalLock = new System.Windows.Forms.CheckBox();
            this.pnAlignmentIntRight = new System.Windows.Forms.Panel();
            this.gbSampleLineFilterOptions = new System.Windows.Forms.GroupBox();
            this.rbShowSampleLineStationsOnly = new System.Windows.Forms.RadioButton();
            this.rbAddSampleLineStations = new System.Windows.Forms.RadioButton();
            this.cbShowAlignmentTangentPoints = new System.Windows.Forms.CheckBox();
            this.cbShowProfileHighLowPoints = new System.Windows.Forms.CheckBox();
            this.cbShowProfileTangentPoints = new System.Windows.Forms.CheckBox();
            this.pnAlignmentIntCenter = new System.Windows.Forms.Panel();
            this.cbUseLineInterval = new System.Windows.Forms.CheckBox();
            this.cbUseCurveInterval = new System.Windows.Forms.CheckBox();
            this.cbUseSpiralInterval = new System.Windows.Forms.CheckBox();
            this.cbUseProfileCurveInterval = new System.Windows.Forms.CheckBox();
            this.pnAlignmentIntLeft = new System.Windows.Forms.Panel();
            this.lbIntervalTangents = new System.Windows.Forms.Label();
            this.nmIntervalSpirals = new System.Windows.Forms.NumericUpDown();
            this.nmIntervalCurves = new System.Windows.Forms.NumericUpDown();
            this.nmIntervalTangents = new System.Windows.Forms.NumericUpDown();
            this.lbIntervalSpirals = new System.Windows.Forms.Label();
            this.nmProfileIntervalCurves = new System.Windows.Forms.NumericUpDown();
            this.lbProfileIntervalCurves = new System.Windows.Forms.Label();
            this.lbIntervalCurves = new System.Windows.Forms.Label();
            this.tPageAlignmentCodes = new System.Windows.Forms.TabPage();
            this.lvAlignmentCodes = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tPageProfileCodes = new System.Windows.Forms.TabPage();
            this.lvProfileCodes = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tPageRailOptions = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lvCantCodes = new System.Windows.Forms.ListView();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.gbCantOptions = new System.Windows.Forms.GroupBox();
            this.nmCantPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbCantPlaces = new System.Windows.Forms.Label();
            this.lbCantGradientDecimalPlaces = new System.Windows.Forms.Label();
            this.cbCantGradient = new System.Windows.Forms.ComboBox();
            this.nmCantGradientDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbCantGradient = new System.Windows.Forms.Label();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.gbAlignments = new System.Windows.Forms.GroupBox();
            this.cbStationsMode = new System.Windows.Forms.CheckBox();
            this.btnAlignmentColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnAlignmentColumnMoveTop = new System.Windows.Forms.Button();
            this.cbAlignmentListContent = new System.Windows.Forms.ComboBox();
            this.btnAlignmentColumnClearAll = new System.Windows.Forms.Button();
            this.btnAlignmentColumnCheckAll = new System.Windows.Forms.Button();
            this.lvAlignmentColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.btnAlignmentColumnMoveDown = new System.Windows.Forms.Button();
            this.btnAlignmentColumnMoveUp = new System.Windows.Forms.Button();
            this.tPageAssemblies = new System.Windows.Forms.TabPage();
            this.gbAssemblies = new System.Windows.Forms.GroupBox();
            this.btnAssemblyColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnAssemblyColumnMoveTop = new System.Windows.Forms.Button();
            this.cbAssemblyListContent = new System.Windows.Forms.ComboBox();
            this.btnAssemblyColumnClearAll = new System.Windows.Forms.Button();
            this.btnAssemblyColumnCheckAll = new System.Windows.Forms.Button();
            this.lvAssemblyColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader66 = new System.Windows.Forms.ColumnHeader();
            this.btnAssemblyColumnMoveDown = new System.Windows.Forms.Button();
            this.btnAssemblyColumnMoveUp = new System.Windows.Forms.Button();
            this.tPageBaseSubassemblies = new System.Windows.Forms.TabPage();
            this.gbSubassemblies = new System.Windows.Forms.GroupBox();
            this.btnBaseSubassemblyColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnBaseSubassemblyColumnMoveTop = new System.Windows.Forms.Button();
            this.cbBaseSubassemblyListContent = new System.Windows.Forms.ComboBox();
            this.btnBaseSubassemblyColumnClearAll = new System.Windows.Forms.Button();
            this.btnBaseSubassemblyColumnCheckAll = new System.Windows.Forms.Button();
            this.lvBaseSubassemblyColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.btnBaseSubassemblyColumnMoveDown = new System.Windows.Forms.Button();
            this.btnBaseSubassemblyColumnMoveUp = new System.Windows.Forms.Button();
            this.tPageCorridors = new System.Windows.Forms.TabPage();
            this.gbCorridors = new System.Windows.Forms.GroupBox();
            this.btnCorridorColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnCorridorColumnMoveTop = new System.Windows.Forms.Button();
            this.cbCorridorListContent = new System.Windows.Forms.ComboBox();
            this.btnCorridorColumnClearAll = new System.Windows.Forms.Button();
            this.btnCorridorColumnCheckAll = new System.Windows.Forms.Button();
            this.btnCorridorColumnMoveDown = new System.Windows.Forms.Button();
            this.btnCorridorColumnMoveUp = new System.Windows.Forms.Button();
            this.lvCorridorColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.tPagePointGroups = new System.Windows.Forms.TabPage();
            this.gbPointGroups = new System.Windows.Forms.GroupBox();
            this.btnPointGroupColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnPointGroupColumnMoveTop = new System.Windows.Forms.Button();
            this.cbPointGroupListContent = new System.Windows.Forms.ComboBox();
            this.btnPointGroupColumnClearAll = new System.Windows.Forms.Button();
            this.btnPointGroupColumnCheckAll = new System.Windows.Forms.Button();
            this.btnPointGroupColumnMoveUp = new System.Windows.Forms.Button();
            this.btnPointGroupColumnMoveDown = new System.Windows.Forms.Button();
            this.lvPointGroupColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.tPageSurfaces = new System.Windows.Forms.TabPage();
            this.gbSurfaces = new System.Windows.Forms.GroupBox();
            this.btnSurfaceColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnSurfaceColumnMoveTop = new System.Windows.Forms.Button();
            this.cbSurfaceListContent = new System.Windows.Forms.ComboBox();
            this.btnSurfaceColumnClearAll = new System.Windows.Forms.Button();
            this.btnSurfaceColumnCheckAll = new System.Windows.Forms.Button();
            this.btnSurfaceColumnMoveDown = new System.Windows.Forms.Button();
            this.lvSurfaceColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.btnSurfaceColumnMoveUp = new System.Windows.Forms.Button();
            this.tPageFeatureLines = new System.Windows.Forms.TabPage();
            this.gbSiteFeaturelines = new System.Windows.Forms.GroupBox();
            this.btnFeatureLineColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnFeatureLineColumnMoveTop = new System.Windows.Forms.Button();
            this.cbFeatureLineListContent = new System.Windows.Forms.ComboBox();
            this.btnFeatureLineColumnClearAll = new System.Windows.Forms.Button();
            this.btnFeatureLineColumnCheckAll = new System.Windows.Forms.Button();
            this.btnFeatureLineColumnMoveDown = new System.Windows.Forms.Button();
            this.btnFeatureLineColumnMoveUp = new System.Windows.Forms.Button();
            this.lvFeatureLinesColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.tPageParcels = new System.Windows.Forms.TabPage();
            this.gbParcels = new System.Windows.Forms.GroupBox();
            this.btnParcelColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnParcelColumnMoveTop = new System.Windows.Forms.Button();
            this.cbParcelListContent = new System.Windows.Forms.ComboBox();
            this.btnParcelColumnClearAll = new System.Windows.Forms.Button();
            this.btnParcelColumnCheckAll = new System.Windows.Forms.Button();
            this.btnParcelColumnMoveDown = new System.Windows.Forms.Button();
            this.btnParcelColumnMoveUp = new System.Windows.Forms.Button();
            this.lvParcelsColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tPageCatchments = new System.Windows.Forms.TabPage();
            this.gbCatchments = new System.Windows.Forms.GroupBox();
            this.btnCatchmentColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnCatchmentColumnMoveTop = new System.Windows.Forms.Button();
            this.cbCatchmentListContent = new System.Windows.Forms.ComboBox();
            this.btnCatchmentColumnClearAll = new System.Windows.Forms.Button();
            this.btnCatchmentColumnCheckAll = new System.Windows.Forms.Button();
            this.btnCatchmentColumnMoveDown = new System.Windows.Forms.Button();
            this.btnCatchmentColumnMoveUp = new System.Windows.Forms.Button();
            this.lvCatchmentsColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.tPagePipeNetworks = new System.Windows.Forms.TabPage();
            this.gbPipeRunInterval = new System.Windows.Forms.GroupBox();
            this.nmPipeRunInterval = new System.Windows.Forms.NumericUpDown();
            this.lbPipeRunInterval = new System.Windows.Forms.Label();
            this.gbNetworks = new System.Windows.Forms.GroupBox();
            this.btnNetworkColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnNetworkColumnMoveTop = new System.Windows.Forms.Button();
            this.cbNetworkListContent = new System.Windows.Forms.ComboBox();
            this.btnNetworkColumnClearAll = new System.Windows.Forms.Button();
            this.btnNetworkColumnCheckAll = new System.Windows.Forms.Button();
            this.lvNetworkColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.btnNetworkColumnMoveDown = new System.Windows.Forms.Button();
            this.btnNetworkColumnMoveUp = new System.Windows.Forms.Button();
            this.tPagePressureNetworks = new System.Windows.Forms.TabPage();
            this.gbPressurePipeRunInterval = new System.Windows.Forms.GroupBox();
            this.nmPressurePipeRunInterval = new System.Windows.Forms.NumericUpDown();
            this.lbPressurePipeRunInterval = new System.Windows.Forms.Label();
            this.gbPressureNetworks = new System.Windows.Forms.GroupBox();
            this.btnPressureColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnPressureColumnMoveTop = new System.Windows.Forms.Button();
            this.cbPressureListContent = new System.Windows.Forms.ComboBox();
            this.btnPressureColumnClearAll = new System.Windows.Forms.Button();
            this.btnPressureColumnCheckAll = new System.Windows.Forms.Button();
            this.lvPressureColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.btnPressureColumnMoveDown = new System.Windows.Forms.Button();
            this.btnPressureColumnMoveUp = new System.Windows.Forms.Button();
            this.tPageSampleLineGroups = new System.Windows.Forms.TabPage();
            this.gbSampleLineGroups = new System.Windows.Forms.GroupBox();
            this.btnSampleLineGroupColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnSampleLineGroupColumnMoveTop = new System.Windows.Forms.Button();
            this.cbSampleLineGroupListContent = new System.Windows.Forms.ComboBox();
            this.btnSampleLineGroupColumnClearAll = new System.Windows.Forms.Button();
            this.btnSampleLineGroupColumnCheckAll = new System.Windows.Forms.Button();
            this.btnSampleLineGroupColumnMoveDown = new System.Windows.Forms.Button();
            this.lvSampleLineGroupColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
            this.btnSampleLineGroupColumnMoveUp = new System.Windows.Forms.Button();
            this.tPageBlocks = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBlockTableColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnBlockTableColumnMoveTop = new System.Windows.Forms.Button();
            this.cbBlockListContent = new System.Windows.Forms.ComboBox();
            this.btnBlockTableColumnClearAll = new System.Windows.Forms.Button();
            this.btnBlockTableColumnCheckAll = new System.Windows.Forms.Button();
            this.btnBlockTableColumnMoveDown = new System.Windows.Forms.Button();
            this.lvBlockTableColumnChooser = new System.Windows.Forms.ListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.btnBlockTableColumnMoveUp = new System.Windows.Forms.Button();
            this.tPagePropertySetDefs = new System.Windows.Forms.TabPage();
            this.gbPropSetDefs = new System.Windows.Forms.GroupBox();
            this.btnPropSetDefColumnMoveBottom = new System.Windows.Forms.Button();
            this.btnPropSetDefColumnMoveTop = new System.Windows.Forms.Button();
            this.cbPropSetDefListContent = new System.Windows.Forms.ComboBox();
            this.btnPropSetDefColumnClearAll = new System.Windows.Forms.Button();
            this.btnPropSetDefColumnCheckAll = new System.Windows.Forms.Button();
            this.btnPropSetDefColumnMoveDown = new System.Windows.Forms.Button();
            this.lvPropSetDefColumnOrder = new System.Windows.Forms.ListView();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.btnPropSetDefColumnMoveUp = new System.Windows.Forms.Button();
            this.tPageUnits = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbSpeedOptions = new System.Windows.Forms.GroupBox();
            this.lbSpeedDecimalPlaces = new System.Windows.Forms.Label();
            this.cbSpeedType = new System.Windows.Forms.ComboBox();
            this.nmSpeedDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbSpeedOptions = new System.Windows.Forms.Label();
            this.tCtrlGeneralOptions = new System.Windows.Forms.TabControl();
            this.tPageGeneralLabels = new System.Windows.Forms.TabPage();
            this.lvGenericCodes = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.rbRawStations = new System.Windows.Forms.RadioButton();
            this.rbFormattedStations = new System.Windows.Forms.RadioButton();
            this.nmStationPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbStationPlaces = new System.Windows.Forms.Label();
            this.gbGeneralSlopeOptions = new System.Windows.Forms.GroupBox();
            this.lbPercentPlaces = new System.Windows.Forms.Label();
            this.cbSlopeType = new System.Windows.Forms.ComboBox();
            this.nmPercentPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbSlopeUnits = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rbGrads = new System.Windows.Forms.RadioButton();
            this.cbAzimuthType = new System.Windows.Forms.ComboBox();
            this.rbDecDegrees = new System.Windows.Forms.RadioButton();
            this.rbDegMinSecs = new System.Windows.Forms.RadioButton();
            this.nmBearingPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbBearingPlaces = new System.Windows.Forms.Label();
            this.gbGeneralOptions = new System.Windows.Forms.GroupBox();
            this.lbVolumeDecimalPlaces = new System.Windows.Forms.Label();
            this.lbAreaDecimalPlaces = new System.Windows.Forms.Label();
            this.nmVolumeDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.nmAreaDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.nmElevationPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbElevationPlaces = new System.Windows.Forms.Label();
            this.nmDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbDecimalPlaces = new System.Windows.Forms.Label();
            this.gbContentOptions = new System.Windows.Forms.GroupBox();
            this.nmTruncateDesc = new System.Windows.Forms.NumericUpDown();
            this.lbTruncateDesc = new System.Windows.Forms.Label();
            this.myDataGridViewsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnResetLayoutStyle = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.myAlignmentsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myCorridorsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myPointGroupsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mySurfacesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myFeatureLineMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myPipeNetworksMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mySampleLineGroupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myPropSetDefMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myAssembliesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myBlockTableMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttOptions = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewLayoutStyle = new System.Windows.Forms.ToolStripButton();
            this.btnOpenLayoutStyle = new System.Windows.Forms.ToolStripButton();
            this.btnSaveLayoutStyle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.myParcelMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myCatchmentMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myProfileCodesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myAlignmentCodesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lvCantCodesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myGenericCodesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myPressureNetworksMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.baseSubassembliesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tCtrlLayoutOptions.SuspendLayout();
            this.tPageAlignments.SuspendLayout();
            this.tCtrlAlignmentOptions.SuspendLayout();
            this.tPageInterval.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnAlignmentIntRight.SuspendLayout();
            this.gbSampleLineFilterOptions.SuspendLayout();
            this.pnAlignmentIntCenter.SuspendLayout();
            this.pnAlignmentIntLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalSpirals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalCurves)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalTangents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmProfileIntervalCurves)).BeginInit();
            this.tPageAlignmentCodes.SuspendLayout();
            this.tPageProfileCodes.SuspendLayout();
            this.tPageRailOptions.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbCantOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmCantPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmCantGradientDecimalPlaces)).BeginInit();
            this.gbAlignments.SuspendLayout();
            this.tPageAssemblies.SuspendLayout();
            this.gbAssemblies.SuspendLayout();
            this.tPageBaseSubassemblies.SuspendLayout();
            this.gbSubassemblies.SuspendLayout();
            this.tPageCorridors.SuspendLayout();
            this.gbCorridors.SuspendLayout();
            this.tPagePointGroups.SuspendLayout();
            this.gbPointGroups.SuspendLayout();
            this.tPageSurfaces.SuspendLayout();
            this.gbSurfaces.SuspendLayout();
            this.tPageFeatureLines.SuspendLayout();
            this.gbSiteFeaturelines.SuspendLayout();
            this.tPageParcels.SuspendLayout();
            this.gbParcels.SuspendLayout();
            this.tPageCatchments.SuspendLayout();
            this.gbCatchments.SuspendLayout();
            this.tPagePipeNetworks.SuspendLayout();
            this.gbPipeRunInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmPipeRunInterval)).BeginInit();
            this.gbNetworks.SuspendLayout();
            this.tPagePressureNetworks.SuspendLayout();
            this.gbPressurePipeRunInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmPressurePipeRunInterval)).BeginInit();
            this.gbPressureNetworks.SuspendLayout();
            this.tPageSampleLineGroups.SuspendLayout();
            this.gbSampleLineGroups.SuspendLayout();
            this.tPageBlocks.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tPagePropertySetDefs.SuspendLayout();
            this.gbPropSetDefs.SuspendLayout();
            this.tPageUnits.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbSpeedOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmSpeedDecimalPlaces)).BeginInit();
            this.tCtrlGeneralOptions.SuspendLayout();
            this.tPageGeneralLabels.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmStationPlaces)).BeginInit();
            this.gbGeneralSlopeOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmPercentPlaces)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmBearingPlaces)).BeginInit();
            this.gbGeneralOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmVolumeDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmAreaDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmElevationPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmDecimalPlaces)).BeginInit();
            this.gbContentOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmTruncateDesc)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tCtrlLayoutOptions
            // 
            this.tCtrlLayoutOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tCtrlLayoutOptions.Controls.Add(this.tPageAlignments);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageAssemblies);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageBaseSubassemblies);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageCorridors);
            this.tCtrlLayoutOptions.Controls.Add(this.tPagePointGroups);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageSurfaces);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageFeatureLines);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageParcels);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageCatchments);
            this.tCtrlLayoutOptions.Controls.Add(this.tPagePipeNetworks);
            this.tCtrlLayoutOptions.Controls.Add(this.tPagePressureNetworks);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageSampleLineGroups);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageBlocks);
            this.tCtrlLayoutOptions.Controls.Add(this.tPagePropertySetDefs);
            this.tCtrlLayoutOptions.Controls.Add(this.tPageUnits);
            this.tCtrlLayoutOptions.ImageList = this.imageList16;
            this.tCtrlLayoutOptions.Location = new System.Drawing.Point(11, 27);
            this.tCtrlLayoutOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlLayoutOptions.Name = "tCtrlLayoutOptions";
            this.tCtrlLayoutOptions.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlLayoutOptions.SelectedIndex = 0;
            this.tCtrlLayoutOptions.ShowToolTips = true;
            this.tCtrlLayoutOptions.Size = new System.Drawing.Size(825, 476);
            this.tCtrlLayoutOptions.TabIndex = 0;
            // 
            // tPageAlignments
            // 
            this.tPageAlignments.Controls.Add(this.tCtrlAlignmentOptions);
            this.tPageAlignments.Controls.Add(this.gbAlignments);
            this.tPageAlignments.ImageIndex = 1;
            this.tPageAlignments.Location = new System.Drawing.Point(4, 25);
            this.tPageAlignments.Margin = new System.Windows.Forms.Padding(2);
            this.tPageAlignments.Name = "tPageAlignments";
            this.tPageAlignments.Padding = new System.Windows.Forms.Padding(2);
            this.tPageAlignments.Size = new System.Drawing.Size(817, 447);
            this.tPageAlignments.TabIndex = 3;
            this.tPageAlignments.Text = "ALIGNMENTS";
            this.tPageAlignments.UseVisualStyleBackColor = true;
            // 
            // tCtrlAlignmentOptions
            // 
            this.tCtrlAlignmentOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tCtrlAlignmentOptions.Controls.Add(this.tPageInterval);
            this.tCtrlAlignmentOptions.Controls.Add(this.tPageAlignmentCodes);
            this.tCtrlAlignmentOptions.Controls.Add(this.tPageProfileCodes);
            this.tCtrlAlignmentOptions.Controls.Add(this.tPageRailOptions);
            this.tCtrlAlignmentOptions.ImageList = this.imageList16;
            this.tCtrlAlignmentOptions.Location = new System.Drawing.Point(2, 246);
            this.tCtrlAlignmentOptions.Margin = new System.Windows.Forms.Padding(2);
            this.tCtrlAlignmentOptions.Name = "tCtrlAlignmentOptions";
            this.tCtrlAlignmentOptions.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlAlignmentOptions.SelectedIndex = 0;
            this.tCtrlAlignmentOptions.ShowToolTips = true;
            this.tCtrlAlignmentOptions.Size = new System.Drawing.Size(813, 197);
            this.tCtrlAlignmentOptions.TabIndex = 1;
            // 
            // tPageInterval
            // 
            this.tPageInterval.Controls.Add(this.tableLayoutPanel2);
            this.tPageInterval.ImageIndex = 15;
            this.tPageInterval.Location = new System.Drawing.Point(4, 25);
            this.tPageInterval.Margin = new System.Windows.Forms.Padding(2);
            this.tPageInterval.Name = "tPageInterval";
            this.tPageInterval.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tPageInterval.Size = new System.Drawing.Size(805, 168);
            this.tPageInterval.TabIndex = 0;
            this.tPageInterval.Text = "CALCULATED STATIONS OPTIONS";
            this.tPageInterval.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel2.Controls.Add(this.cbUseAlignmentIntervalLock, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnAlignmentIntRight, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnAlignmentIntCenter, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnAlignmentIntLeft, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(805, 165);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // cbUseAlignmentIntervalLock
            // 
            this.cbUseAlignmentIntervalLock.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbUseAlignmentIntervalLock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbUseAlignmentIntervalLock.Location = new System.Drawing.Point(257, 3);
            this.cbUseAlignmentIntervalLock.Name = "cbUseAlignmentIntervalLock";
            this.cbUseAlignmentIntervalLock.Size = new System.Drawing.Size(24, 22);
            this.cbUseAlignmentIntervalLock.TabIndex = 2;
            this.cbUseAlignmentIntervalLock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbUseAlignmentIntervalLock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbUseAlignmentIntervalLock.UseVisualStyleBackColor = true;
            this.cbUseAlignmentIntervalLock.CheckedChanged += new System.EventHandler(this.cbUseAlignmentIntervalLock_CheckedChanged);
            // 
            // pnAlignmentIntRight
            // 
            this.pnAlignmentIntRight.Controls.Add(this.gbSampleLineFilterOptions);
            this.pnAlignmentIntRight.Controls.Add(this.cbShowAlignmentTangentPoints);
            this.pnAlignmentIntRight.Controls.Add(this.cbShowProfileHighLowPoints);
            this.pnAlignmentIntRight.Controls.Add(this.cbShowProfileTangentPoints);
            this.pnAlignmentIntRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAlignmentIntRight.Location = new System.Drawing.Point(549, 0);
            this.pnAlignmentIntRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnAlignmentIntRight.Name = "pnAlignmentIntRight";
            this.pnAlignmentIntRight.Size = new System.Drawing.Size(256, 165);
            this.pnAlignmentIntRight.TabIndex = 3;
            // 
            // gbSampleLineFilterOptions
            // 
            this.gbSampleLineFilterOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSampleLineFilterOptions.Controls.Add(this.rbShowSampleLineStationsOnly);
            this.gbSampleLineFilterOptions.Controls.Add(this.rbAddSampleLineStations);
            this.gbSampleLineFilterOptions.Location = new System.Drawing.Point(2, 84);
            this.gbSampleLineFilterOptions.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.gbSampleLineFilterOptions.Name = "gbSampleLineFilterOptions";
            this.gbSampleLineFilterOptions.Size = new System.Drawing.Size(251, 78);
            this.gbSampleLineFilterOptions.TabIndex = 4;
            this.gbSampleLineFilterOptions.TabStop = false;
            this.gbSampleLineFilterOptions.Text = "SAMPLE LINE GROUP FILTER OPTIONS";
            // 
            // rbShowSampleLineStationsOnly
            // 
            this.rbShowSampleLineStationsOnly.AutoSize = true;
            this.rbShowSampleLineStationsOnly.Location = new System.Drawing.Point(6, 21);
            this.rbShowSampleLineStationsOnly.Name = "rbShowSampleLineStationsOnly";
            this.rbShowSampleLineStationsOnly.Size = new System.Drawing.Size(217, 17);
            this.rbShowSampleLineStationsOnly.TabIndex = 4;
            this.rbShowSampleLineStationsOnly.TabStop = true;
            this.rbShowSampleLineStationsOnly.Text = "OVERRIDE CALCULATED STATIONS LIST";
            this.rbShowSampleLineStationsOnly.UseVisualStyleBackColor = true;
            // 
            // rbAddSampleLineStations
            // 
            this.rbAddSampleLineStations.AutoSize = true;
            this.rbAddSampleLineStations.Location = new System.Drawing.Point(6, 44);
            this.rbAddSampleLineStations.Name = "rbAddSampleLineStations";
            this.rbAddSampleLineStations.Size = new System.Drawing.Size(203, 17);
            this.rbAddSampleLineStations.TabIndex = 3;
            this.rbAddSampleLineStations.TabStop = true;
            this.rbAddSampleLineStations.Text = "ADD TO CALCULATED STATIONS LIST";
            this.rbAddSampleLineStations.UseVisualStyleBackColor = true;
            // 
            // cbShowAlignmentTangentPoints
            // 
            this.cbShowAlignmentTangentPoints.AutoSize = true;
            this.cbShowAlignmentTangentPoints.Checked = true;
            this.cbShowAlignmentTangentPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowAlignmentTangentPoints.Location = new System.Drawing.Point(2, 5);
            this.cbShowAlignmentTangentPoints.Margin = new System.Windows.Forms.Padding(2, 2, 2, 7);
            this.cbShowAlignmentTangentPoints.Name = "cbShowAlignmentTangentPoints";
            this.cbShowAlignmentTangentPoints.Size = new System.Drawing.Size(247, 17);
            this.cbShowAlignmentTangentPoints.TabIndex = 0;
            this.cbShowAlignmentTangentPoints.Text = "SHOW ALIGNMENT ENTITY TANGENT POINTS";
            this.cbShowAlignmentTangentPoints.UseVisualStyleBackColor = true;
            // 
            // cbShowProfileHighLowPoints
            // 
            this.cbShowProfileHighLowPoints.AutoSize = true;
            this.cbShowProfileHighLowPoints.Checked = true;
            this.cbShowProfileHighLowPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowProfileHighLowPoints.Location = new System.Drawing.Point(2, 57);
            this.cbShowProfileHighLowPoints.Margin = new System.Windows.Forms.Padding(2, 2, 2, 7);
            this.cbShowProfileHighLowPoints.Name = "cbShowProfileHighLowPoints";
            this.cbShowProfileHighLowPoints.Size = new System.Drawing.Size(204, 17);
            this.cbShowProfileHighLowPoints.TabIndex = 2;
            this.cbShowProfileHighLowPoints.Text = "SHOW PROFILE HIGH/LOW POINTS";
            this.cbShowProfileHighLowPoints.UseVisualStyleBackColor = true;
            // 
            // cbShowProfileTangentPoints
            // 
            this.cbShowProfileTangentPoints.AutoSize = true;
            this.cbShowProfileTangentPoints.Checked = true;
            this.cbShowProfileTangentPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowProfileTangentPoints.Location = new System.Drawing.Point(2, 31);
            this.cbShowProfileTangentPoints.Margin = new System.Windows.Forms.Padding(2, 2, 2, 7);
            this.cbShowProfileTangentPoints.Name = "cbShowProfileTangentPoints";
            this.cbShowProfileTangentPoints.Size = new System.Drawing.Size(229, 17);
            this.cbShowProfileTangentPoints.TabIndex = 1;
            this.cbShowProfileTangentPoints.Text = "SHOW PROFILE ENTITY TANGENT POINTS";
            this.cbShowProfileTangentPoints.UseVisualStyleBackColor = true;
            // 
            // pnAlignmentIntCenter
            // 
            this.pnAlignmentIntCenter.Controls.Add(this.cbUseLineInterval);
            this.pnAlignmentIntCenter.Controls.Add(this.cbUseCurveInterval);
            this.pnAlignmentIntCenter.Controls.Add(this.cbUseSpiralInterval);
            this.pnAlignmentIntCenter.Controls.Add(this.cbUseProfileCurveInterval);
            this.pnAlignmentIntCenter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAlignmentIntCenter.Location = new System.Drawing.Point(294, 0);
            this.pnAlignmentIntCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnAlignmentIntCenter.Name = "pnAlignmentIntCenter";
            this.pnAlignmentIntCenter.Size = new System.Drawing.Size(255, 165);
            this.pnAlignmentIntCenter.TabIndex = 1;
            // 
            // cbUseLineInterval
            // 
            this.cbUseLineInterval.AutoSize = true;
            this.cbUseLineInterval.Checked = true;
            this.cbUseLineInterval.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseLineInterval.Location = new System.Drawing.Point(2, 4);
            this.cbUseLineInterval.Margin = new System.Windows.Forms.Padding(2, 2, 2, 7);
            this.cbUseLineInterval.Name = "cbUseLineInterval";
            this.cbUseLineInterval.Size = new System.Drawing.Size(184, 17);
            this.cbUseLineInterval.TabIndex = 0;
            this.cbUseLineInterval.Text = "USE ALIGNMENT LINE INTERVAL";
            this.cbUseLineInterval.UseVisualStyleBackColor = true;
            this.cbUseLineInterval.CheckedChanged += new System.EventHandler(this.cbUseLineInterval_CheckedChanged);
            // 
            // cbUseCurveInterval
            // 
            this.cbUseCurveInterval.AutoSize = true;
            this.cbUseCurveInterval.Checked = true;
            this.cbUseCurveInterval.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseCurveInterval.Location = new System.Drawing.Point(2, 30);
            this.cbUseCurveInterval.Margin = new System.Windows.Forms.Padding(2, 2, 2, 7);
            this.cbUseCurveInterval.Name = "cbUseCurveInterval";
            this.cbUseCurveInterval.Size = new System.Drawing.Size(197, 17);
            this.cbUseCurveInterval.TabIndex = 1;
            this.cbUseCurveInterval.Text = "USE ALIGNMENT CURVE INTERVAL";
            this.cbUseCurveInterval.UseVisualStyleBackColor = true;
            this.cbUseCurveInterval.CheckedChanged += new System.EventHandler(this.cbUseCurveInterval_CheckedChanged);
            // 
            // cbUseSpiralInterval
            // 
            this.cbUseSpiralInterval.AutoSize = true;
            this.cbUseSpiralInterval.Checked = true;
            this.cbUseSpiralInterval.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseSpiralInterval.Location = new System.Drawing.Point(2, 56);
            this.cbUseSpiralInterval.Margin = new System.Windows.Forms.Padding(2, 2, 2, 7);
            this.cbUseSpiralInterval.Name = "cbUseSpiralInterval";
            this.cbUseSpiralInterval.Size = new System.Drawing.Size(196, 17);
            this.cbUseSpiralInterval.TabIndex = 2;
            this.cbUseSpiralInterval.Text = "USE ALIGNMENT SPIRAL INTERVAL";
            this.cbUseSpiralInterval.UseVisualStyleBackColor = true;
            this.cbUseSpiralInterval.CheckedChanged += new System.EventHandler(this.cbUseSpiralInterval_CheckedChanged);
            // 
            // cbUseProfileCurveInterval
            // 
            this.cbUseProfileCurveInterval.AutoSize = true;
            this.cbUseProfileCurveInterval.Checked = true;
            this.cbUseProfileCurveInterval.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseProfileCurveInterval.Location = new System.Drawing.Point(2, 95);
            this.cbUseProfileCurveInterval.Margin = new System.Windows.Forms.Padding(2, 2, 2, 7);
            this.cbUseProfileCurveInterval.Name = "cbUseProfileCurveInterval";
            this.cbUseProfileCurveInterval.Size = new System.Drawing.Size(179, 17);
            this.cbUseProfileCurveInterval.TabIndex = 3;
            this.cbUseProfileCurveInterval.Text = "USE PROFILE CURVE INTERVAL";
            this.cbUseProfileCurveInterval.UseVisualStyleBackColor = true;
            this.cbUseProfileCurveInterval.CheckedChanged += new System.EventHandler(this.cbUseProfileCurveInterval_CheckedChanged);
            // 
            // pnAlignmentIntLeft
            // 
            this.pnAlignmentIntLeft.Controls.Add(this.lbIntervalTangents);
            this.pnAlignmentIntLeft.Controls.Add(this.nmIntervalSpirals);
            this.pnAlignmentIntLeft.Controls.Add(this.nmIntervalCurves);
            this.pnAlignmentIntLeft.Controls.Add(this.nmIntervalTangents);
            this.pnAlignmentIntLeft.Controls.Add(this.lbIntervalSpirals);
            this.pnAlignmentIntLeft.Controls.Add(this.nmProfileIntervalCurves);
            this.pnAlignmentIntLeft.Controls.Add(this.lbProfileIntervalCurves);
            this.pnAlignmentIntLeft.Controls.Add(this.lbIntervalCurves);
            this.pnAlignmentIntLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAlignmentIntLeft.Location = new System.Drawing.Point(0, 0);
            this.pnAlignmentIntLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnAlignmentIntLeft.Name = "pnAlignmentIntLeft";
            this.pnAlignmentIntLeft.Size = new System.Drawing.Size(254, 165);
            this.pnAlignmentIntLeft.TabIndex = 0;
            // 
            // lbIntervalTangents
            // 
            this.lbIntervalTangents.AutoSize = true;
            this.lbIntervalTangents.Location = new System.Drawing.Point(2, 5);
            this.lbIntervalTangents.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbIntervalTangents.Name = "lbIntervalTangents";
            this.lbIntervalTangents.Size = new System.Drawing.Size(145, 13);
            this.lbIntervalTangents.TabIndex = 0;
            this.lbIntervalTangents.Text = "ALIGNMENT LINE INTERVAL:";
            // 
            // nmIntervalSpirals
            // 
            this.nmIntervalSpirals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmIntervalSpirals.DecimalPlaces = 1;
            this.nmIntervalSpirals.Location = new System.Drawing.Point(199, 55);
            this.nmIntervalSpirals.Margin = new System.Windows.Forms.Padding(2, 2, 16, 2);
            this.nmIntervalSpirals.Name = "nmIntervalSpirals";
            this.nmIntervalSpirals.Size = new System.Drawing.Size(55, 22);
            this.nmIntervalSpirals.TabIndex = 5;
            this.nmIntervalSpirals.ValueChanged += new System.EventHandler(this.nmIntervalSpirals_ValueChanged);
            this.nmIntervalSpirals.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmIntervalSpirals.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmIntervalSpirals.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmIntervalSpirals.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmIntervalCurves
            // 
            this.nmIntervalCurves.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmIntervalCurves.DecimalPlaces = 1;
            this.nmIntervalCurves.Location = new System.Drawing.Point(199, 29);
            this.nmIntervalCurves.Margin = new System.Windows.Forms.Padding(2, 2, 16, 2);
            this.nmIntervalCurves.Name = "nmIntervalCurves";
            this.nmIntervalCurves.Size = new System.Drawing.Size(55, 22);
            this.nmIntervalCurves.TabIndex = 3;
            this.nmIntervalCurves.ValueChanged += new System.EventHandler(this.nmIntervalCurves_ValueChanged);
            this.nmIntervalCurves.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmIntervalCurves.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmIntervalCurves.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmIntervalCurves.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmIntervalTangents
            // 
            this.nmIntervalTangents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmIntervalTangents.DecimalPlaces = 1;
            this.nmIntervalTangents.Location = new System.Drawing.Point(199, 3);
            this.nmIntervalTangents.Margin = new System.Windows.Forms.Padding(2);
            this.nmIntervalTangents.Name = "nmIntervalTangents";
            this.nmIntervalTangents.Size = new System.Drawing.Size(55, 22);
            this.nmIntervalTangents.TabIndex = 1;
            this.nmIntervalTangents.ValueChanged += new System.EventHandler(this.nmIntervalTangents_ValueChanged);
            this.nmIntervalTangents.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmIntervalTangents.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmIntervalTangents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmIntervalTangents.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbIntervalSpirals
            // 
            this.lbIntervalSpirals.AutoSize = true;
            this.lbIntervalSpirals.Location = new System.Drawing.Point(2, 57);
            this.lbIntervalSpirals.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbIntervalSpirals.Name = "lbIntervalSpirals";
            this.lbIntervalSpirals.Size = new System.Drawing.Size(157, 13);
            this.lbIntervalSpirals.TabIndex = 4;
            this.lbIntervalSpirals.Text = "ALIGNMENT SPIRAL INTERVAL:";
            // 
            // nmProfileIntervalCurves
            // 
            this.nmProfileIntervalCurves.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmProfileIntervalCurves.DecimalPlaces = 1;
            this.nmProfileIntervalCurves.Location = new System.Drawing.Point(199, 94);
            this.nmProfileIntervalCurves.Margin = new System.Windows.Forms.Padding(2, 15, 16, 3);
            this.nmProfileIntervalCurves.Name = "nmProfileIntervalCurves";
            this.nmProfileIntervalCurves.Size = new System.Drawing.Size(55, 22);
            this.nmProfileIntervalCurves.TabIndex = 7;
            this.nmProfileIntervalCurves.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmProfileIntervalCurves.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmProfileIntervalCurves.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmProfileIntervalCurves.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // lbProfileIntervalCurves
            // 
            this.lbProfileIntervalCurves.AutoSize = true;
            this.lbProfileIntervalCurves.Location = new System.Drawing.Point(2, 96);
            this.lbProfileIntervalCurves.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbProfileIntervalCurves.Name = "lbProfileIntervalCurves";
            this.lbProfileIntervalCurves.Size = new System.Drawing.Size(140, 13);
            this.lbProfileIntervalCurves.TabIndex = 6;
            this.lbProfileIntervalCurves.Text = "PROFILE CURVE INTERVAL:";
            // 
            // lbIntervalCurves
            // 
            this.lbIntervalCurves.AutoSize = true;
            this.lbIntervalCurves.Location = new System.Drawing.Point(2, 31);
            this.lbIntervalCurves.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbIntervalCurves.Name = "lbIntervalCurves";
            this.lbIntervalCurves.Size = new System.Drawing.Size(158, 13);
            this.lbIntervalCurves.TabIndex = 2;
            this.lbIntervalCurves.Text = "ALIGNMENT CURVE INTERVAL:";
            // 
            // tPageAlignmentCodes
            // 
            this.tPageAlignmentCodes.Controls.Add(this.lvAlignmentCodes);
            this.tPageAlignmentCodes.ImageIndex = 1;
            this.tPageAlignmentCodes.Location = new System.Drawing.Point(4, 26);
            this.tPageAlignmentCodes.Margin = new System.Windows.Forms.Padding(2);
            this.tPageAlignmentCodes.Name = "tPageAlignmentCodes";
            this.tPageAlignmentCodes.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tPageAlignmentCodes.Size = new System.Drawing.Size(805, 167);
            this.tPageAlignmentCodes.TabIndex = 1;
            this.tPageAlignmentCodes.Text = "ALIGNMENT LOCALISATION";
            this.tPageAlignmentCodes.UseVisualStyleBackColor = true;
            // 
            // lvAlignmentCodes
            // 
            this.lvAlignmentCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAlignmentCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvAlignmentCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader8});
            this.lvAlignmentCodes.FullRowSelect = true;
            this.lvAlignmentCodes.GridLines = true;
            this.lvAlignmentCodes.LabelEdit = true;
            this.lvAlignmentCodes.Location = new System.Drawing.Point(2, 5);
            this.lvAlignmentCodes.Margin = new System.Windows.Forms.Padding(2);
            this.lvAlignmentCodes.Name = "lvAlignmentCodes";
            this.lvAlignmentCodes.Size = new System.Drawing.Size(801, 160);
            this.lvAlignmentCodes.TabIndex = 0;
            this.lvAlignmentCodes.UseCompatibleStateImageBehavior = false;
            this.lvAlignmentCodes.View = System.Windows.Forms.View.Details;
            this.lvAlignmentCodes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvAlignmentCodes_MouseClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "LABEL";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
