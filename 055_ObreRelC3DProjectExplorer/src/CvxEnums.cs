/*
 * Names the fixed choices used across the explorer: view filters, display and unit formats, report
 * key names for JSON and XML output, list contents, the sub-objects that object-set items can
 * request, and the value, edit and totals modes of data columns. Every member has an explicit
 * value, so a member keeps its number wherever it is listed, and code that stores these values as
 * integers or casts integers back depends on that. Every enum but CvxNetworkRuleKey has a member
 * at 0. That 0 member is what an unassigned field or default(T) holds. The public enums are also
 * visible outside this assembly.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Unknown sits at 0, so a field of this type that was never set reads as Unknown rather than
    /// as InCurve.
    /// </summary>
    internal enum CvxAlignmentSpiralCurveType
    {
        Unknown = 0,
        InCurve = 1,
        OutCurve = 2,
    }

    /// <summary>
    /// The base spiral forms run 1 to 7 and the Offset forms 8 to 16. For six of the base forms the
    /// Offset member is seven higher: Clothoid 1 → OffsetClothoid 8, JapaneseCubic 3 → 10, Bloss 4
    /// → 11, CubicParabola 5 → 12, Sinusoidal 6 → 13, BiQuadratic 7 → 14. SineHalfWave (2) has no
    /// Offset member of the same name, and the two OffsetHalfWaveLenDimnTangent members sit at 9
    /// and 15.
    /// </summary>
    internal enum CvxAlignmentSpiralType
    {
        Unknown = 0,
        Clothoid = 1,
        SineHalfWave = 2,
        JapaneseCubic = 3,
        Bloss = 4,
        CubicParabola = 5,
        Sinusoidal = 6,
        BiQuadratic = 7,
        OffsetClothoid = 8,
        OffsetHalfWaveLenDimnTangent = 9,
        OffsetJapaneseCubic = 10,
        OffsetBloss = 11,
        OffsetCubicParabola = 12,
        OffsetSinusoidal = 13,
        OffsetBiQuadratic = 14,
        OffsetHalfWaveLenDimnTangent2 = 15,
        OffsetInvalidSpiralType = 16,
    }

    /// <summary>
    /// This is a three-state value rather than a bool. None at 0 is the unassigned state, so both
    /// Yes and No can be told apart from a value that was never set.
    /// </summary>
    internal enum CvxAlignmentSubEntityCompoundType
    {
        None = 0,
        Yes = 1,
        No = 2,
    }

    /// <summary>
    /// Unknown at 0 lets a sub-entity whose kind was not read stay distinct from Line, Arc and
    /// Spiral.
    /// </summary>
    internal enum CvxAlignmentSubEntityType
    {
        Unknown = 0,
        Line = 1,
        Arc = 2,
        Spiral = 3,
    }

    /// <summary>
    /// The filters come in opposite pairs: Referenced/Unreferenced at 1 and 2, Violated/Unviolated
    /// at 3 and 4. A filter field that was never set equals ShowAllAssemblies.
    /// </summary>
    public enum CvxAssemblyFilter
    {
        ShowAllAssemblies = 0,
        ShowReferencedAssemblies = 1,
        ShowUnreferencedAssemblies = 2,
        ShowViolatedAssemblies = 3,
        ShowUnviolatedAssemblies = 4,
    }

    /// <summary>
    /// Each member combines a reference direction with a turning sense. Even values are clockwise
    /// and odd values anticlockwise; 0–1 use north and 2–3 use south.
    /// </summary>
    public enum CvxAzimuthType
    {
        NorthAzimuthClockwise = 0,
        NorthAzimuthAnticlockwise = 1,
        SouthAzimuthClockwise = 2,
        SouthAzimuthAnticlockwise = 3,
    }

    /// <summary>
    /// None at 0 names no object type, and the other fourteen members run from 1 to 14 with no
    /// gaps.
    /// </summary>
    internal enum CvxBaseObjectType
    {
        None = 0,
        AlignmentOrProfile = 1,
        Assembly = 2,
        Subassembly = 3,
        Corridor = 4,
        PointGroup = 5,
        Surface = 6,
        SiteFeatureLine = 7,
        SiteParcel = 8,
        Catchment = 9,
        PipeNetwork = 10,
        SampleLineGroup = 11,
        BlockTableRecord = 12,
        PressureNetwork = 13,
        PropertySetDefinition = 14,
    }

    /// <summary>
    /// OutOfDate/UpToDate (1, 2), Referenced/Unreferenced (4, 5) and Violated/Unviolated (6, 7)
    /// form opposite pairs. FileNotFound (3) and Other (8) stand alone.
    /// </summary>
    public enum CvxBaseSubassemblyFilter
    {
        ShowAllSubassemblies = 0,
        ShowOutOfDateSubassemblies = 1,
        ShowUpToDateSubassemblies = 2,
        ShowFileNotFoundSubassemblies = 3,
        ShowReferencedSubassemblies = 4,
        ShowUnreferencedSubassemblies = 5,
        ShowViolatedSubassemblies = 6,
        ShowUnviolatedSubassemblies = 7,
        ShowOtherSubassemblies = 8,
    }

    public enum CvxBearingDisplayType
    {
        DegreesMinutesSeconds = 0,
        DecimalDegrees = 1,
        Grads = 2,
    }

    /// <summary>
    /// There are only two modes, and Add at 0 is what an unset field of this type holds.
    /// </summary>
    public enum CvxCalculatedStationsFilterType
    {
        AddToCalculatedStations = 0,
        OverrideCalculatedStations = 1,
    }

    /// <summary>
    /// On the baseline and unknown share 0, so a default value cannot tell an item on the baseline
    /// from one whose side was never found.
    /// </summary>
    internal enum CvxCorridorSideOfBaseline
    {
        OnBaselineOrUnknown = 0,
        LeftOfBaseline = 1,
        RightOfBaseline = 2,
    }

    internal enum CvxCorridorViewSearchType
    {
        LinkCodes = 0,
        PointCodes = 1,
        ShapeCodes = 2,
        SubAssemblyNames = 3,
    }

    /// <summary>
    /// NotApplied at 0 keeps a fresh status apart from both match results.
    /// </summary>
    internal enum CvxFilterStatus
    {
        NotApplied = 0,
        MatchesFilter = 1,
        DoesNotMatchFilter = 2,
    }

    /// <summary>
    /// All at 0 is what an unset mode holds.
    /// </summary>
    internal enum CvxHeadlessActionMode
    {
        All = 0,
        Report = 1,
        Export = 2,
        Table = 3,
        Dynamic = 4,
    }

    /// <summary>
    /// All at 0 selects without narrowing. The other three modes name the key to select by: a
    /// position, a name or a type.
    /// </summary>
    internal enum CvxHeadlessSelectionMode
    {
        All = 0,
        Index = 1,
        Name = 2,
        Type = 3,
    }

    public enum CvxJsonEncodingType
    {
        Default = 0,
        Relaxed = 1,
    }

    /// <summary>
    /// The values run 0 to 63 without gaps, and each number differs from the CvxXmlKey member of
    /// the same name. For example, Alignments is 2 here but 5 in CvxXmlKey, because that enum also
    /// has a single-item key after each collection key.
    /// </summary>
    internal enum CvxJsonKey
    {
        ReportHeader = 0,
        ReportFooter = 1,
        Alignments = 2,
        Profiles = 3,
        AlignmentStationSamples = 4,
        AlignmentDesignEntities = 5,
        AlignmentDesignPIs = 6,
        ProfileDesignEntities = 7,
        ProfileDesignPVIs = 8,
        SuperelevationStations = 9,
        CantCurves = 10,
        CantTransitionInRegion = 11,
        CantTransitionOutRegion = 12,
        CantCriticalStations = 13,
        Assemblies = 14,
        Subassemblies = 15,
        AssemblyCorridorRegions = 16,
        SubassemblyParameters = 17,
        SubassemblyCorridorRegions = 18,
        CorridorBaselines = 19,
        CorridorRegions = 20,
        CorridorOffsetBaselines = 21,
        CorridorFeaturelines = 22,
        CorridorFeaturelinePoints = 23,
        PointGroups = 24,
        /// <summary>
        /// CogoPoint, BlockReference, PropertySetReference and the two network Part keys are
        /// singular keys set among the collection keys.
        /// </summary>
        CogoPoint = 25,
        CogoPoints = 26,
        CogoPointNumber = 27,
        Surfaces = 28,
        SurfaceTriangles = 29,
        SurfaceCells = 30,
        Featurelines = 31,
        FeaturelinePoints = 32,
        Parcels = 33,
        ParcelSegments = 34,
        Catchments = 35,
        CatchmentFlowSegments = 36,
        CatchmentBoundaryPoints = 37,
        PipeNetworks = 38,
        Structures = 39,
        GravityPipes = 40,
        GravityPipeRunSamples = 41,
        PipeNetworkPart = 42,
        PressureNetworks = 43,
        PressurePipes = 44,
        PressureFittings = 45,
        PressureAppurtenances = 46,
        PressurePipeRunSamples = 47,
        PressureNetworkPart = 48,
        SampleLineGroups = 49,
        SampleLines = 50,
        SectionLines = 51,
        SectionLinePoints = 52,
        BlockTableRecords = 53,
        BlockReference = 54,
        BlockReferences = 55,
        BlockAttributes = 56,
        PropertySetDefinitions = 57,
        PropertySetReference = 58,
        PropertySetReferences = 59,
        PropertySets = 60,
        PropertySetValues = 61,
        /// <summary>
        /// Name and Notes come after all the object keys, while CvxXmlKey places Notes at 4 beside
        /// its header keys.
        /// </summary>
        Name = 62,
        Notes = 63,
    }

    public enum CvxLatLongFormat
    {
        Signed = 0,
        ShortPrefix = 1,
        ShortSuffix = 2,
    }

    /// <summary>
    /// Null is zero, so a list with no content type set shows nothing. The numbers here do not line
    /// up with CvxJsonKey or CvxXmlKey.
    /// </summary>
    internal enum CvxListViewContentType
    {
        Null = 0,
        /// <summary>
        /// Alignments and profiles share one content type here, while CvxJsonKey and CvxXmlKey give
        /// each its own key.
        /// </summary>
        AlignmentsAndProfiles = 1,
        AlignmentStationSamples = 2,
        AlignmentDesignEntities = 3,
        AlignmentDesignPIs = 4,
        ProfileDesignEntities = 5,
        ProfileDesignPVIs = 6,
        SuperelevationCriticalStations = 7,
        CantCurves = 8,
        Assemblies = 9,
        Subassemblies = 10,
        SubassemblyParameters = 11,
        AssemblyCorridorRefs = 12,
        BaseSubassemblies = 13,
        BaseSubassemblyParameters = 14,
        BaseSubassemblyCorridorRefs = 15,
        Corridors = 16,
        CorridorBaselinesAndRegions = 17,
        CorridorFeatureLines = 18,
        CorridorFeatureLinePoints = 19,
        PointGroups = 20,
        CogoPoints = 21,
        Surfaces = 22,
        SurfaceTriangles = 23,
        SurfaceCells = 24,
        SiteFeatureLines = 25,
        SiteFeatureLinePoints = 26,
        Parcels = 27,
        ParcelSegments = 28,
        PipeNetworks = 29,
        Pipes = 30,
        Structures = 31,
        PipeRunPointSamples = 32,
        SampleLineGroups = 33,
        SampleLines = 34,
        SampleLineSectionPoints = 35,
        Blocks = 36,
        BlockReferences = 37,
        BlockAttributes = 38,
        ObjectSets = 39,
        ObjectSetItems = 40,
        PressureNetworks = 41,
        PressurePipes = 42,
        PressureFittings = 43,
        PressureAppurtenances = 44,
        PressurePipeRuns = 45,
        PressurePipeRunSamples = 46,
        PropertySetDefinitions = 47,
        PropertySetReferences = 48,
        PropertySets = 49,
        Catchments = 50,
        CatchmentFlowSegments = 51,
        CatchmentBoundaries = 52,
    }

    /// <summary>
    /// The members are listed by topic, not by value, and the numbers range from 106 to 189 with
    /// gaps; PipeMaximumLength (120) is one lower than PipeMinimumLength (121). No member is 0, so
    /// default(CvxNetworkRuleKey) and any unlisted integer still cast to this type without naming a
    /// member, and Enum.IsDefined is what tells them apart. Enum.GetValues returns the members in
    /// value order (106, 107, 111, …), not the order written here.
    /// </summary>
    internal enum CvxNetworkRuleKey
    {
        PipeMinimumCover = 111,
        PipeMaximumCover = 112,
        PipeMinimumSlope = 106,
        PipeMaximumSlope = 107,
        PipeMinimumLength = 121,
        PipeMaximumLength = 120,
        PipeMaximumDrop = 125,
        StructureDropReferenceLocation = 131,
        StructureMaximumDrop = 133,
        StructureMaximumPipeSize = 140,
        PipeStartOffset = 186,
        PipeEndOffset = 189,
    }

    /// <summary>
    /// Default sits at 8 with more sub-object kinds at 9–14 after it, so it is neither 0 nor the
    /// highest value. An unset field of this type reads as AlignmentStationSamples.
    /// </summary>
    internal enum CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles
    {
        AlignmentStationSamples = 0,
        AlignmentDesignEntities = 1,
        AlignmentDesignPIs = 2,
        ProfileDesignEntities = 3,
        ProfileDesignPVIs = 4,
        SuperelevationCriticalStations = 5,
        CantCurves = 6,
        PropertySets = 7,
        Default = 8,
        AlignmentRegions = 9,
        SuperelevationAOR = 10,
        PointsOfSuperelevation = 11,
        ProfilePts = 12,
        ProfileGeoPts = 13,
        SampleLineTable = 14,
    }

    /// <summary>
    /// The same member name has a different number in each of these per-object enums, so values
    /// cannot be cast across them. For example, PropertySets here is 2, and 2 cast to
    /// CvxObjectSetItemSubObjectTypeForCorridors gives StationsOffsetsElevs.
    /// </summary>
    internal enum CvxObjectSetItemSubObjectTypeForAssemblies
    {
        SubAssemblies = 0,
        AssemblyCorridorRegionReferences = 1,
        PropertySets = 2,
        Default = 3,
        BaseSubassemblies = 4,
    }

    /// <summary>
    /// This enum has no Default member, so 0 is SubassemblyParams.
    /// </summary>
    internal enum CvxObjectSetItemSubObjectTypeForBaseSubassemblies
    {
        SubassemblyParams = 0,
        CorridorRegionReferences = 1,
        PropertySets = 2,
        Shapes = 3,
        Links = 4,
    }

    internal enum CvxObjectSetItemSubObjectTypeForBlocks
    {
        BlockReferences = 0,
        PropertySets = 1,
    }

    /// <summary>
    /// As in the assembly enum, Default (3) is followed by one more kind, PondInflows at 4.
    /// </summary>
    internal enum CvxObjectSetItemSubObjectTypeForCatchments
    {
        FlowPathSegments = 0,
        BoundaryPoints = 1,
        PropertySets = 2,
        Default = 3,
        PondInflows = 4,
    }

    internal enum CvxObjectSetItemSubObjectTypeForCorridors
    {
        FeatureLines = 0,
        PropertySets = 1,
        StationsOffsetsElevs = 2,
        BaseBaselines = 3,
        Baseline = 4,
    }

    internal enum CvxObjectSetItemSubObjectTypeForParcels
    {
        Segments = 0,
        PropertySets = 1,
        AllPoints = 2,
    }

    /// <summary>
    /// StructuresAndPipes (3) and FullPipeNetwork (6) are members in their own right, not
    /// combinations of Structures and Pipes.
    /// </summary>
    internal enum CvxObjectSetItemSubObjectTypeForPipeNetworks
    {
        Structures = 0,
        Pipes = 1,
        PipeRun = 2,
        StructuresAndPipes = 3,
        PropertySets = 4,
        PartsList = 5,
        FullPipeNetwork = 6,
        Profile = 7,
    }

    internal enum CvxObjectSetItemSubObjectTypeForPointGroups
    {
        CogoPoints = 0,
        PropertySets = 1,
    }

    /// <summary>
    /// Unlike the gravity network enum, Pipes is 0 here, and PartsList keeps the same value, 5, in
    /// both.
    /// </summary>
    internal enum CvxObjectSetItemSubObjectTypeForPressureNetworks
    {
        Pipes = 0,
        Fittings = 1,
        Appurtenances = 2,
        PipeRunSamplePoints = 3,
        PropertySets = 4,
        PartsList = 5,
        FullPressureNetwork = 6,
    }

    internal enum CvxObjectSetItemSubObjectTypeForPropertySetDefs
    {
        PropertySetReferences = 0,
        PropertySets = 1,
        Category = 2,
        Definition = 3,
    }

    internal enum CvxObjectSetItemSubObjectTypeForSampleLineGroups
    {
        SampleLines = 0,
        PropertySets = 1,
    }

    internal enum CvxObjectSetItemSubObjectTypeForSiteFeatureLines
    {
        Points = 0,
        PropertySets = 1,
    }

    internal enum CvxObjectSetItemSubObjectTypeForSurfaces
    {
        TrianglesOrCells = 0,
        PropertySets = 1,
    }

    /// <summary>
    /// InputAndOutput (3) equals Input (1) OR Output (2) in bits, but the enum has no Flags
    /// attribute, and Varies (4) is a separate state rather than another bit.
    /// </summary>
    public enum CvxParamAccessType
    {
        None = 0,
        Input = 1,
        Output = 2,
        InputAndOutput = 3,
        Varies = 4,
    }

    internal enum CvxPipeDropAcrossStructureLocations
    {
        Crown = 0,
        Centreline = 1,
        Invert = 2,
    }

    internal enum CvxProfileCurveType
    {
        Unknown = 0,
        Crest = 1,
        Sag = 2,
    }

    internal enum CvxProfileEntityConstraintType
    {
        Unknown = 0,
        Fixed = 1,
        FloatOnNext = 2,
        FloatOnPrev = 3,
        Free = 4,
    }

    /// <summary>
    /// After Unknown, the members are in alphabetical order and numbered 1 to 19 in that order.
    /// </summary>
    internal enum CvxProfileEntityVerticalConstraintType
    {
        Unknown = 0,
        BestFit = 1,
        CurveLength = 2,
        HighLowPoints = 3,
        KValue = 4,
        NextSubEntEndAndPassPt = 5,
        NextSubEntPassPtAndParameter = 6,
        NextSubEntPassPtWithGrade = 7,
        NoConstraints = 8,
        PassThroughPt = 9,
        PassThroughPt1 = 10,
        PassThroughPt1AndPt2 = 11,
        PassThroughPt2 = 12,
        PreviousSubEntEndAndPassPt = 13,
        PreviousSubEntPassPtAndParameter = 14,
        PreviousSubEntPassPtWithGrade = 15,
        Radius = 16,
        ThreePassPoints = 17,
        TwoPassPointsAndGrade = 18,
        TwoPassPointsAndParameter = 19,
    }

    /// <summary>
    /// EntityTangentPointGeneric (1) and its label forms (7–11) are split by the profile start, end
    /// and curve points (2–6). All Begin points run from 12 to 19.
    /// </summary>
    internal enum CvxProfilePointType
    {
        None = 0,
        EntityTangentPointGeneric = 1,
        ProfileStartPoint = 2,
        ProfileEndPoint = 3,
        CurveCrestPoint = 4,
        CurveSagPoint = 5,
        CurveIntervalPoint = 6,
        EntityTangentPointLabelTanTan = 7,
        EntityTangentPointLabelTanCurve = 8,
        EntityTangentPointLabelCurveTan = 9,
        EntityTangentPointLabelCurveCompCurve = 10,
        EntityTangentPointLabelCurveRevCurve = 11,
        ProfileBeginPoint = 12,
        SuperelevationBeginPoint = 13,
        EntityBeginPoint = 14,
        TangentBeginPoint = 15,
        CurveBeginPoint = 16,
        SpiralBeginPoint = 17,
        DoubleSpiralComBeginPoint = 18,
        ReverseSpiralComBeginPoint = 19,
    }

    internal enum CvxProfileSubEntityType
    {
        Unknown = 0,
        Circular = 1,
        ParabolaAsymmetric = 2,
        ParabolaSymmetric = 3,
        Tangent = 4,
        TangentGradeRange = 5,
        Intersection = 6,
        ParabolaThroughHighLowPoint = 7,
    }

    internal enum CvxPropertyDefinitionType
    {
        Base = 0,
        Anchor = 1,
        Classification = 2,
        Formula = 3,
        Graphic = 4,
        Location = 5,
        Project = 6,
    }

    public enum CvxPropertySetDefsFilter
    {
        ShowAllPropertySetDefs = 0,
        ShowVisiblePropertySetDefs = 1,
        ShowHiddenPropertySetDefs = 2,
        ShowReferencedPropertySetDefs = 3,
        ShowUnreferencedPropertySetDefs = 4,
        ShowViolatedPropertySetDefs = 5,
        ShowUnviolatedPropertySetDefs = 6,
    }

    internal enum CvxPropertySetSearchType
    {
        PropertyNameAndValue = 0,
        PropertyValue = 1,
        PropertyName = 2,
        PropertySetName = 3,
    }

    internal enum CvxRailAlignmentPivotType
    {
        None = 0,
        LeftRail = 1,
        RightRail = 2,
        Centerline = 3,
    }

    /// <summary>
    /// EachDay through EachYear run from 1 to 4 in order of growing period, with the per-session
    /// choice at 0.
    /// </summary>
    internal enum CvxReportVersionIncrementStyle
    {
        EachAutoCADSession = 0,
        EachDay = 1,
        EachWeek = 2,
        EachMonth = 3,
        EachYear = 4,
    }

    internal enum CvxSiteContentToGet
    {
        None = 0,
        FeatureLinesCount = 1,
        ParcelsCount = 2,
        AlignmentsCount = 3,
    }

    /// <summary>
    /// RiseRun and RunRise give the same slope as inverse ratios. Percent at 0 is what an unset
    /// field holds.
    /// </summary>
    public enum CvxSlopeType
    {
        SlopeByPercent = 0,
        SlopeByRiseRun = 1,
        SlopeByRunRise = 2,
        SlopeByPerMille = 3,
    }

    /// <summary>
    /// The metric units take 0–1 and the imperial units 2–3.
    /// </summary>
    public enum CvxSpeedType
    {
        MeterPerSecond = 0,
        KilometerPerHour = 1,
        FootPerSecond = 2,
        MilePerHour = 3,
    }

    public enum CvxStationFormatting
    {
        FormattedByCivil3D = 0,
        RawValues = 1,
    }

    internal enum CvxSubAssemblyParameterType
    {
        String = 0,
        Long = 1,
        Double = 2,
        Bool = 3,
    }

    /// <summary>
    /// This is three-state like CvxAlignmentSubEntityCompoundType, with None at 0 meaning the
    /// direction was not set.
    /// </summary>
    internal enum CvxSubEntityIsClockwise
    {
        None = 0,
        Yes = 1,
        No = 2,
    }

    internal enum CvxSubObjectType
    {
        None = 0,
        CogoPoint = 1,
        Structure = 2,
        Pipe = 3,
        PressurePipe = 4,
        Fitting = 5,
        Appurtenance = 6,
        SampleLine = 7,
        BlockReference = 8,
    }

    /// <summary>
    /// The road stations run in Begin/End order from 1 to 15 and the rail and cant stations from 16
    /// to 21. In the level-rail pair End (16) comes before Begin (17), while the full-cant and
    /// cant-curve pairs list Begin first.
    /// </summary>
    internal enum CvxSuperelevationStationType
    {
        Unknown = 0,
        BeginAlignment = 1,
        BeginNormalCrown = 2,
        BeginNormalShoulder = 3,
        BeginFullSuper = 4,
        EndFullSuper = 5,
        EndNormalShoulder = 6,
        EndNormalCrown = 7,
        EndAlignment = 8,
        LevelCrown = 9,
        LowShoulderMatch = 10,
        ReverseCrown = 11,
        Manual = 12,
        ShoulderBreakOver = 13,
        BeginShoulderRollover = 14,
        EndShoulderRollover = 15,
        EndLevelRail = 16,
        BeginLevelRail = 17,
        BeginFullCant = 18,
        EndFullCant = 19,
        BeginCantCurve = 20,
        EndCantCurve = 21,
    }

    internal enum CvxSuperelevationTransitionRegionType
    {
        Unknown = 0,
        In = 1,
        Out = 2,
    }

    /// <summary>
    /// This is two-valued like a bool, with No at 0, so an unset value reads as No.
    /// </summary>
    internal enum CvxUsingPreFilteredData
    {
        No = 0,
        Yes = 1,
    }

    /// <summary>
    /// Up to 113, each collection key is followed by its single-item key at the next value
    /// (Alignments 5, Alignment 6). The unpaired exceptions include the header keys, the two
    /// CantTransition region keys, CogoPointNumber (51), PipeNetworkPart (80) and
    /// PressureNetworkPart (91). Values 114–121 hold the Attribute keys.
    /// </summary>
    internal enum CvxXmlKey
    {
        Drawing = 0,
        DrawingPath = 1,
        ReportHeader = 2,
        ReportFooter = 3,
        Notes = 4,
        Alignments = 5,
        Alignment = 6,
        Profiles = 7,
        Profile = 8,
        AlignmentStationSamples = 9,
        AlignmentStationSample = 10,
        AlignmentDesignEntities = 11,
        AlignmentDesignEntity = 12,
        AlignmentDesignPIs = 13,
        AlignmentDesignPI = 14,
        ProfileDesignEntities = 15,
        ProfileDesignEntity = 16,
        ProfileDesignPVIs = 17,
        ProfileDesignPVI = 18,
        SuperelevationStations = 19,
        SuperelevationStation = 20,
        CantCurves = 21,
        CantCurve = 22,
        CantTransitionInRegion = 23,
        CantTransitionOutRegion = 24,
        CantCriticalStations = 25,
        CantCriticalStation = 26,
        Assemblies = 27,
        Assembly = 28,
        Subassemblies = 29,
        Subassembly = 30,
        AssemblyCorridorRegions = 31,
        AssemblyCorridorRegion = 32,
        SubassemblyParameters = 33,
        SubassemblyParameter = 34,
        SubassemblyCorridorRegions = 35,
        SubassemblyCorridorRegion = 36,
        CorridorBaselines = 37,
        CorridorBaseline = 38,
        CorridorRegions = 39,
        CorridorRegion = 40,
        CorridorOffsetBaselines = 41,
        CorridorOffsetBaseline = 42,
        CorridorFeaturelines = 43,
        CorridorFeatureline = 44,
        CorridorFeaturelinePoints = 45,
        CorridorFeaturelinePoint = 46,
        PointGroups = 47,
        PointGroup = 48,
        CogoPoints = 49,
        CogoPoint = 50,
        CogoPointNumber = 51,
        Surfaces = 52,
        Surface = 53,
        SurfaceTriangles = 54,
        SurfaceTriangle = 55,
        SurfaceCells = 56,
        SurfaceCell = 57,
        Featurelines = 58,
        Featureline = 59,
        FeaturelinePoints = 60,
        FeaturelinePoint = 61,
        Parcels = 62,
        Parcel = 63,
        ParcelSegments = 64,
        ParcelSegment = 65,
        Catchments = 66,
        Catchment = 67,
        CatchmentFlowSegments = 68,
        CatchmentFlowSegment = 69,
        CatchmentBoundaryPoints = 70,
        CatchmentBoundaryPoint = 71,
        PipeNetworks = 72,
        PipeNetwork = 73,
        GravityPipes = 74,
        GravityPipe = 75,
        Structures = 76,
        Structure = 77,
        GravityPipeRunSamples = 78,
        GravityPipeRunSample = 79,
        PipeNetworkPart = 80,
        PressureNetworks = 81,
        PressureNetwork = 82,
        PressurePipes = 83,
        PressurePipe = 84,
        PressureFittings = 85,
        PressureFitting = 86,
        PressureAppurtenances = 87,
        PressureAppurtenance = 88,
        PressurePipeRunSamples = 89,
        PressurePipeRunSample = 90,
        PressureNetworkPart = 91,
        SampleLineGroups = 92,
        SampleLineGroup = 93,
        SampleLines = 94,
        SampleLine = 95,
        SectionLines = 96,
        SectionLine = 97,
        SectionLinePoints = 98,
        SectionLinePoint = 99,
        BlockTableRecords = 100,
        BlockTableRecord = 101,
        BlockReferences = 102,
        BlockReference = 103,
        BlockAttributes = 104,
        BlockAttribute = 105,
        PropertySetDefinitions = 106,
        PropertySetDefinition = 107,
        PropertySetReferences = 108,
        PropertySetReference = 109,
        PropertySets = 110,
        PropertySet = 111,
        PropertySetValues = 112,
        PropertySetValue = 113,
        AttributeName = 114,
        AttributeHandle = 115,
        AttributeValueType = 116,
        AttributeUnits = 117,
        AttributeAlignmentName = 118,
        AttributeAlignmentHandle = 119,
        AttributeGroupedDataColumnName = 120,
        AttributeGroupedDataColumnSpan = 121,
    }

    public enum DataColumnDisplayType
    {
        ReadOnly = 0,
        Editable = 1,
        EditableIncludingDREFs = 2,
        Compared = 3,
    }

    public enum DataColumnGroupMode
    {
        StartNewHeaderGroup = 0,
        AddToExistingHeaderGroup = 1,
        NoHeaderGroup = 2,
    }

    /// <summary>
    /// Unknown sits at 3, after the three named modes, so an unset value reads as NotSupported, not
    /// Unknown.
    /// </summary>
    public enum DataColumnTotalCellMode
    {
        NotSupported = 0,
        DisableTotalCell = 1,
        EnableTotalCell = 2,
        Unknown = 3,
    }

    /// <summary>
    /// The DoubleValue kinds from 4 to 11 and 13 tie a double to a unit or format. DoubleValueSpeed
    /// comes at 13, after VertabimStringValue (12), rather than inside the 4–11 run.
    /// </summary>
    public enum DataColumnValueType
    {
        StringValue = 0,
        IntegerValue = 1,
        DoubleValue = 2,
        BoolValue = 3,
        DoubleValueArea = 4,
        DoubleValueBearing = 5,
        DoubleValueCant = 6,
        DoubleValueCantGradient = 7,
        DoubleValueElevation = 8,
        DoubleValueSlope = 9,
        DoubleValueStation = 10,
        DoubleValueVolume = 11,
        VertabimStringValue = 12,
        DoubleValueSpeed = 13,
    }

    internal enum DwgOutputMode
    {
        Export2d = 0,
        Export3d = 1,
        Explode3d = 2,
    }

    /// <summary>
    /// The two file-name variable enums give values 1–9 the same names. Only member 0 differs,
    /// ObjectSet_Name here and Object_Name in FileNameVariablesForQuickReports, so a value from 1
    /// to 9 names the same variable in both.
    /// </summary>
    internal enum FileNameVariablesForObjectSets
    {
        ObjectSet_Name = 0,
        Drawing_Name = 1,
        Report_Date = 2,
        User_Name = 3,
        Network_User_Name = 4,
        User_Domain_Name = 5,
        Machine_Name = 6,
        OS_Version = 7,
        Acad_Version = 8,
        ProjectExplorer_Version = 9,
    }

    internal enum FileNameVariablesForQuickReports
    {
        Object_Name = 0,
        Drawing_Name = 1,
        Report_Date = 2,
        User_Name = 3,
        Network_User_Name = 4,
        User_Domain_Name = 5,
        Machine_Name = 6,
        OS_Version = 7,
        Acad_Version = 8,
        ProjectExplorer_Version = 9,
    }
}
