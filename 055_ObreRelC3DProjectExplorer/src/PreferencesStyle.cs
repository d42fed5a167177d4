/*
 * Keeps the explorer's user preferences in one flat object: main-tree type toggles, highlight
 * colors, report and object-set name templates, pane layouts, filters, last-used folders, and
 * drawing settings for eight kinds of view. The constructor and ResetPreferencesStyle both run
 * initialize, which gives every public property its default. Files are read and written with
 * XmlSerializer under the root namespace "PreferencesStyle.v6". Reading builds a fresh instance
 * and hands it back through a ref parameter, and Clone makes a deep copy by the same round trip in
 * memory. Equals walks the settings group by group and stops at the first difference.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ObreRel.C3D.ProjectExplorer
{
  /// <summary>
  /// The class and its get/set properties are public because XmlSerializer only writes and reads
  /// public read/write members. The internal fields further down, including the defaults and
  /// clrGrayedOut, are therefore never stored in a file or copied by Clone, and each new instance
  /// gets them from its own field initializers. The Serializable attribute concerns runtime
  /// serialization and is not what XmlSerializer relies on.
  /// </summary>
  [Serializable]
  public sealed class PreferencesStyle : IEquatable<PreferencesStyle>
  {
    #region Preferences Style Default Properties
    // Main tree defaults.
    public bool UiShowAlignments { get; set; }
    /// <summary>
    /// Each toggle here starts true in initialize and has its own check in Equals, and a new toggle
    /// needs both. Without the assignment, a freshly built object holds false, and
    /// ResetPreferencesStyle leaves the toggle at whatever it held before. Without the Equals line,
    /// two styles that differ only in that toggle compare equal.
    /// </summary>
    public bool UiShowAssemblies { get; set; }
    public bool UiShowBaseSubassemblies { get; set; }
    public bool UiShowCorridors { get; set; }
    public bool UiShowPointGroups { get; set; }
    public bool UiShowSurfaces { get; set; }
    public bool UiShowFeatureLines { get; set; }
    public bool UiShowParcels { get; set; }
    public bool UiShowCatchments { get; set; }
    public bool UiShowPipeNetworks { get; set; }
    public bool UiShowPressureNetworks { get; set; }
    public bool UiShowSampleLineGroups { get; set; }
    public bool UiShowPropertySetDefs { get; set; }
    public bool UiShowBlocks { get; set; }

    // Display defaults.
    public bool UiShowGridLines { get; set; }
    /// <summary>
    /// UiCategoryLabels is the only flag in this group that initialize sets false; the other three
    /// start true.
    /// </summary>
    public bool UiAutoResizeColumns { get; set; }
    public bool UiCategoryLabels { get; set; }
    public bool UiLayoutStyleIsPersistent { get; set; }
    /// <summary>
    /// The four highlight colors are CvxColorInfo references, not Color values, and initialize
    /// creates a separate instance for each property. Equals compares them through their ToArgb
    /// results rather than by reference, so two instances built from the same color count as equal
    /// whenever ToArgb returns the same value for both. A null color here makes Equals throw, since
    /// it calls ToArgb without a null check.
    /// </summary>
    public CvxColorInfo WarningHighlightColor { get; set; }
    public CvxColorInfo ContextualHighlightColor { get; set; }
    public CvxColorInfo ConstraintHighlightColor { get; set; }
    public CvxColorInfo EditableValueHighlightColor { get; set; }

    // Misc setting defaults.
    public bool IgnoreUnreferencedBlocks { get; set; }

    // Report defaults
    public bool UiGlobalReportStyleIsPersistent { get; set; }
    /// <summary>
    /// The four persistence flags all start true in initialize and are compared one by one in
    /// Equals.
    /// </summary>
    public bool UiGlobalTableStyleIsPersistent { get; set; }
    public bool UiQuickReportSettingsArePersistent { get; set; }
    public bool UiQuickTableSettingsArePersistent { get; set; }
    /// <summary>
    /// A plain int starting at 0 with no range check anywhere in this class, so a negative or very
    /// large value is stored, saved and compared like any other.
    /// </summary>
    public int IncrementReportVersionBy { get; set; }
    /// <summary>
    /// The file name and title templates start as copies of the _default strings, and the brace
    /// tokens are kept verbatim. This class never expands them, so a saved file keeps template
    /// text. Equals compares the templates with string ==, which is ordinal and case-sensitive, so
    /// {Object_Name} and {object_name} differ.
    /// </summary>
    public string QuickReportFileName { get; set; }
    public string QuickReportTitleCellText { get; set; }
    public string QuickTableTitleCellText { get; set; }
    /// <summary>
    /// Starts at _defaultQuickReportFileType. Like PreferredObjectSetAction, it is an int whose
    /// allowed values this class neither lists nor checks.
    /// </summary>
    public int QuickReportFileType { get; set; }

    // Object set defaults.
    public string ObjectSetOutputFileName { get; set; }
    /// <summary>
    /// ObjectSetOutputFileName and ObjectSetTitleCellText take their templates from
    /// _defaultObjectSetFileName and _defaultObjectSetTitleCellText. PreferredObjectSetAction
    /// starts at _defaultObjectSetAction and is unchecked like the report file type.
    /// </summary>
    public string ObjectSetTitleCellText { get; set; }
    public int PreferredObjectSetAction { get; set; }

    // Layout defaults.
    public CvxUiLayouts.AlignmentsPanesLayout UiPaneLayoutAlignments { get; set; }
    /// <summary>
    /// Each layout is an enum value nested in CvxUiLayouts, and XmlSerializer writes an enum by its
    /// member name. Renaming or removing a member that a saved file names makes that file fail to
    /// deserialize. The read path then catches the error and returns false, leaving the caller's
    /// reference as it was.
    /// </summary>
    public CvxUiLayouts.AssembliesPanesLayout UiPaneLayoutAssemblies { get; set; }
    public CvxUiLayouts.BaseSubassembliesPanesLayout UiPaneLayoutBaseSubassemblies { get; set; }
    public CvxUiLayouts.CorridorsPanesLayout UiPaneLayoutCorridors { get; set; }
    public CvxUiLayouts.PointGroupsPanesLayout UiPaneLayoutPointGroups { get; set; }
    public CvxUiLayouts.SurfacesPanesLayout UiPaneLayoutSurfaces { get; set; }
    public CvxUiLayouts.FeatureLinesPanesLayout UiPaneLayoutFeatureLines { get; set; }
    public CvxUiLayouts.ParcelsPanesLayout UiPaneLayoutParcels { get; set; }
    public CvxUiLayouts.CatchmentsPanesLayout UiPaneLayoutCatchments { get; set; }
    public CvxUiLayouts.PipeNetworksPanesLayout UiPaneLayoutPipeNetworks { get; set; }
    public CvxUiLayouts.PressureNetworksPanesLayout UiPaneLayoutPressureNetworks { get; set; }
    public CvxUiLayouts.SampleLinesPanesLayout UiPaneLayoutSampleLines { get; set; }
    public CvxUiLayouts.PropertySetDefsPanesLayout UiPaneLayoutPropertySetDefs { get; set; }
    public CvxUiLayouts.BlocksPanesLayout UiPaneLayoutBlocks { get; set; }
    /// <summary>
    /// UiPaneLayoutObjectSets is the one layout with no matching UiShow toggle in the main tree
    /// group: there are fifteen layouts and fourteen toggles.
    /// </summary>
    public CvxUiLayouts.ObjectSetsPanesLayout UiPaneLayoutObjectSets { get; set; }

    // Filter defaults.
    public CvxAlignmentPiFilter UiAlignmentPiFilterStyle { get; set; }
    /// <summary>
    /// The four filter styles are enums, handled like the layouts when saved and loaded. initialize
    /// starts each at the member whose name begins with ShowAll.
    /// </summary>
    public CvxAssemblyFilter UiAssemblyFilterStyle { get; set; }
    public CvxBaseSubassemblyFilter UiBaseSubassemblyFilterStyle { get; set; }
    public CvxPropertySetDefsFilter UiPropertySetDefsFilterStyle { get; set; }

    // Tabs.
    public string UiDefaultTabName { get; set; }

    // Misc default path settings.
    public string LastReportOutputPath { get; set; }
    /// <summary>
    /// Every path starts as the Documents folder with a trailing backslash, so appending a bare
    /// file name gives a full path. Equals compares paths with string ==, which is ordinal and
    /// case-sensitive, so D:\Docs\ and d:\docs\ count as different even though Windows treats them
    /// as the same folder.
    /// </summary>
    public string Last2dDWGOutputPath { get; set; }
    public string LastLayoutStylePath { get; set; }
    public string LastPreferencesStylePath { get; set; }
    public string LastReportStylePath { get; set; }
    public string LastTableStylePath { get; set; }

    // Network defaults.
    public bool ShowCorridorProfiles { get; set; }
    /// <summary>
    /// These profile, surface and property-set toggles all start true in initialize. Equals checks
    /// them one by one in the order they are declared.
    /// </summary>
    public bool ShowSuperimposedProfiles { get; set; }
    public bool ShowFgProfiles { get; set; }
    public bool ShowEgProfiles { get; set; }
    public bool ShowCurbReturnProfiles { get; set; }
    public bool ShowFileProfiles { get; set; }
    public bool ShowOffsetProfiles { get; set; }
    public bool ShowTinSurfaces { get; set; }
    public bool ShowGridSurfaces { get; set; }
    public bool ShowTinVolumeSurfaces { get; set; }
    public bool ShowGridVolumeSurfaces { get; set; }
    public bool ShowEditableParametersInMainUI { get; set; }
    public bool ShowPointGroupPropertySets { get; set; }
    public bool ShowPipeNetworkPropertySets { get; set; }
    public bool ShowPressureNetworkPropertySets { get; set; }
    /// <summary>
    /// Scale exaggeration and grid spacings are doubles, and Equals compares them with exact !=, so
    /// 10.0 against 10.000000001 is a difference. A NaN in either object makes Equals return false
    /// even when a style is compared with itself, because NaN != NaN is true.
    /// </summary>
    public double NetworkViewScaleExaggeration { get; set; }
    public bool NetworkViewShowGrid { get; set; }
    public double NetworkViewGridSpacingHorizAxis { get; set; }
    public double NetworkViewGridSpacingVertAxis { get; set; }
    public bool NetworkViewShowAxis { get; set; }
    public bool NetworkViewShowPipeCoverZone { get; set; }
    public bool NetworkViewShowCenterlines { get; set; }
    /// <summary>
    /// Tick and marker sizes are float rather than double, which is why initialize writes them with
    /// the F suffix. A bare 4.0 is a double literal, and C# does not convert double to float
    /// implicitly, so the assignment would not compile.
    /// </summary>
    public float NetworkViewTickSize { get; set; }
    public float NetworkViewMarkerSize { get; set; }
    public bool NetworkViewShowText { get; set; }
    public bool NetworkViewZoomAffectsHorizAxis { get; set; }
    public bool NetworkViewZoomAffectsVertAxis { get; set; }
    /// <summary>
    /// There are eleven colors for the network view, each compared in Equals through ToArgb. The
    /// background, grid line, axis and text colors use the same values in every view section of
    /// initialize. Each view still gets its own CvxColorInfo instance, so replacing one view's
    /// color object does not touch another's.
    /// </summary>
    public CvxColorInfo NetworkViewBackgroundColor { get; set; }
    public CvxColorInfo NetworkViewPrimaryPartColor { get; set; }
    public CvxColorInfo NetworkViewCoverZoneColor { get; set; }
    public CvxColorInfo NetworkViewSecondaryPartColor { get; set; }
    public CvxColorInfo NetworkViewGridLinesColor { get; set; }
    public CvxColorInfo NetworkViewAxisLineColor { get; set; }
    public CvxColorInfo NetworkViewReferenceSurfaceColor { get; set; }
    public CvxColorInfo NetworkViewComparedSurfaceColor { get; set; }
    public CvxColorInfo NetworkViewCentrelinesColor { get; set; }
    public CvxColorInfo NetworkViewHighlightColor { get; set; }
    public CvxColorInfo NetworkViewTextColor { get; set; }
    /// <summary>
    /// UiLockNetworkView starts false. The network view is the only view in this class with a lock
    /// flag.
    /// </summary>
    public bool UiLockNetworkView { get; set; }

    // Pressure Network defaults.
    public double PressureViewScaleExaggeration { get; set; }
    /// <summary>
    /// The pressure network view repeats the network view's settings with a few differences.
    /// Pipe-run and reference profile flags and colors take the place of the cover zone flag and
    /// color, the compared color is named ComparedObject rather than ComparedSurface, and there is
    /// no lock flag.
    /// </summary>
    public bool PressureViewShowGrid { get; set; }
    public double PressureViewGridSpacingHorizAxis { get; set; }
    public double PressureViewGridSpacingVertAxis { get; set; }
    public bool PressureViewShowAxis { get; set; }
    public bool PressureViewShowPipeRunProfile { get; set; }
    public bool PressureViewShowReferenceProfile { get; set; }
    public bool PressureViewShowCenterlines { get; set; }
    public float PressureViewTickSize { get; set; }
    public float PressureViewMarkerSize { get; set; }
    public bool PressureViewShowText { get; set; }
    public bool PressureViewZoomAffectsHorizAxis { get; set; }
    public bool PressureViewZoomAffectsVertAxis { get; set; }
    public CvxColorInfo PressureViewBackgroundColor { get; set; }
    public CvxColorInfo PressureViewPrimaryPartColor { get; set; }
    public CvxColorInfo PressureViewPipeRunProfileColor { get; set; }
    public CvxColorInfo PressureViewReferenceProfileColor { get; set; }
    public CvxColorInfo PressureViewSecondaryPartColor { get; set; }
    public CvxColorInfo PressureViewGridLinesColor { get; set; }
    public CvxColorInfo PressureViewAxisLineColor { get; set; }
    public CvxColorInfo PressureViewReferenceSurfaceColor { get; set; }
    public CvxColorInfo PressureViewComparedObjectColor { get; set; }
    public CvxColorInfo PressureViewCentrelinesColor { get; set; }
    public CvxColorInfo PressureViewHighlightColor { get; set; }
    public CvxColorInfo PressureViewTextColor { get; set; }

    // Assembly defaults.
    public double AssemblyViewScaleExaggeration { get; set; }
    /// <summary>
    /// Compared with the network view, the assembly view adds shading, icon and points flags and
    /// has no centerline or highlight color.
    /// </summary>
    public bool AssemblyViewShowGrid { get; set; }
    public bool AssemblyViewShowShading { get; set; }
    public double AssemblyViewGridSpacingHorizAxis { get; set; }
    public double AssemblyViewGridSpacingVertAxis { get; set; }
    public bool AssemblyViewShowAxis { get; set; }
    public bool AssemblyViewShowIcon { get; set; }
    public bool AssemblyViewShowPoints { get; set; }
    public float AssemblyViewTickSize { get; set; }
    public float AssemblyViewMarkerSize { get; set; }
    public bool AssemblyViewShowText { get; set; }
    public bool AssemblyViewZoomAffectsHorizAxis { get; set; }
    public bool AssemblyViewZoomAffectsVertAxis { get; set; }
    public CvxColorInfo AssemblyViewBackgroundColor { get; set; }
    public CvxColorInfo AssemblyViewPrimarySubAssemblyColor { get; set; }
    public CvxColorInfo AssemblyViewIconColor { get; set; }
    public CvxColorInfo AssemblyViewSecondarySubAssemblyColor { get; set; }
    public CvxColorInfo AssemblyViewSecondaryShadingColor { get; set; }
    public CvxColorInfo AssemblyViewGridLinesColor { get; set; }
    public CvxColorInfo AssemblyViewAxisLineColor { get; set; }
    public CvxColorInfo AssemblyViewPrimaryPointsColor { get; set; }
    public CvxColorInfo AssemblyViewSecondaryPointsColor { get; set; }
    public CvxColorInfo AssemblyViewTextColor { get; set; }

    // Subassembly defaults.
    public double SubassemblyViewScaleExaggeration { get; set; }
    /// <summary>
    /// SubassemblyViewAssemblyContext is the one setting this view has beyond the assembly view's
    /// set. The colors pair up one to one with the assembly colors, with line colors in place of
    /// subassembly colors.
    /// </summary>
    public bool SubassemblyViewShowGrid { get; set; }
    public bool SubassemblyViewShowShading { get; set; }
    public bool SubassemblyViewAssemblyContext { get; set; }
    public double SubassemblyViewGridSpacingHorizAxis { get; set; }
    public double SubassemblyViewGridSpacingVertAxis { get; set; }
    public bool SubassemblyViewShowAxis { get; set; }
    public bool SubassemblyViewShowIcon { get; set; }
    public bool SubassemblyViewShowPoints { get; set; }
    public float SubassemblyViewTickSize { get; set; }
    public float SubassemblyViewMarkerSize { get; set; }
    public bool SubassemblyViewShowText { get; set; }
    public bool SubassemblyViewZoomAffectsHorizAxis { get; set; }
    public bool SubassemblyViewZoomAffectsVertAxis { get; set; }
    public CvxColorInfo SubassemblyViewBackgroundColor { get; set; }
    public CvxColorInfo SubassemblyViewPrimaryLineColor { get; set; }
    public CvxColorInfo SubassemblyViewIconColor { get; set; }
    public CvxColorInfo SubassemblyViewSecondaryLineColor { get; set; }
    public CvxColorInfo SubassemblyViewSecondaryShadingColor { get; set; }
    public CvxColorInfo SubassemblyViewGridLinesColor { get; set; }
    public CvxColorInfo SubassemblyViewAxisLineColor { get; set; }
    public CvxColorInfo SubassemblyViewPrimaryPointsColor { get; set; }
    public CvxColorInfo SubassemblyViewSecondaryPointsColor { get; set; }
    public CvxColorInfo SubassemblyViewTextColor { get; set; }

    // Profile defaults.
    public double ProfileViewScaleExaggeration { get; set; }
    /// <summary>
    /// With thirteen colors, the profile view has the largest color set in the class. It keeps
    /// separate primary ordinates, secondary ordinates and alignment ordinates colors, and a flag
    /// for alignment ordinates besides profile ordinates.
    /// </summary>
    public bool ProfileViewShowGrid { get; set; }
    public double ProfileViewGridSpacingHorizAxis { get; set; }
    public double ProfileViewGridSpacingVertAxis { get; set; }
    public bool ProfileViewShowAxis { get; set; }
    public bool ProfileViewShowProfileOrdinates { get; set; }
    public bool ProfileViewShowAlignmentOrdinates { get; set; }
    public bool ProfileViewShowTicks { get; set; }
    public bool ProfileViewShowShading { get; set; }
    public float ProfileViewTickSize { get; set; }
    public float ProfileViewMarkerSize { get; set; }
    public bool ProfileViewShowText { get; set; }
    public bool ProfileViewZoomAffectsHorizAxis { get; set; }
    public bool ProfileViewZoomAffectsVertAxis { get; set; }
    public CvxColorInfo ProfileViewBackgroundColor { get; set; }
    public CvxColorInfo ProfileViewPrimaryProfileColor { get; set; }
    public CvxColorInfo ProfileViewPrimaryOrdinatesColor { get; set; }
    public CvxColorInfo ProfileViewSecondaryOrdinatesColor { get; set; }
    public CvxColorInfo ProfileViewAlignmentOrdinatesColor { get; set; }
    public CvxColorInfo ProfileViewSecondaryProfileColor { get; set; }
    public CvxColorInfo ProfileViewComparedObjectColor { get; set; }
    public CvxColorInfo ProfileViewGridLinesColor { get; set; }
    public CvxColorInfo ProfileViewAxisLineColor { get; set; }
    public CvxColorInfo ProfileViewHighlightSymbolColor { get; set; }
    public CvxColorInfo ProfileViewTickLinesColor { get; set; }
    public CvxColorInfo ProfileViewSurfaceShadingColor { get; set; }
    public CvxColorInfo ProfileViewTextColor { get; set; }

    // FeatureLine defaults.
    public double FeatureLineViewScaleExaggeration { get; set; }
    /// <summary>
    /// The feature line view follows the profile view's set but lacks the alignment ordinates flag
    /// and color and the secondary profile and secondary ordinates colors, leaving ten colors.
    /// </summary>
    public bool FeatureLineViewShowGrid { get; set; }
    public double FeatureLineViewGridSpacingHorizAxis { get; set; }
    public double FeatureLineViewGridSpacingVertAxis { get; set; }
    public bool FeatureLineViewShowAxis { get; set; }
    public bool FeatureLineViewShowProfileOrdinates { get; set; }
    public bool FeatureLineViewShowTicks { get; set; }
    public bool FeatureLineViewShowShading { get; set; }
    public float FeatureLineViewTickSize { get; set; }
    public float FeatureLineViewMarkerSize { get; set; }
    public bool FeatureLineViewShowText { get; set; }
    public bool FeatureLineViewZoomAffectsHorizAxis { get; set; }
    public bool FeatureLineViewZoomAffectsVertAxis { get; set; }
    public CvxColorInfo FeatureLineViewBackgroundColor { get; set; }
    public CvxColorInfo FeatureLineViewPrimaryProfileColor { get; set; }
    public CvxColorInfo FeatureLineViewPrimaryOrdinatesColor { get; set; }
    public CvxColorInfo FeatureLineViewComparedObjectColor { get; set; }
    public CvxColorInfo FeatureLineViewGridLinesColor { get; set; }
    public CvxColorInfo FeatureLineViewAxisLineColor { get; set; }
    public CvxColorInfo FeatureLineViewHighlightSymbolColor { get; set; }
    public CvxColorInfo FeatureLineViewTickLinesColor { get; set; }
    public CvxColorInfo FeatureLineViewSurfaceShadingColor { get; set; }
    public CvxColorInfo FeatureLineViewTextColor { get; set; }

    // Section defaults.
    public double SectionViewScaleExaggeration { get; set; }
    /// <summary>
    /// The section view has a single ordinates flag and eleven colors, with primary and secondary
    /// section colors in place of profile colors.
    /// </summary>
    public bool SectionViewShowGrid { get; set; }
    public double SectionViewGridSpacingHorizAxis { get; set; }
    public double SectionViewGridSpacingVertAxis { get; set; }
    public bool SectionViewShowAxis { get; set; }
    public bool SectionViewShowOrdinates { get; set; }
    public bool SectionViewShowText { get; set; }
    public bool SectionViewShowTicks { get; set; }
    public bool SectionViewShowShading { get; set; }
    public float SectionViewTickSize { get; set; }
    public float SectionViewMarkerSize { get; set; }
    public bool SectionViewZoomAffectsHorizAxis { get; set; }
    public bool SectionViewZoomAffectsVertAxis { get; set; }
    public CvxColorInfo SectionViewBackgroundColor { get; set; }
    public CvxColorInfo SectionViewPrimarySectionColor { get; set; }
    public CvxColorInfo SectionViewPrimaryOrdinatesColor { get; set; }
    public CvxColorInfo SectionViewSecondarySectionColor { get; set; }
    public CvxColorInfo SectionViewGridLinesColor { get; set; }
    public CvxColorInfo SectionViewAxisLineColor { get; set; }
    public CvxColorInfo SectionViewHighlightSymbolColor { get; set; }
    public CvxColorInfo SectionViewComparedSurfaceColor { get; set; }
    public CvxColorInfo SectionViewTickLinesColor { get; set; }
    public CvxColorInfo SectionViewTextColor { get; set; }
    public CvxColorInfo SectionViewShadingColor { get; set; }

    // Corridor defaults.
    public double CorridorViewScaleExaggeration { get; set; }
    /// <summary>
    /// The corridor view uses link colors for its primary and secondary lines, plus a secondary
    /// shading color and a points flag, and has no highlight color.
    /// </summary>
    public bool CorridorViewShowGrid { get; set; }
    public double CorridorViewGridSpacingHorizAxis { get; set; }
    public double CorridorViewGridSpacingVertAxis { get; set; }
    public bool CorridorViewShowAxis { get; set; }
    public bool CorridorViewShowShading { get; set; }
    public bool CorridorViewShowText { get; set; }
    public bool CorridorViewShowPoints { get; set; }
    public float CorridorViewTickSize { get; set; }
    public float CorridorViewMarkerSize { get; set; }
    public bool CorridorViewZoomAffectsHorizAxis { get; set; }
    public bool CorridorViewZoomAffectsVertAxis { get; set; }
    public CvxColorInfo CorridorViewBackgroundColor { get; set; }
    public CvxColorInfo CorridorViewPrimaryLinkColor { get; set; }
    public CvxColorInfo CorridorViewSecondaryShadingColor { get; set; }
    public CvxColorInfo CorridorViewSecondaryLinkColor { get; set; }
    public CvxColorInfo CorridorViewGridLinesColor { get; set; }
    public CvxColorInfo CorridorViewAxisLineColor { get; set; }
    public CvxColorInfo CorridorViewComparedSurfaceColor { get; set; }
    public CvxColorInfo CorridorViewTickLinesColor { get; set; }
    public CvxColorInfo CorridorViewTextColor { get; set; }
    #endregion

    #region Private Variables
    // Default Miscellaneous variables.
    internal int _defaultObjectSetAction = 0;
    /// <summary>
    /// The _default fields are internal and not readonly, so code in the same assembly can change
    /// them. initialize copies whatever they hold at that moment, so such a change alters what
    /// later constructions and ResetPreferencesStyle produce, but not styles already built. As
    /// non-public fields they are never written to XML.
    /// </summary>
    internal string _defaultQuickReportFileName = "{Drawing_Name} - {Object_Name}";
    internal string _defaultQuickReportTitleCellText = "{Object_Name}";
    internal string _defaultQuickTableTitleCellText = "{Object_Name}";
    internal int _defaultQuickReportFileType = 3; // CSV
    internal string _defaultObjectSetFileName = "{ObjectSet_Name} - {Drawing_Name}";
    internal string _defaultObjectSetTitleCellText = "{Object_Name}";
    /// <summary>
    /// clrGrayedOut is read from SystemColors.GrayText when the instance is built and is fixed by
    /// readonly. Because it is internal it never passes through XML. A loaded or cloned style
    /// therefore reads the system color itself when it is constructed and does not inherit the
    /// source's value.
    /// </summary>
    internal readonly Color clrGrayedOut = SystemColors.GrayText;
    #endregion

    #region Constructors and Destructors
    /// <summary>
    /// The constructor is internal, so only code in this assembly can call it directly.
    /// XmlSerializer uses this parameterless constructor when it deserializes, so every loaded or
    /// cloned style starts from the full set of initialize defaults and then takes only the values
    /// present in the XML. For example, a file without a NetworkViewTickSize element loads with 4
    /// there, not 0.
    /// </summary>
    internal PreferencesStyle()
    {
      initialize();
    }
    #endregion

    #region Public and Internal Methods
    /// <summary>
    /// Runs the same initialize the constructor used, on this existing instance, so anything
    /// holding a reference to it sees the defaults afterward. Each color property gets a new
    /// CvxColorInfo instead of having its current one changed, so a color object obtained earlier
    /// keeps its old value.
    /// </summary>
    internal void ResetPreferencesStyle()
    {
      initialize();
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Assigns every public property, grouped the same way as the declarations. None of the
    /// assignments reads another property, so their order does not change the result. A property
    /// added to the class but not set here keeps its type's default on construction and is left
    /// unchanged by a reset.
    /// </summary>
    private void initialize()
    {
      #region Set Up UI Default Settings
      // Adding new item types to tree view - always make new types checked by default.
      UiShowAlignments = true;
      UiShowAssemblies = true;
      UiShowBaseSubassemblies = true;
      UiShowCorridors = true;
      UiShowPointGroups = true;
      UiShowSurfaces = true;
      UiShowFeatureLines = true;
      UiShowParcels = true;
      UiShowCatchments = true;
      UiShowPipeNetworks = true;
      UiShowPressureNetworks = true;
      UiShowSampleLineGroups = true;
      UiShowPropertySetDefs = true;
      UiShowBlocks = true;

      // FromArgb with three arguments sets alpha to 255, so every color built with it here is
      // fully opaque, the same as the named colors.
      EditableValueHighlightColor = new CvxColorInfo(Color.DarkViolet);
      WarningHighlightColor = new CvxColorInfo(Color.FromArgb(205, 50, 50));
      ContextualHighlightColor = new CvxColorInfo(Color.OrangeRed);
      ConstraintHighlightColor = new CvxColorInfo(Color.FromArgb(250, 250, 245));

      UiShowGridLines = true;
      UiAutoResizeColumns = true;
      UiCategoryLabels = false;
      UiLayoutStyleIsPersistent = true;
      IgnoreUnreferencedBlocks = true;

      IncrementReportVersionBy = 0;
      UiGlobalReportStyleIsPersistent = true;
      UiGlobalTableStyleIsPersistent = true;
      UiQuickReportSettingsArePersistent = true;
      UiQuickTableSettingsArePersistent = true;
      // These copies rely on C# running field initializers before the constructor body, so the
      // _default fields already hold their strings when the constructor calls initialize. Strings
      // are immutable, so later setting a property replaces its reference and leaves the _default
      // field untouched, and a reset restores the template from the field.
      QuickReportFileName = _defaultQuickReportFileName;
      QuickReportTitleCellText = _defaultQuickReportTitleCellText;
      QuickTableTitleCellText = _defaultQuickTableTitleCellText;
      QuickReportFileType = _defaultQuickReportFileType;

      ObjectSetOutputFileName = _defaultObjectSetFileName;
      ObjectSetTitleCellText = _defaultObjectSetTitleCellText;
      // Takes _defaultObjectSetAction, which is 0 unless code has changed the field.
      PreferredObjectSetAction = _defaultObjectSetAction;

      // Sets one default layout per pane type. The enum member name is what a saved file holds for
      // each of these.
      UiPaneLayoutAlignments = CvxUiLayouts.AlignmentsPanesLayout.ViewWithAlignmentsAndEntities;
      UiPaneLayoutAssemblies = CvxUiLayouts.AssembliesPanesLayout.ViewWithAssembliesAndSubAssemblies;
      UiPaneLayoutBaseSubassemblies = CvxUiLayouts.BaseSubassembliesPanesLayout.ViewWithSubassembliesAndParams;
      UiPaneLayoutCorridors = CvxUiLayouts.CorridorsPanesLayout.ViewWithCorridorsAndLines;
      UiPaneLayoutPointGroups = CvxUiLayouts.PointGroupsPanesLayout.PointGroupsAndPoints;
      UiPaneLayoutSurfaces = CvxUiLayouts.SurfacesPanesLayout.SurfacesAndTriangles;
      UiPaneLayoutFeatureLines = CvxUiLayouts.FeatureLinesPanesLayout.ViewWithFeatureLinesAndPoints;
      UiPaneLayoutParcels = CvxUiLayouts.ParcelsPanesLayout.ParcelsAndSegments;
      UiPaneLayoutCatchments = CvxUiLayouts.CatchmentsPanesLayout.CatchmentsAndSegments;
      UiPaneLayoutPipeNetworks = CvxUiLayouts.PipeNetworksPanesLayout.ViewWithPipeNetworksAndParts;
      UiPaneLayoutPressureNetworks = CvxUiLayouts.PressureNetworksPanesLayout.ViewWithPressureNetworksAndParts;
      UiPaneLayoutSampleLines = CvxUiLayouts.SampleLinesPanesLayout.ViewWithSampleLineGroupsAndLines;
      UiPaneLayoutPropertySetDefs = CvxUiLayouts.PropertySetDefsPanesLayout.PropertySetDefsAndAppliedObjects;
      UiPaneLayoutBlocks = CvxUiLayouts.BlocksPanesLayout.BlocksRefsAttribs;
      UiPaneLayoutObjectSets = CvxUiLayouts.ObjectSetsPanesLayout.ObjectSetsContentAndDetail;

      UiAlignmentPiFilterStyle = CvxAlignmentPiFilter.ShowAll;
      UiAssemblyFilterStyle = CvxAssemblyFilter.ShowAllAssemblies;
      UiBaseSubassemblyFilterStyle = CvxBaseSubassemblyFilter.ShowAllSubassemblies;
      UiPropertySetDefsFilterStyle = CvxPropertySetDefsFilter.ShowAllPropertySetDefs;

      // The default tab is identified only by its name string. Nothing here checks that a tab with
      // this name exists, so any text is stored and saved as given.
      UiDefaultTabName = "tPageGeneral";

      // GetFolderPath is called once per path, and a literal backslash is appended. If Documents
      // resolves to D:\Docs, each path becomes D:\Docs\. The six values are separate strings, so
      // changing one path leaves the others at their default.
      LastReportOutputPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\";
      Last2dDWGOutputPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\";

      // The four style file paths get the same Documents default as the two output paths above.
      LastPreferencesStylePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\";
      LastLayoutStylePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\";
      LastReportStylePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\";
      LastTableStylePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\";
      #endregion

      #region Set Up Network Report Default Settings
      ShowCorridorProfiles = true;
      ShowSuperimposedProfiles = true;
      ShowFgProfiles = true;
      ShowEgProfiles = true;
      ShowCurbReturnProfiles = true;
      ShowFileProfiles = true;
      ShowOffsetProfiles = true;
      ShowTinSurfaces = true;
      ShowGridSurfaces = true;
      ShowTinVolumeSurfaces = true;
      ShowGridVolumeSurfaces = true;
      ShowEditableParametersInMainUI = true;
      ShowPointGroupPropertySets = true;
      ShowPipeNetworkPropertySets = true;
      ShowPressureNetworkPropertySets = true;
      // The network view starts with exaggeration 2 and a 20 by 10 grid, and the integer literal 2
      // converts implicitly to the double property. The 20 to 10 grid ratio equals the
      // exaggeration of 2, and the pressure view (20 by 10) and section view (10 by 5) repeat that
      // pattern.
      NetworkViewScaleExaggeration = 2;
      NetworkViewShowGrid = true;
      NetworkViewGridSpacingHorizAxis = 20.0;
      NetworkViewGridSpacingVertAxis = 10.0;
      NetworkViewZoomAffectsHorizAxis = true;
      NetworkViewZoomAffectsVertAxis = true;
      NetworkViewShowAxis = true;
      NetworkViewShowPipeCoverZone = true;
      NetworkViewShowText = true;
      NetworkViewShowCenterlines = true;
      // Tick size 4 and marker size 10 as floats; the pressure view below starts with a smaller
      // tick size of 3.
      NetworkViewTickSize = 4.0F;
      NetworkViewMarkerSize = 10.0F;
      // Background, grid line and text colors come from FromArgb, and the axis line is Color.Red.
      // The same four values reappear in every view section below, each as a new CvxColorInfo.
      NetworkViewBackgroundColor = new CvxColorInfo(Color.FromArgb(75, 75, 75));
      NetworkViewPrimaryPartColor = new CvxColorInfo(Color.Yellow);
      NetworkViewCoverZoneColor = new CvxColorInfo(Color.FromArgb(255, 128, 255));
      NetworkViewSecondaryPartColor = new CvxColorInfo(Color.FromArgb(75, 165, 255));
      NetworkViewGridLinesColor = new CvxColorInfo(Color.FromArgb(85, 85, 85));
      NetworkViewAxisLineColor = new CvxColorInfo(Color.Red);
      NetworkViewReferenceSurfaceColor = new CvxColorInfo(Color.FromArgb(235, 235, 115));
      NetworkViewComparedSurfaceColor = new CvxColorInfo(Color.FromArgb(65, 175, 60));
      NetworkViewCentrelinesColor = new CvxColorInfo(Color.FromArgb(103, 130, 55));
      NetworkViewHighlightColor = new CvxColorInfo(Color.Yellow);
      NetworkViewTextColor = new CvxColorInfo(Color.FromArgb(215, 215, 215));
      UiLockNetworkView = false;
      #endregion

      #region Set Up Pressure Network View Default Settings
      // The pressure view defaults copy the network view's numbers and shared colors. The only
      // numeric difference is a tick size of 3 instead of 4.
      PressureViewScaleExaggeration = 2;
      PressureViewShowGrid = true;
      PressureViewGridSpacingHorizAxis = 20.0;
      PressureViewGridSpacingVertAxis = 10.0;
      PressureViewZoomAffectsHorizAxis = true;
      PressureViewZoomAffectsVertAxis = true;
      PressureViewShowAxis = true;
      // PressureViewShowPipeRunProfile is the only pressure view flag that starts false.
      PressureViewShowPipeRunProfile = false;
      PressureViewShowReferenceProfile = true;
      PressureViewShowText = true;
      PressureViewShowCenterlines = true;
      PressureViewTickSize = 3.0F;
      PressureViewMarkerSize = 10.0F;
      PressureViewBackgroundColor = new CvxColorInfo(Color.FromArgb(75, 75, 75));
      PressureViewPrimaryPartColor = new CvxColorInfo(Color.Yellow);
      PressureViewPipeRunProfileColor = new CvxColorInfo(Color.FromArgb(128, 128, 128));
      PressureViewReferenceProfileColor = new CvxColorInfo(Color.FromArgb(255, 0, 0));
      PressureViewSecondaryPartColor = new CvxColorInfo(Color.FromArgb(75, 165, 255));
      PressureViewGridLinesColor = new CvxColorInfo(Color.FromArgb(85, 85, 85));
      PressureViewAxisLineColor = new CvxColorInfo(Color.Red);
      PressureViewReferenceSurfaceColor = new CvxColorInfo(Color.FromArgb(235, 235, 115));
      PressureViewComparedObjectColor = new CvxColorInfo(Color.FromArgb(65, 175, 60));
      PressureViewCentrelinesColor = new CvxColorInfo(Color.FromArgb(103, 130, 55));
      PressureViewHighlightColor = new CvxColorInfo(Color.Yellow);
      PressureViewTextColor = new CvxColorInfo(Color.FromArgb(215, 215, 215));
      #endregion

      #region Set Up Assembly Default Settings
      // The assembly view starts with exaggeration 2 but a 5 by 2 grid, a ratio of 2.5 rather than
      // 2. Its marker size is 6 instead of 10.
      AssemblyViewScaleExaggeration = 2;
      AssemblyViewShowGrid = true;
      AssemblyViewShowShading = true;
      AssemblyViewGridSpacingHorizAxis = 5.0;
      AssemblyViewGridSpacingVertAxis = 2.0;
      AssemblyViewZoomAffectsHorizAxis = true;
      AssemblyViewZoomAffectsVertAxis = true;
      AssemblyViewShowAxis = true;
      AssemblyViewShowIcon = true;
      AssemblyViewShowText = true;
      AssemblyViewShowPoints = true;
      AssemblyViewTickSize = 4.0F;
      AssemblyViewMarkerSize = 6.0F;
      AssemblyViewBackgroundColor = new CvxColorInfo(Color.FromArgb(75, 75, 75));
      AssemblyViewGridLinesColor = new CvxColorInfo(Color.FromArgb(85, 85, 85));
      AssemblyViewPrimarySubAssemblyColor = new CvxColorInfo(Color.LawnGreen);
      AssemblyViewSecondarySubAssemblyColor = new CvxColorInfo(Color.LightSteelBlue);
      AssemblyViewSecondaryShadingColor = new CvxColorInfo(Color.FromArgb(255, 128, 255));
      AssemblyViewPrimaryPointsColor = new CvxColorInfo(Color.Yellow);
      AssemblyViewSecondaryPointsColor = new CvxColorInfo(Color.LightSteelBlue);
      AssemblyViewIconColor = new CvxColorInfo(Color.Red);
      AssemblyViewAxisLineColor = new CvxColorInfo(Color.Red);
      AssemblyViewTextColor = new CvxColorInfo(Color.FromArgb(215, 215, 215));
      #endregion

      #region Set Up Subassembly Default Settings
      // The subassembly view has the same numeric defaults as the assembly view: exaggeration 2, a
      // 5 by 2 grid, tick 4 and marker 6. The assembly context flag, which only this view has,
      // starts true.
      SubassemblyViewScaleExaggeration = 2;
      SubassemblyViewShowGrid = true;
      SubassemblyViewShowShading = true;
      SubassemblyViewAssemblyContext = true;
      SubassemblyViewGridSpacingHorizAxis = 5.0;
      SubassemblyViewGridSpacingVertAxis = 2.0;
      SubassemblyViewZoomAffectsHorizAxis = true;
      SubassemblyViewZoomAffectsVertAxis = true;
      SubassemblyViewShowAxis = true;
      SubassemblyViewShowIcon = true;
      SubassemblyViewShowText = true;
      SubassemblyViewShowPoints = true;
      SubassemblyViewTickSize = 4.0F;
      SubassemblyViewMarkerSize = 6.0F;
      SubassemblyViewBackgroundColor = new CvxColorInfo(Color.FromArgb(75, 75, 75));
      SubassemblyViewGridLinesColor = new CvxColorInfo(Color.FromArgb(85, 85, 85));
      SubassemblyViewPrimaryLineColor = new CvxColorInfo(Color.LawnGreen);
      // The secondary line, secondary shading and secondary points colors are built from the same
      // FromArgb values but as three separate CvxColorInfo objects, so each can be replaced on its
      // own.
      SubassemblyViewSecondaryLineColor = new CvxColorInfo(Color.FromArgb(75, 105, 105));
      SubassemblyViewSecondaryShadingColor = new CvxColorInfo(Color.FromArgb(75, 105, 105));
      SubassemblyViewPrimaryPointsColor = new CvxColorInfo(Color.Yellow);
      SubassemblyViewSecondaryPointsColor = new CvxColorInfo(Color.FromArgb(75, 105, 105));
      SubassemblyViewIconColor = new CvxColorInfo(Color.Red);
      SubassemblyViewAxisLineColor = new CvxColorInfo(Color.Red);
      SubassemblyViewTextColor = new CvxColorInfo(Color.FromArgb(215, 215, 215));
      #endregion

      #region Set Up Profile Default Settings
      // The profile and feature line views start with exaggeration 10 instead of 2. Here the grid
      // is 50 by 5, a 10 to 1 ratio equal to the exaggeration, and the feature line view below
      // uses 10 by 1, the same ratio.
      ProfileViewScaleExaggeration = 10;
      ProfileViewShowGrid = true;
      ProfileViewGridSpacingHorizAxis = 50.0;
      ProfileViewGridSpacingVertAxis = 5.0;
      ProfileViewZoomAffectsHorizAxis = true;
      ProfileViewZoomAffectsVertAxis = true;
      ProfileViewShowAxis = true;
      ProfileViewShowProfileOrdinates = true;
      ProfileViewShowAlignmentOrdinates = true;
      ProfileViewShowText = true;
      ProfileViewShowTicks = true;
      ProfileViewShowShading = true;
      ProfileViewTickSize = 4.0F;
      ProfileViewMarkerSize = 10.0F;
      ProfileViewBackgroundColor = new CvxColorInfo(Color.FromArgb(75, 75, 75));
      ProfileViewPrimaryProfileColor = new CvxColorInfo(Color.White);
      ProfileViewPrimaryOrdinatesColor = new CvxColorInfo(Color.SlateBlue);
      ProfileViewSecondaryOrdinatesColor = new CvxColorInfo(Color.FromArgb(64, 128, 128));
      ProfileViewAlignmentOrdinatesColor = new CvxColorInfo(Color.FromArgb(103, 130, 55));
      ProfileViewSecondaryProfileColor = new CvxColorInfo(Color.Gray);
      ProfileViewComparedObjectColor = new CvxColorInfo(Color.FromArgb(65, 175, 60));
      ProfileViewGridLinesColor = new CvxColorInfo(Color.FromArgb(85, 85, 85));
      // Surface shading uses the same FromArgb value as the network cover zone color and the
      // assembly and corridor secondary shading colors; each is still its own instance.
      ProfileViewSurfaceShadingColor = new CvxColorInfo(Color.FromArgb(255, 128, 255));
      ProfileViewAxisLineColor = new CvxColorInfo(Color.Red);
      ProfileViewHighlightSymbolColor = new CvxColorInfo(Color.Yellow);
      ProfileViewTickLinesColor = new CvxColorInfo(Color.White);
      ProfileViewTextColor = new CvxColorInfo(Color.FromArgb(215, 215, 215));
      #endregion

      #region Set Up Feature Line Profile Default Settings
      FeatureLineViewScaleExaggeration = 10;
      FeatureLineViewShowGrid = true;
      FeatureLineViewGridSpacingHorizAxis = 10.0;
      FeatureLineViewGridSpacingVertAxis = 1.0;
      FeatureLineViewZoomAffectsHorizAxis = true;
      FeatureLineViewZoomAffectsVertAxis = true;
      FeatureLineViewShowAxis = true;
      FeatureLineViewShowProfileOrdinates = true;
      FeatureLineViewShowText = true;
      // FeatureLineViewShowTicks starts false, while the profile and section views start with
      // ticks shown.
      FeatureLineViewShowTicks = false;
      FeatureLineViewShowShading = true;
      FeatureLineViewTickSize = 4.0F;
      FeatureLineViewMarkerSize = 10.0F;
      FeatureLineViewBackgroundColor = new CvxColorInfo(Color.FromArgb(75, 75, 75));
      FeatureLineViewPrimaryProfileColor = new CvxColorInfo(Color.White);
      FeatureLineViewPrimaryOrdinatesColor = new CvxColorInfo(Color.SlateBlue);
      FeatureLineViewComparedObjectColor = new CvxColorInfo(Color.FromArgb(65, 175, 60));
      FeatureLineViewGridLinesColor = new CvxColorInfo(Color.FromArgb(85, 85, 85));
      FeatureLineViewSurfaceShadingColor = new CvxColorInfo(Color.FromArgb(255, 128, 255));
      FeatureLineViewAxisLineColor = new CvxColorInfo(Color.Red);
      FeatureLineViewHighlightSymbolColor = new CvxColorInfo(Color.Yellow);
      FeatureLineViewTickLinesColor = new CvxColorInfo(Color.White);
      FeatureLineViewTextColor = new CvxColorInfo(Color.FromArgb(215, 215, 215));
      #endregion

      #region Set Up Section Default Settings
      // The section view starts with exaggeration 2 and a 10 by 5 grid. Its ordinates, shading,
      // text and ticks flags all start true.
      SectionViewScaleExaggeration = 2;
      SectionViewShowGrid = true;
      SectionViewGridSpacingHorizAxis = 10.0;
      SectionViewGridSpacingVertAxis = 5.0;
      SectionViewZoomAffectsHorizAxis = true;
      SectionViewZoomAffectsVertAxis = true;
      SectionViewShowAxis = true;
      SectionViewShowOrdinates = true;
      SectionViewShowShading = true;
      SectionViewShowText = true;
      SectionViewShowTicks = true;
      SectionViewTickSize = 4.0F;
      SectionViewMarkerSize = 10.0F;
      SectionViewBackgroundColor = new CvxColorInfo(Color.FromArgb(75, 75, 75));
      SectionViewPrimarySectionColor = new CvxColorInfo(Color.White);
      SectionViewPrimaryOrdinatesColor = new CvxColorInfo(Color.SlateBlue);
      SectionViewSecondarySectionColor = new CvxColorInfo(Color.Gray);
      SectionViewGridLinesColor = new CvxColorInfo(Color.FromArgb(85, 85, 85));
      SectionViewAxisLineColor = new CvxColorInfo(Color.Red);
      SectionViewShadingColor = new CvxColorInfo(Color.FromArgb(255, 128, 255));
      SectionViewHighlightSymbolColor = new CvxColorInfo(Color.Yellow);
      SectionViewComparedSurfaceColor = new CvxColorInfo(Color.FromArgb(65, 175, 60));
      SectionViewTickLinesColor = new CvxColorInfo(Color.White);
      SectionViewTextColor = new CvxColorInfo(Color.FromArgb(215, 215, 215));
      #endregion

      #region Set Up Corridor Default Settings
      // The corridor view shares the assembly view's numeric defaults: exaggeration 2, a 5 by 2
      // grid, tick size 4 and marker size 6.
      CorridorViewScaleExaggeration = 2;
      CorridorViewShowGrid = true;
      CorridorViewGridSpacingHorizAxis = 5.0;
      CorridorViewGridSpacingVertAxis = 2.0;
      CorridorViewZoomAffectsHorizAxis = true;
      CorridorViewZoomAffectsVertAxis = true;
      CorridorViewShowAxis = true;
      CorridorViewShowShading = true;
      CorridorViewShowText = true;
      CorridorViewShowPoints = true;
      CorridorViewTickSize = 4.0F;
      CorridorViewMarkerSize = 6.0F;
      CorridorViewBackgroundColor = new CvxColorInfo(Color.FromArgb(75, 75, 75));
      CorridorViewPrimaryLinkColor = new CvxColorInfo(Color.Yellow);
      CorridorViewSecondaryShadingColor = new CvxColorInfo(Color.FromArgb(255, 128, 255));
      CorridorViewSecondaryLinkColor = new CvxColorInfo(Color.FromArgb(128, 128, 255));
      CorridorViewGridLinesColor = new CvxColorInfo(Color.FromArgb(85, 85, 85));
      CorridorViewAxisLineColor = new CvxColorInfo(Color.Red);
      CorridorViewComparedSurfaceColor = new CvxColorInfo(Color.FromArgb(65, 175, 60));
      CorridorViewTickLinesColor = new CvxColorInfo(Color.Yellow);
      CorridorViewTextColor = new CvxColorInfo(Color.FromArgb(215, 215, 215));
      #endregion
    }
    #endregion

    #region Public and Internal Methods (Cons)
    /// <summary>
    /// Being static, this reads no state from the instance it is reached through. On success,
    /// inwardOptions is replaced with a new object built by the deserializer, and the object the
    /// caller passed in is never modified. On any failure, such as a missing or locked file,
    /// malformed XML or an unknown enum name, the exception is swallowed and false is returned. The
    /// caller's variable then still holds its old reference.
    /// </summary>
    private static bool readPropertiesFromXmlFile(string strFilePath, ref PreferencesStyle inwardOptions)
    {
      bool bPass = false;

      // The try spans constructing the serializer as well as opening and reading the file, so an
      // error from any of those steps becomes a false return.
      try
      {
        // Deserialize the serialized options.
        XmlSerializer xmlRead = new XmlSerializer(typeof(PreferencesStyle), "PreferencesStyle.v6");
        // The serializer's default namespace must match the namespace of the file's root element;
        // a root in any other namespace is rejected by Deserialize and ends in the catch. The file
        // is opened read-only with FileShare.Read, so other readers can open it at the same time
        // but a writer cannot. The using block closes the file whether or not Deserialize throws.
        using (System.IO.FileStream stream = new System.IO.FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
          inwardOptions = (PreferencesStyle)xmlRead.Deserialize(stream);
        // Reached only when Deserialize returned without throwing, so true means inwardOptions now
        // holds the loaded object.
        bPass = true;
      }
      catch
      {
      }

      return bPass;
    }

    /// <summary>
    /// Serializes this instance as it is now. Errors are swallowed and turned into false, so the
    /// caller learns only that the write failed. For example, a directory that does not exist makes
    /// the StreamWriter constructor throw, nothing is written and false comes back.
    /// </summary>
    private bool _writePropertiesToXmlFile(string strFilePath)
    {
      bool bPass = false;

      // As with reading, the try also covers constructing the serializer, so every failure on this
      // path ends as false.
      try
      {
        // Serialize the options.
        XmlSerializer xmlWrite = new XmlSerializer(typeof(PreferencesStyle), "PreferencesStyle.v6");
        // A StreamWriter given only a path creates the file or overwrites an existing one, writing
        // UTF-8. The using block flushes and closes it before bPass is set, so true is returned
        // only after the file has been closed without error.
        using (System.IO.TextWriter writer = new System.IO.StreamWriter(strFilePath))
          xmlWrite.Serialize(writer, this);
        bPass = true;
      }
      catch
      {
      }

      return bPass;
    }

    /// <summary>
    /// This instance method ignores its own instance, and the loaded style arrives only through
    /// inwardOptions. Passing a variable that holds this same object replaces the variable's
    /// reference on success, while the object itself keeps its old values.
    /// </summary>
    internal bool ReadPreferencesStyleFromFile(string strFilePath, ref PreferencesStyle inwardOptions)
    {
      return readPropertiesFromXmlFile(strFilePath, ref inwardOptions);
    }

    /// <summary>
    /// Writes this instance through _writePropertiesToXmlFile and returns its success flag
    /// unchanged.
    /// </summary>
    internal bool WritePreferencesToFile(string strFilePath)
    {
      return _writePropertiesToXmlFile(strFilePath);
    }
    #endregion

    #region IEquatable
    /// <summary>
    /// Returns false at the first mismatch, so the cost depends on how early the two styles differ.
    /// other must not be null: the first check reads other.UiShowAlignments, which throws
    /// NullReferenceException for null. Booleans, ints, enums and doubles use !=, strings use
    /// ordinal string comparison, and colors are compared through the values their ToArgb calls
    /// return.
    /// </summary>
    public bool Equals(PreferencesStyle other)
    {
      if (this.UiShowAlignments != other.UiShowAlignments) return false;
      if (this.UiShowAssemblies != other.UiShowAssemblies) return false;
      if (this.UiShowBaseSubassemblies != other.UiShowBaseSubassemblies) return false;
      if (this.UiShowCorridors != other.UiShowCorridors) return false;
      if (this.UiShowPointGroups != other.UiShowPointGroups) return false;
      if (this.UiShowSurfaces != other.UiShowSurfaces) return false;
      if (this.UiShowFeatureLines != other.UiShowFeatureLines) return false;
      if (this.UiShowParcels != other.UiShowParcels) return false;
      if (this.UiShowCatchments != other.UiShowCatchments) return false;
      if (this.UiShowPipeNetworks != other.UiShowPipeNetworks) return false;
      if (this.UiShowPressureNetworks != other.UiShowPressureNetworks) return false;
      if (this.UiShowSampleLineGroups != other.UiShowSampleLineGroups) return false;
      if (this.UiShowPropertySetDefs != other.UiShowPropertySetDefs) return false;
      if (this.UiShowBlocks != other.UiShowBlocks) return false;

      if (this.UiShowGridLines != other.UiShowGridLines) return false;
      if (this.UiAutoResizeColumns != other.UiAutoResizeColumns) return false;
      if (this.UiCategoryLabels != other.UiCategoryLabels) return false;
      if (this.UiLayoutStyleIsPersistent != other.UiLayoutStyleIsPersistent) return false;
      // Colors go through ToArgb on both sides, so a null color on either object throws here
      // instead of returning false.
      if (!this.WarningHighlightColor.ToArgb().Equals(other.WarningHighlightColor.ToArgb())) return false;
      if (!this.ContextualHighlightColor.ToArgb().Equals(other.ContextualHighlightColor.ToArgb())) return false;
      if (!this.ConstraintHighlightColor.ToArgb().Equals(other.ConstraintHighlightColor.ToArgb())) return false;
      if (!this.EditableValueHighlightColor.ToArgb().Equals(other.EditableValueHighlightColor.ToArgb())) return false;

      if (this.IgnoreUnreferencedBlocks != other.IgnoreUnreferencedBlocks) return false;

      if (this.IncrementReportVersionBy != other.IncrementReportVersionBy) return false;
      if (this.UiGlobalReportStyleIsPersistent != other.UiGlobalReportStyleIsPersistent) return false;
      if (this.UiGlobalTableStyleIsPersistent != other.UiGlobalTableStyleIsPersistent) return false;
      if (this.UiQuickReportSettingsArePersistent != other.UiQuickReportSettingsArePersistent) return false;
      if (this.UiQuickTableSettingsArePersistent != other.UiQuickTableSettingsArePersistent) return false;
      // String != in C# compares contents, not references, ordinally and case-sensitively. Two
      // null strings compare equal, and a null against any non-null string is a difference.
      if (this.QuickReportFileName != other.QuickReportFileName) return false;
      if (this.QuickReportTitleCellText != other.QuickReportTitleCellText) return false;
      if (this.QuickTableTitleCellText != other.QuickTableTitleCellText) return false;
      if (this.QuickReportFileType != other.QuickReportFileType) return false;

      if (this.ObjectSetOutputFileName != other.ObjectSetOutputFileName) return false;
      if (this.ObjectSetTitleCellText != other.ObjectSetTitleCellText) return false;
      if (this.PreferredObjectSetAction != other.PreferredObjectSetAction) return false;

      // Layouts and filters are enums, so != compares their underlying values. Two styles loaded
      // from files naming the same member compare equal.
      if (this.UiPaneLayoutAlignments != other.UiPaneLayoutAlignments) return false;
      if (this.UiPaneLayoutAssemblies != other.UiPaneLayoutAssemblies) return false;
      if (this.UiPaneLayoutBaseSubassemblies != other.UiPaneLayoutBaseSubassemblies) return false;
      if (this.UiPaneLayoutCorridors != other.UiPaneLayoutCorridors) return false;
      if (this.UiPaneLayoutPointGroups != other.UiPaneLayoutPointGroups) return false;
      if (this.UiPaneLayoutSurfaces != other.UiPaneLayoutSurfaces) return false;
      if (this.UiPaneLayoutFeatureLines != other.UiPaneLayoutFeatureLines) return false;
      if (this.UiPaneLayoutParcels != other.UiPaneLayoutParcels) return false;
      if (this.UiPaneLayoutCatchments != other.UiPaneLayoutCatchments) return false;
      if (this.UiPaneLayoutPipeNetworks != other.UiPaneLayoutPipeNetworks) return false;
      if (this.UiPaneLayoutPressureNetworks != other.UiPaneLayoutPressureNetworks) return false;
      if (this.UiPaneLayoutSampleLines != other.UiPaneLayoutSampleLines) return false;
      if (this.UiPaneLayoutPropertySetDefs != other.UiPaneLayoutPropertySetDefs) return false;
      if (this.UiPaneLayoutBlocks != other.UiPaneLayoutBlocks) return false;
      if (this.UiPaneLayoutObjectSets != other.UiPaneLayoutObjectSets) return false;

      if (this.UiAlignmentPiFilterStyle != other.UiAlignmentPiFilterStyle) return false;
      if (this.UiAssemblyFilterStyle != other.UiAssemblyFilterStyle) return false;
      if (this.UiBaseSubassemblyFilterStyle != other.UiBaseSubassemblyFilterStyle) return false;
      if (this.UiPropertySetDefsFilterStyle != other.UiPropertySetDefsFilterStyle) return false;

      // Paths are compared as whole strings, and a trailing backslash matters: D:\Docs and
      // D:\Docs\ are a difference.
      if (this.LastReportOutputPath != other.LastReportOutputPath) return false;
      if (this.Last2dDWGOutputPath != other.Last2dDWGOutputPath) return false;
      if (this.LastLayoutStylePath != other.LastLayoutStylePath) return false;
      if (this.LastPreferencesStylePath != other.LastPreferencesStylePath) return false;
      if (this.LastReportStylePath != other.LastReportStylePath) return false;
      if (this.LastTableStylePath != other.LastTableStylePath) return false;

      // From here Equals covers the network, pressure, assembly, subassembly, profile, feature
      // line, section and corridor groups in turn. Each group has its non-color settings before
      // its colors, with UiLockNetworkView checked last in the network group.
      if (this.ShowCorridorProfiles != other.ShowCorridorProfiles) return false;
      if (this.ShowSuperimposedProfiles != other.ShowSuperimposedProfiles) return false;
      if (this.ShowFgProfiles != other.ShowFgProfiles) return false;
      if (this.ShowEgProfiles != other.ShowEgProfiles) return false;
      if (this.ShowCurbReturnProfiles != other.ShowCurbReturnProfiles) return false;
      if (this.ShowFileProfiles != other.ShowFileProfiles) return false;
      if (this.ShowOffsetProfiles != other.ShowOffsetProfiles) return false;
      if (this.ShowTinSurfaces != other.ShowTinSurfaces) return false;
      if (this.ShowGridSurfaces != other.ShowGridSurfaces) return false;
      if (this.ShowTinVolumeSurfaces != other.ShowTinVolumeSurfaces) return false;
      if (this.ShowGridVolumeSurfaces != other.ShowGridVolumeSurfaces) return false;
      if (this.ShowEditableParametersInMainUI != other.ShowEditableParametersInMainUI) return false;
      if (this.ShowPointGroupPropertySets != other.ShowPointGroupPropertySets) return false;
      if (this.ShowPipeNetworkPropertySets != other.ShowPipeNetworkPropertySets) return false;
      if (this.ShowPressureNetworkPropertySets != other.ShowPressureNetworkPropertySets) return false;
      // The network view checks follow declaration order rather than the order initialize assigns
      // them in. The order affects only which difference is found first, not the result.
      if (this.NetworkViewScaleExaggeration != other.NetworkViewScaleExaggeration) return false;
      if (this.NetworkViewShowGrid != other.NetworkViewShowGrid) return false;
      if (this.NetworkViewGridSpacingHorizAxis != other.NetworkViewGridSpacingHorizAxis) return false;
      if (this.NetworkViewGridSpacingVertAxis != other.NetworkViewGridSpacingVertAxis) return false;
      if (this.NetworkViewShowAxis != other.NetworkViewShowAxis) return false;
      if (this.NetworkViewShowPipeCoverZone != other.NetworkViewShowPipeCoverZone) return false;
      if (this.NetworkViewShowCenterlines != other.NetworkViewShowCenterlines) return false;
      // Tick and marker sizes are floats compared exactly. A value such as 4.0F survives the XML
      // round trip, so it still compares equal after Clone.
      if (this.NetworkViewTickSize != other.NetworkViewTickSize) return false;
      if (this.NetworkViewMarkerSize != other.NetworkViewMarkerSize) return false;
      if (this.NetworkViewShowText != other.NetworkViewShowText) return false;
      if (this.NetworkViewZoomAffectsHorizAxis != other.NetworkViewZoomAffectsHorizAxis) return false;
      if (this.NetworkViewZoomAffectsVertAxis != other.NetworkViewZoomAffectsVertAxis) return false;
      if (!this.NetworkViewBackgroundColor.ToArgb().Equals(other.NetworkViewBackgroundColor.ToArgb())) return false;
      if (!this.NetworkViewPrimaryPartColor.ToArgb().Equals(other.NetworkViewPrimaryPartColor.ToArgb())) return false;
      if (!this.NetworkViewCoverZoneColor.ToArgb().Equals(other.NetworkViewCoverZoneColor.ToArgb())) return false;
      if (!this.NetworkViewSecondaryPartColor.ToArgb().Equals(other.NetworkViewSecondaryPartColor.ToArgb())) return false;
      if (!this.NetworkViewGridLinesColor.ToArgb().Equals(other.NetworkViewGridLinesColor.ToArgb())) return false;
      if (!this.NetworkViewAxisLineColor.ToArgb().Equals(other.NetworkViewAxisLineColor.ToArgb())) return false;
      if (!this.NetworkViewReferenceSurfaceColor.ToArgb().Equals(other.NetworkViewReferenceSurfaceColor.ToArgb())) return false;
      if (!this.NetworkViewComparedSurfaceColor.ToArgb().Equals(other.NetworkViewComparedSurfaceColor.ToArgb())) return false;
      if (!this.NetworkViewCentrelinesColor.ToArgb().Equals(other.NetworkViewCentrelinesColor.ToArgb())) return false;
      if (!this.NetworkViewHighlightColor.ToArgb().Equals(other.NetworkViewHighlightColor.ToArgb())) return false;
      if (!this.NetworkViewTextColor.ToArgb().Equals(other.NetworkViewTextColor.ToArgb())) return false;
      // UiLockNetworkView is checked after the network colors, matching its declaration position.
      if (this.UiLockNetworkView != other.UiLockNetworkView) return false;

      // The pressure checks compare thirteen non-color settings and twelve colors, the same counts
      // as the pressure properties declared above.
      if (this.PressureViewScaleExaggeration != other.PressureViewScaleExaggeration) return false;
      if (this.PressureViewShowGrid != other.PressureViewShowGrid) return false;
      if (this.PressureViewGridSpacingHorizAxis != other.PressureViewGridSpacingHorizAxis) return false;
      if (this.PressureViewGridSpacingVertAxis != other.PressureViewGridSpacingVertAxis) return false;
      if (this.PressureViewShowAxis != other.PressureViewShowAxis) return false;
      if (this.PressureViewShowPipeRunProfile != other.PressureViewShowPipeRunProfile) return false;
      if (this.PressureViewShowReferenceProfile != other.PressureViewShowReferenceProfile) return false;
      if (this.PressureViewShowCenterlines != other.PressureViewShowCenterlines) return false;
      if (this.PressureViewTickSize != other.PressureViewTickSize) return false;
      if (this.PressureViewMarkerSize != other.PressureViewMarkerSize) return false;
      if (this.PressureViewShowText != other.PressureViewShowText) return false;
      if (this.PressureViewZoomAffectsHorizAxis != other.PressureViewZoomAffectsHorizAxis) return false;
      if (this.PressureViewZoomAffectsVertAxis != other.PressureViewZoomAffectsVertAxis) return false;
      if (!this.PressureViewBackgroundColor.ToArgb().Equals(other.PressureViewBackgroundColor.ToArgb())) return false;
      if (!this.PressureViewPrimaryPartColor.ToArgb().Equals(other.PressureViewPrimaryPartColor.ToArgb())) return false;
      if (!this.PressureViewPipeRunProfileColor.ToArgb().Equals(other.PressureViewPipeRunProfileColor.ToArgb())) return false;
      if (!this.PressureViewReferenceProfileColor.ToArgb().Equals(other.PressureViewReferenceProfileColor.ToArgb())) return false;
      if (!this.PressureViewSecondaryPartColor.ToArgb().Equals(other.PressureViewSecondaryPartColor.ToArgb())) return false;
      if (!this.PressureViewGridLinesColor.ToArgb().Equals(other.PressureViewGridLinesColor.ToArgb())) return false;
      if (!this.PressureViewAxisLineColor.ToArgb().Equals(other.PressureViewAxisLineColor.ToArgb())) return false;
      if (!this.PressureViewReferenceSurfaceColor.ToArgb().Equals(other.PressureViewReferenceSurfaceColor.ToArgb())) return false;
      if (!this.PressureViewComparedObjectColor.ToArgb().Equals(other.PressureViewComparedObjectColor.ToArgb())) return false;
      if (!this.PressureViewCentrelinesColor.ToArgb().Equals(other.PressureViewCentrelinesColor.ToArgb())) return false;
      if (!this.PressureViewHighlightColor.ToArgb().Equals(other.PressureViewHighlightColor.ToArgb())) return false;
      if (!this.PressureViewTextColor.ToArgb().Equals(other.PressureViewTextColor.ToArgb())) return false;

      // The assembly checks compare thirteen non-color settings and ten colors, matching the
      // assembly properties declared above.
      if (this.AssemblyViewScaleExaggeration != other.AssemblyViewScaleExaggeration) return false;
      if (this.AssemblyViewShowGrid != other.AssemblyViewShowGrid) return false;
      if (this.AssemblyViewShowShading != other.AssemblyViewShowShading) return false;
      if (this.AssemblyViewGridSpacingHorizAxis != other.AssemblyViewGridSpacingHorizAxis) return false;
      if (this.AssemblyViewGridSpacingVertAxis != other.AssemblyViewGridSpacingVertAxis) return false;
      if (this.AssemblyViewShowAxis != other.AssemblyViewShowAxis) return false;
      if (this.AssemblyViewShowIcon != other.AssemblyViewShowIcon) return false;
      if (this.AssemblyViewShowPoints != other.AssemblyViewShowPoints) return false;
      if (this.AssemblyViewTickSize != other.AssemblyViewTickSize) return false;
      if (this.AssemblyViewMarkerSize != other.AssemblyViewMarkerSize) return false;
      if (this.AssemblyViewShowText != other.AssemblyViewShowText) return false;
      if (this.AssemblyViewZoomAffectsHorizAxis != other.AssemblyViewZoomAffectsHorizAxis) return false;
      if (this.AssemblyViewZoomAffectsVertAxis != other.AssemblyViewZoomAffectsVertAxis) return false;
      if (!this.AssemblyViewBackgroundColor.ToArgb().Equals(other.AssemblyViewBackgroundColor.ToArgb())) return false;
      if (!this.AssemblyViewPrimarySubAssemblyColor.ToArgb().Equals(other.AssemblyViewPrimarySubAssemblyColor.ToArgb())) return false;
      if (!this.AssemblyViewIconColor.ToArgb().Equals(other.AssemblyViewIconColor.ToArgb())) return false;
      if (!this.AssemblyViewSecondarySubAssemblyColor.ToArgb().Equals(other.AssemblyViewSecondarySubAssemblyColor.ToArgb())) return false;
      if (!this.AssemblyViewSecondaryShadingColor.ToArgb().Equals(other.AssemblyViewSecondaryShadingColor.ToArgb())) return false;
      if (!this.AssemblyViewGridLinesColor.ToArgb().Equals(other.AssemblyViewGridLinesColor.ToArgb())) return false;
      if (!this.AssemblyViewAxisLineColor.ToArgb().Equals(other.AssemblyViewAxisLineColor.ToArgb())) return false;
      if (!this.AssemblyViewPrimaryPointsColor.ToArgb().Equals(other.AssemblyViewPrimaryPointsColor.ToArgb())) return false;
      if (!this.AssemblyViewSecondaryPointsColor.ToArgb().Equals(other.AssemblyViewSecondaryPointsColor.ToArgb())) return false;
      if (!this.AssemblyViewTextColor.ToArgb().Equals(other.AssemblyViewTextColor.ToArgb())) return false;

      // The subassembly checks compare fourteen non-color settings, including the assembly context
      // flag, and ten colors.
      if (this.SubassemblyViewScaleExaggeration != other.SubassemblyViewScaleExaggeration) return false;
      if (this.SubassemblyViewShowGrid != other.SubassemblyViewShowGrid) return false;
      if (this.SubassemblyViewShowShading != other.SubassemblyViewShowShading) return false;
      if (this.SubassemblyViewAssemblyContext != other.SubassemblyViewAssemblyContext) return false;
      if (this.SubassemblyViewGridSpacingHorizAxis != other.SubassemblyViewGridSpacingHorizAxis) return false;
      if (this.SubassemblyViewGridSpacingVertAxis != other.SubassemblyViewGridSpacingVertAxis) return false;
      if (this.SubassemblyViewShowAxis != other.SubassemblyViewShowAxis) return false;
      if (this.SubassemblyViewShowIcon != other.SubassemblyViewShowIcon) return false;
      if (this.SubassemblyViewShowPoints != other.SubassemblyViewShowPoints) return false;
      if (this.SubassemblyViewTickSize != other.SubassemblyViewTickSize) return false;
      if (this.SubassemblyViewMarkerSize != other.SubassemblyViewMarkerSize) return false;
      if (this.SubassemblyViewShowText != other.SubassemblyViewShowText) return false;
      if (this.SubassemblyViewZoomAffectsHorizAxis != other.SubassemblyViewZoomAffectsHorizAxis) return false;
      if (this.SubassemblyViewZoomAffectsVertAxis != other.SubassemblyViewZoomAffectsVertAxis) return false;
      if (!this.SubassemblyViewBackgroundColor.ToArgb().Equals(other.SubassemblyViewBackgroundColor.ToArgb())) return false;
      if (!this.SubassemblyViewPrimaryLineColor.ToArgb().Equals(other.SubassemblyViewPrimaryLineColor.ToArgb())) return false;
      if (!this.SubassemblyViewIconColor.ToArgb().Equals(other.SubassemblyViewIconColor.ToArgb())) return false;
      if (!this.SubassemblyViewSecondaryLineColor.ToArgb().Equals(other.SubassemblyViewSecondaryLineColor.ToArgb())) return false;
      if (!this.SubassemblyViewSecondaryShadingColor.ToArgb().Equals(other.SubassemblyViewSecondaryShadingColor.ToArgb())) return false;
      if (!this.SubassemblyViewGridLinesColor.ToArgb().Equals(other.SubassemblyViewGridLinesColor.ToArgb())) return false;
      if (!this.SubassemblyViewAxisLineColor.ToArgb().Equals(other.SubassemblyViewAxisLineColor.ToArgb())) return false;
      if (!this.SubassemblyViewPrimaryPointsColor.ToArgb().Equals(other.SubassemblyViewPrimaryPointsColor.ToArgb())) return false;
      if (!this.SubassemblyViewSecondaryPointsColor.ToArgb().Equals(other.SubassemblyViewSecondaryPointsColor.ToArgb())) return false;
      if (!this.SubassemblyViewTextColor.ToArgb().Equals(other.SubassemblyViewTextColor.ToArgb())) return false;

      if (this.ProfileViewScaleExaggeration != other.ProfileViewScaleExaggeration) return false;
      if (this.ProfileViewShowGrid != other.ProfileViewShowGrid) return false;
      if (this.ProfileViewGridSpacingHorizAxis != other.ProfileViewGridSpacingHorizAxis) return false;
      if (this.ProfileViewGridSpacingVertAxis != other.ProfileViewGridSpacingVertAxis) return false;
      if (this.ProfileViewShowAxis != other.ProfileViewShowAxis) return false;
      if (this.ProfileViewShowProfileOrdinates != other.ProfileViewShowProfileOrdinates) return false;
      if (this.ProfileViewShowAlignmentOrdinates != other.ProfileViewShowAlignmentOrdinates) return false;
      if (this.ProfileViewShowTicks != other.ProfileViewShowTicks) return false;
      if (this.ProfileViewShowShading != other.ProfileViewShowShading) return false;
      if (this.ProfileViewTickSize != other.ProfileViewTickSize) return false;
      if (this.ProfileViewMarkerSize != other.ProfileViewMarkerSize) return false;
      if (this.ProfileViewShowText != other.ProfileViewShowText) return false;
      if (this.ProfileViewZoomAffectsHorizAxis != other.ProfileViewZoomAffectsHorizAxis) return false;
      if (this.ProfileViewZoomAffectsVertAxis != other.ProfileViewZoomAffectsVertAxis) return false;
      if (!this.ProfileViewBackgroundColor.ToArgb().Equals(other.ProfileViewBackgroundColor.ToArgb())) return false;
      if (!this.ProfileViewPrimaryProfileColor.ToArgb().Equals(other.ProfileViewPrimaryProfileColor.ToArgb())) return false;
      if (!this.ProfileViewPrimaryOrdinatesColor.ToArgb().Equals(other.ProfileViewPrimaryOrdinatesColor.ToArgb())) return false;
      if (!this.ProfileViewSecondaryOrdinatesColor.ToArgb().Equals(other.ProfileViewSecondaryOrdinatesColor.ToArgb())) return false;
      if (!this.ProfileViewAlignmentOrdinatesColor.ToArgb().Equals(other.ProfileViewAlignmentOrdinatesColor.ToArgb())) return false;
      if (!this.ProfileViewSecondaryProfileColor.ToArgb().Equals(other.ProfileViewSecondaryProfileColor.ToArgb())) return false;
      if (!this.ProfileViewComparedObjectColor.ToArgb().Equals(other.ProfileViewComparedObjectColor.ToArgb())) return false;
      if (!this.ProfileViewGridLinesColor.ToArgb().Equals(other.ProfileViewGridLinesColor.ToArgb())) return false;
      if (!this.ProfileViewAxisLineColor.ToArgb().Equals(other.ProfileViewAxisLineColor.ToArgb())) return false;
      if (!this.ProfileViewHighlightSymbolColor.ToArgb().Equals(other.ProfileViewHighlightSymbolColor.ToArgb())) return false;
      if (!this.ProfileViewTickLinesColor.ToArgb().Equals(other.ProfileViewTickLinesColor.ToArgb())) return false;
      if (!this.ProfileViewSurfaceShadingColor.ToArgb().Equals(other.ProfileViewSurfaceShadingColor.ToArgb())) return false;
      if (!this.ProfileViewTextColor.ToArgb().Equals(other.ProfileViewTextColor.ToArgb())) return false;

      // The feature line checks compare thirteen non-color settings and ten colors, matching the
      // feature line declarations.
      if (this.FeatureLineViewScaleExaggeration != other.FeatureLineViewScaleExaggeration) return false;
      if (this.FeatureLineViewShowGrid != other.FeatureLineViewShowGrid) return false;
      if (this.FeatureLineViewGridSpacingHorizAxis != other.FeatureLineViewGridSpacingHorizAxis) return false;
      if (this.FeatureLineViewGridSpacingVertAxis != other.FeatureLineViewGridSpacingVertAxis) return false;
      if (this.FeatureLineViewShowAxis != other.FeatureLineViewShowAxis) return false;
      if (this.FeatureLineViewShowProfileOrdinates != other.FeatureLineViewShowProfileOrdinates) return false;
      if (this.FeatureLineViewShowTicks != other.FeatureLineViewShowTicks) return false;
      if (this.FeatureLineViewShowShading != other.FeatureLineViewShowShading) return false;
      if (this.FeatureLineViewTickSize != other.FeatureLineViewTickSize) return false;
      if (this.FeatureLineViewMarkerSize != other.FeatureLineViewMarkerSize) return false;
      if (this.FeatureLineViewShowText != other.FeatureLineViewShowText) return false;
      if (this.FeatureLineViewZoomAffectsHorizAxis != other.FeatureLineViewZoomAffectsHorizAxis) return false;
      if (this.FeatureLineViewZoomAffectsVertAxis != other.FeatureLineViewZoomAffectsVertAxis) return false;
      if (!this.FeatureLineViewBackgroundColor.ToArgb().Equals(other.FeatureLineViewBackgroundColor.ToArgb())) return false;
      if (!this.FeatureLineViewPrimaryProfileColor.ToArgb().Equals(other.FeatureLineViewPrimaryProfileColor.ToArgb())) return false;
      if (!this.FeatureLineViewPrimaryOrdinatesColor.ToArgb().Equals(other.FeatureLineViewPrimaryOrdinatesColor.ToArgb())) return false;
      if (!this.FeatureLineViewComparedObjectColor.ToArgb().Equals(other.FeatureLineViewComparedObjectColor.ToArgb())) return false;
      if (!this.FeatureLineViewGridLinesColor.ToArgb().Equals(other.FeatureLineViewGridLinesColor.ToArgb())) return false;
      if (!this.FeatureLineViewAxisLineColor.ToArgb().Equals(other.FeatureLineViewAxisLineColor.ToArgb())) return false;
      if (!this.FeatureLineViewHighlightSymbolColor.ToArgb().Equals(other.FeatureLineViewHighlightSymbolColor.ToArgb())) return false;
      if (!this.FeatureLineViewTickLinesColor.ToArgb().Equals(other.FeatureLineViewTickLinesColor.ToArgb())) return false;
      if (!this.FeatureLineViewSurfaceShadingColor.ToArgb().Equals(other.FeatureLineViewSurfaceShadingColor.ToArgb())) return false;
      if (!this.FeatureLineViewTextColor.ToArgb().Equals(other.FeatureLineViewTextColor.ToArgb())) return false;

      // The section checks compare thirteen non-color settings and eleven colors.
      if (this.SectionViewScaleExaggeration != other.SectionViewScaleExaggeration) return false;
      if (this.SectionViewShowGrid != other.SectionViewShowGrid) return false;
      if (this.SectionViewGridSpacingHorizAxis != other.SectionViewGridSpacingHorizAxis) return false;
      if (this.SectionViewGridSpacingVertAxis != other.SectionViewGridSpacingVertAxis) return false;
      if (this.SectionViewShowAxis != other.SectionViewShowAxis) return false;
      if (this.SectionViewShowOrdinates != other.SectionViewShowOrdinates) return false;
      if (this.SectionViewShowText != other.SectionViewShowText) return false;
      if (this.SectionViewShowTicks != other.SectionViewShowTicks) return false;
      if (this.SectionViewShowShading != other.SectionViewShowShading) return false;
      if (this.SectionViewTickSize != other.SectionViewTickSize) return false;
      if (this.SectionViewMarkerSize != other.SectionViewMarkerSize) return false;
      if (this.SectionViewZoomAffectsHorizAxis != other.SectionViewZoomAffectsHorizAxis) return false;
      if (this.SectionViewZoomAffectsVertAxis != other.SectionViewZoomAffectsVertAxis) return false;
      if (!this.SectionViewBackgroundColor.ToArgb().Equals(other.SectionViewBackgroundColor.ToArgb())) return false;
      if (!this.SectionViewPrimarySectionColor.ToArgb().Equals(other.SectionViewPrimarySectionColor.ToArgb())) return false;
      if (!this.SectionViewPrimaryOrdinatesColor.ToArgb().Equals(other.SectionViewPrimaryOrdinatesColor.ToArgb())) return false;
      if (!this.SectionViewSecondarySectionColor.ToArgb().Equals(other.SectionViewSecondarySectionColor.ToArgb())) return false;
      if (!this.SectionViewGridLinesColor.ToArgb().Equals(other.SectionViewGridLinesColor.ToArgb())) return false;
      if (!this.SectionViewAxisLineColor.ToArgb().Equals(other.SectionViewAxisLineColor.ToArgb())) return false;
      if (!this.SectionViewHighlightSymbolColor.ToArgb().Equals(other.SectionViewHighlightSymbolColor.ToArgb())) return false;
      if (!this.SectionViewComparedSurfaceColor.ToArgb().Equals(other.SectionViewComparedSurfaceColor.ToArgb())) return false;
      if (!this.SectionViewTickLinesColor.ToArgb().Equals(other.SectionViewTickLinesColor.ToArgb())) return false;
      if (!this.SectionViewTextColor.ToArgb().Equals(other.SectionViewTextColor.ToArgb())) return false;
      if (!this.SectionViewShadingColor.ToArgb().Equals(other.SectionViewShadingColor.ToArgb())) return false;

      // The corridor checks compare twelve non-color settings and nine colors.
      if (this.CorridorViewScaleExaggeration != other.CorridorViewScaleExaggeration) return false;
      if (this.CorridorViewShowGrid != other.CorridorViewShowGrid) return false;
      if (this.CorridorViewGridSpacingHorizAxis != other.CorridorViewGridSpacingHorizAxis) return false;
      if (this.CorridorViewGridSpacingVertAxis != other.CorridorViewGridSpacingVertAxis) return false;
      if (this.CorridorViewShowAxis != other.CorridorViewShowAxis) return false;
      if (this.CorridorViewShowShading != other.CorridorViewShowShading) return false;
      if (this.CorridorViewShowText != other.CorridorViewShowText) return false;
      if (this.CorridorViewShowPoints != other.CorridorViewShowPoints) return false;
      if (this.CorridorViewTickSize != other.CorridorViewTickSize) return false;
      if (this.CorridorViewMarkerSize != other.CorridorViewMarkerSize) return false;
      if (this.CorridorViewZoomAffectsHorizAxis != other.CorridorViewZoomAffectsHorizAxis) return false;
      if (this.CorridorViewZoomAffectsVertAxis != other.CorridorViewZoomAffectsVertAxis) return false;
      if (!this.CorridorViewBackgroundColor.ToArgb().Equals(other.CorridorViewBackgroundColor.ToArgb())) return false;
      if (!this.CorridorViewPrimaryLinkColor.ToArgb().Equals(other.CorridorViewPrimaryLinkColor.ToArgb())) return false;
      if (!this.CorridorViewSecondaryShadingColor.ToArgb().Equals(other.CorridorViewSecondaryShadingColor.ToArgb())) return false;
      if (!this.CorridorViewSecondaryLinkColor.ToArgb().Equals(other.CorridorViewSecondaryLinkColor.ToArgb())) return false;
      if (!this.CorridorViewGridLinesColor.ToArgb().Equals(other.CorridorViewGridLinesColor.ToArgb())) return false;
      if (!this.CorridorViewAxisLineColor.ToArgb().Equals(other.CorridorViewAxisLineColor.ToArgb())) return false;
      if (!this.CorridorViewComparedSurfaceColor.ToArgb().Equals(other.CorridorViewComparedSurfaceColor.ToArgb())) return false;
      if (!this.CorridorViewTickLinesColor.ToArgb().Equals(other.CorridorViewTickLinesColor.ToArgb())) return false;
      if (!this.CorridorViewTextColor.ToArgb().Equals(other.CorridorViewTextColor.ToArgb())) return false;

      // Reached only if every check above passed.
      return true;
    }
    #endregion

    #region Cloneable
    /// <summary>
    /// Makes a deep copy by writing this instance to XML in memory and reading it back, so the
    /// copy's color objects are new instances and changing one style's color does not affect the
    /// other. Unlike the file methods, this has no try/catch, so a serialization error propagates
    /// to the caller. Only public read/write properties are copied, and internal fields come from
    /// the new object's own initializers.
    /// </summary>
    internal PreferencesStyle Clone()
    {
      // Create a stream.
      using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
      {
        // Serialize to the stream.
        XmlSerializer xmlWrite = new XmlSerializer(typeof(PreferencesStyle), "PreferencesStyle.v6");
        // Serialize leaves the stream position at the end of the written XML, so the position is
        // reset to 0 before Deserialize. Otherwise Deserialize would start reading at the end,
        // find no root element and throw.
        xmlWrite.Serialize(stream, this);

        // Reset the source stream so it can be read.
        stream.Position = 0;

        // Return the deserialized object created from the stream.
        return (PreferencesStyle)xmlWrite.Deserialize(stream);
      }
    }
    #endregion
  }
}
