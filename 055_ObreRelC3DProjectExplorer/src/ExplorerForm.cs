/*
 * Declares the instance state of the explorer form. This includes compile-time constants for the
 * drawing views: edge pads, grid density and the vertical-scale flags. It also holds mutable
 * per-view values such as elevation datums, start stations and minimum elevations, and the layout,
 * report, table and preferences style objects. Per-session flags for quick reports and quick
 * tables sit alongside the controls, menus, image lists and timers declared in the designer
 * section. Field initializers run before any constructor body, so the font, datums and minimum
 * elevations already hold their stated values when construction code starts. Fields without an
 * initializer start as null, false or zero until something assigns them.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

using Telerik.WinControls.UI;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DataShortcuts;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;

using Autodesk.Civil.DatabaseServices.Styles;

using ObreRel.C3D.ProjectExplorer.Properties;

namespace ObreRel.C3D.ProjectExplorer
{
  internal partial class ExplorerForm : System.Windows.Forms.Form
  {
    // --------------------------------------- Constants

    // size of box around the entire alignment in drawing space
    private const int assemblyView_OffsetEdgePad = 100; // in drawing space: ordinate of zero is this many units above lowest component

    /// <summary>
    /// This is a const, so its value is fixed at compile time and cannot be switched while the
    /// program runs. An if-test on it leaves one branch that the compiler treats as unreachable.
    /// Setting it to true changes behaviour only after a rebuild.
    /// </summary>
    private const bool assemblyView_IgnoreVerticalScale = false;



    // this amount of blank space on both sides of each end station, in drawing units
    private const int corridorView_StationWidthEdgePad = 100;



    /// <summary>
    /// Unlike the constants around it, this is a mutable instance field, so it can carry a value
    /// from one use to the next within the same form instance. Each new form instance starts it at
    /// 100000.0 because of the initializer.
    /// </summary>
    private double corridorView_LastElevationDatum = 100000.0;



    /// <summary>
    /// Being const, this needs no instance and reads the same for every form. A different setting
    /// means changing the source and rebuilding.
    /// </summary>
    private const bool corridorView_IgnoreVerticalScale = false; // if true (provided explorer form prefs do not override) then the program sets equal scale factor for horizontal and verticals in corridor and profile views



    /// <summary>
    /// A const int is copied into each place that uses it when that code is compiled. Every view
    /// that refers to it therefore sees 30, and a change takes effect only in code rebuilt against
    /// the new value.
    /// </summary>
    private const int views_MinimumGridDensity = 30;



    // --------------------------------------- Fields

    private System.Windows.Forms.ListView? lastClickedListView;


    /// <summary>
    /// This holds an enum value rather than a reference, so it can never be C# null. The enum
    /// member named Null is its starting state, and it is what any reader sees before another value
    /// is stored.
    /// </summary>
    private CvxListViewContentType lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.Null;

    /// <summary>
    /// The font is created once per form instance and kept for the instance's lifetime. Font is
    /// IDisposable and owns a GDI+ handle, so if the field is replaced without disposing the old
    /// font, the old handle stays alive until finalization. The size 10 is in points, the default
    /// unit of the Font(string, float) constructor.
    /// </summary>
    private System.Drawing.Font fontProfileViews = new("Arial", 10);

    /// <summary>
    /// This is a float field rather than a const, so it can be overwritten at runtime. Readers get
    /// whatever was last stored here, or 12.0 if nothing has been stored yet.
    /// </summary>
    private float views_FontAscentPx = 12.0f;




    // LayoutStyle objects associated with the explorer form and its child control.
    private LayoutStyle layoutStyle_explorerUI;
    /// <summary>
    /// These style fields, like layoutStyle_explorerUI above them, are non-nullable references with
    /// no initializer. Each holds null until assigned, and a member access before that throws
    /// NullReferenceException. The missing ? only affects compiler warnings.
    /// </summary>
    private LayoutStyle layoutStyle_objectSets;
    private LayoutStyle layoutStyle_quickReport;
    private LayoutStyle layoutStyle_quickTable;

    // ReportStyle objects associated with the explorer form and its child control.
    private ReportStyle reportStyle_objectSetsGlobal;
    /// <summary>
    /// The two ReportStyle fields are separate references. Nothing in their declarations stops both
    /// from pointing at the same object, so whether an edit through one shows through the other
    /// depends on how they are assigned.
    /// </summary>
    private ReportStyle reportStyle_quickReport;

    // TableStyle objects associated with the explorer form and its child control.
    private TableStyle tableStyle_objectSetsGlobal;
    /// <summary>
    /// These follow the same split as the report styles, with a global object-set table style and a
    /// quick-table style. Each starts null.
    /// </summary>
    private TableStyle tableStyle_quickTable;

    // PreferencesStyle object associated with the explorer form and its child control.
    private PreferencesStyle preferencesStyle;



    /// <summary>
    /// The quick-report and quick-table fields below have no initializer apart from the one marked
    /// false. A new form instance therefore starts with every flag false and the file type at 0
    /// until code assigns them.
    /// </summary>
    private bool quickReport_useSpecificLayoutStyle;

    /// <summary>
    /// The file type is stored as a plain int rather than an enum, so the compiler accepts any int
    /// value here. It starts at 0.
    /// </summary>
    private int quickReport_FileType;

    /// <summary>
    /// Session flags live on the form instance, so they last as long as that instance does. A newly
    /// constructed form starts with them false again.
    /// </summary>
    private bool quickReport_SpecificLayoutStyleOptionWasUsedInThisSession;

    /// <summary>
    /// Layout-style and table-style choices for the quick table are two independent booleans.
    /// Either one can be true alone, both can be true, or neither.
    /// </summary>
    private bool quickTable_useSpecificLayoutStyle;

    private bool quickTable_useSpecificTableStyle;

    private bool quickTable_SpecificLayoutStyleOptionWasUsedInThisSession;

    /// <summary>
    /// The explicit = false matches the default that every bool field gets anyway and does not
    /// change behaviour.
    /// </summary>
    private bool quickTable_WasUsedInThisSession = false;

    /// <summary>
    /// Each form instance starts this false, so code that reads it before anything sets it sees the
    /// non-creation state.
    /// </summary>
    private bool isInObjectCreationMode = false;

    /// <summary>
    /// This nullable image reference starts as null, and readers must test it before drawing it.
    /// Image is IDisposable, so an image that is replaced here keeps its GDI+ resources until it is
    /// disposed or finalized.
    /// </summary>
    private System.Drawing.Image? totalsImage;






    // ---------------------------------- Designer

    // REQUIRED FOR WIN-FORMS DESIGNER SUPPORT
    private System.ComponentModel.IContainer components = null!;

    /// <summary>
    /// Each control below is only a field of a control type. Declaring it does not create the
    /// control, so it stays null until construction code assigns an instance. Adding it to a
    /// Controls collection is a separate step from assigning it.
    /// </summary>
    private TabControl tCtrlExplorerForm;

    private TabPage tPageCorridors;
    /// <summary>
    /// Some control fields carry a trailing ? and others do not. That difference changes only the
    /// compiler's nullable-reference warnings, and at runtime every reference field starts null
    /// either way.
    /// </summary>
    private ListView? lvCorridorRegions;

    private Button btnHelp;

    private ImageList imageList_16;

    /// <summary>
    /// A TabPage's child controls exist even while the page is not selected. A hidden page's
    /// controls are created and can be updated, but they are shown only when the TabControl selects
    /// that page.
    /// </summary>
    private TabPage tPageSurfaces;
    private ListView? lvSurfaces;

    private TabPage tPageAlignments;

    private TabPage tPagePointGroups;

    private Button btnLayout;

    /// <summary>
    /// A SplitContainer holds two panels with a movable splitter between them. Setting
    /// SplitterDistance to a value that does not leave room for Panel1MinSize and Panel2MinSize
    /// within the container's size throws an exception, so code that restores splitter positions
    /// must respect those limits.
    /// </summary>
    private SplitContainer splAlignments1;

    private SplitContainer splPointGroups1;
    private ListView? lvCogoPoints;

    private TabPage tPageFeatureLines;
    private SplitContainer splFeatureLines2;

    private ListView? lvSiteFeaturelines;
    private ListView lvSiteFeaturelinePoints;

    private ListView? lvAlignments;

    private TabPage tPagePipeNetworks;
    private SplitContainer splPipeNetworks1;
    private ListView? lvPipeNetworks;
    private ListView? lvStructures;
    private ListView? lvPipes;

    /// <summary>
    /// A ContextMenuStrip field appears to the user only after it is attached to a control's
    /// ContextMenuStrip property or shown explicitly with Show. Declaring it does neither.
    /// </summary>
    private ContextMenuStrip? lvSurfacesMenu;

    private ContextMenuStrip? lvAlignmentsMenu;

    private ContextMenuStrip? lvPropertySetsMenu;
    private ListView? lvPointGroups;

    private ContextMenuStrip? lvPointGroupsMenu;

    private ContextMenuStrip? lvCorridorsMenu;

    private TabPage tPageSampleLineGroups;

    private SplitContainer splSampleLineGroups2;
    private ListView? lvSampleLineGroups;

    private ListView? lvSampleLines;

    private SplitContainer splSampleLineGroups1;
    private ListView lvSampleLinePoints;

    private ToolStrip tsSampleLineGroups;
    /// <summary>
    /// ToolStripButton, ToolStripComboBox and similar items are not Controls in their own right.
    /// They appear only after they are added to a ToolStrip's Items collection, and they have no
    /// handle of their own.
    /// </summary>
    private ToolStripButton? btnSvMoveToStartStation;
    private ToolStripButton btnSvMoveToPreviousStation;
    /// <summary>
    /// A ToolStripComboBox wraps a real ComboBox, which its ComboBox property exposes. Settings the
    /// toolstrip host does not pass through, such as some drawing or list options, must go through
    /// that property.
    /// </summary>
    private ToolStripComboBox cbSvStationList;
    private ToolStripButton btnSvMoveToNextStation;
    private ToolStripButton btnSvMoveToEndStation;
    private ContextMenuStrip? menu_pBoxSectionView;
    private ToolStripMenuItem? mnSvZoomToExtents;
    private ToolStripMenuItem? mnSvPanToCenter;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem? mnSvCopy;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem mnSvOptions;
    private SplitContainer splAlignments2;
    /// <summary>
    /// A PictureBox raises Paint each time it is invalidated. Anything drawn in a Paint handler is
    /// not retained, so it must be redrawn in full on every call, while an image assigned to the
    /// Image property persists between repaints.
    /// </summary>
    private PictureBox? pBoxProfileView;
    private StatusStrip? ssProfileView;
    private ToolStripStatusLabel? lblPvCursorCoords;
    private SplitContainer splSurfaces1;
    /// <summary>
    /// A ListView with many rows can use VirtualMode. In that mode Items cannot be filled directly,
    /// and each row is supplied on demand through RetrieveVirtualItem.
    /// </summary>
    private ListView lvTriangles;
    private TabPage tPageObjectSets;
    private SplitContainer splObjectSets1;
    private ListView lvObjectSetItems;

    private ListView? lvObjectSetItemDetails;
    private ContextMenuStrip? lvSiteFeatureLinesMenu;
    private ContextMenuStrip? lvPipeNetworksMenu;

    private ContextMenuStrip? lvPressureNetworksMenu;

    private ContextMenuStrip? lvObjectSetItemsMenu;

    private ContextMenuStrip? lvSampleLineGroupsMenu;

    private ContextMenuStrip? lvSampleLinesMenu;

    /// <summary>
    /// A ToolStrip lays out its items in the order of its Items collection. Separators are ordinary
    /// items in that sequence and take part in overflow when the strip is too narrow.
    /// </summary>
    private ToolStrip tsSurfaces;
    private ToolStrip tsPointGroups;
    private ToolStripButton? btnApplyPointFilter;
    private ToolStripSeparator toolStripSeparator8;
    private ListView? lvCorridorLines;
    private ToolStrip tsCorridorLines;
    private ToolStripLabel? toolStripLabel2;
    private ToolStripComboBox? cbCorridorCodeFilter;
    private ToolStripButton? btnCorridorCodesLeft;
    private ToolStripButton? btnCorridorCodesRight;
    private ToolStripSeparator? toolStripSeparator9;
    private ToolStripSeparator toolStripSeparator10;
    private ContextMenuStrip? menu_pBoxProfileView;
    private ContextMenuStrip? menu_pBoxFeatureLineView;
    private ToolStripMenuItem? mnPvCopy;
    private ToolStripMenuItem mnPvZoomToExtents;
    private ToolStripMenuItem? mnFvCopy;
    private ToolStripMenuItem? mnFvZoomToExtents;
    /// <summary>
    /// A ToolStripDropDownButton opens its DropDownItems list when clicked instead of running a
    /// single action. Each choice is a separate item in that list with its own Click.
    /// </summary>
    private ToolStripDropDownButton ddPvScaleFactor;
    private ToolStripSeparator? toolStripSeparator11;
    private ToolStripSeparator toolStripSeparator14;
    private ToolStripMenuItem? mnPvPanToCenter;
    private ToolStripMenuItem? mnFvPanToCenter;
    private ToolStripSeparator? toolStripSeparator13;
    private ToolStripSeparator? toolStripSeparator93;
    private ToolStripSeparator? toolStripSeparator94;
    private ToolStripMenuItem mnPvOptions;
    private ToolStripMenuItem? mnFvOptions;
    /// <summary>
    /// These three zoom-mode items are independent ToolStripMenuItem objects. The type does not
    /// group them like radio buttons, so with CheckOnClick each one toggles its own Checked state
    /// and more than one can be checked unless code clears the others.
    /// </summary>
    private ToolStripDropDownButton ddbtnPvZoomMode;
    private ToolStripMenuItem ddItmPvZoomModeElevOnly;
    private ToolStripMenuItem ddItmPvZoomModeAll;
    private ToolStripMenuItem ddItmPvZoomModeStationOnly;
    private ToolStripSeparator toolStripSeparator12;
    /// <summary>
    /// If a show-toggle ToolStripButton has CheckOnClick set, each click flips its Checked property
    /// and raises CheckedChanged before Click handlers see the new state.
    /// </summary>
    private ToolStripButton btnPvShowAxis;
    private ToolStripButton btnPvShowGrid;
    private ToolStripButton btnPvShowText;
    private ToolStripButton btnPvShowProfileOrds;
    private ToolStripButton btnPvShowTicks;
    private ToolStripSeparator toolStripSeparator15;
    private StatusStrip ssSectionView;
    private ToolStripStatusLabel lblSvCursorCoords;
    private PictureBox? pBoxSectionView;
    private ToolStripDropDownButton ddSvScaleFactor;
    private ToolStripDropDownButton ddbtnSvZoomMode;
    private ToolStripMenuItem ddItmSvZoomModeAll;
    private ToolStripMenuItem ddItmSvZoomModeOffsetOnly;
    private ToolStripMenuItem ddItmSvZoomModeElevOnly;
    private ToolStripButton btnSvShowGrid;
    private ToolStripButton btnSvShowAxis;
    private ToolStripButton btnSvShowOrds;
    private ToolStripButton btnSvShowTicks;
    private ToolStripButton btnSvShowText;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStrip tsObjectSetItems;
    private ToolStripButton btnClearObjectSet;
    private ToolStripButton btnObjectSetItemMoveUp;
    private ToolStripButton btnObjectSetItemMoveDown;
    private ToolStripButton btnObjectSetItemRemove;
    private ToolStripSeparator toolStripSeparator18;
    /// <summary>
    /// When a ListView runs in VirtualMode, reading its Items collection by enumeration throws an
    /// exception. Selected rows have to be read through SelectedIndices, and row objects come from
    /// RetrieveVirtualItem.
    /// </summary>
    private ContextMenuStrip? lvVirtualModeContentMenu;
    private ContextMenuStrip lvCorridorRegionsMenu;
    private ContextMenuStrip? lvCorridorPointsMenu;
    private ContextMenuStrip? lvAlignmentSubEntitiesMenu;
    private ContextMenuStrip? lvAlignmentDesignPIsMenu;
    private ContextMenuStrip? lvSuperelevationCriticalStationsMenu;
    private ContextMenuStrip? lvCantCurvesMenu;
    private ContextMenuStrip? lvProfileDesignEntitiesMenu;
    private ContextMenuStrip? lvProfileDesignPVIsMenu;
    private SplitContainer splPipeNetworks2;
    private PictureBox? pBoxNetworkView;
    private StatusStrip ssNetworkView;
    private ToolStripDropDownButton ddNvScaleFactor;
    private ToolStripSeparator toolStripSeparator20;
    private ToolStripDropDownButton ddbtnNvZoomMode;
    private ToolStripMenuItem ddItmNvZoomModeAll;
    private ToolStripMenuItem ddItmNvZoomModeStationOnly;
    private ToolStripMenuItem ddItmNvZoomModeElevOnly;
    private ToolStripSeparator toolStripSeparator21;
    private ToolStripButton btnNvShowGrid;
    private ToolStripButton btnNvShowAxis;
    private ToolStripButton btnNvShowText;
    private ToolStripButton btnNvShowCoverZone;
    private ToolStripButton btnNvShowCLs;
    private ToolStripSeparator toolStripSeparator22;
    private ToolStripStatusLabel lblNetworkCursorCoords;
    private ContextMenuStrip? menu_pBoxNetworkView;
    private ToolStripMenuItem? mnNvCopy;
    private ToolStripSeparator toolStripSeparator24;
    private ToolStripMenuItem? mnNvZoomToExtents;
    private ToolStripMenuItem? mnNvPanToCenter;
    private ToolStripSeparator toolStripSeparator25;
    private ToolStripMenuItem mnNvOptions;
    /// <summary>
    /// The start and end structure pickers use a different dropdown type from the
    /// ToolStripDropDownButton items used elsewhere on these strips. Their selection must therefore
    /// be read through that type's own members.
    /// </summary>
    private ToolStripRadDropDownList ddEndStructure;
    private ToolStripSeparator? toolStripSeparator27;
    private ToolStripRadDropDownList ddStartStructure;
    private ToolStripSeparator toolStripSeparator26;
    private TabPage tPageAssemblies;
    private SplitContainer splAssemblies1;
    private SplitContainer splAssemblies3;
    private ListView lvAssemblies;
    private ListView lvSubAssemblies;
    private SplitContainer splAssemblies2;
    private StatusStrip ssAssemblyView;
    private ToolStripDropDownButton ddAvScaleFactor;
    private ToolStripSeparator toolStripSeparator28;
    private ToolStripDropDownButton ddbtnAvZoomMode;
    private ToolStripMenuItem ddItmAvZoomModeAll;
    private ToolStripMenuItem ddItmAvZoomModeOffsetOnly;
    private ToolStripMenuItem ddItmAvZoomModeElevOnly;
    private ToolStripSeparator toolStripSeparator29;
    private ToolStripButton btnAvShowGrid;
    private ToolStripButton btnAvShowAxis;
    private ToolStripButton btnAvShowText;
    private ToolStripButton btnAvShowIcon;
    private ToolStripButton btnAvShowPoints;
    private ToolStripSeparator toolStripSeparator30;
    private ToolStripStatusLabel lblAssemblyTestCoordsGreen;
    private ToolStripStatusLabel lblAssemblyTestCoordsChery;
    private ToolStripStatusLabel lblAvCursorCoords;
    private PictureBox pBoxAssemblyView;
    private ListView lvSubAssemblyParams;

    private ContextMenuStrip? menu_pBoxAssemblyView;
    private ToolStripMenuItem? mnAvCopy;
    private ToolStripSeparator toolStripSeparator31;
    private ToolStripMenuItem? mnAvZoomToExtents;
    private ToolStripMenuItem? mnAvPanToCenter;
    private ToolStripSeparator toolStripSeparator32;
    private ToolStripMenuItem mnAvOptions;
    private ContextMenuStrip? menu_pBoxSubassemblyView;
    private ToolStripMenuItem? mnUvCopy;
    private ToolStripSeparator toolStripSeparator108;
    private ToolStripMenuItem? mnUvZoomToExtents;
    private ToolStripMenuItem? mnUvPanToCenter;
    private ToolStripSeparator toolStripSeparator109;
    private ToolStripMenuItem mnUvOptions;
    private ContextMenuStrip? lvAssembliesMenu;
    private ContextMenuStrip? lvBaseSubassembliesMenu;
    private ContextMenuStrip? lvSubAssembliesMenu;
    private ContextMenuStrip? lvSubAssemblyParamsMenu;
    private ContextMenuStrip? lvBaseSubassemblyParamsMenu;
    /// <summary>
    /// This menu is declared without a ?, like the other non-nullable fields, but it still holds
    /// null until it is assigned.
    /// </summary>
    private ContextMenuStrip tabControlExplorerMenu;
    private ToolStripStatusLabel lblNvShortestDistance;
    private ToolStripSeparator toolStripSeparator33;
    private ToolStripMenuItem? mnNvZoomToViewportExtents;
    private ToolStripSeparator toolStripSeparator34;
    private ToolStripSeparator toolStripSeparator36;
    private ToolStripSeparator toolStripSeparator38;
    private ToolStripSeparator toolStripSeparator120;
    private ToolStripButton btnAddObjectSetItemFilter;
    private ToolStripButton btnRemovePointFilter;
    private ToolStripSeparator toolStripSeparator39;
    /// <summary>
    /// These timers are fully qualified as System.Windows.Forms.Timer, which raises Tick on the UI
    /// thread through the message loop. A Tick handler can therefore touch the form's controls
    /// directly, but a long handler blocks the form. Each timer starts disabled, and its Interval
    /// defaults to 100 milliseconds unless it is set. Because they are separate timer objects,
    /// stopping or restarting one leaves the others as they were.
    /// </summary>
    private System.Windows.Forms.Timer? timerLvAlignmentEntitiesSelectionManager;
    private System.Windows.Forms.Timer? timerLvAlignmentDesignEntitiesSelectionManager;
    private System.Windows.Forms.Timer? timerLvAlignmentDesignPIsSelectionManager;
    private System.Windows.Forms.Timer? timerLvProfileDesignEntitiesSelectionManager;
    private System.Windows.Forms.Timer? timerLvProfileDesignPVIsSelectionManager;
    private System.Windows.Forms.Timer? timerLvSuperelevationSelectionManager;
    private System.Windows.Forms.Timer? timerLvCantCurvesSelectionManager;
    private System.Windows.Forms.Timer? timerLvSurfacesSelectionManager;
    private System.Windows.Forms.Timer? timerLvSectionPointsSelectionManager;
    private System.Windows.Forms.Timer? timerLvBlockReferencesSelectionManager;
    private System.Windows.Forms.Timer? timerLvTrianglesSelectionManager;
    private System.Windows.Forms.Timer? timerLvCorridorPointsSelectionManager;
    private System.Windows.Forms.Timer? timerLvStructuresSelectionManager;
    private System.Windows.Forms.Timer? timerLvPipesSelectionManager;
    private System.Windows.Forms.Timer? timerLvSiteFeaturelinePointsSelectionManager;
    private System.Windows.Forms.Timer? timerLvParcelSegmentsSelectionManager;
    private System.Windows.Forms.Timer? timerLvCogoPointsSelectionManager;
    private System.Windows.Forms.Timer? timerLvObjectSetItemDetailSelectionManager;
    private System.Windows.Forms.Timer? timerLvPointGroupsSelectionManager;
    private System.Windows.Forms.Timer? timerLvSiteFeatureLinesSelectionManager;
    private System.Windows.Forms.Timer? timerLvParcelsSelectionManager;
    private System.Windows.Forms.Timer? timerLvCatchmentsSelectionManager;
    private System.Windows.Forms.Timer? timerLvFlowPathSegmentsSelectionManager;
    private System.Windows.Forms.Timer? timerLvCatchmentBoundarySelectionManager;
    private System.Windows.Forms.Timer? timerLvAlignmentsSelectionManager;
    private System.Windows.Forms.Timer? timerLvAssembliesSelectionManager;
    private System.Windows.Forms.Timer? timerlvBaseSubassembliesSelectionManager;
    private System.Windows.Forms.Timer? timerLvCorridorsSelectionManager;
    private System.Windows.Forms.Timer? timerLvPipeNetworksSelectionManager;
    private System.Windows.Forms.Timer? timerLvPressureNetworksSelectionManager;
    private System.Windows.Forms.Timer? timerLvPressurePipesSelectionManager;
    private System.Windows.Forms.Timer? timerLvPressureFittingsSelectionManager;
    private System.Windows.Forms.Timer? timerLvPressureAppurtenancesSelectionManager;
    private System.Windows.Forms.Timer? timerLvPressurePipeRunSamplesSelectionManager;
    private System.Windows.Forms.Timer? timerLvSampleLineGroupsSelectionManager;
    private System.Windows.Forms.Timer? timerLvSampleLinesSelectionManager;
    private System.Windows.Forms.Timer? timerLvPropertySetDefsSelectionManager;
    private System.Windows.Forms.Timer? timerLvPropertySetRefsSelectionManager;
    private System.Windows.Forms.Timer? timerLvSubAssembliesSelectionManager;
    /// <summary>
    /// This timer is declared without a ?, unlike most of the timers above it. The difference
    /// affects only compiler warnings, and it too is null until assigned.
    /// </summary>
    private System.Windows.Forms.Timer timerlvObjectSetItemsSelectionManager;
    private SplitContainer splObjectSets2;
    private ToolStrip tsObjectSets;
    private ToolStripButton btnAddObjectSet;
    private ToolStripButton btnDeleteObjectSet;
    private ToolStripSeparator toolStripSeparator40;
    private ToolStripButton btnRunActions;
    private ToolStripSeparator toolStripSeparator41;
    private ContextMenuStrip? lvObjectSetsMenu;
    private ListView lvObjectSets;
    /// <summary>
    /// ToolTip is a component rather than a control. It shows text only for controls registered
    /// through SetToolTip, and one ToolTip can serve many controls.
    /// </summary>
    private ToolTip? tTipViolations;
    private ToolStripSeparator toolStripSeparator35;
    /// <summary>
    /// Its type is ToolStripButton, so any checked state it has is the button's Checked property,
    /// toggled by a click only when CheckOnClick is set.
    /// </summary>
    private ToolStripButton cbLockToSelectedPipe;
    private ToolStripLabel lblSvPrimaryLine;
    private Button btnPreferences;
    private TabPage tPageBlocks;
    private SplitContainer splBlocks1;
    private ListView lvBlockTableRecords;
    private SplitContainer splBlocks2;
    private ListView lvBlockReferences;
    private ListView lvBlockAttributes;
    private ContextMenuStrip? lvBlockAttributesMenu;
    private ContextMenuStrip lvBlockTableMenu;
    private ContextMenuStrip? lvPropertySetDefsMenu;
    private ContextMenuStrip? lvPropertySetRefsMenu;
    private ToolStripButton btnReportHistory;
    private ToolStripSeparator toolStripSeparator37;
    private ToolStripButton btnPvShowAlignmentOrds;
    private Button btnReset;
    private ToolStripButton btnAddObjectsToObjectSet;
    private ToolStripSeparator toolStripSeparator42;
    private ToolStrip tsAlignments;
    private ToolStripSeparator toolStripSeparator44;
    private ToolStripButton btnShowFgProfiles;
    private ToolStripButton btnShowEgProfiles;
    private ToolStripButton btnShowCurbReturnProfiles;
    private ToolStripButton btnShowFileProfiles;
    private ToolStripButton btnShowOffsetProfiles;
    private ToolStripSeparator toolStripSeparator43;
    private ToolStripButton btnShowCorridorProfiles;
    private ToolStripButton btnShowSuperimposedProfiles;
    private ToolStrip tsAssemblies;
    private ToolStripButton btnCreateAssembly;
    private ToolStrip tsFeatureLines;
    private ToolStripButton btnCreateFeatureLinesSite;
    private ToolStrip tsBlocks;
    private ToolStripButton btnApplyTriangleFilter;
    private ToolStripButton btnRemoveTriangleFilter;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripSeparator toolStripSeparator16;
    private ToolStripSeparator toolStripSeparator23;
    private ToolStripButton btnShowTinSurfaces;
    private ToolStripButton btnShowGridSurfaces;
    private ToolStripButton btnShowTinVolumeSurfaces;
    private ToolStripButton btnShowGridVolumeSurfaces;
    private ToolStripSeparator toolStripSeparator46;
    /// <summary>
    /// ToolStripDropDownButton fields declared with ? behave at runtime the same as those without
    /// it.
    /// </summary>
    private ToolStripDropDownButton? ddAlignmentsTabLayout;
    private PictureBox pBoxCorridorView;
    private ContextMenuStrip menu_pBoxCorridorView;
    private ToolStripMenuItem? mnCvCopy;
    private ToolStripSeparator toolStripSeparator99;
    private ToolStripMenuItem? mnCvZoomToExtents;
    private ToolStripMenuItem? mnCvPanToCenter;
    private ToolStripSeparator toolStripSeparator48;
    private ToolStripMenuItem mnCvOptions;
    private StatusStrip ssCorridorView;
    private ToolStripDropDownButton ddCvScaleFactor;
    private ToolStripSeparator toolStripSeparator49;
    private ToolStripDropDownButton ddbtnCvZoomMode;
    private ToolStripMenuItem ddItmCvZoomModeAll;
    private ToolStripMenuItem ddItmCvZoomModeOffsetOnly;
    private ToolStripMenuItem ddItmCvZoomModeElevOnly;
    private ToolStripSeparator toolStripSeparator50;
    private ToolStripButton btnCvShowAxis;
    private ToolStripButton btnCvShowShading;
    private ToolStripButton btnCvShowPoints;
    private ToolStripButton btnCvShowText;
    private ToolStripStatusLabel lblCvCursorCoords;
    private ToolStrip tsCorridors;
    private ToolStripButton btnCvMoveToStartStation;

    private ToolStripButton btnCvMoveToPreviousStation;
    private ToolStripComboBox cbCvStationList;
    private ToolStripButton btnCvMoveToNextStation;
    private ToolStripButton btnCvMoveToEndStation;
    private ToolStripSeparator toolStripSeparator51;
    private ToolStripLabel lbCvSearchBy;
    private ToolStripComboBox? cbCvSearchList;
    /// <summary>
    /// An ImageList stores every image at its single ImageSize. Images added at another size are
    /// scaled to fit, so one list cannot hold glyphs of two sizes.
    /// </summary>
    private ImageList? ilAlignmentPanesLayout;
    /// <summary>
    /// Several separate ToolTip components exist here. Each has its own delay and display settings,
    /// so changing InitialDelay or AutoPopDelay on one leaves the others unchanged.
    /// </summary>
    private ToolTip ttExplorer;
    private ToolTip ttPreferences;
    private ToolTip? ttLayout;
    private ToolTip ttReset;
    private ToolStripDropDownButton? ddAssembliesTabLayout;
    private ToolStripDropDownButton? ddPointGroupsTabLayout;
    private ToolStripDropDownButton? ddSurfacesTabLayout;
    private ToolStripDropDownButton? ddFeatureLinesTabLayout;
    private ToolStripDropDownButton? ddSampleLinesTabLayout;
    private ToolStripDropDownButton ddBlocksTabLayout;
    private ToolStripDropDownButton ddObjectSetsTabLayout;
    private ImageList? ilAssemblyPanesLayout;
    private ImageList? ilBaseSubassemblyPanesLayout;
    private ImageList? ilCorridorPanesLayout;
    private ImageList? ilPointGroupPanesLayout;
    private ImageList? ilSurfacePanesLayout;
    private ImageList? ilFeatureLinesPanesLayout;
    private ImageList? ilPipeNetworkPanesLayout;
    private ImageList? ilSampleLinePanesLayout;
    private ImageList? ilBlockPanesLayout;
    private ImageList? ilObjectSetPanesLayout;
    private ToolStripSeparator sepAssemblyPanes;
    private ToolStripSeparator sepAlignmentPanes;
    private ToolStripSeparator sepPointGroupPanes;
    private ToolStripSeparator sepSurfacePanes;
    private ToolStripSeparator toolStripSeparator53;
    private ToolStripSeparator sepSiteFeatureLinePanes;
    private ToolStripSeparator sepSampleLinePanes;
    private ToolStripSeparator sepBlockPanes;
    private ToolStripSeparator sepObjectSetPanes;
    private ListView? lvNetworkPipeRun;
    private ToolStrip tsPipeNetworks;
    private ToolStripDropDownButton? ddNetworkCompareTo;
    private ToolStripSeparator toolStripSeparator52;
    private ToolStripButton btnRemoveObjectSetItemFilter;
    private ToolStripButton btnObjectSetItemNotes;
    private ToolStripButton btnSearchAlignments;
    private ToolStripButton btnSearchAssemblies;
    private ToolStripButton btnSearchPointGroups;
    private ToolStripButton btnSearchSurfaces;
    private ToolStripButton btnSearchSites;
    private ToolStripButton btnSearchSampleLineGroups;
    private ToolStripButton btnSearchBlocks;
    private ToolStripButton btnPvShowShading;
    private ToolStripButton btnSvShowShading;
    private ToolStripLabel lbNetworkCompareTo;
    private TabPage tPageParcels;
    private ToolStrip tsParcels;
    private ToolStripButton btnCreateParcelsSite;
    private ToolStripDropDownButton ddParcelsTabLayout;
    private ToolStripSeparator sepSiteParcelPanes;
    private ToolStripButton btnSearchParcels;
    private ToolStripSeparator toolStripSeparator54;
    private ImageList? ilParcelsPanesLayout;
    private ImageList? ilCatchmentsPanesLayout;
    private ImageList? ilPropertySetDefsPanesLayout;
    private SplitContainer splParcels1;
    private ListView lvParcels;
    private ListView lvParcelSegments;
    private ToolStripDropDownButton ddSiteFilterFeatureLines;
    private ToolStripDropDownButton ddSiteFilterParcels;
    private ContextMenuStrip? lvSiteParcelsMenu;
    private ContextMenuStrip? lvCatchmentsMenu;
    private ToolStripLabel lbSiteFilterFeatureLines;
    private ToolStripLabel lbSiteFilterParcels;
    private ToolStripButton btnCreateBlock;
    private ToolStripSeparator toolStripSeparator63;
    private ToolStripSeparator toolStripSeparator61;
    /// <summary>
    /// The items of a create dropdown, such as the menu items listed after it, are shown only after
    /// they are added to its DropDownItems. Separators there group them visually and do not raise
    /// events.
    /// </summary>
    private ToolStripDropDownButton ddCreateSurface;
    private ToolStripMenuItem mnCreateSurface;
    private ToolStripSeparator toolStripSeparator64;
    private ToolStripMenuItem mnCreateSurfaceFromDEM;
    private ToolStripMenuItem mnCreateSurfaceFromCloud;
    private ToolStripMenuItem mnCreateSurfaceFromTIN;
    private ToolStripMenuItem mnCreateSurfaceFromGIS;
    private ToolStripSeparator toolStripSeparator65;
    private ToolStripMenuItem mnCreateSurfaceFromGrading;
    private ToolStripMenuItem mnCreateSurfaceFromCorridor;
    private ToolStripMenuItem mnCreateCroppedSurface;
    private ToolStripDropDownButton ddCreateSiteFeatureLine;
    private ToolStripMenuItem mnCreateFeatureLine;
    private ToolStripSeparator toolStripSeparator66;
    private ToolStripMenuItem mnCreateFeatureLineFromObjects;
    private ToolStripMenuItem mnCreateFeatureLineFromAlignment;
    private ToolStripMenuItem mnCreateFeatureLineFromCorridor;
    private ToolStripMenuItem mnCreateFeatureLineFromOffset;
    private ToolStripDropDownButton ddCreateSiteParcel;
    private ToolStripMenuItem mnCreateParcels;
    private ToolStripMenuItem mnCreateCatchmentFromObject;
    private ToolStripMenuItem mnCreateCatchmentFromSurface;
    private ToolStripSeparator toolStripSeparator67;
    private ToolStripMenuItem mnCreateParcelFromObjects;
    private ToolStripMenuItem mnCreateRightOfWay;
    private ToolStripDropDownButton ddCreatePointGroup;
    private ToolStripMenuItem mnCreatePoints;
    private ToolStripSeparator toolStripSeparator70;
    private ToolStripMenuItem mnCreatePointGroup;
    private ToolStripMenuItem mnCOGOfromCorridor;
    private ToolStripSeparator toolStripSeparator71;
    private ToolStripMenuItem mnCreateBlocksFromPoints;
    private ToolStripDropDownButton ddCreateAlignment;
    private ToolStripDropDownButton ddCreateProfile;
    private ToolStripMenuItem mnCreateSurfaceProfile;
    private ToolStripMenuItem mnCreateProfileFromFile;
    private ToolStripMenuItem mnCreateProfileFromCorridor;
    private ToolStripSeparator toolStripSeparator68;
    private ToolStripSeparator toolStripSeparator69;
    private ToolStripMenuItem mnAlignCreateTools;
    private ToolStripMenuItem mnAlignBestFit;
    private ToolStripSeparator toolStripSeparator56;
    private ToolStripMenuItem mnAlignFromObjects;
    private ToolStripMenuItem mnAlignFromCorridor;
    private ToolStripMenuItem mnAlignFromNetwork;
    private ToolStripMenuItem mnAlignFromPressureNetwork;
    private ToolStripMenuItem mnAlignFromExisting;
    private ToolStripSeparator toolStripSeparator57;
    private ToolStripMenuItem mnAlignOffset;
    private ToolStripMenuItem mnAlignWidening;
    private ToolStripSeparator toolStripSeparator58;
    private ToolStripSeparator toolStripSeparator59;
    private ToolStripSeparator toolStripSeparator73;
    private ToolStripStatusLabel lbCvBaselineName;
    private ToolStripSeparator toolStripSeparator74;
    private ToolStripStatusLabel lbCvRegionName;
    private ToolStripSeparator toolStripSeparator75;
    private ToolStripStatusLabel lbCvAssemblyName;
    private ToolStripButton btnAvShowShading;
    private ToolStripButton btnEditPipeRun;
    private ToolStripLabel lbCorridorCompareTo;
    private ToolStripDropDownButton? ddCorridorCompareTo;
    private ToolStripSeparator toolStripSeparator77;
    private ToolStripMenuItem mnCvZoomToStationVp;
    private ToolStripSeparator toolStripSeparator78;
    private ToolStripMenuItem mnCvPanToStationVp;
    private ToolStripMenuItem mnSvZoomToSampleLineVp;
    private ToolStripMenuItem mnSvPanToSampleLineVp;
    private ToolStripSeparator toolStripSeparator47;
    private ToolStripComboBox cbAssemblyFilter;
    /// <summary>
    /// These TabControls are nested inside tab pages. Switching the outer TabControl hides a nested
    /// TabControl without changing its SelectedIndex, so the inner page last selected is still
    /// selected when the outer page returns.
    /// </summary>
    private TabControl tCtrlPipeNetworks;
    private TabPage tPageStructures;
    private TabPage tPagePipes;
    private TabPage tPagePipeRun;
    private ToolStripDropDownButton ddPipeNetworksTabLayout;
    private ToolStripSeparator sepPipeNetworkPanes;
    private ToolStripButton btnSearchPipeNetworks;
    private ToolStripDropDownButton ddCreateNetwork;
    private ToolStripMenuItem mnCreatePipeNetwork;
    private ToolStripMenuItem mnCreateNetworkFromObjects;
    private ToolStripSeparator toolStripSeparator79;
    private ToolStripButton btnCreateSampleLines;
    private ToolStripSeparator toolStripSeparator60;
    private ToolStripButton btnCreateCorridor;
    private ToolStripButton btnRebuildCorridors;
    private ToolStripSeparator toolStripSeparator62;
    private ToolStripDropDownButton ddCorridorsTabLayout;
    private ToolStripSeparator toolStripSeparator45;
    private ToolStripButton btnSearchCorridors;
    private ToolStripButton btnRunThisAction;
    private ToolStripSeparator toolStripSeparator19;
    private StatusStrip? ssSurfaces;
    private Panel pnSurfaces;
    private Panel pnAssemblies;
    private Panel pnCorridors;
    private Panel pnAlignments;
    private Panel pnNetworks;
    private Panel pnSampleLineGroups;
    private ToolStripButton btnCvShowGrid;
    private ListView lvAlignmentStations;
    private ToolStripLabel lbPointGroupCompareTo;
    private ToolStripDropDownButton ddPointGroupCompareTo;
    private ToolStripLabel lbAlignmentCompareTo;
    private ToolStripDropDownButton ddAlignmentCompareTo;
    private ToolStripLabel lbObjectSetItemCompareTo;
    private ToolStripDropDownButton ddObjectSetItemCompareTo;
    private ToolStripButton btnObjectSetItemMoveTop;
    private ToolStripButton btnObjectSetItemMoveBottom;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripLabel lbSiteFeatureLineCompareTo;
    private ToolStripDropDownButton ddSiteFeatureLineCompareTo;
    private ToolStripLabel lbBlockRefCompareTo;
    private ToolStripDropDownButton ddBlockRefCompareTo;
    /// <summary>
    /// This timer is non-nullable and declared apart from the other selection timers. It starts
    /// disabled and null like them until assigned.
    /// </summary>
    private System.Windows.Forms.Timer timerLvNetworkPipeRunSelectionManager;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripLabel lbSiteParcelCompareTo;
    private ToolStripDropDownButton ddSiteParcelCompareTo;
    private ToolStripLabel lbSampleLineCompareTo;
    private ToolStripDropDownButton ddSampleLineCompareTo;
    private TabControl tCtrlAlignments;
    private TabPage tPageAlignmentStations;
    private TabPage tPageAlignmentDesignSubEntities;
    private ListView lvAlignmentDesignSubEntities;
    private TabPage tPageProfileDesignEntities;
    private ListView lvProfileDesignEntities;
    private TabPage tPageSuperelevation;
    private ListView lvSuperelevation;
    private TabPage tPageCantCurves;
    private ListView lvCantCurves;
    private TabPage tPageAlignmentDesignPIs;
    private TabPage tPageProfileDesignPVIs;
    private ListView lvAlignmentDesignPIs;
    private ListView lvProfileDesignPVIs;
    private TabControl tCtrlCorridors;
    private TabPage tPageCorridorFeaturelines;
    private TabPage tPageCorridorBaselines;
    private TabControl tCtrlAssemblies;
    private TabPage tPageSubassemblies;
    private TabControl tCtrlPointGroups;
    private TabPage tPagePoints;
    private TabControl tCtrlSurfaces;
    private TabPage tPageTriangles;
    private TabControl tCtrlFeatureLines;
    private TabPage tPageFeaturelinePoints;
    private TabControl tCtrlParcels;
    private TabPage tPageSegments;
    private TabControl tCtrlSampleLineGroups;
    private TabPage tPageSampleLinePoints;
    private TabControl tCtrlBlocks;
    private TabPage tPageBlockRefs;
    private TabPage tPageSampleLines;
    private SplitContainer splCorridors2;
    private SplitContainer splCorridors1;
    private ListView lvCorridors;
    private TabControl tCtrlObjectSets;
    private TabPage tPageObjectSetContent;
    private ListView lvCorridorPoints;
    private TabControl tCtrlObjectSetContent;
    private TabPage tPageObjectSetItemDetails;
    private SplitContainer splFeatureLines1;
    private Panel pnFeatureLines;
    private PictureBox pBoxFeatureLineView;
    private StatusStrip ssFeatureLineView;
    private ToolStripDropDownButton ddFvScaleFactor;
    private ToolStripSeparator toolStripSeparator17;
    private ToolStripDropDownButton ddbtnFvZoomMode;
    private ToolStripMenuItem ddItmFvZoomModeAll;
    private ToolStripMenuItem ddItmFvZoomModeStationOnly;
    private ToolStripMenuItem ddItmFvZoomModeElevOnly;
    private ToolStripSeparator toolStripSeparator55;
    private ToolStripButton btnFvShowGrid;
    private ToolStripButton btnFvShowAxis;
    private ToolStripButton btnFvShowText;
    private ToolStripButton btnFvShowVOrds;
    private ToolStripButton btnFvShowTicks;
    private ToolStripButton btnFvShowShading;
    private ToolStripSeparator toolStripSeparator76;
    private ToolStripStatusLabel lblFvTestCoordsGreen;
    private ToolStripStatusLabel lblFvTestCoordsCherry;
    private ToolStripStatusLabel lblFvCursorCoords;
    private ToolStripSeparator toolStripSeparator81;
    private ToolStripButton btnObjectSetItemUseObjectTable;
    /// <summary>
    /// Like the selection timers, this WinForms timer raises Tick on the UI thread and does nothing
    /// until Enabled is set or Start is called.
    /// </summary>
    private System.Windows.Forms.Timer timerObjectModified;
    private TabPage tPageAssemblyCorridorRefs;
    private ListView lvAssemblyCorridorRefs;
    private SplitContainer splCorridors3;
    private TabPage tPagePressureNetworks;
    private ListView lvPressureNetworks;
    private ToolStrip tsPressureNetworks;
    private ToolStripDropDownButton ddCreatePressureNetwork;
    private ToolStripMenuItem mnCreatePressureNetwork;
    private ToolStripSeparator toolStripSeparator85;
    private ToolStripDropDownButton ddPressurePipeRun;
    private ToolStripSeparator toolStripSeparator87;
    private ToolStripLabel lbPressureNetworkCompareTo;
    private ToolStripDropDownButton ddPressureNetworkCompareTo;
    private ToolStripDropDownButton ddPressureNetworksTabLayout;
    private ToolStripSeparator toolStripSeparator90;
    private ToolStripButton btnSearchPressureNetworks;
    private SplitContainer splPressureNetworks1;
    private Panel pnPressureView;
    private StatusStrip ssPressureView;
    private ToolStripDropDownButton ddRvScaleFactor;
    private ToolStripSeparator toolStripSeparator80;
    private ToolStripDropDownButton ddbtnRvZoomMode;
    private ToolStripMenuItem ddItmRvZoomModeAll;
    private ToolStripMenuItem ddItmRvZoomModeStationOnly;
    private ToolStripMenuItem ddItmRvZoomModeElevOnly;
    private ToolStripSeparator toolStripSeparator82;
    private ToolStripButton btnRvShowGrid;
    private ToolStripButton btnRvShowAxis;
    private ToolStripButton btnRvShowText;
    private ToolStripButton btnRvShowPipeRunProfile;
    private ToolStripButton btnRvShowReferenceProfile;
    private ToolStripButton btnRvShowCLs;
    private ToolStripSeparator toolStripSeparator83;
    private ToolStripStatusLabel lbRvPipeRunProfileName;
    private ToolStripSeparator toolStripSeparator84;
    private ToolStripStatusLabel lblPressureCursorCoords;
    private PictureBox pBoxPressureView;
    private SplitContainer splPressureNetworks2;
    private TabControl tCtrlPressureNetworks;
    private TabPage tPagePressurePipes;
    private ListView lvPressurePipes;
    private TabPage tPagePressureFittings;
    private ListView lvPressureFittings;
    private TabPage tPagePressurePipeRun;
    private ListView lvPressurePipeRunSamples;
    private TabPage tPagePressureAppurtenances;
    private ListView lvPressureAppurtenances;
    private ImageList? ilPressureNetworkPanesLayout;
    private ContextMenuStrip menu_pBoxPressureView;
    private ToolStripMenuItem mnRvCopy;
    private ToolStripSeparator toolStripSeparator86;
    private ToolStripMenuItem mnRvZoomToViewportExtents;
    private ToolStripSeparator toolStripSeparator88;
    private ToolStripMenuItem mnRvZoomToExtents;
    private ToolStripMenuItem mnRvPanToCenter;
    private ToolStripSeparator toolStripSeparator91;
    private ToolStripMenuItem mnRvOptions;
    private ToolStripLabel lbPressurePipeRun;
    private ToolStripDropDownButton ddSvPrimarySection;
    private ToolStripStatusLabel lbRvProfileOffset;
    private ToolStripSeparator toolStripSeparator92;
    private ToolStripStatusLabel lbRvReferenceProfileName;
    private ToolStripSeparator toolStripSeparator95;
    private ToolStripDropDownButton ddCvSearchBy;
    /// <summary>
    /// A StatusStrip docks to the bottom of its container by default. Its ToolStripStatusLabel
    /// items clip text that is longer than their width unless Spring or AutoSize gives them room.
    /// </summary>
    private StatusStrip? ssAlignments;
    private StatusStrip ssAlignmentEntities;
    private StatusStrip ssAlignmentPis;
    private StatusStrip ssProfileEntities;
    private StatusStrip ssProfilePvis;
    private StatusStrip ssSuperelevationStations;
    private StatusStrip ssCantCurves;
    private StatusStrip ssCorridorLines;
    private StatusStrip? ssCorridors;
    private StatusStrip ssAssemblies;
    private StatusStrip ssSubassemblies;
    private StatusStrip? ssPointGroups;
    private StatusStrip ssSiteFeaturelines;
    private StatusStrip? ssSiteFeaturelinePoints;
    private StatusStrip? ssParcels;
    private StatusStrip ssParcelSegments;
    private StatusStrip? ssPipeNetworks;
    private StatusStrip? ssStructures;
    private StatusStrip? ssPipes;
    private StatusStrip? ssPressureNetworks;
    private StatusStrip? ssPressurePipes;
    private StatusStrip? ssPressureFittings;
    private StatusStrip? ssPressureAppurtenances;
    private StatusStrip ssSampleLineGroups;
    private StatusStrip ssSampleLines;
    private StatusStrip? ssBlockTableRecords;
    private StatusStrip ssBlockReferences;
    private StatusStrip? ssObjectSetItemDetails;
    private TabPage tPageAlignmentPropertySets;
    private ListView lvPropertySets;
    private ToolStrip tsPropertySets;
    private ToolStripButton btnManagePropertySets;
    private ToolStripSeparator toolStripSeparator89;
    /// <summary>
    /// ToolStripTextBox raises TextChanged after every change to its text. A handler that runs a
    /// search from that event therefore runs once for each character typed or deleted.
    /// </summary>
    private ToolStripTextBox tbPropertySetSearch;
    private ToolStripLabel lblPropertySetFind;
    private ToolStripDropDownButton ddPropertySetFindBy;
    private ToolStripSeparator toolStripSeparator96;
    private TabPage tPageCorridorPropertySets;
    private TabPage tPageAssemblyPropertySets;
    private TabPage tPageSurfacePropertySets;
    private TabPage tPageFeatureLinePropertySets;
    private TabPage tPageParcelPropertySets;
    private TabPage tPageSampleLinePropertySets;
    /// <summary>
    /// These toggles, like cbLockToSelectedPipe, are ToolStripButton objects rather than check
    /// boxes. Their on or off state is Checked, and it changes on click only when CheckOnClick is
    /// set.
    /// </summary>
    private ToolStripButton cbShowPointGroupPropertySets;
    private ToolStripButton cbShowPipeNetworkPropertySets;
    private ToolStripButton cbShowPressureNetworkPropertySets;
    private SplitContainer splPointGroups2;
    private TabControl tCtrlPointGroups2;
    private TabPage tPageCogoPointPropertySets;
    private SplitContainer splPipeNetworks3;
    private TabControl tCtrlPipeNetworks2;
    private TabPage tPageNetworkPartPropertySets;
    private SplitContainer splPressureNetworks3;
    private TabControl tCtrlPressureNetworks2;
    private TabPage tPagePressurePartPropertySets;
    private TabControl tCtrlBlocks2;
    private TabPage tPageBlockAttribs;
    private TabPage tPageBlockRefPropertySets;
    private TabPage tPageCatchments;
    private ToolStrip tsCatchments;
    private ToolStripDropDownButton ddCreateCatchment;
    private ToolStripButton btnCreateCatchmentGroup;
    private ToolStripSeparator toolStripSeparator97;
    private ToolStripLabel lbCatchmentFilter;
    private ToolStripDropDownButton ddCatchmentFilter;
    private ToolStripDropDownButton ddCatchmentsTabLayout;
    private ToolStripSeparator toolStripSeparator100;
    private ToolStripButton btnSearchCatchments;
    private SplitContainer splCatchments;
    private ListView lvCatchments;
    private StatusStrip ssCatchments;
    private TabControl tCtrlCatchments;
    private TabPage tPageCatchmentSegments;
    private ListView lvFlowPathSegments;
    private StatusStrip ssFlowPathSegments;
    private TabPage tPageCatchmentBoundary;
    private ListView lvCatchmentBoundary;
    private TabPage tPageCatchmentPropertySets;
    private TabPage tPagePropertySetDefs;
    private ToolStrip tsPropertySetDefs;
    private ToolStripButton btnManagePropertySetDefs;
    private ToolStripSeparator toolStripSeparator72;
    private ToolStripDropDownButton ddPropertySetDefsTabLayout;
    private ToolStripSeparator toolStripSeparator98;
    private ToolStripButton btnSearchPropertySetDefs;
    private SplitContainer splPropertySetDefs1;
    private ListView lvPropertySetDefs;
    private StatusStrip ssPropertySetDefs;
    private TabControl tCtrlPropertySetDefs;
    private TabPage tPagePropertySetRefs;
    private SplitContainer splPropertySetRefs;
    private ListView lvPropertySetRefs;
    private ToolStrip tsPropertySetRefs;
    private ToolStripLabel lbPropertySetRefsFilter;
    private ToolStripDropDownButton ddPropertySetRefsFilter;
    private ToolStripComboBox cbPropertySetDefsFilter;
    private ToolStripButton btnPSetRefAdd;
    private ToolStripButton btnPSetRefRemove;
    private ToolStripSeparator toolStripSeparator101;
    private ToolStripSeparator toolStripSeparator102;
    private ToolStripButton btnPropertySetAdd;
    private ToolStripButton btnPropertySetRemove;
    private TabPage tPageBaseSubassemblies;
    private ToolStrip tsBaseSubassemblies;
    private ToolStripButton btnUpdateSubassemblies;
    private ToolStripDropDownButton ddBaseSubassembliesTabLayout;
    private ToolStripSeparator toolStripSeparator106;
    private ToolStripButton btnSearchBaseSubassemblies;
    private ToolStripSeparator toolStripSeparator107;
    private ToolStripComboBox? cbBaseSubassemblyFilter;
    private SplitContainer splBaseSubassemblies1;
    private Panel pnSubassemblyView;
    private PictureBox pBoxSubassemblyView;
    private StatusStrip ssSubassemblyView;
    private ToolStripDropDownButton ddUvScaleFactor;
    private ToolStripSeparator toolStripSeparator103;
    private ToolStripDropDownButton ddbtnUvZoomMode;
    private ToolStripMenuItem ddItmUvZoomModeAll;
    private ToolStripMenuItem ddItmUvZoomModeOffsetOnly;
    private ToolStripMenuItem ddItmUvZoomModeElevOnly;
    private ToolStripSeparator toolStripSeparator104;
    private ToolStripButton btnUvShowGrid;
    private ToolStripButton btnUvShowAxis;
    private ToolStripButton btnUvShowText;
    private ToolStripButton btnUvShowIcon;
    private ToolStripButton btnUvShowPoints;
    private ToolStripButton btnUvShowShading;
    private ToolStripButton btnUvShowAssembly;
    private ToolStripSeparator toolStripSeparator105;
    private ToolStripStatusLabel lblUvTestCoordsGreen;
    private ToolStripStatusLabel lblUvTestCoordsRed;
    private ToolStripStatusLabel lblUvCursorCoords;
    private SplitContainer splBaseSubassemblies2;
    private ListView lvBaseSubassemblies;
    private StatusStrip ssBaseSubassemblies;
    private TabControl tCtrlBaseSubassemblies;
    private TabPage tPageBaseSubassemblyParams;
    private ListView lvBaseSubassemblyParams;
    private TabPage tPageBaseSubassemblyRefs;
    private ListView lvBaseSubassemblyRefs;
    private TabPage tPageBaseSubassemblyPsets;
    private ToolStrip tsAlignmentDesignPIs;
    private ToolStripLabel lbAlignmentPiFilter;
    private ToolStripComboBox? cbAlignmentPiFilter;
    private ToolStrip tsAlignmentStations;
    private ToolStripLabel lbIntervalTangents;
    /// <summary>
    /// Each of these numeric inputs is hosted on a ToolStrip, alongside a ToolStripLabel that
    /// precedes it in the declarations.
    /// </summary>
    private CvxTsNumericUpDown nmIntervalTangents;
    private ToolStripLabel lbIntervalCurves;
    private CvxTsNumericUpDown nmIntervalCurves;
    private ToolStripLabel lbIntervalSpirals;
    private CvxTsNumericUpDown nmIntervalSpirals;
    private ToolStripButton cbStationLock;
    private ToolStrip tsNetworkPipeRun;
    private ToolStripLabel lbPipeRunInterval;
    private CvxTsNumericUpDown nmPipeRunInterval;
    private ToolStrip tsPressurePipeRunSamples;
    private ToolStripLabel lbPressurePipeRunInterval;
    private CvxTsNumericUpDown nmPressurePipeRunInterval;
    private ToolStripSeparator toolStripSeparator112;
    private ToolStripSeparator toolStripSeparator111;
    private ToolStripSeparator toolStripSeparator110;
    private ToolStripLabel lbFilterStationsBySLG;
    private ToolStripDropDownButton ddFilterStationsBySLG;
    /// <summary>
    /// These pick buttons are plain ToolStripButton items sitting next to the start and end
    /// structure dropdowns. A click raises Click and changes nothing in the dropdowns by itself.
    /// </summary>
    private ToolStripButton btnPickStartStructure;
    private ToolStripButton btnPickEndStructure;





    // --------------------------------------- FeatureLineView

    private const int featureLineView_LengthEdgePad = 100;
    /// <summary>
    /// This mutable double starts at 50 for each form instance. Like the other views' minimum
    /// elevations further down, it is an instance field rather than a const, so code can change it
    /// at runtime.
    /// </summary>
    private double featureLineView_MinElevation = 50;

    /// <summary>
    /// Because this field is readonly and has no initializer, it can be assigned only inside a
    /// constructor of this class. It stays false if no constructor sets it, and it cannot change
    /// after construction ends.
    /// </summary>
    private readonly bool showEditableParametersForObjectSets;





    // --------------------------------------- NetworkView

    private double networkView_StartStation = 0;
    private double networkView_MinElevation = 50;
    private double networkView_pipeDropAtStructures;                        // structure drawing height in drawing units
    private bool networkView_ignoreNullStructures;                          // ignore pipes that terminate on dummy structures
    /// <summary>
    /// This non-nullable ListView reference has no initializer, so it is null until code stores a
    /// list view in it. Code that reads it first gets a NullReferenceException on member access.
    /// </summary>
    private ListView networkView_FocussedListView;
    private const int networkView_LengthEdgePad = 100;





    // --------------------------------------- PressureView

    double pressureView_StartStation = 0;
    /// <summary>
    /// These pressure-view fields have no access modifier, which for class members in C# means
    /// private, the same as the explicitly private fields around them. Both start at the values
    /// shown for each form instance.
    /// </summary>
    double pressureView_MinElevation = 50;
    /// <summary>
    /// Like networkView_FocussedListView, this starts null and is declared without a ?. Reading a
    /// member through it before assignment throws.
    /// </summary>
    private ListView pressureView_FocussedListView;
    private const int pressureView_LengthEdgePad = 100;




    // --------------------------------------- ProfileView

    private double profileView_AlignmentStartStation = 0.0;
    /// <summary>
    /// This starts at 50 per form instance, matching the feature-line, network and pressure views.
    /// The four values are separate fields, so changing one leaves the others as they were.
    /// </summary>
    private double profileView_MinElevation = 50;
    /// <summary>
    /// Each view has its own length or width pad constant, and all of them are 100. Changing one
    /// view's constant moves only that view's padding and leaves the others at 100.
    /// </summary>
    private const int profileView_LengthEdgePad = 100;





    // --------------------------------------- SectionView

    private const int sectionView_WidthEdgePad = 100; // size of box around the entire section in drawing space: ordinate of zero station is this many units toward left

    /// <summary>
    /// This field is separate from corridorView_LastElevationDatum even though both start at
    /// 100000.0. A value stored for one view does not change the other.
    /// </summary>
    private double sectionView_LastElevationDatum = 100000.0;

    /// <summary>
    /// Unlike the corridor, assembly and subassembly flags, which are false, this one is true.
    /// Because each is a const, each view's setting is fixed per build.
    /// </summary>
    private const bool sectionView_IgnoreVerticalScale = true; // if true (provided explorer form prefs do not override) then the program sets equal scale factor for horizontal and verticals in corridor and section views






    // --------------------------------------- SubassemblyView

    // size of box around the entire alignment in drawing space
    private const int subassemblyView_OffsetEdgePad = 100; // in drawing space: ordinate of zero is this many units above lowest component

    /// <summary>
    /// This matches assemblyView_IgnoreVerticalScale, but the two are separate constants. One can
    /// be changed and rebuilt without affecting the other view.
    /// </summary>
    private const bool subassemblyView_IgnoreVerticalScale = false;
  }
}
