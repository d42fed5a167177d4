namespace ObreRel.C3D.ProjectExplorer
{
    partial class PreferencesStyleForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            imageList_16 = new System.Windows.Forms.ImageList(components);
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnReset = new System.Windows.Forms.Button();
            tCtrlPreferences = new System.Windows.Forms.TabControl();
            tPageGeneral = new System.Windows.Forms.TabPage();
            gbCategories = new System.Windows.Forms.GroupBox();
            cbShowBaseSubassemblies = new System.Windows.Forms.CheckBox();
            cbShowPropertySetDefs = new System.Windows.Forms.CheckBox();
            cbShowCatchments = new System.Windows.Forms.CheckBox();
            cbShowPressureNetworks = new System.Windows.Forms.CheckBox();
            btnHideCategories = new System.Windows.Forms.Button();
            btnShowCategories = new System.Windows.Forms.Button();
            cbShowParcels = new System.Windows.Forms.CheckBox();
            cbShowSurfaces = new System.Windows.Forms.CheckBox();
            cbShowFeatureLines = new System.Windows.Forms.CheckBox();
            cbShowBlocks = new System.Windows.Forms.CheckBox();
            cbShowSampleLineGroups = new System.Windows.Forms.CheckBox();
            cbShowPipeNetworks = new System.Windows.Forms.CheckBox();
            cbShowPointGroups = new System.Windows.Forms.CheckBox();
            cbShowCorridors = new System.Windows.Forms.CheckBox();
            cbShowAssemblies = new System.Windows.Forms.CheckBox();
            cbShowAlignments = new System.Windows.Forms.CheckBox();
            gbAutoCADBlockOptions = new System.Windows.Forms.GroupBox();
            cbIgnoreUnreferencedBlocks = new System.Windows.Forms.CheckBox();
            gbFontOptions = new System.Windows.Forms.GroupBox();
            lbContextualHighlightColor = new System.Windows.Forms.Label();
            btnContextualHighlightColor = new System.Windows.Forms.Button();
            lblEditableValueHighlightColor = new System.Windows.Forms.Label();
            btnEditableValueHighlightColor = new System.Windows.Forms.Button();
            lbConstraintHighlightColor = new System.Windows.Forms.Label();
            btnConstraintHighlightColor = new System.Windows.Forms.Button();
            lbWarningHighlightColor = new System.Windows.Forms.Label();
            btnWarningHighlightColor = new System.Windows.Forms.Button();
            gbGeneralOptions = new System.Windows.Forms.GroupBox();
            cbPersistentUiLayoutStyle = new System.Windows.Forms.CheckBox();
            cbCategoryLabels = new System.Windows.Forms.CheckBox();
            cbAutoResizeColumns = new System.Windows.Forms.CheckBox();
            cbShowGridLines = new System.Windows.Forms.CheckBox();
            tPageAlignments = new System.Windows.Forms.TabPage();
            gbProfileView = new System.Windows.Forms.GroupBox();
            btnPvComparedObjectColor = new System.Windows.Forms.Button();
            lbPvComparedObjectColor = new System.Windows.Forms.Label();
            cbPvShowShading = new System.Windows.Forms.CheckBox();
            lbPvSurfaceShadingColor = new System.Windows.Forms.Label();
            btnPvSurfaceShadingColor = new System.Windows.Forms.Button();
            btnPvSecondaryOrdinatesColor = new System.Windows.Forms.Button();
            lbPvSecondaryOrdinatesColor = new System.Windows.Forms.Label();
            btnPvAlignmentOrdinatesColor = new System.Windows.Forms.Button();
            cbPvShowAlignmentOrds = new System.Windows.Forms.CheckBox();
            cbPvVerticalExaggeration = new System.Windows.Forms.ComboBox();
            lbPvVerticalExaggeration = new System.Windows.Forms.Label();
            nmPvGridIntervalX = new System.Windows.Forms.NumericUpDown();
            nmPvGridIntervalZ = new System.Windows.Forms.NumericUpDown();
            lbPvGridIntervalX = new System.Windows.Forms.Label();
            lbPvGridIntervalZ = new System.Windows.Forms.Label();
            lbPvTextColor = new System.Windows.Forms.Label();
            cbPvShowGrid = new System.Windows.Forms.CheckBox();
            cbPvShowProfileOrds = new System.Windows.Forms.CheckBox();
            btnPvTextColor = new System.Windows.Forms.Button();
            cbPvShowTicks = new System.Windows.Forms.CheckBox();
            cbPvShowText = new System.Windows.Forms.CheckBox();
            cbPvShowAxis = new System.Windows.Forms.CheckBox();
            lbPvTickLinesColor = new System.Windows.Forms.Label();
            lbPvHighlightSymbolColor = new System.Windows.Forms.Label();
            btnPvBackgroundColor = new System.Windows.Forms.Button();
            btnPvPrimaryProfileColor = new System.Windows.Forms.Button();
            lbPvAxisLineColor = new System.Windows.Forms.Label();
            btnPvPrimaryOrdinatesColor = new System.Windows.Forms.Button();
            lbPvGridLinesColor = new System.Windows.Forms.Label();
            btnPvSecondaryProfileColor = new System.Windows.Forms.Button();
            lbPvSecondaryProfileColor = new System.Windows.Forms.Label();
            btnPvGridLinesColor = new System.Windows.Forms.Button();
            lbPvPrimaryOrdinatesColor = new System.Windows.Forms.Label();
            btnPvAxisLineColor = new System.Windows.Forms.Button();
            lbPvPrimaryProfileColor = new System.Windows.Forms.Label();
            btnPvTickLinesColor = new System.Windows.Forms.Button();
            lbPvBackgroundColor = new System.Windows.Forms.Label();
            btnPvHighlightSymbolColor = new System.Windows.Forms.Button();
            lbPvAlignmentOrdinatesColor = new System.Windows.Forms.Label();
            tPageAssemblies = new System.Windows.Forms.TabPage();
            gbAssemblyView = new System.Windows.Forms.GroupBox();
            cbAvShowShading = new System.Windows.Forms.CheckBox();
            lbAvSecondaryShadingColor = new System.Windows.Forms.Label();
            btnAvSecondaryShadingColor = new System.Windows.Forms.Button();
            cbAvVerticalExaggeration = new System.Windows.Forms.ComboBox();
            lbAvVerticalExaggeration = new System.Windows.Forms.Label();
            nmAvGridIntervalX = new System.Windows.Forms.NumericUpDown();
            nmAvGridIntervalZ = new System.Windows.Forms.NumericUpDown();
            lbAvGridIntervalX = new System.Windows.Forms.Label();
            lbAvGridIntervalZ = new System.Windows.Forms.Label();
            lbAvTextColor = new System.Windows.Forms.Label();
            cbAvShowGrid = new System.Windows.Forms.CheckBox();
            cbAvShowIcon = new System.Windows.Forms.CheckBox();
            btnAvTextColor = new System.Windows.Forms.Button();
            cbAvShowTicks = new System.Windows.Forms.CheckBox();
            cbAvShowText = new System.Windows.Forms.CheckBox();
            cbAvShowAxis = new System.Windows.Forms.CheckBox();
            lbAvSecondaryPointsColor = new System.Windows.Forms.Label();
            lbAvPrimaryPointsColor = new System.Windows.Forms.Label();
            btnAvBackgroundColor = new System.Windows.Forms.Button();
            btnAvPrimarySectionColor = new System.Windows.Forms.Button();
            lbAvAxisLineColor = new System.Windows.Forms.Label();
            btnAvAssemblyIconColor = new System.Windows.Forms.Button();
            lbAvGridLinesColor = new System.Windows.Forms.Label();
            btnAvSecondarySectionColor = new System.Windows.Forms.Button();
            lbAvSecondarySectionColor = new System.Windows.Forms.Label();
            btnAvGridLinesColor = new System.Windows.Forms.Button();
            lbAvAssemblyIconColor = new System.Windows.Forms.Label();
            btnAvAxisLineColor = new System.Windows.Forms.Button();
            lbAvPrimarySectionColor = new System.Windows.Forms.Label();
            btnAvSecondaryPointsColor = new System.Windows.Forms.Button();
            lbAvBackgroundColor = new System.Windows.Forms.Label();
            btnAvPrimaryPointsColor = new System.Windows.Forms.Button();
            tPageBaseSubassemblies = new System.Windows.Forms.TabPage();
            gbSubassemblyView = new System.Windows.Forms.GroupBox();
            cbUvShowShading = new System.Windows.Forms.CheckBox();
            lbUvSecondaryShadingColor = new System.Windows.Forms.Label();
            btnUvSecondaryShadingColor = new System.Windows.Forms.Button();
            cbUvVerticalExaggeration = new System.Windows.Forms.ComboBox();
            lbUvVerticalExaggeration = new System.Windows.Forms.Label();
            nmUvGridIntervalX = new System.Windows.Forms.NumericUpDown();
            nmUvGridIntervalZ = new System.Windows.Forms.NumericUpDown();
            lbUvGridIntervalX = new System.Windows.Forms.Label();
            lbUvGridIntervalZ = new System.Windows.Forms.Label();
            lbUvTextColor = new System.Windows.Forms.Label();
            cbUvShowGrid = new System.Windows.Forms.CheckBox();
            cbUvShowIcon = new System.Windows.Forms.CheckBox();
            btnUvTextColor = new System.Windows.Forms.Button();
            cbUvShowTicks = new System.Windows.Forms.CheckBox();
            cbUvShowText = new System.Windows.Forms.CheckBox();
            cbUvShowAxis = new System.Windows.Forms.CheckBox();
            lbUvSecondaryPointsColor = new System.Windows.Forms.Label();
            lbUvPrimaryPointsColor = new System.Windows.Forms.Label();
            btnUvBackgroundColor = new System.Windows.Forms.Button();
            btnUvPrimaryLineColor = new System.Windows.Forms.Button();
            lbUvAxisLineColor = new System.Windows.Forms.Label();
            btnUvAssemblyIconColor = new System.Windows.Forms.Button();
            lbUvGridLinesColor = new System.Windows.Forms.Label();
            btnUvSecondaryLineColor = new System.Windows.Forms.Button();
            lbUvSecondarySectionColor = new System.Windows.Forms.Label();
            btnUvGridLinesColor = new System.Windows.Forms.Button();
            lbUvAssemblyIconColor = new System.Windows.Forms.Label();
            btnUvAxisLineColor = new System.Windows.Forms.Button();
            lbUvPrimarySectionColor = new System.Windows.Forms.Label();
            btnUvSecondaryPointsColor = new System.Windows.Forms.Button();
            lbUvBackgroundColor = new System.Windows.Forms.Label();
            btnUvPrimaryPointsColor = new System.Windows.Forms.Button();
            cbUvUseAssemblyContext = new System.Windows.Forms.CheckBox();
            tPageCorridors = new System.Windows.Forms.TabPage();
            gbCorridorView = new System.Windows.Forms.GroupBox();
            cbCvVerticalExaggeration = new System.Windows.Forms.ComboBox();
            lbCvVerticalExaggeration = new System.Windows.Forms.Label();
            nmCvGridIntervalX = new System.Windows.Forms.NumericUpDown();
            nmCvGridIntervalZ = new System.Windows.Forms.NumericUpDown();
            lbCvGridIntervalX = new System.Windows.Forms.Label();
            lbCvGridIntervalZ = new System.Windows.Forms.Label();
            lbCvTextColor = new System.Windows.Forms.Label();
            cbCvShowGrid = new System.Windows.Forms.CheckBox();
            cbCvShowShading = new System.Windows.Forms.CheckBox();
            btnCvTextColor = new System.Windows.Forms.Button();
            cbCvShowPoints = new System.Windows.Forms.CheckBox();
            cbCvShowText = new System.Windows.Forms.CheckBox();
            cbCvShowAxis = new System.Windows.Forms.CheckBox();
            lbCvTickLinesColor = new System.Windows.Forms.Label();
            lbCvComparedSurfaceColor = new System.Windows.Forms.Label();
            btnCvBackgroundColor = new System.Windows.Forms.Button();
            btnCvPrimarySectionColor = new System.Windows.Forms.Button();
            lbCvAxisLineColor = new System.Windows.Forms.Label();
            btnCvSecondaryShadingColor = new System.Windows.Forms.Button();
            lbCvGridLinesColor = new System.Windows.Forms.Label();
            btnCvSecondarySectionColor = new System.Windows.Forms.Button();
            lbCvSecondarySectionColor = new System.Windows.Forms.Label();
            btnCvGridLinesColor = new System.Windows.Forms.Button();
            lbCvSecondaryShadingColor = new System.Windows.Forms.Label();
            btnCvAxisLineColor = new System.Windows.Forms.Button();
            lbCvPrimarySectionColor = new System.Windows.Forms.Label();
            btnCvTickLinesColor = new System.Windows.Forms.Button();
            lbCvBackgroundColor = new System.Windows.Forms.Label();
            btnCvComparedSurfaceColor = new System.Windows.Forms.Button();
            tPageFeatureLines = new System.Windows.Forms.TabPage();
            gbFeatureLineView = new System.Windows.Forms.GroupBox();
            btnFvComparedObjectColor = new System.Windows.Forms.Button();
            lbFvComparedObjectColor = new System.Windows.Forms.Label();
            cbFvShowShading = new System.Windows.Forms.CheckBox();
            lbFvSurfaceShadingColor = new System.Windows.Forms.Label();
            btnFvSurfaceShadingColor = new System.Windows.Forms.Button();
            cbFvVerticalExaggeration = new System.Windows.Forms.ComboBox();
            lbFvVerticalExaggeration = new System.Windows.Forms.Label();
            nmFvGridIntervalX = new System.Windows.Forms.NumericUpDown();
            nmFvGridIntervalZ = new System.Windows.Forms.NumericUpDown();
            lbFvGridIntervalX = new System.Windows.Forms.Label();
            lbFvGridIntervalZ = new System.Windows.Forms.Label();
            lbFvTextColor = new System.Windows.Forms.Label();
            cbFvShowGrid = new System.Windows.Forms.CheckBox();
            cbFvShowProfileOrds = new System.Windows.Forms.CheckBox();
            btnFvTextColor = new System.Windows.Forms.Button();
            cbFvShowTicks = new System.Windows.Forms.CheckBox();
            cbFvShowText = new System.Windows.Forms.CheckBox();
            cbFvShowAxis = new System.Windows.Forms.CheckBox();
            lbFvTickLinesColor = new System.Windows.Forms.Label();
            lbFvHighlightSymbolColor = new System.Windows.Forms.Label();
            btnFvBackgroundColor = new System.Windows.Forms.Button();
            btnFvPrimaryProfileColor = new System.Windows.Forms.Button();
            lbFvAxisLineColor = new System.Windows.Forms.Label();
            btnFvPrimaryOrdinatesColor = new System.Windows.Forms.Button();
            lbFvGridLinesColor = new System.Windows.Forms.Label();
            btnFvGridLinesColor = new System.Windows.Forms.Button();
            lbFvPrimaryOrdinatesColor = new System.Windows.Forms.Label();
            btnFvAxisLineColor = new System.Windows.Forms.Button();
            lbFvPrimaryProfileColor = new System.Windows.Forms.Label();
            btnFvTickLinesColor = new System.Windows.Forms.Button();
            lbFvBackgroundColor = new System.Windows.Forms.Label();
            btnFvHighlightSymbolColor = new System.Windows.Forms.Button();
            tPagePipeNetworks = new System.Windows.Forms.TabPage();
            gbNetworkView = new System.Windows.Forms.GroupBox();
            lbNvHighlightSymbolColor = new System.Windows.Forms.Label();
            btnNvHighlightSymbolColor = new System.Windows.Forms.Button();
            lbNvComparedSurfaceColor = new System.Windows.Forms.Label();
            btnNvComparedSurfaceColor = new System.Windows.Forms.Button();
            cbLockPipeNetworkView = new System.Windows.Forms.CheckBox();
            cbNvVerticalExaggeration = new System.Windows.Forms.ComboBox();
            lbNvVerticalExaggeration = new System.Windows.Forms.Label();
            nmNvGridIntervalX = new System.Windows.Forms.NumericUpDown();
            nmNvGridIntervalZ = new System.Windows.Forms.NumericUpDown();
            lbNvGridIntervalX = new System.Windows.Forms.Label();
            lbNvGridIntervalZ = new System.Windows.Forms.Label();
            lbNvTextColor = new System.Windows.Forms.Label();
            cbNvShowGrid = new System.Windows.Forms.CheckBox();
            cbNvShowGradient = new System.Windows.Forms.CheckBox();
            btnNvTextColor = new System.Windows.Forms.Button();
            cbNvShowTicks = new System.Windows.Forms.CheckBox();
            cbNvShowText = new System.Windows.Forms.CheckBox();
            cbNvShowAxis = new System.Windows.Forms.CheckBox();
            lbNvCenterlinesColor = new System.Windows.Forms.Label();
            lbNvReferenceSurfaceColor = new System.Windows.Forms.Label();
            btnNvBackgroundColor = new System.Windows.Forms.Button();
            btnNvPrimaryPartColor = new System.Windows.Forms.Button();
            lbNvAxisLineColor = new System.Windows.Forms.Label();
            btnNvCoverZoneColor = new System.Windows.Forms.Button();
            lbNvGridLinesColor = new System.Windows.Forms.Label();
            btnNvSecondaryPartColor = new System.Windows.Forms.Button();
            lbNvSecondaryPartColor = new System.Windows.Forms.Label();
            btnNvGridLinesColor = new System.Windows.Forms.Button();
            lbNvCoverZoneFillColor = new System.Windows.Forms.Label();
            btnNvAxisLineColor = new System.Windows.Forms.Button();
            lbNvPrimaryPartColor = new System.Windows.Forms.Label();
            btnNvCentrelinesColor = new System.Windows.Forms.Button();
            lbNvBackgroundColor = new System.Windows.Forms.Label();
            btnNvReferenceSurfaceColor = new System.Windows.Forms.Button();
            tPagePressureNetworks = new System.Windows.Forms.TabPage();
            gbPressureNetworkView = new System.Windows.Forms.GroupBox();
            btnRvPipeRunProfileColor = new System.Windows.Forms.Button();
            cbRvShowPipeRunProfile = new System.Windows.Forms.CheckBox();
            lbRvPipeRunProfileColor = new System.Windows.Forms.Label();
            lbRvHighlightSymbolColor = new System.Windows.Forms.Label();
            btnRvHighlightSymbolColor = new System.Windows.Forms.Button();
            lbRvComparedSurfaceColor = new System.Windows.Forms.Label();
            btnRvComparedSurfaceColor = new System.Windows.Forms.Button();
            cbRvVerticalExaggeration = new System.Windows.Forms.ComboBox();
            lbRvVerticalExaggeration = new System.Windows.Forms.Label();
            nmRvGridIntervalX = new System.Windows.Forms.NumericUpDown();
            nmRvGridIntervalZ = new System.Windows.Forms.NumericUpDown();
            lbRvGridIntervalX = new System.Windows.Forms.Label();
            lbRvGridIntervalZ = new System.Windows.Forms.Label();
            lbRvTextColor = new System.Windows.Forms.Label();
            cbRvShowGrid = new System.Windows.Forms.CheckBox();
            cbRvShowReferenceProfile = new System.Windows.Forms.CheckBox();
            btnRvTextColor = new System.Windows.Forms.Button();
            cbRvShowTicks = new System.Windows.Forms.CheckBox();
            cbRvShowText = new System.Windows.Forms.CheckBox();
            cbRvShowAxis = new System.Windows.Forms.CheckBox();
            lbRvCenterlinesColor = new System.Windows.Forms.Label();
            lbRvReferenceSurfaceColor = new System.Windows.Forms.Label();
            btnRvBackgroundColor = new System.Windows.Forms.Button();
            btnRvPrimaryPartColor = new System.Windows.Forms.Button();
            lbRvAxisLineColor = new System.Windows.Forms.Label();
            btnRvReferenceProfileColor = new System.Windows.Forms.Button();
            lbRvGridLinesColor = new System.Windows.Forms.Label();
            btnRvSecondaryPartColor = new System.Windows.Forms.Button();
            lbRvSecondaryPartColor = new System.Windows.Forms.Label();
            btnRvGridLinesColor = new System.Windows.Forms.Button();
            lbRvReferenceProfileColor = new System.Windows.Forms.Label();
            btnRvAxisLineColor = new System.Windows.Forms.Button();
            lbRvPrimaryPartColor = new System.Windows.Forms.Label();
            btnRvCentrelinesColor = new System.Windows.Forms.Button();
            lbRvBackgroundColor = new System.Windows.Forms.Label();
            btnRvReferenceSurfaceColor = new System.Windows.Forms.Button();
            tPageSampleLineGroups = new System.Windows.Forms.TabPage();
            gbSectionView = new System.Windows.Forms.GroupBox();
            lbSvComparedSurfaceColor = new System.Windows.Forms.Label();
            btnSvComparedSurfaceColor = new System.Windows.Forms.Button();
            cbSvShowShading = new System.Windows.Forms.CheckBox();
            lbSvShadingColor = new System.Windows.Forms.Label();
            btnSvShadingColor = new System.Windows.Forms.Button();
            cbSvVerticalExaggeration = new System.Windows.Forms.ComboBox();
            lbSvVerticalExaggeration = new System.Windows.Forms.Label();
            nmSvGridIntervalX = new System.Windows.Forms.NumericUpDown();
            nmSvGridIntervalZ = new System.Windows.Forms.NumericUpDown();
            lbSvGridIntervalX = new System.Windows.Forms.Label();
            lbSvGridIntervalZ = new System.Windows.Forms.Label();
            lbSvTextColor = new System.Windows.Forms.Label();
            cbSvShowGrid = new System.Windows.Forms.CheckBox();
            cbSvShowOrds = new System.Windows.Forms.CheckBox();
            btnSvTextColor = new System.Windows.Forms.Button();
            cbSvShowTicks = new System.Windows.Forms.CheckBox();
            cbSvShowText = new System.Windows.Forms.CheckBox();
            cbSvShowAxis = new System.Windows.Forms.CheckBox();
            lbSvTickLinesColor = new System.Windows.Forms.Label();
            lbSvHighlightSymbolColor = new System.Windows.Forms.Label();
            btnSvBackgroundColor = new System.Windows.Forms.Button();
            btnSvPrimarySectionColor = new System.Windows.Forms.Button();
            lbSvAxisLineColor = new System.Windows.Forms.Label();
            btnSvPrimaryOrdinatesColor = new System.Windows.Forms.Button();
            lbSvGridLinesColor = new System.Windows.Forms.Label();
            btnSvSecondarySectionColor = new System.Windows.Forms.Button();
            lbSvSecondarySectionColor = new System.Windows.Forms.Label();
            btnSvGridLinesColor = new System.Windows.Forms.Button();
            lbSvPrimaryOrdinatesColor = new System.Windows.Forms.Label();
            btnSvAxisLineColor = new System.Windows.Forms.Button();
            lbSvPrimarySectionColor = new System.Windows.Forms.Label();
            btnSvTickLinesColor = new System.Windows.Forms.Button();
            lbSvBackgroundColor = new System.Windows.Forms.Label();
            btnSvHighlightSymbolColor = new System.Windows.Forms.Button();
            tPageReports = new System.Windows.Forms.TabPage();
            tplReportOptions = new System.Windows.Forms.TableLayoutPanel();
            gbReportVersionOptions = new System.Windows.Forms.GroupBox();
            cbReportIncrement = new System.Windows.Forms.ComboBox();
            lbReportIncrement = new System.Windows.Forms.Label();
            gbQuickTableSettings = new System.Windows.Forms.GroupBox();
            cbQuickTableTitleCellTextTemplate = new System.Windows.Forms.ComboBox();
            cbPersistentQuickTableStyle = new System.Windows.Forms.CheckBox();
            lbQuickTableTitleCellTextTemplate = new System.Windows.Forms.Label();
            gbQuickReportSettings = new System.Windows.Forms.GroupBox();
            cbQuickReportTitleCellTextTemplate = new System.Windows.Forms.ComboBox();
            cbQuickReportFileNameTemplate = new System.Windows.Forms.ComboBox();
            lbQuickReportTitleCellTextTemplate = new System.Windows.Forms.Label();
            cbQuickReportFileType = new System.Windows.Forms.ComboBox();
            cbPersistentQuickReportStyle = new System.Windows.Forms.CheckBox();
            lbQuickReportOutputFileName = new System.Windows.Forms.Label();
            lbQuickReportOutputFileType = new System.Windows.Forms.Label();
            gbObjectSetSettings = new System.Windows.Forms.GroupBox();
            btnEditGlobalReportStyle = new System.Windows.Forms.Button();
            cbObjectSetFileNameTemplate = new System.Windows.Forms.ComboBox();
            btnEditGlobalTableStyle = new System.Windows.Forms.Button();
            cbObjectSetTitleCellTextTemplate = new System.Windows.Forms.ComboBox();
            cbObjectSetAction = new System.Windows.Forms.ComboBox();
            lbObjectSetOutputFileType = new System.Windows.Forms.Label();
            lbObjectSetTitleCellText = new System.Windows.Forms.Label();
            lbObjectSetOutputFileName = new System.Windows.Forms.Label();
            cbPersistentGlobalTableStyle = new System.Windows.Forms.CheckBox();
            cbPersistentGlobalReportStyle = new System.Windows.Forms.CheckBox();
            btnHelp = new System.Windows.Forms.Button();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnNewPreferencesFile = new System.Windows.Forms.ToolStripButton();
            btnOpenPreferencesFile = new System.Windows.Forms.ToolStripButton();
            btnSavePreferencesFile = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tCtrlPreferences.SuspendLayout();
            tPageGeneral.SuspendLayout();
            gbCategories.SuspendLayout();
            gbAutoCADBlockOptions.SuspendLayout();
            gbFontOptions.SuspendLayout();
            gbGeneralOptions.SuspendLayout();
            tPageAlignments.SuspendLayout();
            gbProfileView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmPvGridIntervalX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmPvGridIntervalZ).BeginInit();
            tPageAssemblies.SuspendLayout();
            gbAssemblyView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmAvGridIntervalX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmAvGridIntervalZ).BeginInit();
            tPageBaseSubassemblies.SuspendLayout();
            gbSubassemblyView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmUvGridIntervalX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmUvGridIntervalZ).BeginInit();
            tPageCorridors.SuspendLayout();
            gbCorridorView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmCvGridIntervalX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmCvGridIntervalZ).BeginInit();
            tPageFeatureLines.SuspendLayout();
            gbFeatureLineView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmFvGridIntervalX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmFvGridIntervalZ).BeginInit();
            tPagePipeNetworks.SuspendLayout();
            gbNetworkView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmNvGridIntervalX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmNvGridIntervalZ).BeginInit();
            tPagePressureNetworks.SuspendLayout();
            gbPressureNetworkView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmRvGridIntervalX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmRvGridIntervalZ).BeginInit();
            tPageSampleLineGroups.SuspendLayout();
            gbSectionView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nmSvGridIntervalX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmSvGridIntervalZ).BeginInit();
            tPageReports.SuspendLayout();
            tplReportOptions.SuspendLayout();
            gbReportVersionOptions.SuspendLayout();
            gbQuickTableSettings.SuspendLayout();
            gbQuickReportSettings.SuspendLayout();
            gbObjectSetSettings.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // imageList_16
            // 
            imageList_16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList_16.ImageSize = new System.Drawing.Size(16, 16);
            imageList_16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(505, 547);
            btnOk.Margin = new System.Windows.Forms.Padding(2);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(589, 547);
            btnCancel.Margin = new System.Windows.Forms.Padding(2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "CANCEL";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnReset.Location = new System.Drawing.Point(11, 547);
            btnReset.Margin = new System.Windows.Forms.Padding(2);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(120, 23);
            btnReset.TabIndex = 0;
            btnReset.Text = "RESTORE DEFAULTS";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // tCtrlPreferences
            // 
            tCtrlPreferences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tCtrlPreferences.Controls.Add(tPageGeneral);
            tCtrlPreferences.Controls.Add(tPageAlignments);
            tCtrlPreferences.Controls.Add(tPageAssemblies);
            tCtrlPreferences.Controls.Add(tPageBaseSubassemblies);
            tCtrlPreferences.Controls.Add(tPageCorridors);
            tCtrlPreferences.Controls.Add(tPageFeatureLines);
            tCtrlPreferences.Controls.Add(tPagePipeNetworks);
            tCtrlPreferences.Controls.Add(tPagePressureNetworks);
            tCtrlPreferences.Controls.Add(tPageSampleLineGroups);
            tCtrlPreferences.Controls.Add(tPageReports);
            tCtrlPreferences.ImageList = imageList_16;
            tCtrlPreferences.Location = new System.Drawing.Point(11, 27);
            tCtrlPreferences.Margin = new System.Windows.Forms.Padding(2);
            tCtrlPreferences.Name = "tCtrlPreferences";
            tCtrlPreferences.Padding = new System.Drawing.Point(9, 4);
            tCtrlPreferences.SelectedIndex = 0;
            tCtrlPreferences.ShowToolTips = true;
            tCtrlPreferences.Size = new System.Drawing.Size(742, 516);
            tCtrlPreferences.TabIndex = 0;
            tCtrlPreferences.SelectedIndexChanged += tabControlOptions_SelectedIndexChanged;
            // 
            // tPageGeneral
            // 
            tPageGeneral.Controls.Add(gbCategories);
            tPageGeneral.Controls.Add(gbAutoCADBlockOptions);
            tPageGeneral.Controls.Add(gbFontOptions);
            tPageGeneral.Controls.Add(gbGeneralOptions);
            tPageGeneral.ImageIndex = 6;
            tPageGeneral.Location = new System.Drawing.Point(4, 25);
            tPageGeneral.Margin = new System.Windows.Forms.Padding(2);
            tPageGeneral.Name = "tPageGeneral";
            tPageGeneral.Padding = new System.Windows.Forms.Padding(2);
            tPageGeneral.Size = new System.Drawing.Size(734, 487);
            tPageGeneral.TabIndex = 0;
            tPageGeneral.Text = "GENERAL";
            tPageGeneral.UseVisualStyleBackColor = true;
            // 
            // gbCategories
            // 
            gbCategories.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            gbCategories.Controls.Add(cbShowBaseSubassemblies);
            gbCategories.Controls.Add(cbShowPropertySetDefs);
            gbCategories.Controls.Add(cbShowCatchments);
            gbCategories.Controls.Add(cbShowPressureNetworks);
            gbCategories.Controls.Add(btnHideCategories);
            gbCategories.Controls.Add(btnShowCategories);
            gbCategories.Controls.Add(cbShowParcels);
            gbCategories.Controls.Add(cbShowSurfaces);
            gbCategories.Controls.Add(cbShowFeatureLines);
            gbCategories.Controls.Add(cbShowBlocks);
            gbCategories.Controls.Add(cbShowSampleLineGroups);
            gbCategories.Controls.Add(cbShowPipeNetworks);
            gbCategories.Controls.Add(cbShowPointGroups);
            gbCategories.Controls.Add(cbShowCorridors);
            gbCategories.Controls.Add(cbShowAssemblies);
            gbCategories.Controls.Add(cbShowAlignments);
            gbCategories.Location = new System.Drawing.Point(476, 4);
            gbCategories.Margin = new System.Windows.Forms.Padding(2);
            gbCategories.Name = "gbCategories";
            gbCategories.Padding = new System.Windows.Forms.Padding(2);
            gbCategories.Size = new System.Drawing.Size(254, 412);
            gbCategories.TabIndex = 2;
            gbCategories.TabStop = false;
            gbCategories.Text = "CATEGORIES";
            // 
            // cbShowBaseSubassemblies
            // 
            cbShowBaseSubassemblies.AutoSize = true;
            cbShowBaseSubassemblies.Location = new System.Drawing.Point(7, 61);
            cbShowBaseSubassemblies.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowBaseSubassemblies.Name = "cbShowBaseSubassemblies";
            cbShowBaseSubassemblies.Size = new System.Drawing.Size(109, 17);
            cbShowBaseSubassemblies.TabIndex = 15;
            cbShowBaseSubassemblies.Text = "SUBASSEMBLIES";
            cbShowBaseSubassemblies.UseVisualStyleBackColor = true;
            // 
            // cbShowPropertySetDefs
            // 
            cbShowPropertySetDefs.AutoSize = true;
            cbShowPropertySetDefs.Location = new System.Drawing.Point(7, 292);
            cbShowPropertySetDefs.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowPropertySetDefs.Name = "cbShowPropertySetDefs";
            cbShowPropertySetDefs.Size = new System.Drawing.Size(165, 17);
            cbShowPropertySetDefs.TabIndex = 12;
            cbShowPropertySetDefs.Text = "PROPERTY SET DEFINITIONS";
            cbShowPropertySetDefs.UseVisualStyleBackColor = true;
            // 
            // cbShowCatchments
            // 
            cbShowCatchments.AutoSize = true;
            cbShowCatchments.Location = new System.Drawing.Point(7, 187);
            cbShowCatchments.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowCatchments.Name = "cbShowCatchments";
            cbShowCatchments.Size = new System.Drawing.Size(93, 17);
            cbShowCatchments.TabIndex = 7;
            cbShowCatchments.Text = "CATCHMENTS";
            cbShowCatchments.UseVisualStyleBackColor = true;
            // 
            // cbShowPressureNetworks
            // 
            cbShowPressureNetworks.AutoSize = true;
            cbShowPressureNetworks.Location = new System.Drawing.Point(7, 229);
            cbShowPressureNetworks.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowPressureNetworks.Name = "cbShowPressureNetworks";
            cbShowPressureNetworks.Size = new System.Drawing.Size(139, 17);
            cbShowPressureNetworks.TabIndex = 9;
            cbShowPressureNetworks.Text = "PRESSURE NETWORKS";
            cbShowPressureNetworks.UseVisualStyleBackColor = true;
            // 
            // btnHideCategories
            // 
            btnHideCategories.Location = new System.Drawing.Point(4, 340);
            btnHideCategories.Margin = new System.Windows.Forms.Padding(2);
            btnHideCategories.Name = "btnHideCategories";
            btnHideCategories.Size = new System.Drawing.Size(160, 23);
            btnHideCategories.TabIndex = 14;
            btnHideCategories.Text = "HIDE ALL CATEGORIES";
            btnHideCategories.UseVisualStyleBackColor = true;
            btnHideCategories.Click += btnHideCategories_Click;
            // 
            // btnShowCategories
            // 
            btnShowCategories.Location = new System.Drawing.Point(4, 313);
            btnShowCategories.Margin = new System.Windows.Forms.Padding(2);
            btnShowCategories.Name = "btnShowCategories";
            btnShowCategories.Size = new System.Drawing.Size(160, 23);
            btnShowCategories.TabIndex = 13;
            btnShowCategories.Text = "SHOW ALL CATEGORIES";
            btnShowCategories.UseVisualStyleBackColor = true;
            btnShowCategories.Click += btnShowCategories_Click;
            // 
            // cbShowParcels
            // 
            cbShowParcels.AutoSize = true;
            cbShowParcels.Location = new System.Drawing.Point(7, 166);
            cbShowParcels.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowParcels.Name = "cbShowParcels";
            cbShowParcels.Size = new System.Drawing.Size(69, 17);
            cbShowParcels.TabIndex = 6;
            cbShowParcels.Text = "PARCELS";
            cbShowParcels.UseVisualStyleBackColor = true;
            // 
            // cbShowSurfaces
            // 
            cbShowSurfaces.AutoSize = true;
            cbShowSurfaces.Location = new System.Drawing.Point(7, 124);
            cbShowSurfaces.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowSurfaces.Name = "cbShowSurfaces";
            cbShowSurfaces.Size = new System.Drawing.Size(78, 17);
            cbShowSurfaces.TabIndex = 4;
            cbShowSurfaces.Text = "SURFACES";
            cbShowSurfaces.UseVisualStyleBackColor = true;
            // 
            // cbShowFeatureLines
            // 
            cbShowFeatureLines.AutoSize = true;
            cbShowFeatureLines.Location = new System.Drawing.Point(7, 145);
            cbShowFeatureLines.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowFeatureLines.Name = "cbShowFeatureLines";
            cbShowFeatureLines.Size = new System.Drawing.Size(101, 17);
            cbShowFeatureLines.TabIndex = 5;
            cbShowFeatureLines.Text = "FEATURE LINES";
            cbShowFeatureLines.UseVisualStyleBackColor = true;
            // 
            // cbShowBlocks
            // 
            cbShowBlocks.AutoSize = true;
            cbShowBlocks.Location = new System.Drawing.Point(7, 271);
            cbShowBlocks.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowBlocks.Name = "cbShowBlocks";
            cbShowBlocks.Size = new System.Drawing.Size(119, 17);
            cbShowBlocks.TabIndex = 11;
            cbShowBlocks.Text = "AUTOCAD BLOCKS";
            cbShowBlocks.UseVisualStyleBackColor = true;
            // 
            // cbShowSampleLineGroups
            // 
            cbShowSampleLineGroups.AutoSize = true;
            cbShowSampleLineGroups.Location = new System.Drawing.Point(7, 250);
            cbShowSampleLineGroups.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowSampleLineGroups.Name = "cbShowSampleLineGroups";
            cbShowSampleLineGroups.Size = new System.Drawing.Size(138, 17);
            cbShowSampleLineGroups.TabIndex = 10;
            cbShowSampleLineGroups.Text = "SAMPLE LINE GROUPS";
            cbShowSampleLineGroups.UseVisualStyleBackColor = true;
            // 
            // cbShowPipeNetworks
            // 
            cbShowPipeNetworks.AutoSize = true;
            cbShowPipeNetworks.Location = new System.Drawing.Point(7, 208);
            cbShowPipeNetworks.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowPipeNetworks.Name = "cbShowPipeNetworks";
            cbShowPipeNetworks.Size = new System.Drawing.Size(108, 17);
            cbShowPipeNetworks.TabIndex = 8;
            cbShowPipeNetworks.Text = "PIPE NETWORKS";
            cbShowPipeNetworks.UseVisualStyleBackColor = true;
            // 
            // cbShowPointGroups
            // 
            cbShowPointGroups.AutoSize = true;
            cbShowPointGroups.Location = new System.Drawing.Point(7, 103);
            cbShowPointGroups.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowPointGroups.Name = "cbShowPointGroups";
            cbShowPointGroups.Size = new System.Drawing.Size(104, 17);
            cbShowPointGroups.TabIndex = 3;
            cbShowPointGroups.Text = "POINT GROUPS";
            cbShowPointGroups.UseVisualStyleBackColor = true;
            // 
            // cbShowCorridors
            // 
            cbShowCorridors.AutoSize = true;
            cbShowCorridors.Location = new System.Drawing.Point(7, 82);
            cbShowCorridors.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowCorridors.Name = "cbShowCorridors";
            cbShowCorridors.Size = new System.Drawing.Size(89, 17);
            cbShowCorridors.TabIndex = 2;
            cbShowCorridors.Text = "CORRIDORS";
            cbShowCorridors.UseVisualStyleBackColor = true;
            // 
            // cbShowAssemblies
            // 
            cbShowAssemblies.AutoSize = true;
            cbShowAssemblies.Location = new System.Drawing.Point(7, 40);
            cbShowAssemblies.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowAssemblies.Name = "cbShowAssemblies";
            cbShowAssemblies.Size = new System.Drawing.Size(88, 17);
            cbShowAssemblies.TabIndex = 1;
            cbShowAssemblies.Text = "ASSEMBLIES";
            cbShowAssemblies.UseVisualStyleBackColor = true;
            // 
            // cbShowAlignments
            // 
            cbShowAlignments.AutoSize = true;
            cbShowAlignments.Location = new System.Drawing.Point(7, 19);
            cbShowAlignments.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            cbShowAlignments.Name = "cbShowAlignments";
            cbShowAlignments.Size = new System.Drawing.Size(92, 17);
            cbShowAlignments.TabIndex = 0;
            cbShowAlignments.Text = "ALIGNMENTS";
            cbShowAlignments.UseVisualStyleBackColor = true;
            // 
            // gbAutoCADBlockOptions
            // 
            gbAutoCADBlockOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            gbAutoCADBlockOptions.Controls.Add(cbIgnoreUnreferencedBlocks);
            gbAutoCADBlockOptions.Location = new System.Drawing.Point(476, 420);
            gbAutoCADBlockOptions.Margin = new System.Windows.Forms.Padding(2);
            gbAutoCADBlockOptions.Name = "gbAutoCADBlockOptions";
            gbAutoCADBlockOptions.Padding = new System.Windows.Forms.Padding(2);
            gbAutoCADBlockOptions.Size = new System.Drawing.Size(254, 63);
            gbAutoCADBlockOptions.TabIndex = 3;
            gbAutoCADBlockOptions.TabStop = false;
            gbAutoCADBlockOptions.Text = "AUTOCAD BLOCK OPTIONS";
            // 
            // cbIgnoreUnreferencedBlocks
            // 
            cbIgnoreUnreferencedBlocks.AutoSize = true;
            cbIgnoreUnreferencedBlocks.Location = new System.Drawing.Point(8, 19);
            cbIgnoreUnreferencedBlocks.Margin = new System.Windows.Forms.Padding(6, 2, 2, 2);
            cbIgnoreUnreferencedBlocks.Name = "cbIgnoreUnreferencedBlocks";
            cbIgnoreUnreferencedBlocks.Size = new System.Drawing.Size(201, 17);
            cbIgnoreUnreferencedBlocks.TabIndex = 0;
            cbIgnoreUnreferencedBlocks.Text = "IGNORE UNREFERENCED BLOCKS?";
            cbIgnoreUnreferencedBlocks.UseVisualStyleBackColor = true;
            // 
            // gbFontOptions
            // 
            gbFontOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbFontOptions.Controls.Add(lbContextualHighlightColor);
            gbFontOptions.Controls.Add(btnContextualHighlightColor);
            gbFontOptions.Controls.Add(lblEditableValueHighlightColor);
            gbFontOptions.Controls.Add(btnEditableValueHighlightColor);
            gbFontOptions.Controls.Add(lbConstraintHighlightColor);
            gbFontOptions.Controls.Add(btnConstraintHighlightColor);
            gbFontOptions.Controls.Add(lbWarningHighlightColor);
            gbFontOptions.Controls.Add(btnWarningHighlightColor);
            gbFontOptions.Location = new System.Drawing.Point(4, 241);
            gbFontOptions.Margin = new System.Windows.Forms.Padding(2);
            gbFontOptions.Name = "gbFontOptions";
            gbFontOptions.Padding = new System.Windows.Forms.Padding(2);
            gbFontOptions.Size = new System.Drawing.Size(468, 242);
            gbFontOptions.TabIndex = 1;
            gbFontOptions.TabStop = false;
            gbFontOptions.Text = "USER INTERFACE FONTS";
            // 
            // lbContextualHighlightColor
            // 
            lbContextualHighlightColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbContextualHighlightColor.AutoSize = true;
            lbContextualHighlightColor.Location = new System.Drawing.Point(4, 100);
            lbContextualHighlightColor.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            lbContextualHighlightColor.Name = "lbContextualHighlightColor";
            lbContextualHighlightColor.Size = new System.Drawing.Size(229, 13);
            lbContextualHighlightColor.TabIndex = 3;
            lbContextualHighlightColor.Text = "VIEWPORT CONTEXTUAL HIGHLIGHT COLOR";
            // 
            // btnContextualHighlightColor
            // 
            btnContextualHighlightColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnContextualHighlightColor.BackColor = System.Drawing.Color.Transparent;
            btnContextualHighlightColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnContextualHighlightColor.Location = new System.Drawing.Point(431, 97);
            btnContextualHighlightColor.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            btnContextualHighlightColor.Name = "btnContextualHighlightColor";
            btnContextualHighlightColor.Size = new System.Drawing.Size(33, 18);
            btnContextualHighlightColor.TabIndex = 7;
            btnContextualHighlightColor.UseVisualStyleBackColor = false;
            btnContextualHighlightColor.Click += btnContextualHighlightColor_Click;
            // 
            // lblEditableValueHighlightColor
            // 
            lblEditableValueHighlightColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblEditableValueHighlightColor.AutoSize = true;
            lblEditableValueHighlightColor.Location = new System.Drawing.Point(4, 22);
            lblEditableValueHighlightColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblEditableValueHighlightColor.Name = "lblEditableValueHighlightColor";
            lblEditableValueHighlightColor.Size = new System.Drawing.Size(190, 13);
            lblEditableValueHighlightColor.TabIndex = 0;
            lblEditableValueHighlightColor.Text = "FONT COLOR FOR EDITABLE VALUES";
            // 
            // btnEditableValueHighlightColor
            // 
            btnEditableValueHighlightColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnEditableValueHighlightColor.BackColor = System.Drawing.Color.Transparent;
            btnEditableValueHighlightColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEditableValueHighlightColor.Location = new System.Drawing.Point(431, 19);
            btnEditableValueHighlightColor.Margin = new System.Windows.Forms.Padding(2);
            btnEditableValueHighlightColor.Name = "btnEditableValueHighlightColor";
            btnEditableValueHighlightColor.Size = new System.Drawing.Size(33, 18);
            btnEditableValueHighlightColor.TabIndex = 4;
            btnEditableValueHighlightColor.UseVisualStyleBackColor = false;
            btnEditableValueHighlightColor.Click += btnEditableValueHighlightColor_Click;
            // 
            // lbConstraintHighlightColor
            // 
            lbConstraintHighlightColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbConstraintHighlightColor.AutoSize = true;
            lbConstraintHighlightColor.Location = new System.Drawing.Point(4, 74);
            lbConstraintHighlightColor.Margin = new System.Windows.Forms.Padding(2, 6, 2, 0);
            lbConstraintHighlightColor.Name = "lbConstraintHighlightColor";
            lbConstraintHighlightColor.Size = new System.Drawing.Size(302, 13);
            lbConstraintHighlightColor.TabIndex = 2;
            lbConstraintHighlightColor.Text = "BACKGROUND COLOR FOR CONSTRAINTS/COMPARISONS";
            // 
            // btnConstraintHighlightColor
            // 
            btnConstraintHighlightColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnConstraintHighlightColor.BackColor = System.Drawing.Color.Transparent;
            btnConstraintHighlightColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnConstraintHighlightColor.Location = new System.Drawing.Point(431, 71);
            btnConstraintHighlightColor.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            btnConstraintHighlightColor.Name = "btnConstraintHighlightColor";
            btnConstraintHighlightColor.Size = new System.Drawing.Size(33, 18);
            btnConstraintHighlightColor.TabIndex = 6;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}
