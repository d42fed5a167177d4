
// ReSharper disable UnusedVariable
#pragma warning disable 8618

namespace ObreRel.C3D.ProjectExplorer.LegacyStyles {
    public sealed partial class LayoutStyle {
        #region From Legacy LayoutStyle

        /// <summary>
        /// Copies the settings held by this legacy layout style onto the
        /// ProjectExplorer.LayoutStyle passed in, writing into that object instead of building and
        /// returning a new one. The first part is a long run of plain property assignments. Each
        /// one takes the legacy member of the same name: label texts, interval and precision
        /// settings, display flags, and the display names for alignment, profile, superelevation,
        /// spiral and constraint kinds. The second part hands each table's legacy column members to
        /// the matching column collection on lStyle through FromLegacyLayoutStyle, which does the
        /// actual column conversion, with two run-interval values copied in between those calls.
        /// This instance is only read, and lStyle must not be null, because the very first
        /// assignment already dereferences it.
        /// </summary>
        internal void ToLayoutStyle(ProjectExplorer.LayoutStyle lStyle) {
            // Generic label texts come first. Every assignment in this block and in the blocks
            // below is a bare copy with no null, empty or range check, so whatever the legacy
            // member holds, null included, is exactly what lStyle ends up with; any checking can
            // only happen in the target's setters or later, where the values are used.
            lStyle.GenericLabelBooleanYes = GenericLabelBooleanYes;
            lStyle.GenericLabelBooleanNo = GenericLabelBooleanNo;
            lStyle.GenericLabelNone = GenericLabelNone;
            lStyle.GenericLabelNoName = GenericLabelNoName;
            lStyle.GenericLabelHorizontal = GenericLabelHorizontal;

            // Interval values for alignment tangents, curves and spirals and for profile curves.
            // The Use...Interval flags that go with them are separate members copied a few lines
            // below, so a new interval setting needs both its value line here and its flag line
            // there for the target to get the full state.
            lStyle.AlignmentIntervalTangent = AlignmentIntervalTangent;
            lStyle.AlignmentIntervalCurve = AlignmentIntervalCurve;
            lStyle.AlignmentIntervalSpiral = AlignmentIntervalSpiral;
            lStyle.ProfileIntervalCurve = ProfileIntervalCurve;
            // Copied unchanged; nothing in this method supplies a fallback when the legacy value
            // is unset.
            lStyle.DefaultElevation = DefaultElevation;
            // Precision settings for world coordinates, stations, bearings, elevations, areas,
            // volumes and slopes. DescriptionPropertyTruncationLength sits among them and is
            // copied the same way. None of these counts is clamped here, so zero or a negative
            // value passes straight through.
            lStyle.WorldDecimalPlaces = WorldDecimalPlaces;
            lStyle.StationDecimalPlaces = StationDecimalPlaces;
            lStyle.BearingDecimalPlaces = BearingDecimalPlaces;
            lStyle.ElevationDecimalPlaces = ElevationDecimalPlaces;
            lStyle.DescriptionPropertyTruncationLength = DescriptionPropertyTruncationLength;
            lStyle.AreaDecimalPlaces = AreaDecimalPlaces;
            lStyle.VolumeDecimalPlaces = VolumeDecimalPlaces;
            lStyle.SlopeDecimalPlaces = SlopeDecimalPlaces;
            // Format and display-type selectors. Because these are direct assignments, the legacy
            // and target members must have compatible types: if the type of either side changes,
            // the mismatch shows up as a compile error on these lines rather than at run time.
            lStyle.AlignmentStationFormat = AlignmentStationFormat;
            lStyle.BearingDisplayType = BearingDisplayType;
            lStyle.AzimuthFormat = AzimuthFormat;
            lStyle.SlopeType = SlopeType;
            lStyle.LatLongFormat = LatLongFormat;
            // Display flags for tangent points and profile high/low points, copied one to one.
            lStyle.ShowAlignmentTangentPoints = ShowAlignmentTangentPoints;
            lStyle.ShowProfileTangentPoints = ShowProfileTangentPoints;
            lStyle.ShowProfileHighLowPoints = ShowProfileHighLowPoints;
            // Interval-use flags. Both classes use the same member names, so
            // UseAlignmentLineInterval keeps the word Line even though the interval value above it
            // is named AlignmentIntervalTangent; match members by the exact names on each side,
            // not by what the words suggest.
            lStyle.UseAlignmentLineInterval = UseAlignmentLineInterval;
            lStyle.UseAlignmentCurveInterval = UseAlignmentCurveInterval;
            lStyle.UseAlignmentSpiralInterval = UseAlignmentSpiralInterval;
            lStyle.UseProfileCurveInterval = UseProfileCurveInterval;
            // UseAlignmentIntervalLock is the one Use... flag in this group that has no same-named
            // interval value among the assignments above it.
            lStyle.UseAlignmentIntervalLock = UseAlignmentIntervalLock;

            // Twelve alignment tangent-point label texts: a generic one, followed by one for each
            // transition named in the member's suffix. Each is a separate member on both classes,
            // so adding a transition kind means adding a line here as well as members on both
            // sides.
            lStyle.AlignmentTangentPointLabelGeneric = AlignmentTangentPointLabelGeneric;
            lStyle.AlignmentTangentPointLabelTanTan = AlignmentTangentPointLabelTanTan;
            lStyle.AlignmentTangentPointLabelTanCurve = AlignmentTangentPointLabelTanCurve;
            lStyle.AlignmentTangentPointLabelCurveTan = AlignmentTangentPointLabelCurveTan;
            lStyle.AlignmentTangentPointLabelCurveCompCurve = AlignmentTangentPointLabelCurveCompCurve;
            lStyle.AlignmentTangentPointLabelCurveRevCurve = AlignmentTangentPointLabelCurveRevCurve;
            lStyle.AlignmentTangentPointLabelTanSpiral = AlignmentTangentPointLabelTanSpiral;
            lStyle.AlignmentTangentPointLabelSpiralTan = AlignmentTangentPointLabelSpiralTan;
            lStyle.AlignmentTangentPointLabelCurveSpiral = AlignmentTangentPointLabelCurveSpiral;
            lStyle.AlignmentTangentPointLabelSpiralCurve = AlignmentTangentPointLabelSpiralCurve;
            lStyle.AlignmentTangentPointLabelSpiralCompSpiral = AlignmentTangentPointLabelSpiralCompSpiral;
            lStyle.AlignmentTangentPointLabelSpiralRevSpiral = AlignmentTangentPointLabelSpiralRevSpiral;

            // Labels for the alignment's start and end points and for the PI, CPI and SPI points,
            // copied as they are.
            lStyle.AlignmentStartPointLabel = AlignmentStartPointLabel;
            lStyle.AlignmentEndPointLabel = AlignmentEndPointLabel;
            lStyle.AlignmentPIPointLabel = AlignmentPIPointLabel;
            lStyle.AlignmentCPIPointLabel = AlignmentCPIPointLabel;
            lStyle.AlignmentSPIPointLabel = AlignmentSPIPointLabel;

            // Six profile tangent-point labels. They mirror the first six alignment tangent-point
            // labels by suffix but are separate members, so the alignment and profile texts can
            // differ.
            lStyle.ProfileTangentPointLabelGeneric = ProfileTangentPointLabelGeneric;
            lStyle.ProfileTangentPointLabelTanTan = ProfileTangentPointLabelTanTan;
            lStyle.ProfileTangentPointLabelTanCurve = ProfileTangentPointLabelTanCurve;
            lStyle.ProfileTangentPointLabelCurveTan = ProfileTangentPointLabelCurveTan;
            lStyle.ProfileTangentPointLabelCurveCompCurve = ProfileTangentPointLabelCurveCompCurve;
            lStyle.ProfileTangentPointLabelCurveRevCurve = ProfileTangentPointLabelCurveRevCurve;

            // Profile start, end, crest and sag point labels. These are point label texts and are
            // kept apart from the ProfileCurveTypeCrest and ProfileCurveTypeSag names copied
            // further down.
            lStyle.ProfileStartPointLabel = ProfileStartPointLabel;
            lStyle.ProfileEndPointLabel = ProfileEndPointLabel;
            lStyle.ProfileCrestPointLabel = ProfileCrestPointLabel;
            lStyle.ProfileSagPointLabel = ProfileSagPointLabel;

            // The infinity-radius text is held once for alignments and once for profiles. Both
            // lines are needed, or one side keeps whatever value the target already had.
            lStyle.AlignmentInfinityRadiusLabel = AlignmentInfinityRadiusLabel;
            lStyle.ProfileInfinityRadiusLabel = ProfileInfinityRadiusLabel;

            // Display names for alignment entity types, one member per composite kind named in the
            // suffix. The suffix spells out the sequence of parts, so near-identical names such as
            // SpiralCurveSpiral and SpiralSpiralCurveSpiralSpiral are different members and must
            // not be merged.
            lStyle.AlignmentEntityTypeArc = AlignmentEntityTypeArc;
            lStyle.AlignmentEntityTypeCurveCurveReverseCurve = AlignmentEntityTypeCurveCurveReverseCurve;
            lStyle.AlignmentEntityTypeCurveLineCurve = AlignmentEntityTypeCurveLineCurve;
            lStyle.AlignmentEntityTypeCurveReverseCurve = AlignmentEntityTypeCurveReverseCurve;
            lStyle.AlignmentEntityTypeCurveSpiral = AlignmentEntityTypeCurveSpiral;
            lStyle.AlignmentEntityTypeCurveSpiralSpiral = AlignmentEntityTypeCurveSpiralSpiral;
            lStyle.AlignmentEntityTypeLine = AlignmentEntityTypeLine;
            lStyle.AlignmentEntityTypeLineSpiral = AlignmentEntityTypeLineSpiral;
            lStyle.AlignmentEntityTypeMultipleSegments = AlignmentEntityTypeMultipleSegments;
            lStyle.AlignmentEntityTypeSpiral = AlignmentEntityTypeSpiral;
            lStyle.AlignmentEntityTypeSpiralCurve = AlignmentEntityTypeSpiralCurve;
            lStyle.AlignmentEntityTypeSpiralCurveSpiral = AlignmentEntityTypeSpiralCurveSpiral;
            lStyle.AlignmentEntityTypeSpiralCurveSpiralCurveSpiral = AlignmentEntityTypeSpiralCurveSpiralCurveSpiral;
            lStyle.AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral =
                AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral;
            lStyle.AlignmentEntityTypeSpiralLine = AlignmentEntityTypeSpiralLine;
            lStyle.AlignmentEntityTypeSpiralLineSpiral = AlignmentEntityTypeSpiralLineSpiral;
            lStyle.AlignmentEntityTypeSpiralSpiral = AlignmentEntityTypeSpiralSpiral;
            lStyle.AlignmentEntityTypeSpiralSpiralCurve = AlignmentEntityTypeSpiralSpiralCurve;
            lStyle.AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral = AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral;

            // Sub-entity type names (arc, line, spiral), followed by the in and out spiral-curve
            // type names.
            lStyle.AlignmentSubEntityTypeArc = AlignmentSubEntityTypeArc;
            lStyle.AlignmentSubEntityTypeLine = AlignmentSubEntityTypeLine;
            lStyle.AlignmentSubEntityTypeSpiral = AlignmentSubEntityTypeSpiral;
            lStyle.AlignmentSpiralCurveTypeInCurve = AlignmentSpiralCurveTypeInCurve;
            lStyle.AlignmentSpiralCurveTypeOutCurve = AlignmentSpiralCurveTypeOutCurve;

            // Names for the in and out superelevation transition regions.
            lStyle.AlignmentSuperelevationTransitionRegionIn = AlignmentSuperelevationTransitionRegionIn;
            lStyle.AlignmentSuperelevationTransitionRegionOut = AlignmentSuperelevationTransitionRegionOut;

            // Superelevation station type names. Most kinds come as a Begin and an End member,
            // with a few single members after them, so adding a paired kind on either class means
            // adding two lines here, not one.
            lStyle.SuperelevationStationTypeBeginAlignment = SuperelevationStationTypeBeginAlignment;
            lStyle.SuperelevationStationTypeBeginFullCant = SuperelevationStationTypeBeginFullCant;
            lStyle.SuperelevationStationTypeBeginFullSuper = SuperelevationStationTypeBeginFullSuper;
            lStyle.SuperelevationStationTypeBeginLevelRail = SuperelevationStationTypeBeginLevelRail;
            lStyle.SuperelevationStationTypeBeginNormalCrown = SuperelevationStationTypeBeginNormalCrown;
            lStyle.SuperelevationStationTypeBeginNormalShoulder = SuperelevationStationTypeBeginNormalShoulder;
            lStyle.SuperelevationStationTypeBeginShoulderRollover = SuperelevationStationTypeBeginShoulderRollover;
            lStyle.SuperelevationStationTypeEndAlignment = SuperelevationStationTypeEndAlignment;
            lStyle.SuperelevationStationTypeEndFullCant = SuperelevationStationTypeEndFullCant;
            lStyle.SuperelevationStationTypeEndFullSuper = SuperelevationStationTypeEndFullSuper;
            lStyle.SuperelevationStationTypeEndLevelRail = SuperelevationStationTypeEndLevelRail;
            lStyle.SuperelevationStationTypeEndNormalCrown = SuperelevationStationTypeEndNormalCrown;
            lStyle.SuperelevationStationTypeEndNormalShoulder = SuperelevationStationTypeEndNormalShoulder;
            lStyle.SuperelevationStationTypeEndShoulderRollover = SuperelevationStationTypeEndShoulderRollover;
            lStyle.SuperelevationStationTypeLevelCrown = SuperelevationStationTypeLevelCrown;
            lStyle.SuperelevationStationTypeLowShoulderMatch = SuperelevationStationTypeLowShoulderMatch;
            lStyle.SuperelevationStationTypeManual = SuperelevationStationTypeManual;
            lStyle.SuperelevationStationTypeReverseCrown = SuperelevationStationTypeReverseCrown;
            lStyle.SuperelevationStationTypeShoulderBreakOver = SuperelevationStationTypeShoulderBreakOver;

            // Constraint names for alignment entities, grouped by the prefix after Alignment
            // (CCRC, Arc, CTC, CRC, Line, MultipleSegments, Spiral, SCS, SCSCS, SCSSCS, STS,
            // SSCSS). Every prefix and suffix is kept exactly as it stands on both classes.
            lStyle.AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3 =
                AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3;
            lStyle.AlignmentArcConstraint_BestFitArc = AlignmentArcConstraint_BestFitArc;
            lStyle.AlignmentArcConstraint_CenterPassThroughPoint = AlignmentArcConstraint_CenterPassThroughPoint;
            lStyle.AlignmentArcConstraint_CenterRadius = AlignmentArcConstraint_CenterRadius;
            lStyle.AlignmentArcConstraint_PassThrough = AlignmentArcConstraint_PassThrough;
            lStyle.AlignmentArcConstraint_PassThroughDirection = AlignmentArcConstraint_PassThroughDirection;
            lStyle.AlignmentArcConstraint_PassThroughHoldEnd = AlignmentArcConstraint_PassThroughHoldEnd;
            lStyle.AlignmentArcConstraint_PassThroughRadius = AlignmentArcConstraint_PassThroughRadius;
            lStyle.AlignmentArcConstraint_Radius = AlignmentArcConstraint_Radius;
            lStyle.AlignmentArcConstraint_RadiusAndLength = AlignmentArcConstraint_RadiusAndLength;
            lStyle.AlignmentArcConstraint_ThreePoints = AlignmentArcConstraint_ThreePoints;
            lStyle.AlignmentCTCConstraint_RadiusRadiusLength = AlignmentCTCConstraint_RadiusRadiusLength;
            lStyle.AlignmentCRCConstraint_Radius1 = AlignmentCRCConstraint_Radius1;
            lStyle.AlignmentCRCConstraint_Radius2 = AlignmentCRCConstraint_Radius2;
            lStyle.AlignmentLineConstraint_BestFit = AlignmentLineConstraint_BestFit;
            lStyle.AlignmentLineConstraint_Length = AlignmentLineConstraint_Length;
            lStyle.AlignmentLineConstraint_NoConstraint = AlignmentLineConstraint_NoConstraint;
            lStyle.AlignmentLineConstraint_ThroughPoint = AlignmentLineConstraint_ThroughPoint;
            lStyle.AlignmentLineConstraint_TwoPoints = AlignmentLineConstraint_TwoPoints;
            lStyle.AlignmentMultipleSegmentsConstraint_KeyPoints = AlignmentMultipleSegmentsConstraint_KeyPoints;
            lStyle.AlignmentMultipleSegmentsConstraint_RadiiAndLengths =
                AlignmentMultipleSegmentsConstraint_RadiiAndLengths;
            lStyle.AlignmentMultipleSegmentsConstraint_RatiosAndLengths =
                AlignmentMultipleSegmentsConstraint_RatiosAndLengths;
            lStyle.AlignmentSpiralConstraint_StartPtAndDirRadiusLength =
                AlignmentSpiralConstraint_StartPtAndDirRadiusLength;
            lStyle.AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength =
                AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength;
            // The SCS group uses its own set of suffixes (AVal, Len, Radius, ArcLen, PassPt and
            // NoParameter combinations). Its suffix list is not the same as the SCSCS and SCSSCS
            // lists that follow.
            lStyle.AlignmentSCSConstraint_SpInAValSpOutAVal = AlignmentSCSConstraint_SpInAValSpOutAVal;
            lStyle.AlignmentSCSConstraint_SpInLenSpOutLen = AlignmentSCSConstraint_SpInLenSpOutLen;
            lStyle.AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal =
                AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal;
            lStyle.AlignmentSCSConstraint_SpiralAVal = AlignmentSCSConstraint_SpiralAVal;
            lStyle.AlignmentSCSConstraint_SpiralAValRadius = AlignmentSCSConstraint_SpiralAValRadius;
            lStyle.AlignmentSCSConstraint_SpiralAValRadiusArcLen = AlignmentSCSConstraint_SpiralAValRadiusArcLen;
            lStyle.AlignmentSCSConstraint_SpiralAValRadiusPassPt = AlignmentSCSConstraint_SpiralAValRadiusPassPt;
            lStyle.AlignmentSCSConstraint_SpiralInRadiusSpiralOut = AlignmentSCSConstraint_SpiralInRadiusSpiralOut;
            lStyle.AlignmentSCSConstraint_SpiralLength = AlignmentSCSConstraint_SpiralLength;
            lStyle.AlignmentSCSConstraint_SpiralLenRadius = AlignmentSCSConstraint_SpiralLenRadius;
            lStyle.AlignmentSCSConstraint_SpiralLenRadiusArcLen = AlignmentSCSConstraint_SpiralLenRadiusArcLen;
            lStyle.AlignmentSCSConstraint_SpiralLenRadiusPassPt = AlignmentSCSConstraint_SpiralLenRadiusPassPt;
            lStyle.AlignmentSCSConstraint_SpiralNoParameter = AlignmentSCSConstraint_SpiralNoParameter;
            // SCSCS names come in two runs of ten: the SpAVal variants, then the SpLen variants,
            // each covering Arc1 and Arc2 angle, length and pass point, end point, start point,
            // and tangent length in and out.
            lStyle.AlignmentSCSCSConstraint_SpAValAndArc1Angle = AlignmentSCSCSConstraint_SpAValAndArc1Angle;
            lStyle.AlignmentSCSCSConstraint_SpAValAndArc1Length = AlignmentSCSCSConstraint_SpAValAndArc1Length;
            lStyle.AlignmentSCSCSConstraint_SpAValAndArc1PassPt = AlignmentSCSCSConstraint_SpAValAndArc1PassPt;
            lStyle.AlignmentSCSCSConstraint_SpAValAndArc2Angle = AlignmentSCSCSConstraint_SpAValAndArc2Angle;
            lStyle.AlignmentSCSCSConstraint_SpAValAndArc2Length = AlignmentSCSCSConstraint_SpAValAndArc2Length;
            lStyle.AlignmentSCSCSConstraint_SpAValAndArc2PassPt = AlignmentSCSCSConstraint_SpAValAndArc2PassPt;
            lStyle.AlignmentSCSCSConstraint_SpAValAndEndPoint = AlignmentSCSCSConstraint_SpAValAndEndPoint;
            lStyle.AlignmentSCSCSConstraint_SpAValAndStartPoint = AlignmentSCSCSConstraint_SpAValAndStartPoint;
            lStyle.AlignmentSCSCSConstraint_SpAValAndTanLenIn = AlignmentSCSCSConstraint_SpAValAndTanLenIn;
            lStyle.AlignmentSCSCSConstraint_SpAValAndTanLenOut = AlignmentSCSCSConstraint_SpAValAndTanLenOut;
            lStyle.AlignmentSCSCSConstraint_SpLenAndArc1Angle = AlignmentSCSCSConstraint_SpLenAndArc1Angle;
            lStyle.AlignmentSCSCSConstraint_SpLenAndArc1Length = AlignmentSCSCSConstraint_SpLenAndArc1Length;
            lStyle.AlignmentSCSCSConstraint_SpLenAndArc1PassPt = AlignmentSCSCSConstraint_SpLenAndArc1PassPt;
            lStyle.AlignmentSCSCSConstraint_SpLenAndArc2Angle = AlignmentSCSCSConstraint_SpLenAndArc2Angle;
            lStyle.AlignmentSCSCSConstraint_SpLenAndArc2Length = AlignmentSCSCSConstraint_SpLenAndArc2Length;
            lStyle.AlignmentSCSCSConstraint_SpLenAndArc2PassPt = AlignmentSCSCSConstraint_SpLenAndArc2PassPt;
            lStyle.AlignmentSCSCSConstraint_SpLenAndEndPoint = AlignmentSCSCSConstraint_SpLenAndEndPoint;
            lStyle.AlignmentSCSCSConstraint_SpLenAndStartPoint = AlignmentSCSCSConstraint_SpLenAndStartPoint;
            lStyle.AlignmentSCSCSConstraint_SpLenAndTanLenIn = AlignmentSCSCSConstraint_SpLenAndTanLenIn;
            lStyle.AlignmentSCSCSConstraint_SpLenAndTanLenOut = AlignmentSCSCSConstraint_SpLenAndTanLenOut;
            // SCSSCS follows the same SpAVal/SpLen pattern as SCSCS but has no TanLenIn or
            // TanLenOut members, so each run here has eight lines instead of ten and the two
            // blocks are not line-for-line copies of each other.
            lStyle.AlignmentSCSSCSConstraint_SpAValAndArc1Angle = AlignmentSCSSCSConstraint_SpAValAndArc1Angle;
            lStyle.AlignmentSCSSCSConstraint_SpAValAndArc1Length = AlignmentSCSSCSConstraint_SpAValAndArc1Length;
            lStyle.AlignmentSCSSCSConstraint_SpAValAndArc1PassPt = AlignmentSCSSCSConstraint_SpAValAndArc1PassPt;
            lStyle.AlignmentSCSSCSConstraint_SpAValAndArc2Angle = AlignmentSCSSCSConstraint_SpAValAndArc2Angle;
            lStyle.AlignmentSCSSCSConstraint_SpAValAndArc2Length = AlignmentSCSSCSConstraint_SpAValAndArc2Length;
            lStyle.AlignmentSCSSCSConstraint_SpAValAndArc2PassPt = AlignmentSCSSCSConstraint_SpAValAndArc2PassPt;
            lStyle.AlignmentSCSSCSConstraint_SpAValAndEndPoint = AlignmentSCSSCSConstraint_SpAValAndEndPoint;
            lStyle.AlignmentSCSSCSConstraint_SpAValAndStartPoint = AlignmentSCSSCSConstraint_SpAValAndStartPoint;
            lStyle.AlignmentSCSSCSConstraint_SpLenAndArc1Angle = AlignmentSCSSCSConstraint_SpLenAndArc1Angle;
            lStyle.AlignmentSCSSCSConstraint_SpLenAndArc1Length = AlignmentSCSSCSConstraint_SpLenAndArc1Length;
            lStyle.AlignmentSCSSCSConstraint_SpLenAndArc1PassPt = AlignmentSCSSCSConstraint_SpLenAndArc1PassPt;
            lStyle.AlignmentSCSSCSConstraint_SpLenAndArc2Angle = AlignmentSCSSCSConstraint_SpLenAndArc2Angle;
            lStyle.AlignmentSCSSCSConstraint_SpLenAndArc2Length = AlignmentSCSSCSConstraint_SpLenAndArc2Length;
            lStyle.AlignmentSCSSCSConstraint_SpLenAndArc2PassPt = AlignmentSCSSCSConstraint_SpLenAndArc2PassPt;
            lStyle.AlignmentSCSSCSConstraint_SpLenAndEndPoint = AlignmentSCSSCSConstraint_SpLenAndEndPoint;
            lStyle.AlignmentSCSSCSConstraint_SpLenAndStartPoint = AlignmentSCSSCSConstraint_SpLenAndStartPoint;
            // STS constraint names, covering A-value, length and tangent combinations.
            lStyle.AlignmentSTSConstraint_Spiral1AValSpiral2AVal = AlignmentSTSConstraint_Spiral1AValSpiral2AVal;
            lStyle.AlignmentSTSConstraint_Spiral1LengthSpiral2Length = AlignmentSTSConstraint_Spiral1LengthSpiral2Length;
            lStyle.AlignmentSTSConstraint_SpiralAValTangentLength = AlignmentSTSConstraint_SpiralAValTangentLength;
            lStyle.AlignmentSTSConstraint_SpiralAValTangentPassPt = AlignmentSTSConstraint_SpiralAValTangentPassPt;
            lStyle.AlignmentSTSConstraint_SpiralLengthTangentLength = AlignmentSTSConstraint_SpiralLengthTangentLength;
            lStyle.AlignmentSTSConstraint_SpiralLengthTangentPassPt = AlignmentSTSConstraint_SpiralLengthTangentPassPt;
            lStyle.AlignmentSTSConstraint_TangentLength = AlignmentSTSConstraint_TangentLength;
            // The SSCSS names keep a k right after the underscore on both sides; it is part of the
            // member name and must be kept when adding or renaming members.
            lStyle.AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2 = AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2;
            lStyle.AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt = AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt;
            lStyle.AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2 = AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2;
            lStyle.AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt = AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt;

            // Spiral type names. The plain list has seven entries. The Offset list that follows is
            // not a mirror of it: it has two HalfWaveLenDimnTangent members and an
            // InvalidSpiralType member, and it has no counterpart of SineHalfWave.
            lStyle.AlignmentSpiralTypeClothoid = AlignmentSpiralTypeClothoid;
            lStyle.AlignmentSpiralTypeSineHalfWave = AlignmentSpiralTypeSineHalfWave;
            lStyle.AlignmentSpiralTypeJapaneseCubic = AlignmentSpiralTypeJapaneseCubic;
            lStyle.AlignmentSpiralTypeBloss = AlignmentSpiralTypeBloss;
            lStyle.AlignmentSpiralTypeCubicParabola = AlignmentSpiralTypeCubicParabola;
            lStyle.AlignmentSpiralTypeSinusoidal = AlignmentSpiralTypeSinusoidal;
            lStyle.AlignmentSpiralTypeBiQuadratic = AlignmentSpiralTypeBiQuadratic;
            lStyle.AlignmentSpiralTypeOffsetClothoid = AlignmentSpiralTypeOffsetClothoid;
            lStyle.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent = AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent;
            lStyle.AlignmentSpiralTypeOffsetJapaneseCubic = AlignmentSpiralTypeOffsetJapaneseCubic;
            lStyle.AlignmentSpiralTypeOffsetBloss = AlignmentSpiralTypeOffsetBloss;
            lStyle.AlignmentSpiralTypeOffsetCubicParabola = AlignmentSpiralTypeOffsetCubicParabola;
            lStyle.AlignmentSpiralTypeOffsetSinusoidal = AlignmentSpiralTypeOffsetSinusoidal;
            lStyle.AlignmentSpiralTypeOffsetBiQuadratic = AlignmentSpiralTypeOffsetBiQuadratic;
            lStyle.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2 = AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2;
            lStyle.AlignmentSpiralTypeOffsetInvalidSpiralType = AlignmentSpiralTypeOffsetInvalidSpiralType;

            // Alignment entity constraint names: Fixed, FloatOnNext, FloatOnPrev and Free.
            lStyle.AlignmentEntityConstraintFixed = AlignmentEntityConstraintFixed;
            lStyle.AlignmentEntityConstraintFloatOnNext = AlignmentEntityConstraintFloatOnNext;
            lStyle.AlignmentEntityConstraintFloatOnPrev = AlignmentEntityConstraintFloatOnPrev;
            lStyle.AlignmentEntityConstraintFree = AlignmentEntityConstraintFree;

            // Profile entity type names: circular, asymmetric and symmetric parabola, and tangent.
            lStyle.ProfileEntityTypeCircular = ProfileEntityTypeCircular;
            lStyle.ProfileEntityTypeParabolaAsymmetric = ProfileEntityTypeParabolaAsymmetric;
            lStyle.ProfileEntityTypeParabolaSymmetric = ProfileEntityTypeParabolaSymmetric;
            lStyle.ProfileEntityTypeTangent = ProfileEntityTypeTangent;

            // Profile entity constraint names. They use the same four words as the alignment ones
            // above but are separate members, so each side can carry its own text.
            lStyle.ProfileEntityConstraintFixed = ProfileEntityConstraintFixed;
            lStyle.ProfileEntityConstraintFloatOnNext = ProfileEntityConstraintFloatOnNext;
            lStyle.ProfileEntityConstraintFloatOnPrev = ProfileEntityConstraintFloatOnPrev;
            lStyle.ProfileEntityConstraintFree = ProfileEntityConstraintFree;

            // Crest and sag curve-type names, which are distinct from the crest and sag point
            // labels copied earlier.
            lStyle.ProfileCurveTypeCrest = ProfileCurveTypeCrest;
            lStyle.ProfileCurveTypeSag = ProfileCurveTypeSag;

            // Profile vertical constraint names, listed in alphabetical order. Several of them are
            // wrapped over two lines only because of their length; each one is still a single
            // assignment.
            lStyle.ProfileEntityVerticalConstraintBestFit = ProfileEntityVerticalConstraintBestFit;
            lStyle.ProfileEntityVerticalConstraintCurveLength = ProfileEntityVerticalConstraintCurveLength;
            lStyle.ProfileEntityVerticalConstraintHighLowPoints = ProfileEntityVerticalConstraintHighLowPoints;
            lStyle.ProfileEntityVerticalConstraintKValue = ProfileEntityVerticalConstraintKValue;
            lStyle.ProfileEntityVerticalConstraintNextSubEntEndAndPassPt =
                ProfileEntityVerticalConstraintNextSubEntEndAndPassPt;
            lStyle.ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter =
                ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter;
            lStyle.ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade =
                ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade;
            lStyle.ProfileEntityVerticalConstraintNoConstraints = ProfileEntityVerticalConstraintNoConstraints;
            lStyle.ProfileEntityVerticalConstraintPassThroughPt = ProfileEntityVerticalConstraintPassThroughPt;
            lStyle.ProfileEntityVerticalConstraintPassThroughPt1 = ProfileEntityVerticalConstraintPassThroughPt1;
            lStyle.ProfileEntityVerticalConstraintPassThroughPt1AndPt2 =
                ProfileEntityVerticalConstraintPassThroughPt1AndPt2;
            lStyle.ProfileEntityVerticalConstraintPassThroughPt2 = ProfileEntityVerticalConstraintPassThroughPt2;
            lStyle.ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt =
                ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt;
            lStyle.ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter =
                ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter;
            lStyle.ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade =
                ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade;
            lStyle.ProfileEntityVerticalConstraintRadius = ProfileEntityVerticalConstraintRadius;
            lStyle.ProfileEntityVerticalConstraintThreePassPoints = ProfileEntityVerticalConstraintThreePassPoints;
            lStyle.ProfileEntityVerticalConstraintTwoPassPointsAndGrade =
                ProfileEntityVerticalConstraintTwoPassPointsAndGrade;
            lStyle.ProfileEntityVerticalConstraintTwoPassPointsAndParameter =
                ProfileEntityVerticalConstraintTwoPassPointsAndParameter;

            // From here on the tables' column layouts are converted. Each call hands one table's
            // legacy column members to the collection of the same table on lStyle, always in the
            // order names, indexes, params, checked, alignment. This method does not create or
            // replace those collections; it calls into the ones lStyle already exposes and leaves
            // any checking of the members against each other to FromLegacyLayoutStyle.
            lStyle.AlignmentDataColumns.FromLegacyLayoutStyle(AlignmentsColumnNames, AlignmentsColumnIndexes,
                AlignmentsColumnParams, AlignmentsColumnChecked, AlignmentsColumnAlignment);
            // This is the four-argument form, with no Params member passed. The pairing is not by
            // matching names: AlignmentStationDataColumns is filled from the AlignmentEntityColumn
            // members, while AlignmentEntityDataColumns below takes the
            // AlignmentDesignSubEntityColumn members. Any edit has to follow the pairing as
            // written here.
            lStyle.AlignmentStationDataColumns.FromLegacyLayoutStyle(AlignmentEntityColumnNames,
                AlignmentEntityColumnIndexes, AlignmentEntityColumnChecked, AlignmentEntityColumnAlignment);
            lStyle.AlignmentEntityDataColumns.FromLegacyLayoutStyle(AlignmentDesignSubEntityColumnNames,
                AlignmentDesignSubEntityColumnIndexes, AlignmentDesignSubEntityColumnChecked,
                AlignmentDesignSubEntityColumnAlignment);
            // PI columns come from the AlignmentDesignPI members, again with no Params argument.
            lStyle.AlignmentPiDataColumns.FromLegacyLayoutStyle(AlignmentDesignPIColumnNames,
                AlignmentDesignPIColumnIndexes, AlignmentDesignPIColumnChecked, AlignmentDesignPIColumnAlignment);
            // Both profile tables take their ProfileDesign members and use the four-argument form.
            lStyle.ProfileEntityDataColumns.FromLegacyLayoutStyle(ProfileDesignEntityColumnNames,
                ProfileDesignEntityColumnIndexes, ProfileDesignEntityColumnChecked,
                ProfileDesignEntityColumnAlignment);
            lStyle.ProfilePviDataColumns.FromLegacyLayoutStyle(ProfileDesignPVIColumnNames,
                ProfileDesignPVIColumnIndexes, ProfileDesignPVIColumnChecked, ProfileDesignPVIColumnAlignment);
            // Superelevation station columns also use the four-argument form, without Params.
            lStyle.SuperelevationStationDataColumns.FromLegacyLayoutStyle(SuperelevationStationColumnNames,
                SuperelevationStationColumnIndexes, SuperelevationStationColumnChecked,
                SuperelevationStationColumnAlignment);
            // Assembly and subassembly tables do have Params members and use the five-argument
            // form, with Params passed third.
            lStyle.AssemblyDataColumns.FromLegacyLayoutStyle(AssemblyColumnNames, AssemblyColumnIndexes,
                AssemblyColumnParams, AssemblyColumnChecked, AssemblyColumnAlignment);
            lStyle.SubassemblyDataColumns.FromLegacyLayoutStyle(SubassemblyColumnNames, SubassemblyColumnIndexes,
                SubassemblyColumnParams, SubassemblyColumnChecked, SubassemblyColumnAlignment);
            // The source members are spelled SubAssemblyParams, with a capital A, while the target
            // is SubassemblyParameterDataColumns; this call passes no Params argument.
            lStyle.SubassemblyParameterDataColumns.FromLegacyLayoutStyle(SubAssemblyParamsColumnNames,
                SubAssemblyParamsColumnIndexes, SubAssemblyParamsColumnChecked,
                SubAssemblyParamsColumnAlignment);
            // Corridor reference columns of the assembly use the four-argument form.
            lStyle.AssemblyCorridorReferenceDataColumns.FromLegacyLayoutStyle(AssemblyCorridorReferenceColumnNames,
                AssemblyCorridorReferenceColumnIndexes, AssemblyCorridorReferenceColumnChecked,
                AssemblyCorridorReferenceColumnAlignment);
            // Corridor and corridor-region columns include Params; the corridor line and point
            // tables two calls below do not.
            lStyle.CorridorDataColumns.FromLegacyLayoutStyle(CorridorColumnNames, CorridorColumnIndexes,
                CorridorColumnParams, CorridorColumnChecked, CorridorColumnAlignment);
            lStyle.CorridorRegionDataColumns.FromLegacyLayoutStyle(CorridorRegionColumnNames, CorridorRegionColumnIndexes,
                CorridorRegionColumnParams, CorridorRegionColumnChecked, CorridorRegionColumnAlignment);
            // Corridor line and point columns use the four-argument form.
            lStyle.CorridorLineDataColumns.FromLegacyLayoutStyle(CorridorLineColumnNames, CorridorLineColumnIndexes,
                CorridorLineColumnChecked, CorridorLineColumnAlignment);
            lStyle.CorridorPointDataColumns.FromLegacyLayoutStyle(CorridorPointColumnNames, CorridorPointColumnIndexes,
                CorridorPointColumnChecked, CorridorPointColumnAlignment);
            // Point group columns include Params.
            lStyle.PointGroupDataColumns.FromLegacyLayoutStyle(PointGroupColumnNames, PointGroupColumnIndexes,
                PointGroupColumnParams, PointGroupColumnChecked, PointGroupColumnAlignment);
            // CogoPointDataColumns is filled from the members named PointColumn....
            lStyle.CogoPointDataColumns.FromLegacyLayoutStyle(PointColumnNames, PointColumnIndexes, PointColumnParams,
                PointColumnChecked, PointColumnAlignment);
            lStyle.SurfaceDataColumns.FromLegacyLayoutStyle(SurfaceColumnNames, SurfaceColumnIndexes,
                SurfaceColumnParams, SurfaceColumnChecked, SurfaceColumnAlignment);
            // The triangle and cell tables of a surface take the TriangleColumn... and
            // CellColumn... members, whose names carry no Surface prefix.
            lStyle.SurfaceTriangleDataColumns.FromLegacyLayoutStyle(TriangleColumnNames, TriangleColumnIndexes,
                TriangleColumnParams, TriangleColumnChecked, TriangleColumnAlignment);
            lStyle.SurfaceCellDataColumns.FromLegacyLayoutStyle(CellColumnNames, CellColumnIndexes, CellColumnParams,
                CellColumnChecked, CellColumnAlignment);
            // Site feature line and feature line point columns, both passed with Params.
            lStyle.SiteFeatureLineDataColumns.FromLegacyLayoutStyle(SiteFeatureLinesColumnNames,
                SiteFeatureLinesColumnIndexes, SiteFeatureLinesColumnParams, SiteFeatureLinesColumnChecked,
                SiteFeatureLinesColumnAlignment);
            lStyle.SiteFeatureLinePointDataColumns.FromLegacyLayoutStyle(SiteFeatureLinePointsColumnNames,
                SiteFeatureLinePointsColumnIndexes, SiteFeatureLinePointsColumnParams,
                SiteFeatureLinePointsColumnChecked, SiteFeatureLinePointsColumnAlignment);
            // ParcelDataColumns takes the SiteParcelsColumn members; ParcelSegmentDataColumns on
            // the next call takes the SiteParcelPointsColumn members and passes no Params.
            lStyle.ParcelDataColumns.FromLegacyLayoutStyle(SiteParcelsColumnNames, SiteParcelsColumnIndexes,
                SiteParcelsColumnParams, SiteParcelsColumnChecked, SiteParcelsColumnAlignment);
            lStyle.ParcelSegmentDataColumns.FromLegacyLayoutStyle(SiteParcelPointsColumnNames,
                SiteParcelPointsColumnIndexes, SiteParcelPointsColumnChecked, SiteParcelPointsColumnAlignment);
            // Pipe network and structure columns, both passed with Params.
            lStyle.PipeNetworkDataColumns.FromLegacyLayoutStyle(PipeNetworkColumnNames, PipeNetworkColumnIndexes,
                PipeNetworkColumnParams, PipeNetworkColumnChecked, PipeNetworkColumnAlignment);
            lStyle.StructureDataColumns.FromLegacyLayoutStyle(StructureColumnNames, StructureColumnIndexes,
                StructureColumnParams, StructureColumnChecked, StructureColumnAlignment);
            // GravityPipeDataColumns and GravityPipeRunDataColumns are filled from the
            // PipeColumn... and PipeRunColumn... members, which have no Gravity prefix.
            lStyle.GravityPipeDataColumns.FromLegacyLayoutStyle(PipeColumnNames, PipeColumnIndexes, PipeColumnParams,
                PipeColumnChecked, PipeColumnAlignment);
            lStyle.GravityPipeRunDataColumns.FromLegacyLayoutStyle(PipeRunColumnNames, PipeRunColumnIndexes,
                PipeRunColumnParams, PipeRunColumnChecked, PipeRunColumnAlignment);
            // A single value copied by plain assignment, placed between the column calls; it is
            // not passed to any FromLegacyLayoutStyle call.
            lStyle.PipeNetworkRunInterval = PipeNetworkRunInterval;
            // Pressure network, pipe, fitting and appurtenance columns all use the five-argument
            // form.
            lStyle.PressureNetworkDataColumns.FromLegacyLayoutStyle(PressureNetworkColumnNames,
                PressureNetworkColumnIndexes, PressureNetworkColumnParams, PressureNetworkColumnChecked,
                PressureNetworkColumnAlignment);
            lStyle.PressurePipeDataColumns.FromLegacyLayoutStyle(PressurePipeColumnNames, PressurePipeColumnIndexes,
                PressurePipeColumnParams, PressurePipeColumnChecked, PressurePipeColumnAlignment);
            lStyle.PressureFittingDataColumns.FromLegacyLayoutStyle(PressureFittingColumnNames,
                PressureFittingColumnIndexes, PressureFittingColumnParams, PressureFittingColumnChecked,
                PressureFittingColumnAlignment);
            lStyle.PressureAppurtenanceDataColumns.FromLegacyLayoutStyle(PressureAppurtenanceColumnNames,
                PressureAppurtenanceColumnIndexes, PressureAppurtenanceColumnParams,
                PressureAppurtenanceColumnChecked, PressureAppurtenanceColumnAlignment);
            // PressurePipeRunDataColumns takes the PressurePipeRunSampleColumn members, whose
            // names contain the extra word Sample.
            lStyle.PressurePipeRunDataColumns.FromLegacyLayoutStyle(PressurePipeRunSampleColumnNames,
                PressurePipeRunSampleColumnIndexes, PressurePipeRunSampleColumnParams,
                PressurePipeRunSampleColumnChecked, PressurePipeRunSampleColumnAlignment);
            // Like the gravity run interval, a plain value copy placed among the column calls.
            lStyle.PressurePipeRunInterval = PressurePipeRunInterval;
            // Sample line group and sample line columns include Params.
            lStyle.SampleLineGroupDataColumns.FromLegacyLayoutStyle(SampleLineGroupColumnNames,
                SampleLineGroupColumnIndexes, SampleLineGroupColumnParams, SampleLineGroupColumnChecked,
                SampleLineGroupColumnAlignment);
            lStyle.SampleLineDataColumns.FromLegacyLayoutStyle(SampleLineColumnNames, SampleLineColumnIndexes,
                SampleLineColumnParams, SampleLineColumnChecked, SampleLineColumnAlignment);
            // Sample line point columns use the four-argument form.
            lStyle.SampleLinePointDataColumns.FromLegacyLayoutStyle(SampleLinePointColumnNames,
                SampleLinePointColumnIndexes, SampleLinePointColumnChecked, SampleLinePointColumnAlignment);

            // Block table, reference and attribute columns are the last group, and all three pass
            // Params.
            lStyle.BlockTableDataColumns.FromLegacyLayoutStyle(BlockTableColumnNames, BlockTableColumnIndexes,
                BlockTableColumnParams, BlockTableColumnChecked, BlockTableColumnAlignment);
            lStyle.BlockReferenceDataColumns.FromLegacyLayoutStyle(BlockReferenceColumnNames, BlockReferenceColumnIndexes,
                BlockReferenceColumnParams, BlockReferenceColumnChecked, BlockReferenceColumnAlignment);
            // Last step; after this call lStyle holds every value this method copies, and nothing
            // is returned.
            lStyle.BlockAttributeDataColumns.FromLegacyLayoutStyle(BlockAttributesColumnNames, BlockAttributesColumnIndexes,
                BlockAttributesColumnParams, BlockAttributesColumnChecked, BlockAttributesColumnAlignment);
        }

        #endregion
    }
}
