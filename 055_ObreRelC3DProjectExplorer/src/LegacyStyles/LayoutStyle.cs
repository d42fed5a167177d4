/*
 * Holds a flat set of display settings for an explorer view: label text for alignment, profile,
 * superelevation and constraint items, numeric intervals and decimal-place counts, formatting
 * choices, visibility flags, and per-table column layout arrays. Every member is a public
 * auto-property with no logic, so the class enforces no defaults, ranges or links between fields.
 * A new instance holds null for every string and array, zero for every number and false for every
 * flag. Marking the type System.Serializable lets formatters that honour that attribute persist an
 * instance; they store the fields behind each auto-property, so renaming or retyping a property
 * changes the stored shape.
 */
namespace ObreRel.C3D.ProjectExplorer.LegacyStyles {
    [System.Serializable,]
    public sealed partial class LayoutStyle {
        private const string strLegacyNamespace = "LayoutStyle.v5";

        // Properties
        public string GenericLabelBooleanYes { get; set; }
        /// <summary>
        /// The generic labels, this one and its Yes partner just above plus None, NoName and
        /// Horizontal, are plain strings that read as null until assigned. Any code that calls
        /// string methods on them must handle null first.
        /// </summary>
        public string GenericLabelBooleanNo { get; set; }
        public string GenericLabelNone { get; set; }
        public string GenericLabelNoName { get; set; }
        public string GenericLabelHorizontal { get; set; }
        /// <summary>
        /// The interval spacings are stored as double with no validation. Zero, negative, NaN or
        /// infinite values are accepted and returned unchanged, so any loop that steps along a
        /// length by one of these values must itself guard against a step that is not positive.
        /// </summary>
        public double AlignmentIntervalTangent { get; set; }
        public double AlignmentIntervalCurve { get; set; }
        public double AlignmentIntervalSpiral { get; set; }
        public double ProfileIntervalCurve { get; set; }
        /// <summary>
        /// DefaultElevation is a raw double. A fresh instance reads 0.0, which cannot be told apart
        /// from an elevation deliberately set to zero.
        /// </summary>
        public double DefaultElevation { get; set; }
        /// <summary>
        /// The decimal-place counts are plain ints that are never clamped or rounded. Assigning 3
        /// stores 3, assigning -1 stores -1, and an unassigned count reads 0, so any range a
        /// formatter needs must be checked where the value is used.
        /// </summary>
        public int WorldDecimalPlaces { get; set; }
        public int StationDecimalPlaces { get; set; }
        public int BearingDecimalPlaces { get; set; }
        public int ElevationDecimalPlaces { get; set; }
        /// <summary>
        /// This truncation length sits among the decimal counts but is a separate int with no lower
        /// bound. A value of 0 or a negative value reaches whatever reads it untouched.
        /// </summary>
        public int DescriptionPropertyTruncationLength { get; set; }
        public int AreaDecimalPlaces { get; set; }
        public int VolumeDecimalPlaces { get; set; }
        public int SlopeDecimalPlaces { get; set; }
        /// <summary>
        /// These five properties use the Cvx types. A new instance holds each type's default value,
        /// and no setter checks that an assigned value is one the type defines.
        /// </summary>
        public CvxStationFormatting AlignmentStationFormat { get; set; }
        public CvxBearingDisplayType BearingDisplayType { get; set; }
        public CvxAzimuthType AzimuthFormat { get; set; }
        public CvxSlopeType SlopeType { get; set; }
        public CvxLatLongFormat LatLongFormat { get; set; }
        /// <summary>
        /// Every flag starts false on a new instance. Each flag is independent of the interval
        /// values above: setting one property never changes another, so a Use flag and its matching
        /// interval must be set separately.
        /// </summary>
        public bool ShowAlignmentTangentPoints { get; set; }
        public bool ShowProfileTangentPoints { get; set; }
        public bool ShowProfileHighLowPoints { get; set; }
        public bool UseAlignmentLineInterval { get; set; }
        public bool UseAlignmentCurveInterval { get; set; }
        public bool UseAlignmentSpiralInterval { get; set; }
        public bool UseProfileCurveInterval { get; set; }
        public bool UseAlignmentIntervalLock { get; set; }
        /// <summary>
        /// The alignment point labels hold one string per named geometry transition, covering
        /// tangent, curve and spiral pairings with compound and reverse cases. Start, end and the
        /// PI variants follow. Each string is returned exactly as it was assigned.
        /// </summary>
        public string AlignmentTangentPointLabelGeneric { get; set; }
        public string AlignmentTangentPointLabelTanTan { get; set; }
        public string AlignmentTangentPointLabelTanCurve { get; set; }
        public string AlignmentTangentPointLabelCurveTan { get; set; }
        public string AlignmentTangentPointLabelCurveCompCurve { get; set; }
        public string AlignmentTangentPointLabelCurveRevCurve { get; set; }
        public string AlignmentTangentPointLabelTanSpiral { get; set; }
        public string AlignmentTangentPointLabelSpiralTan { get; set; }
        public string AlignmentTangentPointLabelCurveSpiral { get; set; }
        public string AlignmentTangentPointLabelSpiralCurve { get; set; }
        public string AlignmentTangentPointLabelSpiralCompSpiral { get; set; }
        public string AlignmentTangentPointLabelSpiralRevSpiral { get; set; }
        public string AlignmentStartPointLabel { get; set; }
        public string AlignmentEndPointLabel { get; set; }
        public string AlignmentPIPointLabel { get; set; }
        public string AlignmentCPIPointLabel { get; set; }
        public string AlignmentSPIPointLabel { get; set; }
        /// <summary>
        /// The profile point labels mirror the alignment set, but cover only tangent and curve
        /// transitions, start and end, and crest and sag. This group has no spiral entries.
        /// </summary>
        public string ProfileTangentPointLabelGeneric { get; set; }
        public string ProfileTangentPointLabelTanTan { get; set; }
        public string ProfileTangentPointLabelTanCurve { get; set; }
        public string ProfileTangentPointLabelCurveTan { get; set; }
        public string ProfileTangentPointLabelCurveCompCurve { get; set; }
        public string ProfileTangentPointLabelCurveRevCurve { get; set; }
        public string ProfileStartPointLabel { get; set; }
        public string ProfileEndPointLabel { get; set; }
        public string ProfileCrestPointLabel { get; set; }
        public string ProfileSagPointLabel { get; set; }
        /// <summary>
        /// The infinity-radius label has separate alignment and profile versions, so the two kinds
        /// of output can carry different text for the same case. Each reads null until set.
        /// </summary>
        public string AlignmentInfinityRadiusLabel { get; set; }
        public string ProfileInfinityRadiusLabel { get; set; }
        /// <summary>
        /// The entity type names hold one string per combination of line, arc and spiral in a
        /// single entity, up to the five- and six-part spiral and curve sequences. Adding a
        /// combination means adding a property here, because no collection holds these names.
        /// </summary>
        public string AlignmentEntityTypeArc { get; set; }
        public string AlignmentEntityTypeCurveCurveReverseCurve { get; set; }
        public string AlignmentEntityTypeCurveLineCurve { get; set; }
        public string AlignmentEntityTypeCurveReverseCurve { get; set; }
        public string AlignmentEntityTypeCurveSpiral { get; set; }
        public string AlignmentEntityTypeCurveSpiralSpiral { get; set; }
        public string AlignmentEntityTypeLine { get; set; }
        public string AlignmentEntityTypeLineSpiral { get; set; }
        public string AlignmentEntityTypeMultipleSegments { get; set; }
        public string AlignmentEntityTypeSpiral { get; set; }
        public string AlignmentEntityTypeSpiralCurve { get; set; }
        public string AlignmentEntityTypeSpiralCurveSpiral { get; set; }
        public string AlignmentEntityTypeSpiralCurveSpiralCurveSpiral { get; set; }
        public string AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral { get; set; }
        public string AlignmentEntityTypeSpiralLine { get; set; }
        public string AlignmentEntityTypeSpiralLineSpiral { get; set; }
        public string AlignmentEntityTypeSpiralSpiral { get; set; }
        public string AlignmentEntityTypeSpiralSpiralCurve { get; set; }
        public string AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral { get; set; }
        /// <summary>
        /// The sub-entity names cover only arc, line and spiral, the three element kinds that the
        /// longer entity-type names above combine.
        /// </summary>
        public string AlignmentSubEntityTypeArc { get; set; }
        public string AlignmentSubEntityTypeLine { get; set; }
        public string AlignmentSubEntityTypeSpiral { get; set; }
        /// <summary>
        /// The in and out wording comes in two pairs of plain strings: one pair for spiral-curve
        /// placement and one for superelevation transition regions.
        /// </summary>
        public string AlignmentSpiralCurveTypeInCurve { get; set; }
        public string AlignmentSpiralCurveTypeOutCurve { get; set; }
        public string AlignmentSuperelevationTransitionRegionIn { get; set; }
        public string AlignmentSuperelevationTransitionRegionOut { get; set; }
        /// <summary>
        /// The superelevation station type labels come in Begin and End pairs for alignment, full
        /// cant, full super, level rail, normal crown, normal shoulder and shoulder rollover. Five
        /// unpaired types follow. A new station kind needs its own property here, because no
        /// collection holds these labels.
        /// </summary>
        public string SuperelevationStationTypeBeginAlignment { get; set; }
        public string SuperelevationStationTypeBeginFullCant { get; set; }
        public string SuperelevationStationTypeBeginFullSuper { get; set; }
        public string SuperelevationStationTypeBeginLevelRail { get; set; }
        public string SuperelevationStationTypeBeginNormalCrown { get; set; }
        public string SuperelevationStationTypeBeginNormalShoulder { get; set; }
        public string SuperelevationStationTypeBeginShoulderRollover { get; set; }
        public string SuperelevationStationTypeEndAlignment { get; set; }
        public string SuperelevationStationTypeEndFullCant { get; set; }
        public string SuperelevationStationTypeEndFullSuper { get; set; }
        public string SuperelevationStationTypeEndLevelRail { get; set; }
        public string SuperelevationStationTypeEndNormalCrown { get; set; }
        public string SuperelevationStationTypeEndNormalShoulder { get; set; }
        public string SuperelevationStationTypeEndShoulderRollover { get; set; }
        public string SuperelevationStationTypeLevelCrown { get; set; }
        public string SuperelevationStationTypeLowShoulderMatch { get; set; }
        public string SuperelevationStationTypeManual { get; set; }
        public string SuperelevationStationTypeReverseCrown { get; set; }
        public string SuperelevationStationTypeShoulderBreakOver { get; set; }
        /// <summary>
        /// The alignment constraint labels are grouped by the entity-kind prefix before each
        /// underscore, and the constraint wording comes after it. Prefixes such as CCRC, CTC or SCS
        /// are used exactly as they stand in the property names.
        /// </summary>
        public string AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3 { get; set; }
        public string AlignmentArcConstraint_BestFitArc { get; set; }
        public string AlignmentArcConstraint_CenterPassThroughPoint { get; set; }
        public string AlignmentArcConstraint_CenterRadius { get; set; }
        public string AlignmentArcConstraint_PassThrough { get; set; }
        public string AlignmentArcConstraint_PassThroughDirection { get; set; }
        public string AlignmentArcConstraint_PassThroughHoldEnd { get; set; }
        public string AlignmentArcConstraint_PassThroughRadius { get; set; }
        public string AlignmentArcConstraint_Radius { get; set; }
        public string AlignmentArcConstraint_RadiusAndLength { get; set; }
        public string AlignmentArcConstraint_ThreePoints { get; set; }
        public string AlignmentCTCConstraint_RadiusRadiusLength { get; set; }
        public string AlignmentCRCConstraint_Radius1 { get; set; }
        public string AlignmentCRCConstraint_Radius2 { get; set; }
        public string AlignmentLineConstraint_BestFit { get; set; }
        public string AlignmentLineConstraint_Length { get; set; }
        public string AlignmentLineConstraint_NoConstraint { get; set; }
        public string AlignmentLineConstraint_ThroughPoint { get; set; }
        public string AlignmentLineConstraint_TwoPoints { get; set; }
        public string AlignmentMultipleSegmentsConstraint_KeyPoints { get; set; }
        public string AlignmentMultipleSegmentsConstraint_RadiiAndLengths { get; set; }
        public string AlignmentMultipleSegmentsConstraint_RatiosAndLengths { get; set; }
        public string AlignmentSpiralConstraint_StartPtAndDirRadiusLength { get; set; }
        public string AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength { get; set; }
        /// <summary>
        /// The SCS, SCSCS and SCSSCS groups repeat one pattern: a spiral A value or a spiral length
        /// is paired with an arc angle, arc length, pass point, start point or end point. SCSCS
        /// alone also carries the tangent length in and out pairs, so the groups do not have the
        /// same count of entries.
        /// </summary>
        public string AlignmentSCSConstraint_SpInAValSpOutAVal { get; set; }
        public string AlignmentSCSConstraint_SpInLenSpOutLen { get; set; }
        public string AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal { get; set; }
        public string AlignmentSCSConstraint_SpiralAVal { get; set; }
        public string AlignmentSCSConstraint_SpiralAValRadius { get; set; }
        public string AlignmentSCSConstraint_SpiralAValRadiusArcLen { get; set; }
        public string AlignmentSCSConstraint_SpiralAValRadiusPassPt { get; set; }
        public string AlignmentSCSConstraint_SpiralInRadiusSpiralOut { get; set; }
        public string AlignmentSCSConstraint_SpiralLength { get; set; }
        public string AlignmentSCSConstraint_SpiralLenRadius { get; set; }
        public string AlignmentSCSConstraint_SpiralLenRadiusArcLen { get; set; }
        public string AlignmentSCSConstraint_SpiralLenRadiusPassPt { get; set; }
        public string AlignmentSCSConstraint_SpiralNoParameter { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndArc1Angle { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndArc1Length { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndArc1PassPt { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndArc2Angle { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndArc2Length { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndArc2PassPt { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndEndPoint { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndStartPoint { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndTanLenIn { get; set; }
        public string AlignmentSCSCSConstraint_SpAValAndTanLenOut { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndArc1Angle { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndArc1Length { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndArc1PassPt { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndArc2Angle { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndArc2Length { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndArc2PassPt { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndEndPoint { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndStartPoint { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndTanLenIn { get; set; }
        public string AlignmentSCSCSConstraint_SpLenAndTanLenOut { get; set; }
        public string AlignmentSCSSCSConstraint_SpAValAndArc1Angle { get; set; }
        public string AlignmentSCSSCSConstraint_SpAValAndArc1Length { get; set; }
        public string AlignmentSCSSCSConstraint_SpAValAndArc1PassPt { get; set; }
        public string AlignmentSCSSCSConstraint_SpAValAndArc2Angle { get; set; }
        public string AlignmentSCSSCSConstraint_SpAValAndArc2Length { get; set; }
        public string AlignmentSCSSCSConstraint_SpAValAndArc2PassPt { get; set; }
        public string AlignmentSCSSCSConstraint_SpAValAndEndPoint { get; set; }
        public string AlignmentSCSSCSConstraint_SpAValAndStartPoint { get; set; }
        public string AlignmentSCSSCSConstraint_SpLenAndArc1Angle { get; set; }
        public string AlignmentSCSSCSConstraint_SpLenAndArc1Length { get; set; }
        public string AlignmentSCSSCSConstraint_SpLenAndArc1PassPt { get; set; }
        public string AlignmentSCSSCSConstraint_SpLenAndArc2Angle { get; set; }
        public string AlignmentSCSSCSConstraint_SpLenAndArc2Length { get; set; }
        public string AlignmentSCSSCSConstraint_SpLenAndArc2PassPt { get; set; }
        public string AlignmentSCSSCSConstraint_SpLenAndEndPoint { get; set; }
        public string AlignmentSCSSCSConstraint_SpLenAndStartPoint { get; set; }
        /// <summary>
        /// The STS and SSCSS labels close the alignment constraint set. The SSCSS names keep the k
        /// that follows the underscore, and each entry is an independent string like the rest.
        /// </summary>
        public string AlignmentSTSConstraint_Spiral1AValSpiral2AVal { get; set; }
        public string AlignmentSTSConstraint_Spiral1LengthSpiral2Length { get; set; }
        public string AlignmentSTSConstraint_SpiralAValTangentLength { get; set; }
        public string AlignmentSTSConstraint_SpiralAValTangentPassPt { get; set; }
        public string AlignmentSTSConstraint_SpiralLengthTangentLength { get; set; }
        public string AlignmentSTSConstraint_SpiralLengthTangentPassPt { get; set; }
        public string AlignmentSTSConstraint_TangentLength { get; set; }
        public string AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2 { get; set; }
        public string AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt { get; set; }
        public string AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2 { get; set; }
        public string AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt { get; set; }
        /// <summary>
        /// The spiral type labels list each base type and then an Offset form of each, followed by
        /// an invalid-type entry. HalfWaveLenDimnTangent appears in two offset variants, and the
        /// second differs only by its trailing 2.
        /// </summary>
        public string AlignmentSpiralTypeClothoid { get; set; }
        public string AlignmentSpiralTypeSineHalfWave { get; set; }
        public string AlignmentSpiralTypeJapaneseCubic { get; set; }
        public string AlignmentSpiralTypeBloss { get; set; }
        public string AlignmentSpiralTypeCubicParabola { get; set; }
        public string AlignmentSpiralTypeSinusoidal { get; set; }
        public string AlignmentSpiralTypeBiQuadratic { get; set; }
        public string AlignmentSpiralTypeOffsetClothoid { get; set; }
        public string AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent { get; set; }
        public string AlignmentSpiralTypeOffsetJapaneseCubic { get; set; }
        public string AlignmentSpiralTypeOffsetBloss { get; set; }
        public string AlignmentSpiralTypeOffsetCubicParabola { get; set; }
        public string AlignmentSpiralTypeOffsetSinusoidal { get; set; }
        public string AlignmentSpiralTypeOffsetBiQuadratic { get; set; }
        public string AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2 { get; set; }
        public string AlignmentSpiralTypeOffsetInvalidSpiralType { get; set; }
        /// <summary>
        /// The entity constraint wording (fixed, float on next, float on previous and free) appears
        /// here for alignments and again below for profiles. The two sets can therefore read
        /// differently, and each must be filled separately.
        /// </summary>
        public string AlignmentEntityConstraintFixed { get; set; }
        public string AlignmentEntityConstraintFloatOnNext { get; set; }
        public string AlignmentEntityConstraintFloatOnPrev { get; set; }
        public string AlignmentEntityConstraintFree { get; set; }
        /// <summary>
        /// The profile entity type labels cover circular, asymmetric parabola, symmetric parabola
        /// and tangent. Each is stored as assigned.
        /// </summary>
        public string ProfileEntityTypeCircular { get; set; }
        public string ProfileEntityTypeParabolaAsymmetric { get; set; }
        public string ProfileEntityTypeParabolaSymmetric { get; set; }
        public string ProfileEntityTypeTangent { get; set; }
        public string ProfileEntityConstraintFixed { get; set; }
        public string ProfileEntityConstraintFloatOnNext { get; set; }
        public string ProfileEntityConstraintFloatOnPrev { get; set; }
        public string ProfileEntityConstraintFree { get; set; }
        public string ProfileCurveTypeCrest { get; set; }
        public string ProfileCurveTypeSag { get; set; }
        /// <summary>
        /// The vertical constraint labels for profile entities are all separate strings.
        /// PassThroughPt, Pt1, Pt2 and Pt1AndPt2 are four distinct properties, so setting one
        /// leaves the others null.
        /// </summary>
        public string ProfileEntityVerticalConstraintBestFit { get; set; }
        public string ProfileEntityVerticalConstraintCurveLength { get; set; }
        public string ProfileEntityVerticalConstraintHighLowPoints { get; set; }
        public string ProfileEntityVerticalConstraintKValue { get; set; }
        public string ProfileEntityVerticalConstraintNextSubEntEndAndPassPt { get; set; }
        public string ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter { get; set; }
        public string ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade { get; set; }
        public string ProfileEntityVerticalConstraintNoConstraints { get; set; }
        public string ProfileEntityVerticalConstraintPassThroughPt { get; set; }
        public string ProfileEntityVerticalConstraintPassThroughPt1 { get; set; }
        public string ProfileEntityVerticalConstraintPassThroughPt1AndPt2 { get; set; }
        public string ProfileEntityVerticalConstraintPassThroughPt2 { get; set; }
        public string ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt { get; set; }
        public string ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter { get; set; }
        public string ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade { get; set; }
        public string ProfileEntityVerticalConstraintRadius { get; set; }
        public string ProfileEntityVerticalConstraintThreePassPoints { get; set; }
        public string ProfileEntityVerticalConstraintTwoPassPointsAndGrade { get; set; }
        public string ProfileEntityVerticalConstraintTwoPassPointsAndParameter { get; set; }
        /// <summary>
        /// Each table's column layout is spread over arrays that share a name prefix: indexes,
        /// params, names, checked state and horizontal alignment. The class keeps no link between
        /// these arrays. Reading entry i from each one therefore assumes every array has at least i
        /// + 1 elements, and the caller must keep lengths and positions in step. For example, a
        /// four-column table needs four entries in each array.
        /// </summary>
        public int[] AlignmentsColumnIndexes { get; set; }
        public int[] AlignmentsColumnParams { get; set; }
        /// <summary>
        /// The setter stores the array reference itself, not a copy. If a caller sets a two-element
        /// names array and later replaces element 1, the property shows the new text, and any
        /// holder of the same array sees the change too.
        /// </summary>
        public string[] AlignmentsColumnNames { get; set; }
        public bool[] AlignmentsColumnChecked { get; set; }
        /// <summary>
        /// HorizontalAlignment is the Windows Forms enum with Left, Right and Center, so these
        /// arrays hold per-column text alignment. A fresh instance holds null rather than an array,
        /// so readers must check for null before using Length or an index.
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment[] AlignmentsColumnAlignment { get; set; }
        /// <summary>
        /// The alignment entity table has no Params array. Its layout uses only indexes, names,
        /// checked state and alignment, plus the extra compared index array below.
        /// </summary>
        public int[] AlignmentEntityColumnIndexes { get; set; }
        public string[] AlignmentEntityColumnNames { get; set; }
        public bool[] AlignmentEntityColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] AlignmentEntityColumnAlignment { get; set; }
        /// <summary>
        /// An IndexesCompared array appears only for some tables: alignment entities here, and
        /// corridor points, points, feature line points and parcel points below. It has no names,
        /// checked or alignment arrays of its own.
        /// </summary>
        public int[] AlignmentEntityColumnIndexesCompared { get; set; }
        /// <summary>
        /// The design sub-entity, PI, profile entity, PVI and superelevation station tables each
        /// use the four-array layout without Params.
        /// </summary>
        public int[] AlignmentDesignSubEntityColumnIndexes { get; set; }
        public string[] AlignmentDesignSubEntityColumnNames { get; set; }
        public bool[] AlignmentDesignSubEntityColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] AlignmentDesignSubEntityColumnAlignment { get; set; }
        public int[] AlignmentDesignPIColumnIndexes { get; set; }
        public string[] AlignmentDesignPIColumnNames { get; set; }
        public bool[] AlignmentDesignPIColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] AlignmentDesignPIColumnAlignment { get; set; }
        public int[] ProfileDesignEntityColumnIndexes { get; set; }
        public string[] ProfileDesignEntityColumnNames { get; set; }
        public bool[] ProfileDesignEntityColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] ProfileDesignEntityColumnAlignment { get; set; }
        public int[] ProfileDesignPVIColumnIndexes { get; set; }
        public string[] ProfileDesignPVIColumnNames { get; set; }
        public bool[] ProfileDesignPVIColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] ProfileDesignPVIColumnAlignment { get; set; }
        public int[] SuperelevationStationColumnIndexes { get; set; }
        public string[] SuperelevationStationColumnNames { get; set; }
        public bool[] SuperelevationStationColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] SuperelevationStationColumnAlignment { get; set; }
        /// <summary>
        /// The assembly and subassembly tables add a Params int array beside the usual four. Like
        /// the others, it is not tied to them in length.
        /// </summary>
        public int[] AssemblyColumnIndexes { get; set; }
        public int[] AssemblyColumnParams { get; set; }
        public string[] AssemblyColumnNames { get; set; }
        public bool[] AssemblyColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] AssemblyColumnAlignment { get; set; }
        public int[] SubassemblyColumnIndexes { get; set; }
        public int[] SubassemblyColumnParams { get; set; }
        public string[] SubassemblyColumnNames { get; set; }
        public bool[] SubassemblyColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] SubassemblyColumnAlignment { get; set; }
        /// <summary>
        /// The SubAssemblyParams prefix is capitalised differently from the Subassembly group
        /// above, and the two are distinct sets of properties. This table has no Params array of
        /// its own.
        /// </summary>
        public int[] SubAssemblyParamsColumnIndexes { get; set; }
        public string[] SubAssemblyParamsColumnNames { get; set; }
        public bool[] SubAssemblyParamsColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] SubAssemblyParamsColumnAlignment { get; set; }
        /// <summary>
        /// The assembly corridor reference table uses the four-array layout without Params.
        /// </summary>
        public int[] AssemblyCorridorReferenceColumnIndexes { get; set; }
        public string[] AssemblyCorridorReferenceColumnNames { get; set; }
        public bool[] AssemblyCorridorReferenceColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] AssemblyCorridorReferenceColumnAlignment { get; set; }
        /// <summary>
        /// The corridor and corridor region tables carry Params arrays. The corridor line and
        /// corridor point tables below do not, and the point table adds a compared index array.
        /// </summary>
        public int[] CorridorColumnIndexes { get; set; }
        public int[] CorridorColumnParams { get; set; }
        public string[] CorridorColumnNames { get; set; }
        public bool[] CorridorColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] CorridorColumnAlignment { get; set; }
        public int[] CorridorRegionColumnIndexes { get; set; }
        public int[] CorridorRegionColumnParams { get; set; }
        public string[] CorridorRegionColumnNames { get; set; }
        public bool[] CorridorRegionColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] CorridorRegionColumnAlignment { get; set; }
        public int[] CorridorLineColumnIndexes { get; set; }
        public string[] CorridorLineColumnNames { get; set; }
        public bool[] CorridorLineColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] CorridorLineColumnAlignment { get; set; }
        public int[] CorridorPointColumnIndexes { get; set; }
        public string[] CorridorPointColumnNames { get; set; }
        public bool[] CorridorPointColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] CorridorPointColumnAlignment { get; set; }
        public int[] CorridorPointColumnIndexesCompared { get; set; }
        /// <summary>
        /// The surface, triangle and cell tables each use the full five-array layout, including
        /// Params.
        /// </summary>
        public int[] SurfaceColumnIndexes { get; set; }
        public int[] SurfaceColumnParams { get; set; }
        public string[] SurfaceColumnNames { get; set; }
        public bool[] SurfaceColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] SurfaceColumnAlignment { get; set; }
        public int[] TriangleColumnIndexes { get; set; }
        public int[] TriangleColumnParams { get; set; }
        public string[] TriangleColumnNames { get; set; }
        public bool[] TriangleColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] TriangleColumnAlignment { get; set; }
        public int[] CellColumnIndexes { get; set; }
        public int[] CellColumnParams { get; set; }
        public string[] CellColumnNames { get; set; }
        public bool[] CellColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] CellColumnAlignment { get; set; }
        /// <summary>
        /// The point group and point tables both carry Params. The point table also keeps a
        /// compared index array after its alignment array.
        /// </summary>
        public int[] PointGroupColumnIndexes { get; set; }
        public int[] PointGroupColumnParams { get; set; }
        public string[] PointGroupColumnNames { get; set; }
        public bool[] PointGroupColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] PointGroupColumnAlignment { get; set; }
        public int[] PointColumnIndexes { get; set; }
        public int[] PointColumnParams { get; set; }
        public string[] PointColumnNames { get; set; }
        public bool[] PointColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] PointColumnAlignment { get; set; }
        public int[] PointColumnIndexesCompared { get; set; }
        /// <summary>
        /// The feature line and feature line point tables both carry Params. Only the point table
        /// has a compared index array.
        /// </summary>
        public int[] SiteFeatureLinesColumnIndexes { get; set; }
        public int[] SiteFeatureLinesColumnParams { get; set; }
        public string[] SiteFeatureLinesColumnNames { get; set; }
        public bool[] SiteFeatureLinesColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] SiteFeatureLinesColumnAlignment { get; set; }
        public int[] SiteFeatureLinePointsColumnIndexes { get; set; }
        public int[] SiteFeatureLinePointsColumnParams { get; set; }
        public string[] SiteFeatureLinePointsColumnNames { get; set; }
        public bool[] SiteFeatureLinePointsColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] SiteFeatureLinePointsColumnAlignment { get; set; }
        public int[] SiteFeatureLinePointsColumnIndexesCompared { get; set; }
        /// <summary>
        /// The parcel table carries Params, but the parcel point table below does not, and instead
        /// ends with a compared index array.
        /// </summary>
        public int[] SiteParcelsColumnIndexes { get; set; }
        public int[] SiteParcelsColumnParams { get; set; }
        public string[] SiteParcelsColumnNames { get; set; }
        public bool[] SiteParcelsColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] SiteParcelsColumnAlignment { get; set; }
        public int[] SiteParcelPointsColumnIndexes { get; set; }
        public string[] SiteParcelPointsColumnNames { get; set; }
        public bool[] SiteParcelPointsColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] SiteParcelPointsColumnAlignment { get; set; }
        public int[] SiteParcelPointsColumnIndexesCompared { get; set; }
        /// <summary>
        /// The pipe network, pipe and structure tables each carry a Params array alongside indexes,
        /// names and checked state.
        /// </summary>
        public int[] PipeNetworkColumnIndexes { get; set; }
        public int[] PipeNetworkColumnParams { get; set; }
        public string[] PipeNetworkColumnNames { get; set; }
        public bool[] PipeNetworkColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] PipeNetworkColumnAlignment { get; set; }
        public int[] PipeColumnIndexes { get; set; }
        public int[] PipeColumnParams { get; set; }
        public string[] PipeColumnNames { get; set; }
        public bool[] PipeColumnChecked { get; set; }
        public System.Windows.Forms.HorizontalAlignment[] PipeColumnAlignment { get; set; }
        public int[] StructureColumnIndexes { get; set; }
        public int[] StructureColumnParams { get; set; }
        public string[] StructureColumnNames { get; set; }
        public bool[] StructureColumnChecked { get; set; }
    }
}
