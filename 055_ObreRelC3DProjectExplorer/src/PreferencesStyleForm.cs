/*
 * Holds the state behind a Windows Forms preferences dialog, which edits a PreferencesStyle
 * alongside a global ReportStyle and a global TableStyle. The constructor takes the caller's
 * values, stores Clone results of the three styles plus a second clone kept as initialStyle, and
 * records the tab name, scale factors, last used path and category label flag before
 * InitializeComponent runs. The many control fields are grouped by tab page.
 * setPreferencesFormTitle builds the window caption from a localized string and, when
 * preferencesStyleFile is set, adds that file's name in brackets.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
  internal partial class PreferencesStyleForm : Form
  {
    #region Private Fields

    /// <summary>
    /// Assigned straight from the constructor argument with no Clone call, so this property refers
    /// to the caller's own array, and changes made to its elements through either reference are
    /// visible to both.
    /// </summary>
    internal int[] ViewerVerticalScaleFactors { get; set; }

    /// <summary>
    /// The new PreferencesStyle created here is only a placeholder. Field initializers run before
    /// the constructor body, and the constructor then replaces this value with the Clone result of
    /// the incoming style.
    /// </summary>
    internal PreferencesStyle PreferencesStyle = new PreferencesStyle();
    /// <summary>
    /// As with PreferencesStyle, this default is replaced in the constructor by
    /// incomingReportStyle.Clone().
    /// </summary>
    internal ReportStyle GlobalReportStyle = new ReportStyle();
    /// <summary>
    /// Replaced in the constructor by incomingTableStyle.Clone(), the same way as
    /// GlobalReportStyle.
    /// </summary>
    internal TableStyle GlobalTableStyle = new TableStyle();

    /// <summary>
    /// Starts false. The constructor shown does not change it.
    /// </summary>
    private bool promptToSaveStyle = false;
    /// <summary>
    /// Set from the constructor's incomingTabPageName argument. It is a plain string, so any tab
    /// lookup that uses it depends on the caller passing a matching name.
    /// </summary>
    internal string InitialTabToOpen { get; set; }
    /// <summary>
    /// The true initializer has no effect after construction, because the constructor always
    /// overwrites it with incomingShowCategoryLabels.
    /// </summary>
    private bool showCategoryLabels = true;

    /// <summary>
    /// Taken in the constructor as a second Clone of the already cloned PreferencesStyle. It
    /// records the settings the dialog opened with, as a separate Clone result from the one held in
    /// PreferencesStyle.
    /// </summary>
    private PreferencesStyle initialStyle = new PreferencesStyle();
    /// <summary>
    /// Stays empty after construction, because the constructor only sets savedPreferencesStylePath.
    /// While it is null or empty, setPreferencesFormTitle shows the bare caption with no file name.
    /// </summary>
    internal string preferencesStyleFile = string.Empty;
    /// <summary>
    /// Filled from the constructor's lastUsedPreferencesStylePath. It is a different field from
    /// preferencesStyleFile, so setting this one does not change the window title.
    /// </summary>
    internal string savedPreferencesStylePath = string.Empty;

    #endregion

    #region Controls

    /// <summary>
    /// Container field for designer-managed components, declared alongside the controls.
    /// InitializeComponent is the code that assigns it.
    /// </summary>
    private IContainer components;
    private Button btnOk;
    private Button btnCancel;
    private ImageList imageList_16;
    private Button btnReset;
    /// <summary>
    /// Each view tab repeats the same pattern of controls. There is a vertical exaggeration
    /// ComboBox with its Label, two NumericUpDowns with Labels for the X and Z grid intervals, a
    /// set of show/hide CheckBoxes, and colour Buttons, each with its own Label.
    /// </summary>
    private TabControl tCtrlPreferences;
    private TabPage tPageGeneral;
    private GroupBox gbFontOptions;
    private Label lblEditableValueHighlightColor;
    private Button btnEditableValueHighlightColor;
    private Label lbConstraintHighlightColor;
    private Button btnConstraintHighlightColor;
    private Label lbWarningHighlightColor;
    private Button btnWarningHighlightColor;
    private GroupBox gbGeneralOptions;
    /// <summary>
    /// cbAutoResizeColumns and cbShowGridLines sit in gbGeneralOptions, apart from the per-view
    /// groups.
    /// </summary>
    private CheckBox cbAutoResizeColumns;
    private CheckBox cbShowGridLines;
    private TabPage tPageAlignments;
    private GroupBox gbProfileView;
    private ComboBox cbPvVerticalExaggeration;
    private Label lbPvVerticalExaggeration;
    private NumericUpDown nmPvGridIntervalX;
    private NumericUpDown nmPvGridIntervalZ;
    private Label lbPvGridIntervalX;
    private Label lbPvGridIntervalZ;
    private Label lbPvTextColor;
    private CheckBox cbPvShowGrid;
    private CheckBox cbPvShowProfileOrds;
    private Button btnPvTextColor;
    private CheckBox cbPvShowTicks;
    private CheckBox cbPvShowText;
    private CheckBox cbPvShowAxis;
    private Label lbPvTickLinesColor;
    private Label lbPvHighlightSymbolColor;
    private Button btnPvBackgroundColor;
    private Button btnPvPrimaryProfileColor;
    private Label lbPvAxisLineColor;
    private Button btnPvPrimaryOrdinatesColor;
    private Label lbPvGridLinesColor;
    private Button btnPvSecondaryProfileColor;
    private Label lbPvSecondaryProfileColor;
    private Button btnPvGridLinesColor;
    private Label lbPvPrimaryOrdinatesColor;
    private Button btnPvAxisLineColor;
    private Label lbPvPrimaryProfileColor;
    private Button btnPvTickLinesColor;
    private Label lbPvBackgroundColor;
    private Button btnPvHighlightSymbolColor;
    private TabPage tPageAssemblies;
    private GroupBox gbAssemblyView;
    private ComboBox cbAvVerticalExaggeration;
    private Label lbAvVerticalExaggeration;
    private NumericUpDown nmAvGridIntervalX;
    private NumericUpDown nmAvGridIntervalZ;
    private Label lbAvGridIntervalX;
    private Label lbAvGridIntervalZ;
    private Label lbAvTextColor;
    private CheckBox cbAvShowGrid;
    private CheckBox cbAvShowIcon;
    private Button btnAvTextColor;
    private CheckBox cbAvShowTicks;
    private CheckBox cbAvShowText;
    private CheckBox cbAvShowAxis;
    private Label lbAvSecondaryPointsColor;
    private Label lbAvPrimaryPointsColor;
    private Button btnAvBackgroundColor;
    private Button btnAvPrimarySectionColor;
    private Label lbAvAxisLineColor;
    private Button btnAvAssemblyIconColor;
    private Label lbAvGridLinesColor;
    private Button btnAvSecondarySectionColor;
    private Label lbAvSecondarySectionColor;
    private Button btnAvGridLinesColor;
    private Label lbAvAssemblyIconColor;
    private Button btnAvAxisLineColor;
    private Label lbAvPrimarySectionColor;
    private Button btnAvSecondaryPointsColor;
    private Label lbAvBackgroundColor;
    private Button btnAvPrimaryPointsColor;
    private TabPage tPagePipeNetworks;
    private GroupBox gbNetworkView;
    private ComboBox cbNvVerticalExaggeration;
    private Label lbNvVerticalExaggeration;
    private NumericUpDown nmNvGridIntervalX;
    private NumericUpDown nmNvGridIntervalZ;
    private Label lbNvGridIntervalX;
    private Label lbNvGridIntervalZ;
    private Label lbNvTextColor;
    private CheckBox cbNvShowGrid;
    private CheckBox cbNvShowGradient;
    private Button btnNvTextColor;
    private CheckBox cbNvShowTicks;
    private CheckBox cbNvShowText;
    private CheckBox cbNvShowAxis;
    private Label lbNvCenterlinesColor;
    private Label lbNvReferenceSurfaceColor;
    private Button btnNvBackgroundColor;
    private Button btnNvPrimaryPartColor;
    private Label lbNvAxisLineColor;
    private Button btnNvCoverZoneColor;
    private Label lbNvGridLinesColor;
    private Button btnNvSecondaryPartColor;
    private Label lbNvSecondaryPartColor;
    private Button btnNvGridLinesColor;
    private Label lbNvCoverZoneFillColor;
    private Button btnNvAxisLineColor;
    private Label lbNvPrimaryPartColor;
    private Button btnNvCentrelinesColor;
    private Label lbNvBackgroundColor;
    private Button btnNvReferenceSurfaceColor;
    private TabPage tPageSampleLineGroups;
    private GroupBox gbSectionView;
    private ComboBox cbSvVerticalExaggeration;
    private Label lbSvVerticalExaggeration;
    private NumericUpDown nmSvGridIntervalX;
    private NumericUpDown nmSvGridIntervalZ;
    private Label lbSvGridIntervalX;
    private Label lbSvGridIntervalZ;
    private Label lbSvTextColor;
    private CheckBox cbSvShowGrid;
    private CheckBox cbSvShowOrds;
    private Button btnSvTextColor;
    private CheckBox cbSvShowTicks;
    private CheckBox cbSvShowText;
    private CheckBox cbSvShowAxis;
    private Label lbSvTickLinesColor;
    private Label lbSvHighlightSymbolColor;
    private Button btnSvBackgroundColor;
    private Button btnSvPrimarySectionColor;
    private Label lbSvAxisLineColor;
    private Button btnSvPrimaryOrdinatesColor;
    private Label lbSvGridLinesColor;
    private Button btnSvSecondarySectionColor;
    private Label lbSvSecondarySectionColor;
    private Button btnSvGridLinesColor;
    private Label lbSvPrimaryOrdinatesColor;
    private Button btnSvAxisLineColor;
    private Label lbSvPrimarySectionColor;
    private Button btnSvTickLinesColor;
    private Label lbSvBackgroundColor;
    private Button btnSvHighlightSymbolColor;
    private Button btnHelp;
    private CheckBox cbLockPipeNetworkView;
    private GroupBox gbAutoCADBlockOptions;
    private CheckBox cbIgnoreUnreferencedBlocks;
    private CheckBox cbCategoryLabels;
    private Button btnPvAlignmentOrdinatesColor;
    private Label lbPvAlignmentOrdinatesColor;
    private CheckBox cbPvShowAlignmentOrds;
    private CheckBox cbPersistentUiLayoutStyle;
    private Button btnContextualHighlightColor;
    private Label lbContextualHighlightColor;
    private GroupBox gbCategories;
    /// <summary>
    /// These CheckBoxes in gbCategories are one per category. btnShowCategories and
    /// btnHideCategories are declared separately further down.
    /// </summary>
    private CheckBox cbShowSurfaces;
    private CheckBox cbShowFeatureLines;
    private CheckBox cbShowBlocks;
    private CheckBox cbShowSampleLineGroups;
    private CheckBox cbShowPipeNetworks;
    private CheckBox cbShowPointGroups;
    private CheckBox cbShowCorridors;
    private CheckBox cbShowAssemblies;
    private CheckBox cbShowAlignments;
    /// <summary>
    /// The open and save dialogs are declared as fields rather than created locally, so one
    /// instance of each belongs to the form.
    /// </summary>
    private OpenFileDialog openFileDialog1;
    private SaveFileDialog saveFileDialog1;
    private TabPage tPageCorridors;
    private GroupBox gbCorridorView;
    private ComboBox cbCvVerticalExaggeration;
    private Label lbCvVerticalExaggeration;
    private NumericUpDown nmCvGridIntervalX;
    private NumericUpDown nmCvGridIntervalZ;
    private Label lbCvGridIntervalX;
    private Label lbCvGridIntervalZ;
    private Label lbCvTextColor;
    private CheckBox cbCvShowGrid;
    private CheckBox cbCvShowShading;
    private Button btnCvTextColor;
    private CheckBox cbCvShowPoints;
    private CheckBox cbCvShowText;
    private CheckBox cbCvShowAxis;
    private Label lbCvTickLinesColor;
    private Label lbCvComparedSurfaceColor;
    private Button btnCvBackgroundColor;
    private Button btnCvPrimarySectionColor;
    private Label lbCvAxisLineColor;
    private Button btnCvSecondaryShadingColor;
    private Label lbCvGridLinesColor;
    private Button btnCvSecondarySectionColor;
    private Label lbCvSecondarySectionColor;
    private Button btnCvGridLinesColor;
    private Label lbCvSecondaryShadingColor;
    private Button btnCvAxisLineColor;
    private Label lbCvPrimarySectionColor;
    private Button btnCvTickLinesColor;
    private Label lbCvBackgroundColor;
    private Button btnCvComparedSurfaceColor;
    private Label lbPvSecondaryOrdinatesColor;
    private Button btnPvSecondaryOrdinatesColor;
    /// <summary>
    /// Toolbar holding the new, open and save buttons for preferences files, plus a separator.
    /// </summary>
    private ToolStrip toolStrip1;
    private ToolStripButton btnNewPreferencesFile;
    private ToolStripButton btnOpenPreferencesFile;
    private ToolStripButton btnSavePreferencesFile;
    private ToolStripSeparator toolStripSeparator1;
    private Button btnPvSurfaceShadingColor;
    private Label lbPvSurfaceShadingColor;
    private CheckBox cbPvShowShading;
    private Button btnSvShadingColor;
    private Label lbSvShadingColor;
    private CheckBox cbSvShowShading;
    private CheckBox cbShowParcels;
    private Label lbNvComparedSurfaceColor;
    private Button btnNvComparedSurfaceColor;
    private Label lbAvSecondaryShadingColor;
    private Button btnAvSecondaryShadingColor;
    private CheckBox cbAvShowShading;
    private TabPage tPageReports;
    /// <summary>
    /// The Reports tab uses ComboBoxes for file name, file type, title cell text and increment
    /// choices. The persistence CheckBoxes for quick report, quick table, global report and global
    /// table styles also sit on this tab.
    /// </summary>
    private GroupBox gbQuickReportSettings;
    private Label lbQuickReportOutputFileName;
    private CheckBox cbPersistentQuickReportStyle;
    private GroupBox gbReportVersionOptions;
    private Label lbReportIncrement;
    private ComboBox cbReportIncrement;
    private Label lbQuickReportOutputFileType;
    private ComboBox cbQuickReportFileType;
    private ComboBox cbQuickReportFileNameTemplate;
    private GroupBox gbObjectSetSettings;
    private Label lbObjectSetOutputFileName;
    private Label lbObjectSetOutputFileType;
    private ComboBox cbObjectSetAction;
    private ComboBox cbObjectSetFileNameTemplate;
    private GroupBox gbQuickTableSettings;
    private CheckBox cbPersistentQuickTableStyle;
    private Label lbQuickTableTitleCellTextTemplate;
    private ComboBox cbQuickTableTitleCellTextTemplate;
    private Button btnHideCategories;
    private Button btnShowCategories;
    private CheckBox cbPersistentGlobalReportStyle;
    /// <summary>
    /// Edits GlobalReportStyle; btnEditGlobalTableStyle is the matching button for
    /// GlobalTableStyle.
    /// </summary>
    private Button btnEditGlobalReportStyle;
    private Button btnPvComparedObjectColor;
    private Label lbPvComparedObjectColor;
    private Label lbSvComparedSurfaceColor;
    private Button btnSvComparedSurfaceColor;
    private TabPage tPageFeatureLines;
    private GroupBox gbFeatureLineView;
    private Button btnFvComparedObjectColor;
    private Label lbFvComparedObjectColor;
    private CheckBox cbFvShowShading;
    private Label lbFvSurfaceShadingColor;
    private Button btnFvSurfaceShadingColor;
    private ComboBox cbFvVerticalExaggeration;
    private Label lbFvVerticalExaggeration;
    private NumericUpDown nmFvGridIntervalX;
    private NumericUpDown nmFvGridIntervalZ;
    private Label lbFvGridIntervalX;
    private Label lbFvGridIntervalZ;
    private Label lbFvTextColor;
    private CheckBox cbFvShowGrid;
    private CheckBox cbFvShowProfileOrds;
    private Button btnFvTextColor;
    private CheckBox cbFvShowTicks;
    private CheckBox cbFvShowText;
    private CheckBox cbFvShowAxis;
    private Label lbFvTickLinesColor;
    private Label lbFvHighlightSymbolColor;
    private Button btnFvBackgroundColor;
    private Button btnFvPrimaryProfileColor;
    private Label lbFvAxisLineColor;
    private Button btnFvPrimaryOrdinatesColor;
    private Label lbFvGridLinesColor;
    private Button btnFvGridLinesColor;
    private Label lbFvPrimaryOrdinatesColor;
    private Button btnFvAxisLineColor;
    private Label lbFvPrimaryProfileColor;
    private Button btnFvTickLinesColor;
    private Label lbFvBackgroundColor;
    private Button btnFvHighlightSymbolColor;
    private Label lbNvHighlightSymbolColor;
    private Button btnNvHighlightSymbolColor;
    private CheckBox cbPersistentGlobalTableStyle;
    private Button btnEditGlobalTableStyle;
    private ComboBox cbObjectSetTitleCellTextTemplate;
    private Label lbObjectSetTitleCellText;
    private CheckBox cbShowPressureNetworks;
    private TabPage tPagePressureNetworks;
    private GroupBox gbPressureNetworkView;
    private Label lbRvHighlightSymbolColor;
    private Button btnRvHighlightSymbolColor;
    private Label lbRvComparedSurfaceColor;
    private Button btnRvComparedSurfaceColor;
    private ComboBox cbRvVerticalExaggeration;
    private Label lbRvVerticalExaggeration;
    private NumericUpDown nmRvGridIntervalX;
    private NumericUpDown nmRvGridIntervalZ;
    private Label lbRvGridIntervalX;
    private Label lbRvGridIntervalZ;
    private Label lbRvTextColor;
    private CheckBox cbRvShowGrid;
    private CheckBox cbRvShowReferenceProfile;
    private Button btnRvTextColor;
    private CheckBox cbRvShowTicks;
    private CheckBox cbRvShowText;
    private CheckBox cbRvShowAxis;
    private Label lbRvCenterlinesColor;
    private Label lbRvReferenceSurfaceColor;
    private Button btnRvBackgroundColor;
    private Button btnRvPrimaryPartColor;
    private Label lbRvAxisLineColor;
    private Button btnRvReferenceProfileColor;
    private Label lbRvGridLinesColor;
    private Button btnRvSecondaryPartColor;
    private Label lbRvSecondaryPartColor;
    private Button btnRvGridLinesColor;
    private Label lbRvReferenceProfileColor;
    private Button btnRvAxisLineColor;
    private Label lbRvPrimaryPartColor;
    private Button btnRvCentrelinesColor;
    private Label lbRvBackgroundColor;
    private Button btnRvReferenceSurfaceColor;
    private Label lbRvPipeRunProfileColor;
    private CheckBox cbRvShowPipeRunProfile;
    private Button btnRvPipeRunProfileColor;
    /// <summary>
    /// Layout panel on the Reports tab. It is declared with the other controls and has no fields of
    /// its own.
    /// </summary>
    private TableLayoutPanel tplReportOptions;
    private CheckBox cbShowCatchments;
    private CheckBox cbShowPropertySetDefs;
    private ComboBox cbQuickReportTitleCellTextTemplate;
    private Label lbQuickReportTitleCellTextTemplate;
    private CheckBox cbShowBaseSubassemblies;
    private TabPage tPageBaseSubassemblies;
    private GroupBox gbSubassemblyView;
    private CheckBox cbUvShowShading;
    private CheckBox cbUvUseAssemblyContext;
    private Label lbUvSecondaryShadingColor;
    private Button btnUvSecondaryShadingColor;
    private ComboBox cbUvVerticalExaggeration;
    private Label lbUvVerticalExaggeration;
    private NumericUpDown nmUvGridIntervalX;
    private NumericUpDown nmUvGridIntervalZ;
    private Label lbUvGridIntervalX;
    private Label lbUvGridIntervalZ;
    private Label lbUvTextColor;
    private CheckBox cbUvShowGrid;
    private CheckBox cbUvShowIcon;
    private Button btnUvTextColor;
    private CheckBox cbUvShowTicks;
    private CheckBox cbUvShowText;
    private CheckBox cbUvShowAxis;
    private Label lbUvSecondaryPointsColor;
    private Label lbUvPrimaryPointsColor;
    private Button btnUvBackgroundColor;
    private Button btnUvPrimaryLineColor;
    private Label lbUvAxisLineColor;
    private Button btnUvAssemblyIconColor;
    private Label lbUvGridLinesColor;
    private Button btnUvSecondaryLineColor;
    private Label lbUvSecondarySectionColor;
    private Button btnUvGridLinesColor;
    private Label lbUvAssemblyIconColor;
    private Button btnUvAxisLineColor;
    private Label lbUvPrimarySectionColor;
    private Button btnUvSecondaryPointsColor;
    private Label lbUvBackgroundColor;
    private Button btnUvPrimaryPointsColor;

    #endregion

    /// <summary>
    /// Every argument is stored before InitializeComponent is called. Any code that runs during
    /// InitializeComponent and reads these fields therefore sees the incoming values, not the field
    /// defaults. The method calls Clone on incomingPreferencesStyle, incomingReportStyle and
    /// incomingTableStyle, so passing null for any of these three makes the constructor throw
    /// before the form is built.
    /// </summary>
    internal PreferencesStyleForm(PreferencesStyle incomingPreferencesStyle, string incomingTabPageName, int[] incomingVerticalScaleFactors, string lastUsedPreferencesStylePath, bool incomingShowCategoryLabels, ReportStyle incomingReportStyle, TableStyle incomingTableStyle)
    {
      // The form keeps what Clone returns, not the incoming reference itself. This is the working
      // copy the dialog edits.
      this.PreferencesStyle = incomingPreferencesStyle.Clone();
      // The clone is made from this.PreferencesStyle, not from incomingPreferencesStyle. It must
      // therefore come after the assignment above, or it would clone the placeholder created by
      // the field initializer.
      this.initialStyle = this.PreferencesStyle.Clone();
      this.GlobalReportStyle = incomingReportStyle.Clone();
      this.GlobalTableStyle = incomingTableStyle.Clone();
      // Only the name is stored here. Nothing in this constructor checks it against the tab pages.
      this.InitialTabToOpen = incomingTabPageName;
      // Stores the caller's array reference. A null argument is kept as null.
      this.ViewerVerticalScaleFactors = incomingVerticalScaleFactors;
      // Seeds savedPreferencesStylePath, leaving preferencesStyleFile empty, so the first title
      // set by setPreferencesFormTitle has no bracketed file name.
      this.savedPreferencesStylePath = lastUsedPreferencesStylePath;
      // Replaces the field's true default with whatever the caller passes, including false.
      this.showCategoryLabels = incomingShowCategoryLabels;
      // Runs last, after all state fields are set, so controls are created with the incoming
      // styles already in place.
      InitializeComponent();
    }

    /// <summary>
    /// Builds the title in one of two forms, choosing between them on preferencesStyleFile alone.
    /// The caption text comes from Localizer.GetString with the key "UICaption_Preferences". Either
    /// form is passed through CvxUtilities.SetWindowsFormTitle, and the result becomes the form's
    /// Text.
    /// </summary>
    private void setPreferencesFormTitle()
    {
      // Null and empty are handled the same way, so a cleared file field goes back to the plain
      // caption. Otherwise Path.GetFileName drops the folder part of the stored path. For example,
      // a preferencesStyleFile of "styles\site.xml" gives the caption text followed by "
      // [site.xml]". A path ending in a separator would give an empty name and a bare " []"
      // suffix.
      if (string.IsNullOrEmpty(this.preferencesStyleFile))
        this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_Preferences"));
      else
        this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_Preferences") + " [" + Path.GetFileName(preferencesStyleFile) + "]");
    }
  }
}
