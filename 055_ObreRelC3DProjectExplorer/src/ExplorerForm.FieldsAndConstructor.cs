/*
 * Holds the state of a Civil 3D project explorer window and builds that window. The fields fall
 * into a few groups. Each drawing view (assembly, corridor, feature line, network, pressure,
 * profile, section, subassembly) keeps its own extents, scales, zoom-axis flags and drag
 * coordinates. There are two parallel sets of cached sub-object lists, one for the main UI and one
 * for object sets. There is one needs-updating flag per tab. The constructor runs the designer
 * setup, names the form, gives 23 tool strips one shared renderer, and only then calls
 * ComApi.Initialize.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using System.Data;
using System.Drawing.Drawing2D;
using System.Reflection;
using Telerik.WinControls.UI;
using app = Autodesk.AutoCAD.ApplicationServices.Application;
using Exception = System.Exception;
using Point = System.Drawing.Point;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region Private fields
        /// <summary>
        /// Default assembly-view extents span offsets -10 to 10 and elevations -1 to 1. That is a
        /// window 20 units wide and 2 units tall, at a scale of 1.0 on both axes.
        /// </summary>
        double assemblyView_MinOffset = -10.0, assemblyView_MaxOffset = 10.0;
        double assemblyView_MinElevation = -1.0, assemblyView_MaxElevation = 1.0;
        double assemblyView_HorizontalScale = 1.0, assemblyView_VerticalScale = 1.0;
        /// <summary>
        /// Both flags start true, so by default a zoom applies to the horizontal and the vertical
        /// axis together.
        /// </summary>
        bool assemblyView_ZoomAffectsHorizAxis = true, assemblyView_ZoomAffectsVertAxis = true;
        /// <summary>
        /// Two-element integer arrays, both starting at zero. The drag current and drag start
        /// values are held in separate arrays, so changing one leaves the other untouched.
        /// </summary>
        int[] assemblyView_DragCoords = new int[2], assemblyView_DragStart = new int[2];

        /// <summary>
        /// The corridor view repeats the assembly-view pattern with its own independent fields, so
        /// panning or zooming one view leaves the other's extents and scales unchanged.
        /// </summary>
        double corridorView_MinOffset = -10.0, corridorView_MaxOffset = 10.0;
        double corridorView_MinElevation = -1.0, corridorView_MaxElevation = 1.0;
        double corridorView_HorizontalScale = 1.0, corridorView_VerticalScale = 1.0;
        bool corridorView_ZoomAffectsHorizAxis = true, corridorView_ZoomAffectsVertAxis = true;
        int[] corridorView_DragCoords = new int[2], corridorView_DragStart = new int[2];
        /// <summary>
        /// Calculated links, shapes and points are kept in three separate lists, each created empty
        /// when the form is constructed.
        /// </summary>
        List<CvxCalculatedLink> corridorView_CalculatedLinks = new List<CvxCalculatedLink>();
        List<CvxCalculatedShape> corridorView_CalculatedShapes = new List<CvxCalculatedShape>();
        List<CvxCalculatedPoint> corridorView_CalculatedPoints = new List<CvxCalculatedPoint>();
        /// <summary>
        /// Points held for comparison in the corridor view. The feature line, network and section
        /// views each keep their own separate list of this kind.
        /// </summary>
        List<Point2d> corridorView_ComparedPoints = new List<Point2d>();

        /// <summary>
        /// The _forMainUI lists hold sub-objects shown in the main tabs. The matching
        /// _forObjectSets lists further down are distinct list instances, so filling or clearing
        /// one set does not touch the other.
        /// </summary>
        List<CvxAlignmentStationSample> alignmentStationSamples_forMainUI = new List<CvxAlignmentStationSample>();
        List<CvxAlignmentSubEntity> alignmentSubEntities_forMainUI = new List<CvxAlignmentSubEntity>();
        List<CvxAlignmentPI> alignmentPIs_forMainUI = new List<CvxAlignmentPI>();
        List<CvxSuperelevationCriticalStation> superelevationCriticalStations_forMainUI = new List<CvxSuperelevationCriticalStation>();
        /// <summary>
        /// Declared nullable, unlike most of its neighbours, so code may assign null here. A reader
        /// must check for null before enumerating. The same applies to the other main-UI lists
        /// marked with ?.
        /// </summary>
        List<CvxCantCurve>? cantCurves_forMainUI = new List<CvxCantCurve>();
        List<CvxProfileEntity> profileEntities_forMainUI = new List<CvxProfileEntity>();
        List<CvxProfilePVI> profilePVIs_forMainUI = new List<CvxProfilePVI>();
        List<CvxCorridorRegion> assemblyAssociatedCorridorRegions_forMainUI = new List<CvxCorridorRegion>();
        List<CvxSubassembly> baseSubassemblies_forMainUI = new List<CvxSubassembly>();
        List<CvxCorridorRegion> baseSubassemblyCorridorRegions_forMainUI = new List<CvxCorridorRegion>();
        List<CvxCorridorLine> corridorLines_forMainUI = new List<CvxCorridorLine>();
        List<CvxSurfaceTriangle>? surfaceTriangles_forMainUI = new List<CvxSurfaceTriangle>();
        List<CvxSurfaceCell>? surfaceCells_forMainUI = new List<CvxSurfaceCell>();
        List<CvxCogoPoint> cogoPoints_forMainUI = new List<CvxCogoPoint>();
        List<CvxSiteFeatureLinePoint> siteFeatureLinePoints_forMainUI = new List<CvxSiteFeatureLinePoint>();
        List<CvxSiteParcelSegment> siteParcelSegments_forMainUI = new List<CvxSiteParcelSegment>();
        List<CvxCatchmentBdryPoint> catchmentBdryPoints_forMainUI = new List<CvxCatchmentBdryPoint>();
        List<CvxCatchmentFlowSegment> catchmentFlowSegments_forMainUI = new List<CvxCatchmentFlowSegment>();
        List<CvxSampleLineSectionPoint> sampleLineSectionPoints_forMainUI = new List<CvxSampleLineSectionPoint>();
        List<CvxStructure>? structures_forMainUI = new List<CvxStructure>();
        List<CvxPipe>? pipes_forMainUI = new List<CvxPipe>();
        List<CvxPipeRunSamplePoint>? pipeRunSamples_forMainUI = new List<CvxPipeRunSamplePoint>();
        List<CvxPressurePipe>? pressurePipes_forMainUI = new List<CvxPressurePipe>();
        List<CvxPressureFitting>? pressureFittings_forMainUI = new List<CvxPressureFitting>();
        List<CvxPressureAppurtenance>? pressureAppurtenances_forMainUI = new List<CvxPressureAppurtenance>();
        List<CvxPressurePipeRun>? pressurePipeRuns_forMainUI = new List<CvxPressurePipeRun>();
        List<CvxPressurePipeRunSample>? pressurePipeRunSamples_forMainUI = new List<CvxPressurePipeRunSample>();
        List<CvxPropertySetReference> propertySetReferences_forMainUI = new List<CvxPropertySetReference>();
        List<CvxBlockReference> blockReferences_forMainUI = new List<CvxBlockReference>();
        /// <summary>
        /// Holds one filter per base object type. Adding a second filter for the same type through
        /// the indexer replaces the first, while Add would throw.
        /// </summary>
        Dictionary<CvxBaseObjectType, CvxPropertySetFilter> propertySetFilters_ForMainUI = new Dictionary<CvxBaseObjectType, CvxPropertySetFilter>();
        /// <summary>
        /// Keyed by ObjectId with one ObjectId value per key, so each key holds at most one entry.
        /// </summary>
        Dictionary<ObjectId, ObjectId> sampleLineGroup_Filters = new Dictionary<ObjectId, ObjectId>();
        /// <summary>
        /// The value is a pair of integers per corridor ObjectId. At most one pair can exist per
        /// corridor.
        /// </summary>
        Dictionary<ObjectId, KeyValuePair<int, int>> corridor_StationFilters = new Dictionary<ObjectId, KeyValuePair<int, int>>();
        /// <summary>
        /// The value is a pair of ObjectIds per pipe network ObjectId, again limited to one entry
        /// per key.
        /// </summary>
        Dictionary<ObjectId, KeyValuePair<ObjectId, ObjectId>> pipeNetwork_PipeRunFilters = new Dictionary<ObjectId, KeyValuePair<ObjectId, ObjectId>>();
        List<ObjectId> networkPartIds_forMainUI = new List<ObjectId>();
        List<ObjectId> pressurePartIds_forMainUI = new List<ObjectId>();
        List<ObjectId> sampleLineIds_forMainUI = new List<ObjectId>();
        /// <summary>
        /// Pick-set handles start with type None and an empty array rather than null. Code can
        /// therefore read Value.Length, which gives 0, without a null check.
        /// </summary>
        KeyValuePair<CvxBaseObjectType, string[]> baseObjectHandles_fromPickSet = new KeyValuePair<CvxBaseObjectType, string[]>(CvxBaseObjectType.None, new string[0]);
        KeyValuePair<CvxSubObjectType, string[]> subObjectHandles_fromPickSet = new KeyValuePair<CvxSubObjectType, string[]>(CvxSubObjectType.None, new string[0]);
        /// <summary>
        /// Counterparts of the main-UI lists for object sets. Here cantCurves is the only one
        /// declared nullable, while the surface, structure, pipe and pressure lists are not.
        /// </summary>
        List<CvxAlignmentStationSample> alignmentStationSamples_forObjectSets = new List<CvxAlignmentStationSample>();
        List<CvxAlignmentSubEntity> alignmentEntities_forObjectSets = new List<CvxAlignmentSubEntity>();
        List<CvxAlignmentPI> alignmentPIs_forObjectSets = new List<CvxAlignmentPI>();
        List<CvxSuperelevationCriticalStation> superelevationCriticalStations_forObjectSets = new List<CvxSuperelevationCriticalStation>();
        List<CvxCantCurve>? cantCurves_forObjectSets = new List<CvxCantCurve>();
        List<CvxProfileEntity> profileEntities_forObjectSets = new List<CvxProfileEntity>();
        List<CvxProfilePVI> profilePVIs_forObjectSets = new List<CvxProfilePVI>();
        List<CvxCorridorRegion> assemblyAssociatedCorridorRegions_forObjectSets = new List<CvxCorridorRegion>();
        List<CvxSubassembly> baseSubassemblies_forObjectSets = new List<CvxSubassembly>();
        List<CvxCorridorRegion> baseSubassemblyCorridorRegions_forObjectSets = new List<CvxCorridorRegion>();
        List<CvxCorridorLine> corridorLines_forObjectSets = new List<CvxCorridorLine>();
        List<CvxSurfaceTriangle> surfaceTriangles_forObjectSets = new List<CvxSurfaceTriangle>();
        List<CvxSurfaceCell> surfaceCells_forObjectSets = new List<CvxSurfaceCell>();
        List<CvxCogoPoint> cogoPoints_forObjectSets = new List<CvxCogoPoint>();
        List<CvxSiteFeatureLinePoint> siteFeatureLinePoints_forObjectSets = new List<CvxSiteFeatureLinePoint>();
        List<CvxSiteParcelSegment> siteParcelSegments_forObjectSets = new List<CvxSiteParcelSegment>();
        List<CvxCatchmentBdryPoint> catchmentBdryPoints_forObjectSets = new List<CvxCatchmentBdryPoint>();
        List<CvxCatchmentFlowSegment> catchmentFlowSegments_forObjectSets = new List<CvxCatchmentFlowSegment>();
        List<CvxStructure> structures_forObjectSets = new List<CvxStructure>();
        List<CvxPipe> pipes_forObjectSets = new List<CvxPipe>();
        List<CvxPipeRunSamplePoint> pipeRunSamples_forObjectSets = new List<CvxPipeRunSamplePoint>();
        List<CvxPressurePipe> pressurePipes_forObjectSets = new List<CvxPressurePipe>();
        List<CvxPressureFitting> pressureFittings_forObjectSets = new List<CvxPressureFitting>();
        List<CvxPressureAppurtenance> pressureAppurtenances_forObjectSets = new List<CvxPressureAppurtenance>();
        List<CvxPressurePipeRunSample> pressurePipeRunSamples_forObjectSets = new List<CvxPressurePipeRunSample>();
        List<CvxBlockReference> blockReferences_forObjectSets = new List<CvxBlockReference>();
        List<CvxPropertySetReference> propertySetReferences_forObjectSets = new List<CvxPropertySetReference>();
        /// <summary>
        /// A list of property sets that exists only on the object-set side, with no _forMainUI
        /// counterpart among these fields.
        /// </summary>
        List<CvxPropertySet> propertySets_forObjectSets = new List<CvxPropertySet>();
        List<ObjectId> networkPartIds_forObjectSets = new List<ObjectId>();
        List<ObjectId> pressurePartIds_forObjectSets = new List<ObjectId>();
        List<ObjectId> sampleLineIds_forObjectSets = new List<ObjectId>();

        /// <summary>
        /// Eight vertical scale values in descending order: 100, 50, 25, 20, 10, 5, 2, 1.
        /// </summary>
        readonly int[] views_VerticalScales = new int[] { 100, 50, 25, 20, 10, 5, 2, 1 };
        /// <summary>
        /// HighSpeed is the GDI+ smoothing mode without antialiasing. The views therefore start
        /// with faster, rougher line drawing.
        /// </summary>
        SmoothingMode views_SmoothingMode = SmoothingMode.HighSpeed;

        /// <summary>
        /// Starts as an empty array rather than null, so enumerating it before any codes are set
        /// yields nothing.
        /// </summary>
        string[] activeCorridorCodes = new string[0];
        /// <summary>
        /// ObjectId.Null here means no alignment has been recorded yet. The first real selection
        /// always differs from it.
        /// </summary>
        ObjectId previouslySelectedAlignmentId = ObjectId.Null;
        string lastClickedListViewItemName = string.Empty;
        List<TabPage> categoryTabPagesList = new List<TabPage>();

        /// <summary>
        /// Starts at (-1, -1) rather than (0, 0), so an unset position can be told apart from the
        /// client-area origin.
        /// </summary>
        Point mLastPos = new Point(-1, -1);
        /// <summary>
        /// Table style name used when none has been recorded. It starts as "Standard", the default
        /// table style name in AutoCAD drawings.
        /// </summary>
        string lastUsedAutocadTableStyleName = "Standard";
        string[] selectedSubObjectHandles_lvPropertySetDefs = new string[0];
        string quickReport_OutputFileName = string.Empty;
        string quickReport_TitleCellText = string.Empty;
        string quickTable_TitleCellText = string.Empty;

        /// <summary>
        /// Collects the ObjectIds of AutoCAD tables this form has generated. It starts empty.
        /// </summary>
        List<ObjectId> generatedAutoCADTableIds = new List<ObjectId>();

        /// <summary>
        /// Every needs-updating flag starts true, so each tab begins in the needs-updating state
        /// until code clears its flag.
        /// </summary>
        bool bl_tabAlignments_NeedsUpdating = true;
        bool bl_tabAlignmentStations_NeedsUpdating = true;
        bool bl_tabAlignmentDesignEntities_NeedsUpdating = true;
        bool bl_tabAlignmentDesignPIs_NeedsUpdating = true;
        bool bl_tabProfileDesignEntities_NeedsUpdating = true;
        bool bl_tabProfileDesignPVIs_NeedsUpdating = true;
        bool bl_tabSuperelevation_NeedsUpdating = true;
        bool bl_tabCantCurves_NeedsUpdating = true;
        bool bl_tabCorridors_NeedsUpdating = true;
        bool bl_tabAssemblies_NeedsUpdating = true;
        bool bl_tabBaseSubassemblies_NeedsUpdating = true;
        bool bl_tabPointGroups_NeedsUpdating = true;
        bool bl_tabSurfaces_NeedsUpdating = true;
        bool bl_tabFeatureLines_NeedsUpdating = true;
        bool bl_tabParcels_NeedsUpdating = true;
        bool bl_tabCatchments_NeedsUpdating = true;
        bool bl_tabPipeNetworks_NeedsUpdating = true;
        bool bl_tabStructures_NeedsUpdating = true;
        bool bl_tabPipes_NeedsUpdating = true;
        bool bl_tabPipeRun_NeedsUpdating = true;
        bool bl_tabPressureNetworks_NeedsUpdating = true;
        bool bl_tabPressurePipes_NeedsUpdating = true;
        bool bl_tabPressureFittings_NeedsUpdating = true;
        bool bl_tabPressureAppurtenances_NeedsUpdating = true;
        bool bl_tabPressurePipeRun_NeedsUpdating = true;
        bool bl_tabSampleLines_NeedsUpdating = true;
        bool bl_tabPropertySetDefs_NeedsUpdating = true;
        bool bl_tabBlocks_NeedsUpdating = true;
        /// <summary>
        /// There is a single flag for the object sets tab, even though object sets keep both a set
        /// list and per-set item lists.
        /// </summary>
        bool bl_tabObjectSets_NeedsUpdating = true;

        /// <summary>
        /// An AutoCAD DBObjectCollection of markers, empty at construction.
        /// </summary>
        DBObjectCollection transientViewportMarkers = new DBObjectCollection();

        /// <summary>
        /// A string-to-string map. Duplicate keys are rejected by Add and overwritten by the
        /// indexer.
        /// </summary>
        Dictionary<string, string> network_PartFamilies = new Dictionary<string, string>();

        /// <summary>
        /// objectSetsCollection and objectSetItemsCollection are parallel. The outer item list is a
        /// list of per-set lists, so the items of the set at a given index are expected at the same
        /// index.
        /// </summary>
        List<CvxObjectSet> objectSetsCollection = new List<CvxObjectSet>();
        List<List<CvxObjectSetItem>> objectSetItemsCollection = new List<List<CvxObjectSetItem>>();
        /// <summary>
        /// Each entry is an integer array. Several outputs are kept in order, one per list element.
        /// </summary>
        List<int[]> objectSetsOutputHistory = new List<int[]>();

        readonly DataColumnCollection objectSetDataColumns = new DataColumnCollection();
        readonly DataColumnCollection objectSetItemDataColumns = new DataColumnCollection();


        /// <summary>
        /// Clears the selections on the ToolStrip controls in the UI.
        /// </summary>
        MethodInfo clearToolStripSelections = typeof(ToolStrip).GetMethod("ClearAllSelections", BindingFlags.NonPublic | BindingFlags.Instance);

        #endregion Private fields

        #region Feature Line Views' Properties
        /// <summary>
        /// Feature line view defaults: a line length of 100 and a maximum elevation of 10, at a 1:1
        /// scale on both axes.
        /// </summary>
        double featureLineView_LineLength = 100.0;
        double featureLineView_MaxElevation = 10.0;
        double featureLineView_HorizontalScale = 1.0, featureLineView_VerticalScale = 1.0;
        bool featureLineView_ZoomAffectsHorizAxis = true;
        bool featureLineView_ZoomAffectsVertAxis = true;
        int[] featureLineView_DragCoords = new int[2], featureLineView_DragStart = new int[2];
        List<Point2d> featureLineView_ComparedPointsList = new List<Point2d>();
        #endregion Feature Line Views' Properties

        #region Object Set Clipboard Properties
        /// <summary>
        /// A fixed name for object-set data. It is readonly, so it cannot change after
        /// construction.
        /// </summary>
        readonly string clipboardName = "ProjectExplorer-ObjectSet";
        #endregion Object Set Clipboard Properties

        #region Network Views' Properties
        /// <summary>
        /// Network view defaults: end station and length both 100, maximum elevation 10.
        /// </summary>
        double networkView_EndStation = 100.0;
        double networkView_Length = 100.0;
        double networkView_MaxElevation = 10.0;
        double networkView_HorizontalScale = 1.0, networkView_VerticalScale = 1.0;
        bool networkView_ZoomAffectsHorizAxis = true;
        bool networkView_ZoomAffectsVertAxis = true;
        int[] networkView_DragCoords = new int[2], networkView_DragStart = new int[2];
        /// <summary>
        /// Pipe and structure outlines are stored per part ObjectId as lists of point arrays, so
        /// one part can have several closed or open outlines.
        /// </summary>
        Dictionary<ObjectId, List<Point2d[]>> networkView_PipeOutlines = new Dictionary<ObjectId, List<Point2d[]>>();
        Dictionary<ObjectId, List<Point2d[]>> networkView_StructureOutlines = new Dictionary<ObjectId, List<Point2d[]>>();
        /// <summary>
        /// Structure centerlines hold a point list per structure, while pipe centerlines hold a
        /// single point array per pipe.
        /// </summary>
        Dictionary<ObjectId, List<Point2d>> networkView_StructureCenterlines = new Dictionary<ObjectId, List<Point2d>>();
        Dictionary<ObjectId, Point2d[]> networkView_PipeCenterlines = new Dictionary<ObjectId, Point2d[]>();
        List<Point2d> networkView_ReferenceSurfacePoints = new List<Point2d>();
        List<Point2d> networkView_ComparedPoints = new List<Point2d>();
        /// <summary>
        /// A list of point lists, so several separate ranges can be held, each with its own points.
        /// </summary>
        List<List<Point2d>> networkView_PipeCoverRuleRange = new List<List<Point2d>>();
        List<ObjectId> networkView_PartIds = new List<ObjectId>();
        #endregion Network Views' Properties

        #region Pressure Views' Properties
        double pressureView_EndStation = 100.0;
        double pressureView_Length = 100.0;
        double pressureView_MaxElevation = 10.0;
        double pressureView_HorizontalScale = 1.0, pressureView_VerticalScale = 1.0;
        bool pressureView_ZoomAffectsHorizAxis = true;
        bool pressureView_ZoomAffectsVertAxis = true;
        int[] pressureView_DragCoords = new int[2], pressureView_DragStart = new int[2];
        /// <summary>
        /// Each entry pairs an (ObjectId, ProfileType) key with its station samples. Because this
        /// is a list and not a dictionary, the same key may appear more than once.
        /// </summary>
        List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>> pressureView_StationSamples = new List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>>();
        List<CvxPressurePipeRunSegment> pressureView_pipeSegments = new List<CvxPressurePipeRunSegment>();
        /// <summary>
        /// For each part ObjectId, stores its PressurePartType together with an array of doubles,
        /// one entry per part.
        /// </summary>
        Dictionary<ObjectId, KeyValuePair<PressurePartType, double[]>> pressureView_FittingsAndAppurtenances = new Dictionary<ObjectId, KeyValuePair<PressurePartType, double[]>>();
        List<ObjectId> pressureView_PartIds = new List<ObjectId>();
        #endregion Pressure Views' Properties

        #region Profile Views' Properties
        /// <summary>
        /// Profile view defaults are ten times the network and pressure defaults: end station and
        /// length both 1000.
        /// </summary>
        double profileView_AlignmentEndStation = 1000.0;
        double profileView_AlignmentLength = 1000.0;
        double profileView_MaxElevation = 10.0;
        double profileView_HorizontalScale = 1.0, profileView_VerticalScale = 1.0;
        bool profileView_ZoomAffectsHorizAxis = true;
        bool profileView_ZoomAffectsVertAxis = true;
        int[] profileView_DragCoords = new int[2], profileView_DragStart = new int[2];
        List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>> profileView_StationSamples = new List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>>();
        /// <summary>
        /// ObjectId.Null means no primary profile has been chosen yet.
        /// </summary>
        ObjectId profileView_PrimaryProfileId = ObjectId.Null;
        #endregion Profile Views' Properties

        #region Section Views' Properties
        double sectionView_MinOffset = -10.0, sectionView_MaxOffset = 10.0;
        double sectionView_MinElevation = -1.0, sectionView_MaxElevation = 1.0;
        double sectionView_HorizontalScale = 1.0, sectionView_VerticalScale = 1.0;
        bool sectionView_ZoomAffectsHorizAxis = true;
        bool sectionView_ZoomAffectsVertAxis = true;
        int[] sectionView_DragCoords = new int[2], sectionView_DragStart = new int[2];
        /// <summary>
        /// The value -1 lies below any valid list index, so it marks that no section index has been
        /// stored yet.
        /// </summary>
        int sectionView_LastSectionIndex = -1;
        List<Point2d> sectionView_ComparedPoints = new List<Point2d>();
        ObjectId sectionView_SampleLineId = ObjectId.Null;
        /// <summary>
        /// A list of (ObjectId, section points) pairs, so keys may repeat and the order of
        /// insertion is kept.
        /// </summary>
        List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>> sectionView_SectionPoints = new List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>>();
        /// <summary>
        /// Maps an ObjectId to its own list of (ObjectId, section points) pairs, which gives two
        /// levels of lookup.
        /// </summary>
        Dictionary<ObjectId, List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>>> sectionView_sectionLines = new Dictionary<ObjectId, List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>>>();
        #endregion Section Views' Properties

        #region Subassembly Views' Properties
        /// <summary>
        /// Subassembly view defaults match the assembly and corridor views: offsets -10 to 10 and
        /// elevations -1 to 1.
        /// </summary>
        double subassemblyView_MinOffset = -10.0, subassemblyView_MaxOffset = 10.0;
        double subassemblyView_MinElevation = -1.0, subassemblyView_MaxElevation = 1.0;
        double subassemblyView_HorizontalScale = 1.0, subassemblyView_VerticalScale = 1.0;
        bool subassemblyView_ZoomAffectsHorizAxis = true;
        bool subassemblyView_ZoomAffectsVertAxis = true;
        int[] subassemblyView_DragCoords = new int[2], subassemblyView_DragStart = new int[2];
        #endregion Subassembly Views' Properties

        /// <summary>
        /// Runs the designer setup first, then the code-side setup, and the ComApi call comes last.
        /// </summary>
        internal ExplorerForm()
        {
            // Must run first, because the designer code creates the tool strip controls used
            // below. Setting Renderer before this call would dereference null fields.
            InitializeComponent();

            // Assigned after InitializeComponent, so this name replaces any name the designer code
            // set.
            Name = "AeccC3dProjectExplorerForm";

            // One renderer instance is shared by all 23 tool strips listed below, so they all draw
            // the same way.
            CvxToolStripRenderer tsRenderer = new CvxToolStripRenderer();
            tsAlignments.Renderer = tsRenderer;
            tsAlignmentStations.Renderer = tsRenderer;
            tsAlignmentDesignPIs.Renderer = tsRenderer;
            tsAssemblies.Renderer = tsRenderer;
            tsBaseSubassemblies.Renderer = tsRenderer;
            tsCorridorLines.Renderer = tsRenderer;
            tsCorridors.Renderer = tsRenderer;
            tsPointGroups.Renderer = tsRenderer;
            tsSurfaces.Renderer = tsRenderer;
            tsFeatureLines.Renderer = tsRenderer;
            tsParcels.Renderer = tsRenderer;
            tsCatchments.Renderer = tsRenderer;
            tsPipeNetworks.Renderer = tsRenderer;
            tsNetworkPipeRun.Renderer = tsRenderer;
            tsPressureNetworks.Renderer = tsRenderer;
            tsPressurePipeRunSamples.Renderer = tsRenderer;
            tsSampleLineGroups.Renderer = tsRenderer;
            tsPropertySetDefs.Renderer = tsRenderer;
            tsPropertySetRefs.Renderer = tsRenderer;
            tsPropertySets.Renderer = tsRenderer;
            tsBlocks.Renderer = tsRenderer;
            tsObjectSetItems.Renderer = tsRenderer;
            tsObjectSets.Renderer = tsRenderer;

            // Called only after the controls are created and styled, once for each form
            // constructed.
            ComApi.Initialize();
        }
    }
}
