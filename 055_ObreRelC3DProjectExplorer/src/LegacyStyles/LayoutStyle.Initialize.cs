/*
 * Fills a LayoutStyle instance with its starting settings: display flags, sampling intervals,
 * decimal-place counts, format enum values and a long series of label strings read from Localizer
 * by key. Most of the work builds column settings for many tables. Each table first gets a Names
 * array of localized headers. Parallel arrays are then sized from Names: Indexes, Checked and a
 * WinForms HorizontalAlignment, plus Params and an IndexesCompared list for some tables. Each
 * parallel array is first filled with a default by a loop, and then chosen positions are
 * overwritten. Every hard-coded position therefore refers to a slot in the matching Names array,
 * so the header order is the contract the whole method rests on.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using System.Text.Json;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer.LegacyStyles
{
    public sealed partial class LayoutStyle
    {
        /// <summary>
        /// Sets every default in one pass: scalar settings and labels first, then one block per
        /// table. Within a table block the Names array must be assigned first, because each
        /// parallel array takes its length from Names.Length. The method assigns new arrays rather
        /// than editing existing ones. Calling it again therefore resets every column choice to
        /// these defaults, and any code still holding an earlier array reference keeps seeing the
        /// old contents.
        /// </summary>
        private void initialize()
        {
            // Each label is read from the localizer once, at this point, and the property keeps
            // the string returned then. A later change in what the localizer returns is not
            // reflected until this method runs again.
            GenericLabelBooleanYes = Localizer.GetString("EUI_Yes");
            GenericLabelBooleanNo = Localizer.GetString("EUI_No");
            GenericLabelNone = Localizer.GetString("C3D_None");
            GenericLabelNoName = Localizer.GetString("C3D_NoName");
            GenericLabelHorizontal = Localizer.GetString("C3D_Horizontal");
            // All three point-marking switches start on. Among the interval switches below,
            // sampling is on for alignment lines, curves and spirals, but off for profile curves,
            // and the interval lock is off.
            ShowAlignmentTangentPoints = true;
            ShowProfileTangentPoints = true;
            ShowProfileHighLowPoints = true;
            UseAlignmentLineInterval = true;
            UseAlignmentCurveInterval = true;
            UseAlignmentSpiralInterval = true;
            UseProfileCurveInterval = false;
            UseAlignmentIntervalLock = false;
            // Sampling distances per geometry kind: alignment tangents 10, alignment curves and
            // spirals 5, profile curves 10. ProfileIntervalCurve gets a value even though
            // UseProfileCurveInterval starts false, so a distance is already present if that
            // switch is later turned on.
            AlignmentIntervalTangent = 10;
            AlignmentIntervalCurve = 5;
            AlignmentIntervalSpiral = 5;
            ProfileIntervalCurve = 10;
            // DefaultElevation starts at zero; nothing in this method reads it back.
            DefaultElevation = 0;
            // Decimal-place counts by kind of value: world coordinates 4; stations, bearings and
            // elevations 3; slopes 2; areas and volumes 1. They are plain integers, and this
            // method places no bound on them.
            WorldDecimalPlaces = 4;
            StationDecimalPlaces = 3;
            BearingDecimalPlaces = 3;
            ElevationDecimalPlaces = 3;
            // The truncation length for the description property starts at 20; it is set alongside
            // the decimal counts but is a separate setting.
            DescriptionPropertyTruncationLength = 20;
            AreaDecimalPlaces = 1;
            VolumeDecimalPlaces = 1;
            SlopeDecimalPlaces = 2;
            // Format choices start as enum members rather than numbers: station formatting by the
            // Civil 3D rule, bearings in degrees-minutes-seconds, north azimuth measured
            // clockwise, slopes as percent, and the short-prefix latitude/longitude form.
            AlignmentStationFormat = CvxStationFormatting.FormattedByCivil3D;
            BearingDisplayType = CvxBearingDisplayType.DegreesMinutesSeconds;
            AzimuthFormat = CvxAzimuthType.NorthAzimuthClockwise;
            SlopeType = CvxSlopeType.SlopeByPercent;
            LatLongFormat = CvxLatLongFormat.ShortPrefix;
            // Alignment tangent point labels are keyed by the pair of pieces that meet at the
            // point. Tangent-tangent reads the PI key, tangent-curve PC, curve-tangent PT,
            // compound curves PCC and reverse curves PRC. The spiral pairs read TS, ST, CS, SC, SS
            // and PRS. A separate generic tangent point label is kept as well.
            AlignmentTangentPointLabelGeneric = Localizer.GetString("LAYS_Tangent_Point");
            AlignmentTangentPointLabelTanTan = Localizer.GetString("LAYS_Tangent_Point_PI");
            AlignmentTangentPointLabelTanCurve = Localizer.GetString("LAYS_Tangent_Point_PC");
            AlignmentTangentPointLabelCurveTan = Localizer.GetString("LAYS_Tangent_Point_PT");
            AlignmentTangentPointLabelCurveCompCurve = Localizer.GetString("LAYS_Tangent_Point_PCC");
            AlignmentTangentPointLabelCurveRevCurve = Localizer.GetString("LAYS_Tangent_Point_PRC");
            AlignmentTangentPointLabelTanSpiral = Localizer.GetString("LAYS_Tangent_Point_TS");
            AlignmentTangentPointLabelSpiralTan = Localizer.GetString("LAYS_Tangent_Point_ST");
            AlignmentTangentPointLabelCurveSpiral = Localizer.GetString("LAYS_Tangent_Point_CS");
            AlignmentTangentPointLabelSpiralCurve = Localizer.GetString("LAYS_Tangent_Point_SC");
            AlignmentTangentPointLabelSpiralCompSpiral = Localizer.GetString("LAYS_Tangent_Point_SS");
            AlignmentTangentPointLabelSpiralRevSpiral = Localizer.GetString("LAYS_Tangent_Point_PRS");
            // The start and end keys read here are read again for the profile start and end labels
            // further down. Both views therefore receive the same translated text for those keys,
            // while still holding separate properties.
            AlignmentStartPointLabel = Localizer.GetString("LAYS_Start_Point");
            AlignmentEndPointLabel = Localizer.GetString("LAYS_End_Point");
            AlignmentPIPointLabel = Localizer.GetString("LAYS_PI_Point");
            AlignmentCPIPointLabel = Localizer.GetString("LAYS_Curve_PI_Point");
            AlignmentSPIPointLabel = Localizer.GetString("LAYS_Spiral_PI_Point");
            // Alignment and profile entity constraint labels use the same four keys: fixed,
            // floating on next, floating on previous and free. A translation change for a key
            // shows in both sets, yet each property can still be reassigned on its own afterwards.
            AlignmentEntityConstraintFixed = Localizer.GetString("LAYS_Fixed_Not_Constrained");
            AlignmentEntityConstraintFloatOnNext = Localizer.GetString("LAYS_Floating_Constrained_by_Next");
            AlignmentEntityConstraintFloatOnPrev = Localizer.GetString("LAYS_Floating_Constrained_by_Previous");
            AlignmentEntityConstraintFree = Localizer.GetString("LAYS_Free_Constrained_on_Both_Sides");
            ProfileEntityConstraintFixed = Localizer.GetString("LAYS_Fixed_Not_Constrained");
            ProfileEntityConstraintFloatOnNext = Localizer.GetString("LAYS_Floating_Constrained_by_Next");
            ProfileEntityConstraintFloatOnPrev = Localizer.GetString("LAYS_Floating_Constrained_by_Previous");
            ProfileEntityConstraintFree = Localizer.GetString("LAYS_Free_Constrained_on_Both_Sides");
            // The crest and sag labels for profile curve types come from their own keys. The crest
            // point and sag point labels read later use different keys.
            ProfileCurveTypeCrest = Localizer.GetString("LAYS_Crest");
            ProfileCurveTypeSag = Localizer.GetString("LAYS_Sag");
            // One label property is kept per vertical constraint kind of a profile entity.
            // PassThroughPt, PassThroughPt1 and PassThroughPt2 all read the same Through_point
            // key, so they start with identical text even though they are separate properties.
            ProfileEntityVerticalConstraintBestFit = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Best_Fit");
            ProfileEntityVerticalConstraintCurveLength = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Curve_Length");
            ProfileEntityVerticalConstraintHighLowPoints = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_High_low_point_parameter");
            ProfileEntityVerticalConstraintKValue = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_K_Value");
            ProfileEntityVerticalConstraintNextSubEntEndAndPassPt = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_NextSubEntEndAndPassPt");
            ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Parameter__through_point");
            ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Through_point__grade");
            ProfileEntityVerticalConstraintNoConstraints = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_No_Constraint");
            ProfileEntityVerticalConstraintPassThroughPt = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Through_point");
            ProfileEntityVerticalConstraintPassThroughPt1 = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Through_point");
            // The two-point, three-point and two-points-plus-grade or parameter constraints each
            // read their own key. Only the through-point trio above shares one.
            ProfileEntityVerticalConstraintPassThroughPt1AndPt2 = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Two_points");
            ProfileEntityVerticalConstraintPassThroughPt2 = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Through_point");
            ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_PreviousSubEntEndAndPassPt");
            ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Parameter_through_point");
            ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Though_point_grade");
            ProfileEntityVerticalConstraintRadius = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Radius");
            ProfileEntityVerticalConstraintThreePassPoints = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Three_points");
            ProfileEntityVerticalConstraintTwoPassPointsAndGrade = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Two_points_grade");
            ProfileEntityVerticalConstraintTwoPassPointsAndParameter = Localizer.GetString("C3D_ProfileEntityVerticalConstraint_Two_points_parameter");
            // Profile tangent point labels mirror the alignment set with vertical keys: PVI for
            // tangent-tangent, PVC for tangent-curve, PVT for curve-tangent, and two keys for
            // curve-curve meetings. The generic label reads the same key as the alignment generic
            // label.
            ProfileTangentPointLabelGeneric = Localizer.GetString("LAYS_Tangent_Point");
            ProfileTangentPointLabelTanTan = Localizer.GetString("LAYS_Tangent_Point_PVI");
            ProfileTangentPointLabelTanCurve = Localizer.GetString("LAYS_Tangent_Point_PVC");
            ProfileTangentPointLabelCurveTan = Localizer.GetString("LAYS_Tangent_Point_PVT");
            ProfileTangentPointLabelCurveCompCurve = Localizer.GetString("LAYS_Tangent_Point_PVRC");
            ProfileTangentPointLabelCurveRevCurve = Localizer.GetString("LAYS_Tangent_Point_PVCC");
            // Profile start and end labels reuse the alignment start and end keys. Crest and sag
            // points get keys of their own.
            ProfileStartPointLabel = Localizer.GetString("LAYS_Start_Point");
            ProfileEndPointLabel = Localizer.GetString("LAYS_End_Point");
            ProfileCrestPointLabel = Localizer.GetString("LAYS_Crest_Point");
            ProfileSagPointLabel = Localizer.GetString("LAYS_Sag_Point");
            // Both infinity radius labels read one key but stay separate properties, so either can
            // be changed without affecting the other.
            AlignmentInfinityRadiusLabel = Localizer.GetString("LAYS_Infinity");
            ProfileInfinityRadiusLabel = Localizer.GetString("LAYS_Infinity");
            // Alignment entity type labels, one per sequence of lines, arcs and spirals an entity
            // can consist of. The sequences run from a single arc, line or spiral up to six-piece
            // spiral and curve chains, plus a multiple-segments entry.
            AlignmentEntityTypeArc = Localizer.GetString("C3D_AlignmentEntityType_Arc");
            AlignmentEntityTypeCurveCurveReverseCurve = Localizer.GetString("C3D_AlignmentEntityType_CurveCurveReverseCurve");
            AlignmentEntityTypeCurveLineCurve = Localizer.GetString("C3D_AlignmentEntityType_CurveLineCurve");
            AlignmentEntityTypeCurveReverseCurve = Localizer.GetString("C3D_AlignmentEntityType_CurveReverseCurve");
            AlignmentEntityTypeCurveSpiral = Localizer.GetString("C3D_AlignmentEntityType_CurveSpiral");
            AlignmentEntityTypeCurveSpiralSpiral = Localizer.GetString("C3D_AlignmentEntityType_CurveSpiralSpiral");
            AlignmentEntityTypeLine = Localizer.GetString("C3D_AlignmentEntityType_Line");
            AlignmentEntityTypeLineSpiral = Localizer.GetString("C3D_AlignmentEntityType_LineSpiral");
            AlignmentEntityTypeMultipleSegments = Localizer.GetString("C3D_AlignmentEntityType_MultipleSegments");
            AlignmentEntityTypeSpiral = Localizer.GetString("C3D_AlignmentEntityType_Spiral");
            AlignmentEntityTypeSpiralCurve = Localizer.GetString("C3D_AlignmentEntityType_SpiralCurve");
            AlignmentEntityTypeSpiralCurveSpiral = Localizer.GetString("C3D_AlignmentEntityType_SpiralCurveSpiral");
            AlignmentEntityTypeSpiralCurveSpiralCurveSpiral = Localizer.GetString("C3D_AlignmentEntityType_SpiralCurveSpiralCurveSpiral");
            AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral = Localizer.GetString("C3D_AlignmentEntityType_SpiralCurveSpiralSpiralCurveSpiral");
            AlignmentEntityTypeSpiralLine = Localizer.GetString("C3D_AlignmentEntityType_SpiralLine");
            AlignmentEntityTypeSpiralLineSpiral = Localizer.GetString("C3D_AlignmentEntityType_SpiralLineSpiral");
            AlignmentEntityTypeSpiralSpiral = Localizer.GetString("C3D_AlignmentEntityType_SpiralSpiral");
            AlignmentEntityTypeSpiralSpiralCurve = Localizer.GetString("C3D_AlignmentEntityType_SpiralSpiralCurve");
            AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral = Localizer.GetString("C3D_AlignmentEntityType_SpiralSpiralCurveSpiralSpiral");
            // Sub-entity type labels cover only the three base pieces: arc, line and spiral.
            AlignmentSubEntityTypeArc = Localizer.GetString("C3D_AlignmentSubEntityType_Arc");
            AlignmentSubEntityTypeLine = Localizer.GetString("C3D_AlignmentSubEntityType_Line");
            AlignmentSubEntityTypeSpiral = Localizer.GetString("C3D_AlignmentSubEntityType_Spiral");
            // The spiral type labels start with seven base forms, from clothoid through
            // bi-quadratic. Offset variants of each follow, then a second offset half-wave form
            // and a label for an invalid offset spiral type.
            AlignmentSpiralTypeClothoid = Localizer.GetString("C3D_AlignmentSpiralType_Clothoid");
            AlignmentSpiralTypeSineHalfWave = Localizer.GetString("C3D_AlignmentSpiralType_Sine_Half_Wave_Diminishing_Tangent");
            AlignmentSpiralTypeJapaneseCubic = Localizer.GetString("C3D_AlignmentSpiralType_Cubic_Japan");
            AlignmentSpiralTypeBloss = Localizer.GetString("C3D_AlignmentSpiralType_Bloss");
            AlignmentSpiralTypeCubicParabola = Localizer.GetString("C3D_AlignmentSpiralType_Cubic_Parabola");
            AlignmentSpiralTypeSinusoidal = Localizer.GetString("C3D_AlignmentSpiralType_Sinusoidal");
            AlignmentSpiralTypeBiQuadratic = Localizer.GetString("C3D_AlignmentSpiralType_Bi_Quadratic");
            AlignmentSpiralTypeOffsetClothoid = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Clothoid");
            AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Half_Wave_Diminishing_Tangent");
            AlignmentSpiralTypeOffsetJapaneseCubic = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Cubic_Japan");
            AlignmentSpiralTypeOffsetBloss = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Bloss");
            AlignmentSpiralTypeOffsetCubicParabola = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Cubic_Parabola");
            AlignmentSpiralTypeOffsetSinusoidal = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Sinusoidal");
            AlignmentSpiralTypeOffsetBiQuadratic = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Bi_Quadratic");
            AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2 = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Half_Wave_Diminishing_Tangent_2");
            AlignmentSpiralTypeOffsetInvalidSpiralType = Localizer.GetString("C3D_AlignmentSpiralType_Offset_Invalid_Spiral_Type");
            // The in-curve and out-curve labels apply to spirals. The in-region and out-region
            // labels apply to superelevation transitions.
            AlignmentSpiralCurveTypeInCurve = Localizer.GetString("LAYS_InCurve");
            AlignmentSpiralCurveTypeOutCurve = Localizer.GetString("LAYS_OutCurve");
            AlignmentSuperelevationTransitionRegionIn = Localizer.GetString("LAYS_Transition_In_Region");
            AlignmentSuperelevationTransitionRegionOut = Localizer.GetString("LAYS_Transition_Out_Region");
            // Superelevation station type labels. Begin and end keys come in seven matching pairs:
            // alignment, full cant, full super, level rail, normal crown, normal shoulder and
            // shoulder rollover. Five single types follow: level crown, low shoulder match,
            // manual, reverse crown and shoulder break over.
            SuperelevationStationTypeBeginAlignment = Localizer.GetString("C3D_SuperelevationStationType_Begin_Alignment");
            SuperelevationStationTypeBeginFullCant = Localizer.GetString("C3D_SuperelevationStationType_Begin_Full_Cant");
            SuperelevationStationTypeBeginFullSuper = Localizer.GetString("C3D_SuperelevationStationType_Begin_Full_Super");
            SuperelevationStationTypeBeginLevelRail = Localizer.GetString("C3D_SuperelevationStationType_Begin_Level_Rail");
            SuperelevationStationTypeBeginNormalCrown = Localizer.GetString("C3D_SuperelevationStationType_Begin_Normal_Crown");
            SuperelevationStationTypeBeginNormalShoulder = Localizer.GetString("C3D_SuperelevationStationType_Begin_Normal_Shoulder");
            SuperelevationStationTypeBeginShoulderRollover = Localizer.GetString("C3D_SuperelevationStationType_Begin_Shoulder_Rollover");
            SuperelevationStationTypeEndAlignment = Localizer.GetString("C3D_SuperelevationStationType_End_Alignment");
            SuperelevationStationTypeEndFullCant = Localizer.GetString("C3D_SuperelevationStationType_End_Full_Cant");
            SuperelevationStationTypeEndFullSuper = Localizer.GetString("C3D_SuperelevationStationType_End_Full_Super");
            SuperelevationStationTypeEndLevelRail = Localizer.GetString("C3D_SuperelevationStationType_End_Level_Rail");
            SuperelevationStationTypeEndNormalCrown = Localizer.GetString("C3D_SuperelevationStationType_End_Normal_Crown");
            SuperelevationStationTypeEndNormalShoulder = Localizer.GetString("C3D_SuperelevationStationType_End_Normal_Shoulder");
            SuperelevationStationTypeEndShoulderRollover = Localizer.GetString("C3D_SuperelevationStationType_End_Shoulder_Rollover");
            SuperelevationStationTypeLevelCrown = Localizer.GetString("C3D_SuperelevationStationType_Level_Crown");
            SuperelevationStationTypeLowShoulderMatch = Localizer.GetString("C3D_SuperelevationStationType_Low_Shoulder_Match");
            SuperelevationStationTypeManual = Localizer.GetString("C3D_SuperelevationStationType_Manual");
            SuperelevationStationTypeReverseCrown = Localizer.GetString("C3D_SuperelevationStationType_Reverse_Crown");
            SuperelevationStationTypeShoulderBreakOver = Localizer.GetString("C3D_SuperelevationStationType_Shoulder_Break_Over");
            // The alignment constraint labels are grouped by the prefix after Alignment in each
            // property name. The prefixes are CCRC, Arc, CTC, CRC, Line, MultipleSegments, Spiral,
            // SCS, SCSCS, SCSSCS, STS and SSCSS, each with its own set of keys.
            AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3 = Localizer.GetString("C3D_AlignmentCCRCConstraint_Curve1_radius");
            // The Arc group holds ten labels, ranging from best fit through center-based,
            // pass-through and radius options to three points.
            AlignmentArcConstraint_BestFitArc = Localizer.GetString("C3D_AlignmentArcConstraint_Best_fit");
            AlignmentArcConstraint_CenterPassThroughPoint = Localizer.GetString("C3D_AlignmentArcConstraint_Center_pass_point");
            AlignmentArcConstraint_CenterRadius = Localizer.GetString("C3D_AlignmentArcConstraint_Center_radius");
            AlignmentArcConstraint_PassThrough = Localizer.GetString("C3D_AlignmentArcConstraint_Passthrough_point");
            AlignmentArcConstraint_PassThroughDirection = Localizer.GetString("C3D_AlignmentArcConstraint_Passthrough_direction");
            AlignmentArcConstraint_PassThroughHoldEnd = Localizer.GetString("C3D_AlignmentArcConstraint_Passthrough_hold_end");
            AlignmentArcConstraint_PassThroughRadius = Localizer.GetString("C3D_AlignmentArcConstraint_Passthrough_radius");
            AlignmentArcConstraint_Radius = Localizer.GetString("C3D_AlignmentArcConstraint_Radius");
            AlignmentArcConstraint_RadiusAndLength = Localizer.GetString("C3D_AlignmentArcConstraint_Radius_and_Length");
            AlignmentArcConstraint_ThreePoints = Localizer.GetString("C3D_AlignmentArcConstraint_Three_points");
            // CTC has a single label; CRC has two, one for each curve radius.
            AlignmentCTCConstraint_RadiusRadiusLength = Localizer.GetString("C3D_AlignmentCTCConstraint_Curve1_radius_and_Curve2_radius");
            AlignmentCRCConstraint_Radius1 = Localizer.GetString("C3D_AlignmentCRCConstraint_Curve1_radius");
            AlignmentCRCConstraint_Radius2 = Localizer.GetString("C3D_AlignmentCRCConstraint_Curve2_radius");
            // The Line group has five labels, including a no-constraint entry. MultipleSegments
            // follows with three: key points, radii and lengths, and ratios and lengths.
            AlignmentLineConstraint_BestFit = Localizer.GetString("C3D_AlignmentLineConstraint_Best_fit");
            AlignmentLineConstraint_Length = Localizer.GetString("C3D_AlignmentLineConstraint_Length");
            AlignmentLineConstraint_NoConstraint = Localizer.GetString("C3D_AlignmentLineConstraint_None");
            AlignmentLineConstraint_ThroughPoint = Localizer.GetString("C3D_AlignmentLineConstraint_Through_point");
            AlignmentLineConstraint_TwoPoints = Localizer.GetString("C3D_AlignmentLineConstraint_Two_points");
            AlignmentMultipleSegmentsConstraint_KeyPoints = Localizer.GetString("C3D_AlignmentMultipleSegmentsConstraint_Key_Points");
            AlignmentMultipleSegmentsConstraint_RadiiAndLengths = Localizer.GetString("C3D_AlignmentMultipleSegmentsConstraint_Radii_And_Lengths");
            AlignmentMultipleSegmentsConstraint_RatiosAndLengths = Localizer.GetString("C3D_AlignmentMultipleSegmentsConstraint_Ratios_And_Lengths");
            // The Spiral group has two labels that differ only in whether one radius or a start
            // and end radius is given.
            AlignmentSpiralConstraint_StartPtAndDirRadiusLength = Localizer.GetString("C3D_AlignmentSpiralConstraint_Spiral_Start_Point__Direction__Radius_and_Length");
            AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength = Localizer.GetString("C3D_AlignmentSpiralConstraint_Spiral_Start_Point__Direction__Start_Radius__End_Radius_and_Length");
            // The SCS group holds thirteen labels. They combine a spiral A value or spiral length
            // with radius, arc length or pass point, and end with a no-parameter entry.
            AlignmentSCSConstraint_SpInAValSpOutAVal = Localizer.GetString("C3D_AlignmentSCSConstraint_SpInAValSpOutAVal");
            AlignmentSCSConstraint_SpInLenSpOutLen = Localizer.GetString("C3D_AlignmentSCSConstraint_SpInLenSpOutLen");
            AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal = Localizer.GetString("C3D_AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal");
            AlignmentSCSConstraint_SpiralAVal = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralAVal");
            AlignmentSCSConstraint_SpiralAValRadius = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralAValRadius");
            AlignmentSCSConstraint_SpiralAValRadiusArcLen = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralAValRadiusArcLen");
            AlignmentSCSConstraint_SpiralAValRadiusPassPt = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralAValRadiusPassPt");
            AlignmentSCSConstraint_SpiralInRadiusSpiralOut = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralInRadiusSpiralOut");
            AlignmentSCSConstraint_SpiralLength = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralLength");
            AlignmentSCSConstraint_SpiralLenRadius = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralLenRadius");
            AlignmentSCSConstraint_SpiralLenRadiusArcLen = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralLenRadiusArcLen");
            AlignmentSCSConstraint_SpiralLenRadiusPassPt = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralLenRadiusPassPt");
            AlignmentSCSConstraint_SpiralNoParameter = Localizer.GetString("C3D_AlignmentSCSConstraint_SpiralNoParameter");
            // The SCSCS group holds twenty labels: two spiral inputs (A value or length) times ten
            // second inputs. The second inputs are arc 1 or arc 2 angle, length or pass point, end
            // point, start point, and tangent length in or out.
            AlignmentSCSCSConstraint_SpAValAndArc1Angle = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndArc1Angle");
            AlignmentSCSCSConstraint_SpAValAndArc1Length = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndArc1Length");
            AlignmentSCSCSConstraint_SpAValAndArc1PassPt = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndArc1PassPt");
            AlignmentSCSCSConstraint_SpAValAndArc2Angle = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndArc2Angle");
            AlignmentSCSCSConstraint_SpAValAndArc2Length = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndArc2Length");
            AlignmentSCSCSConstraint_SpAValAndArc2PassPt = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndArc2PassPt");
            AlignmentSCSCSConstraint_SpAValAndEndPoint = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndEndPoint");
            AlignmentSCSCSConstraint_SpAValAndStartPoint = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndStartPoint");
            AlignmentSCSCSConstraint_SpAValAndTanLenIn = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndTanLenIn");
            AlignmentSCSCSConstraint_SpAValAndTanLenOut = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpAValAndTanLenOut");
            AlignmentSCSCSConstraint_SpLenAndArc1Angle = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndArc1Angle");
            AlignmentSCSCSConstraint_SpLenAndArc1Length = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndArc1Length");
            AlignmentSCSCSConstraint_SpLenAndArc1PassPt = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndArc1PassPt");
            AlignmentSCSCSConstraint_SpLenAndArc2Angle = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndArc2Angle");
            AlignmentSCSCSConstraint_SpLenAndArc2Length = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndArc2Length");
            AlignmentSCSCSConstraint_SpLenAndArc2PassPt = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndArc2PassPt");
            AlignmentSCSCSConstraint_SpLenAndEndPoint = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndEndPoint");
            AlignmentSCSCSConstraint_SpLenAndStartPoint = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndStartPoint");
            AlignmentSCSCSConstraint_SpLenAndTanLenIn = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndTanLenIn");
            AlignmentSCSCSConstraint_SpLenAndTanLenOut = Localizer.GetString("C3D_AlignmentSCSCSConstraint_SpLenAndTanLenOut");
            // The SCSSCS group follows the same pattern without the two tangent-length inputs,
            // giving two times eight, or sixteen, labels.
            AlignmentSCSSCSConstraint_SpAValAndArc1Angle = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpAValAndArc1Angle");
            AlignmentSCSSCSConstraint_SpAValAndArc1Length = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpAValAndArc1Length");
            AlignmentSCSSCSConstraint_SpAValAndArc1PassPt = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpAValAndArc1PassPt");
            AlignmentSCSSCSConstraint_SpAValAndArc2Angle = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpAValAndArc2Angle");
            AlignmentSCSSCSConstraint_SpAValAndArc2Length = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpAValAndArc2Length");
            AlignmentSCSSCSConstraint_SpAValAndArc2PassPt = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpAValAndArc2PassPt");
            AlignmentSCSSCSConstraint_SpAValAndEndPoint = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpAValAndEndPoint");
            AlignmentSCSSCSConstraint_SpAValAndStartPoint = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpAValAndStartPoint");
            AlignmentSCSSCSConstraint_SpLenAndArc1Angle = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpLenAndArc1Angle");
            AlignmentSCSSCSConstraint_SpLenAndArc1Length = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpLenAndArc1Length");
            AlignmentSCSSCSConstraint_SpLenAndArc1PassPt = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpLenAndArc1PassPt");
            AlignmentSCSSCSConstraint_SpLenAndArc2Angle = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpLenAndArc2Angle");
            AlignmentSCSSCSConstraint_SpLenAndArc2Length = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpLenAndArc2Length");
            AlignmentSCSSCSConstraint_SpLenAndArc2PassPt = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpLenAndArc2PassPt");
            AlignmentSCSSCSConstraint_SpLenAndEndPoint = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpLenAndEndPoint");
            AlignmentSCSSCSConstraint_SpLenAndStartPoint = Localizer.GetString("C3D_AlignmentSCSSCSConstraint_SpLenAndStartPoint");
            // The STS group has seven labels built from spiral A value or length paired with a
            // tangent length or through point, plus tangent length alone.
            AlignmentSTSConstraint_Spiral1AValSpiral2AVal = Localizer.GetString("C3D_AlignmentSTSConstraint_Spiral_a_value_and_Spiral2_a_value");
            AlignmentSTSConstraint_Spiral1LengthSpiral2Length = Localizer.GetString("C3D_AlignmentSTSConstraint_Spiral_length_and_Spiral2_length");
            AlignmentSTSConstraint_SpiralAValTangentLength = Localizer.GetString("C3D_AlignmentSTSConstraint_Spiral_a_value_and_Tangent_length");
            AlignmentSTSConstraint_SpiralAValTangentPassPt = Localizer.GetString("C3D_AlignmentSTSConstraint_Spiral_a_value_and_Tangent_through_point");
            AlignmentSTSConstraint_SpiralLengthTangentLength = Localizer.GetString("C3D_AlignmentSTSConstraint_Spiral_length_and_tangent_length");
            AlignmentSTSConstraint_SpiralLengthTangentPassPt = Localizer.GetString("C3D_AlignmentSTSConstraint_Spiral_length_and_tangent_through_point");
            AlignmentSTSConstraint_TangentLength = Localizer.GetString("C3D_AlignmentSTSConstraint_Tangent_Length");
            // The SSCSS group has four labels: spiral A values or lengths, each combined with
            // either two points or a radius and a point.
            AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2 = Localizer.GetString("C3D_AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2");
            AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt = Localizer.GetString("C3D_AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt");
            AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2 = Localizer.GetString("C3D_AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2");
            AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt = Localizer.GetString("C3D_AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt");
            // Profile entity type labels: circular, asymmetric parabola, symmetric parabola and
            // tangent.
            ProfileEntityTypeCircular = Localizer.GetString("C3D_ProfileEntityType_Circular");
            ProfileEntityTypeParabolaAsymmetric = Localizer.GetString("C3D_ProfileEntityType_ParabolaAsymmetric");
            ProfileEntityTypeParabolaSymmetric = Localizer.GetString("C3D_ProfileEntityType_ParabolaSymmetric");
            ProfileEntityTypeTangent = Localizer.GetString("C3D_ProfileEntityType_Tangent");
            // The alignments table has 19 headers, from name at position 0 to property sets at 18.
            // Every hard-coded position in this block refers to this order; for example, 12 is the
            // design check set and 17 the AutoCAD handle. Inserting a header anywhere but the end
            // shifts the meaning of each of those positions.
            AlignmentsColumnNames = new string[] {
            Localizer.GetString("LAYS_Alignment_Profile_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Object_Style"),
            Localizer.GetString("LAYS_Type"),
            Localizer.GetString("LAYS_Site"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_Length"),
            Localizer.GetString("LAYS_Entities"),
            Localizer.GetString("LAYS_Minimum_Elevation"),
            Localizer.GetString("LAYS_Maximum_Elevation"),
            Localizer.GetString("LAYS_Offset"),
            Localizer.GetString("LAYS_Design_Check_Set"),
            Localizer.GetString("LAYS_Source_String"),
            Localizer.GetString("LAYS_Source_Model"),
            Localizer.GetString("LAYS_Source_File"),
            Localizer.GetString("LAYS_Import_Date"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Indexes start as the identity mapping, with entry i holding i, so this 19-column
            // table gets 0 through 18.
            AlignmentsColumnIndexes = new int[AlignmentsColumnNames.Length];
            for (int i = 0; i < AlignmentsColumnIndexes.Length; i++) { AlignmentsColumnIndexes[i] = i; }
            // Params start at zero. Four columns then receive distinct negative values: name -1,
            // style -2, description -4 and design check set -5. The other fifteen keep 0.
            AlignmentsColumnParams = new int[AlignmentsColumnNames.Length];
            for (int i = 0; i < AlignmentsColumnNames.Length; i++) { AlignmentsColumnParams[i] = 0; }
            AlignmentsColumnParams[0] = -1;
            AlignmentsColumnParams[1] = -4;
            AlignmentsColumnParams[2] = -2;
            AlignmentsColumnParams[12] = -5;
            // Checked starts true everywhere. The five columns from source string through AutoCAD
            // handle (13 to 17) are then switched off, while property sets at 18 stays on.
            AlignmentsColumnChecked = new bool[AlignmentsColumnNames.Length];
            for (int i = 0; i < AlignmentsColumnChecked.Length; i++) { AlignmentsColumnChecked[i] = true; }
            AlignmentsColumnChecked[13] = false;
            AlignmentsColumnChecked[14] = false;
            AlignmentsColumnChecked[15] = false;
            AlignmentsColumnChecked[16] = false;
            AlignmentsColumnChecked[17] = false;
            // Alignment defaults to Right. Name through site (0 to 4) and design check set through
            // source file (12 to 15) move to Left. Entities (8) and import date, handle and
            // property sets (16 to 18) move to Center. The loop must run before the overrides; in
            // the reverse order the overrides would be lost.
            AlignmentsColumnAlignment = new HorizontalAlignment[AlignmentsColumnNames.Length];
            for (int i = 0; i < AlignmentsColumnAlignment.Length; i++) { AlignmentsColumnAlignment[i] = HorizontalAlignment.Right; }
            AlignmentsColumnAlignment[0] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[1] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[2] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[3] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[4] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[8] = HorizontalAlignment.Center;
            AlignmentsColumnAlignment[12] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[13] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[14] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[15] = HorizontalAlignment.Left;
            AlignmentsColumnAlignment[16] = HorizontalAlignment.Center;
            AlignmentsColumnAlignment[17] = HorizontalAlignment.Center;
            AlignmentsColumnAlignment[18] = HorizontalAlignment.Center;
            // The alignment entity table has 23 headers. Positions 0 to 14 hold point and geometry
            // data; 15 to 22 are the eight comparison columns from CompareTo to ComparedSlope.
            AlignmentEntityColumnNames = new string[] {
            Localizer.GetString("LAYS_Point_Index"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Elevation"),
            Localizer.GetString("LAYS_Bearing"),
            Localizer.GetString("LAYS_Alignment_Radius"),
            Localizer.GetString("LAYS_Entity_Type"),
            Localizer.GetString("LAYS_Sub_Entity_Type"),
            Localizer.GetString("LAYS_Gradient"),
            Localizer.GetString("LAYS_Profile_Radius"),
            Localizer.GetString("LAYS_Profile_Entity"),
            Localizer.GetString("LAYS_Alignment_Point_Code"),
            Localizer.GetString("LAYS_Profile_Point_Code"),
            Localizer.GetString("LAYS_Design_Speed"),
            Localizer.GetString("LAYS_CompareTo"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope")};
            // This table gets no Params array and no column switched off, so all 23 checked flags
            // stay true.
            AlignmentEntityColumnIndexes = new int[AlignmentEntityColumnNames.Length];
            for (int i = 0; i < AlignmentEntityColumnNames.Length; i++) { AlignmentEntityColumnIndexes[i] = i; }
            AlignmentEntityColumnChecked = new bool[AlignmentEntityColumnNames.Length];
            for (int i = 0; i < AlignmentEntityColumnNames.Length; i++) { AlignmentEntityColumnChecked[i] = true; }
            AlignmentEntityColumnAlignment = new HorizontalAlignment[AlignmentEntityColumnNames.Length];
            for (int i = 0; i < AlignmentEntityColumnAlignment.Length; i++) { AlignmentEntityColumnAlignment[i] = HorizontalAlignment.Right; }
            // Against the Right default, point index, entity type, sub-entity type, profile entity
            // and both point code columns are centered. CompareTo at 15 is left-aligned, and the
            // seven compared values after it stay right-aligned.
            AlignmentEntityColumnAlignment[0] = HorizontalAlignment.Center;
            AlignmentEntityColumnAlignment[7] = HorizontalAlignment.Center;
            AlignmentEntityColumnAlignment[8] = HorizontalAlignment.Center;
            AlignmentEntityColumnAlignment[11] = HorizontalAlignment.Center;
            AlignmentEntityColumnAlignment[12] = HorizontalAlignment.Center;
            AlignmentEntityColumnAlignment[13] = HorizontalAlignment.Center;
            AlignmentEntityColumnAlignment[15] = HorizontalAlignment.Left;
            // Lists positions 15 through 22, the last eight headers above. If a header is inserted
            // before them, each number here must rise by one, or the list would point at the wrong
            // columns.
            AlignmentEntityColumnIndexesCompared = new[] { 15, 16, 17, 18, 19, 20, 21, 22 };
            // The design sub-entity table has 57 headers, from entity index at 0 to violations at
            // 56. The overrides below reach position 56, so this array needs at least 57 entries.
            // With fewer, that assignment throws IndexOutOfRangeException when the method runs.
            AlignmentDesignSubEntityColumnNames = new string[] {
            Localizer.GetString("LAYS_Entity_Index"),
            Localizer.GetString("LAYS_Entity_Type"),
            Localizer.GetString("LAYS_Sub_Entity_Type"),
            Localizer.GetString("LAYS_Tangency_Constraint"),
            Localizer.GetString("LAYS_Length"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_Start_Easting"),
            Localizer.GetString("LAYS_Start_Northing"),
            Localizer.GetString("LAYS_End_Easting"),
            Localizer.GetString("LAYS_End_Northing"),
            Localizer.GetString("LAYS_Start_Direction"),
            Localizer.GetString("LAYS_End_Direction"),
            Localizer.GetString("LAYS_Radius"),
            Localizer.GetString("LAYS_Radius_In"),
            Localizer.GetString("LAYS_Radius_Out"),
            Localizer.GetString("LAYS_Spiral_Definition"),
            Localizer.GetString("LAYS_InCurve"),
            Localizer.GetString("LAYS_Delta_Angle"),
            Localizer.GetString("LAYS_Chord_Length"),
            Localizer.GetString("LAYS_Chord_Direction"),
            Localizer.GetString("LAYS_Mid_Ordinate"),
            Localizer.GetString("LAYS_External_Tangent"),
            Localizer.GetString("LAYS_External_Secant"),
            Localizer.GetString("LAYS_Compound"),
            Localizer.GetString("LAYS_Short_Tan"),
            Localizer.GetString("LAYS_Long_Tan"),
            Localizer.GetString("LAYS_A_Value"),
            Localizer.GetString("LAYS_P_Value"),
            Localizer.GetString("LAYS_K_Value"),
            Localizer.GetString("LAYS_A1_A2"),
            Localizer.GetString("LAYS_L1_L2"),
            Localizer.GetString("LAYS_Degree_of_Curvature_by_Arc"),
            Localizer.GetString("LAYS_PI_Station"),
            Localizer.GetString("LAYS_PI_Point_Easting"),
            Localizer.GetString("LAYS_PI_Point_Northing"),
            Localizer.GetString("LAYS_PI_Included_Angle"),
            Localizer.GetString("LAYS_Mid_Point_Easting"),
            Localizer.GetString("LAYS_Mid_Point_Northing"),
            Localizer.GetString("LAYS_Center_Point_Easting"),
            Localizer.GetString("LAYS_Center_Point_Northing"),
            Localizer.GetString("LAYS_Radial_Point_Easting"),
            Localizer.GetString("LAYS_Radial_Point_Northing"),
            Localizer.GetString("LAYS_Total_X"),
            Localizer.GetString("LAYS_Total_Y"),
            Localizer.GetString("LAYS_Through_Point_1_Easting"),
            Localizer.GetString("LAYS_Through_Point_1_Northing"),
            Localizer.GetString("LAYS_Through_Point_2_Easting"),
            Localizer.GetString("LAYS_Through_Point_2_Northing"),
            Localizer.GetString("LAYS_Through_Point_3_Easting"),
            Localizer.GetString("LAYS_Through_Point_3_Northing"),
            Localizer.GetString("LAYS_Direction_at_Through_Point_1"),
            Localizer.GetString("LAYS_Direction_at_Through_Point_2"),
            Localizer.GetString("LAYS_Curve_Group_Index"),
            Localizer.GetString("LAYS_Curve_Group_Sub_Entity_Index"),
            Localizer.GetString("LAYS_Parameter_Constraint"),
            Localizer.GetString("LAYS_Violations")
            };
            // This table gets identity indexes and all-true checked flags; no column starts
            // switched off.
            AlignmentDesignSubEntityColumnIndexes = new int[AlignmentDesignSubEntityColumnNames.Length];
            for (int i = 0; i < AlignmentDesignSubEntityColumnNames.Length; i++) { AlignmentDesignSubEntityColumnIndexes[i] = i; }
            AlignmentDesignSubEntityColumnChecked = new bool[AlignmentDesignSubEntityColumnNames.Length];
            for (int i = 0; i < AlignmentDesignSubEntityColumnNames.Length; i++) { AlignmentDesignSubEntityColumnChecked[i] = true; }
            AlignmentDesignSubEntityColumnAlignment = new HorizontalAlignment[AlignmentDesignSubEntityColumnNames.Length];
            for (int i = 0; i < AlignmentDesignSubEntityColumnAlignment.Length; i++) { AlignmentDesignSubEntityColumnAlignment[i] = HorizontalAlignment.Right; }
            // Centered: index, entity type and sub-entity type (0 to 2), compound (24), curve
            // group index and curve group sub-entity index (53, 54), and violations (56). Left:
            // tangency constraint (3), spiral definition (16), in-curve (17) and parameter
            // constraint (55). All others stay right.
            AlignmentDesignSubEntityColumnAlignment[0] = HorizontalAlignment.Center;
            AlignmentDesignSubEntityColumnAlignment[1] = HorizontalAlignment.Center;
            AlignmentDesignSubEntityColumnAlignment[2] = HorizontalAlignment.Center;
            AlignmentDesignSubEntityColumnAlignment[3] = HorizontalAlignment.Left;
            AlignmentDesignSubEntityColumnAlignment[16] = HorizontalAlignment.Left;
            AlignmentDesignSubEntityColumnAlignment[17] = HorizontalAlignment.Left;
            AlignmentDesignSubEntityColumnAlignment[24] = HorizontalAlignment.Center;
            AlignmentDesignSubEntityColumnAlignment[53] = HorizontalAlignment.Center;
            AlignmentDesignSubEntityColumnAlignment[54] = HorizontalAlignment.Center;
            AlignmentDesignSubEntityColumnAlignment[55] = HorizontalAlignment.Left;
            AlignmentDesignSubEntityColumnAlignment[56] = HorizontalAlignment.Center;
            // The PI table has 22 headers, from PI index at 0 to violations at 21.
            AlignmentDesignPIColumnNames = new string[] {
            Localizer.GetString("LAYS_PI_Index"),
            Localizer.GetString("LAYS_PI_Type"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Distance_In"),
            Localizer.GetString("LAYS_Distance_Out"),
            Localizer.GetString("LAYS_Direction_In"),
            Localizer.GetString("LAYS_Direction_Out"),
            Localizer.GetString("LAYS_Delta_Angle"),
            Localizer.GetString("LAYS_PI_Included_Angle"),
            Localizer.GetString("LAYS_Curve_Radius"),
            Localizer.GetString("LAYS_Spiral_Radius_In"),
            Localizer.GetString("LAYS_Spiral_Radius_Out"),
            Localizer.GetString("LAYS_Curve_Length"),
            Localizer.GetString("LAYS_Chord_Length"),
            Localizer.GetString("LAYS_External_Tangent"),
            Localizer.GetString("LAYS_External_Secant"),
            Localizer.GetString("LAYS_Mid_Ordinate"),
            Localizer.GetString("LAYS_Center_Point_Easting"),
            Localizer.GetString("LAYS_Center_Point_Northing"),
            Localizer.GetString("LAYS_Violations")};
            // Identity indexes and all columns checked, following the same pattern as the table
            // above.
            AlignmentDesignPIColumnIndexes = new int[AlignmentDesignPIColumnNames.Length];
            for (int i = 0; i < AlignmentDesignPIColumnNames.Length; i++) { AlignmentDesignPIColumnIndexes[i] = i; }
            AlignmentDesignPIColumnChecked = new bool[AlignmentDesignPIColumnNames.Length];
            for (int i = 0; i < AlignmentDesignPIColumnNames.Length; i++) { AlignmentDesignPIColumnChecked[i] = true; }
            AlignmentDesignPIColumnAlignment = new HorizontalAlignment[AlignmentDesignPIColumnNames.Length];
            for (int i = 0; i < AlignmentDesignPIColumnAlignment.Length; i++) { AlignmentDesignPIColumnAlignment[i] = HorizontalAlignment.Right; }
            // Only three overrides: index centered, PI type left, and violations at 21 centered.
            // The other nineteen columns stay right-aligned.
            AlignmentDesignPIColumnAlignment[0] = HorizontalAlignment.Center;
            AlignmentDesignPIColumnAlignment[1] = HorizontalAlignment.Left;
            AlignmentDesignPIColumnAlignment[21] = HorizontalAlignment.Center;
            // The profile design entity table has 37 headers, from entity index at 0 to violations
            // at 36.
            ProfileDesignEntityColumnNames = new string[] {
            Localizer.GetString("LAYS_Entity_Index"),
            Localizer.GetString("LAYS_Entity_Type"),
            Localizer.GetString("LAYS_Tangency_Constraint"),
            Localizer.GetString("LAYS_Parameter_Constraint"),
            Localizer.GetString("LAYS_Length"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_Start_Easting"),
            Localizer.GetString("LAYS_Start_Northing"),
            Localizer.GetString("LAYS_Start_Elevation"),
            Localizer.GetString("LAYS_End_Easting"),
            Localizer.GetString("LAYS_End_Northing"),
            Localizer.GetString("LAYS_End_Elevation"),
            Localizer.GetString("LAYS_Grade_In"),
            Localizer.GetString("LAYS_Grade_Out"),
            Localizer.GetString("LAYS_A_Value_Grade_Change"),
            Localizer.GetString("LAYS_Curve_Type"),
            Localizer.GetString("LAYS_Curve_Radius"),
            Localizer.GetString("LAYS_K_Value_Full"),
            Localizer.GetString("LAYS_M_Value_Full"),
            Localizer.GetString("LAYS_PVI_Station"),
            Localizer.GetString("LAYS_PVI_Elevation"),
            Localizer.GetString("LAYS_PVI_Tangent_Offset"),
            Localizer.GetString("LAYS_High_Low_Point_Station"),
            Localizer.GetString("LAYS_High_Low_Point_Elevation"),
            Localizer.GetString("LAYS_Asymmetric_Length_1"),
            Localizer.GetString("LAYS_Asymmetric_Length_2"),
            Localizer.GetString("LAYS_Through_Point_1_Station"),
            Localizer.GetString("LAYS_Through_Point_1_Elevation"),
            Localizer.GetString("LAYS_Through_Point_2_Station"),
            Localizer.GetString("LAYS_Through_Point_2_Elevation"),
            Localizer.GetString("LAYS_Through_Point_3_Station"),
            Localizer.GetString("LAYS_Through_Point_3_Elevation"),
            Localizer.GetString("LAYS_Grade_At_Through_Point_1"),
            Localizer.GetString("LAYS_Grade_At_Through_Point_2"),
            Localizer.GetString("LAYS_Highest_Design_Speed"),
            Localizer.GetString("LAYS_Violations")};
            // Identity indexes and all 37 columns checked.
            ProfileDesignEntityColumnIndexes = new int[ProfileDesignEntityColumnNames.Length];
            for (int i = 0; i < ProfileDesignEntityColumnNames.Length; i++) { ProfileDesignEntityColumnIndexes[i] = i; }
            ProfileDesignEntityColumnChecked = new bool[ProfileDesignEntityColumnNames.Length];
            for (int i = 0; i < ProfileDesignEntityColumnNames.Length; i++) { ProfileDesignEntityColumnChecked[i] = true; }
            ProfileDesignEntityColumnAlignment = new HorizontalAlignment[ProfileDesignEntityColumnNames.Length];
            for (int i = 0; i < ProfileDesignEntityColumnAlignment.Length; i++) { ProfileDesignEntityColumnAlignment[i] = HorizontalAlignment.Right; }
            // Centered: index, entity type, curve type (16) and violations (36). Left: tangency
            // constraint (2) and parameter constraint (3).
            ProfileDesignEntityColumnAlignment[0] = HorizontalAlignment.Center;
            ProfileDesignEntityColumnAlignment[1] = HorizontalAlignment.Center;
            ProfileDesignEntityColumnAlignment[2] = HorizontalAlignment.Left;
            ProfileDesignEntityColumnAlignment[3] = HorizontalAlignment.Left;
            ProfileDesignEntityColumnAlignment[16] = HorizontalAlignment.Center;
            ProfileDesignEntityColumnAlignment[36] = HorizontalAlignment.Center;
            // The PVI table has 16 headers, from PVI index at 0 to violations at 15.
            ProfileDesignPVIColumnNames = new string[] {
            Localizer.GetString("LAYS_PVI_Index"),
            Localizer.GetString("LAYS_PVI_Station"),
            Localizer.GetString("LAYS_PVI_Easting"),
            Localizer.GetString("LAYS_PVI_Northing"),
            Localizer.GetString("LAYS_PVI_Elevation"),
            Localizer.GetString("LAYS_Grade_In"),
            Localizer.GetString("LAYS_Grade_Out"),
            Localizer.GetString("LAYS_A_Value_Grade_Change"),
            Localizer.GetString("LAYS_Curve_Type"),
            Localizer.GetString("LAYS_Sub_Entity_Type"),
            Localizer.GetString("LAYS_Curve_Length"),
            Localizer.GetString("LAYS_Curve_Radius"),
            Localizer.GetString("LAYS_K_Value_Full"),
            Localizer.GetString("LAYS_Asymmetric_Length_1"),
            Localizer.GetString("LAYS_Asymmetric_Length_2"),
            Localizer.GetString("LAYS_Violations")};
            // Identity indexes and every column checked.
            ProfileDesignPVIColumnIndexes = new int[ProfileDesignPVIColumnNames.Length];
            for (int i = 0; i < ProfileDesignPVIColumnNames.Length; i++) { ProfileDesignPVIColumnIndexes[i] = i; }
            ProfileDesignPVIColumnChecked = new bool[ProfileDesignPVIColumnNames.Length];
            for (int i = 0; i < ProfileDesignPVIColumnNames.Length; i++) { ProfileDesignPVIColumnChecked[i] = true; }
            ProfileDesignPVIColumnAlignment = new HorizontalAlignment[ProfileDesignPVIColumnNames.Length];
            for (int i = 0; i < ProfileDesignPVIColumnAlignment.Length; i++) { ProfileDesignPVIColumnAlignment[i] = HorizontalAlignment.Right; }
            // Centered: index, curve type (8), sub-entity type (9) and violations (15). The
            // numeric columns stay right.
            ProfileDesignPVIColumnAlignment[0] = HorizontalAlignment.Center;
            ProfileDesignPVIColumnAlignment[8] = HorizontalAlignment.Center;
            ProfileDesignPVIColumnAlignment[9] = HorizontalAlignment.Center;
            ProfileDesignPVIColumnAlignment[15] = HorizontalAlignment.Center;
            // The superelevation station table has 25 headers. After eight identifying columns,
            // positions 8 to 15 are the eight lane and shoulder slopes, from left outside shoulder
            // to right outside shoulder. Positions 16 to 23 are the matching smoothing lengths in
            // the same order, and 24 is violations.
            SuperelevationStationColumnNames = new string[] {
            Localizer.GetString("LAYS_Station_Index"),
            Localizer.GetString("LAYS_Superelevation_Curve"),
            Localizer.GetString("LAYS_Station_Type"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Transition_Type"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Slope_Left_Outside_Shoulder"),
            Localizer.GetString("LAYS_Slope_Left_Outside_Lane"),
            Localizer.GetString("LAYS_Slope_Left_Inside_Lane"),
            Localizer.GetString("LAYS_Slope_Left_Inside_Shoulder"),
            Localizer.GetString("LAYS_Slope_Right_Inside_Shoulder"),
            Localizer.GetString("LAYS_Slope_Right_Inside_Lane"),
            Localizer.GetString("LAYS_Slope_Right_Outside_Lane"),
            Localizer.GetString("LAYS_Slope_Right_Outside_Shoulder"),
            Localizer.GetString("LAYS_Smoothing_Length_Left_Outside_Shoulder"),
            Localizer.GetString("LAYS_Smoothing_Length_Left_Outside_Lane"),
            Localizer.GetString("LAYS_Smoothing_Length_Left_Inside_Lane"),
            Localizer.GetString("LAYS_Smoothing_Length_Left_Inside_Shoulder"),
            Localizer.GetString("LAYS_Smoothing_Length_Right_Inside_Shoulder"),
            Localizer.GetString("LAYS_Smoothing_Length_Right_Inside_Lane"),
            Localizer.GetString("LAYS_Smoothing_Length_Right_Outside_Lane"),
            Localizer.GetString("LAYS_Smoothing_Length_Right_Outside_Shoulder"),
            Localizer.GetString("LAYS_Violations")};
            // Identity indexes and every column checked.
            SuperelevationStationColumnIndexes = new int[SuperelevationStationColumnNames.Length];
            for (int i = 0; i < SuperelevationStationColumnNames.Length; i++) { SuperelevationStationColumnIndexes[i] = i; }
            SuperelevationStationColumnChecked = new bool[SuperelevationStationColumnNames.Length];
            for (int i = 0; i < SuperelevationStationColumnNames.Length; i++) { SuperelevationStationColumnChecked[i] = true; }
            SuperelevationStationColumnAlignment = new HorizontalAlignment[SuperelevationStationColumnNames.Length];
            for (int i = 0; i < SuperelevationStationColumnAlignment.Length; i++) { SuperelevationStationColumnAlignment[i] = HorizontalAlignment.Right; }
            // Index centered; curve (1), station type (2), transition type (6) and description (7)
            // left; violations (24) centered. The sixteen slope and smoothing columns keep the
            // Right default.
            SuperelevationStationColumnAlignment[0] = HorizontalAlignment.Center;
            SuperelevationStationColumnAlignment[1] = HorizontalAlignment.Left;
            SuperelevationStationColumnAlignment[2] = HorizontalAlignment.Left;
            SuperelevationStationColumnAlignment[6] = HorizontalAlignment.Left;
            SuperelevationStationColumnAlignment[7] = HorizontalAlignment.Left;
            SuperelevationStationColumnAlignment[24] = HorizontalAlignment.Center;
            // The assembly table has 11 headers, with AutoCAD handle at 9 and property sets at 10.
            AssemblyColumnNames = new string[] {
            Localizer.GetString("LAYS_Assembly_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Assembly_Style"),
            Localizer.GetString("LAYS_Code_Set_Style"),
            Localizer.GetString("LAYS_Corridors"),
            Localizer.GetString("LAYS_Regions"),
            Localizer.GetString("LAYS_Subassemblies"),
            Localizer.GetString("LAYS_Offset_Assemblies"),
            Localizer.GetString("LAYS_Assembly_Type"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes, as in every table here except the subassembly one.
            AssemblyColumnIndexes = new int[AssemblyColumnNames.Length];
            for (int i = 0; i < AssemblyColumnNames.Length; i++) { AssemblyColumnIndexes[i] = i; }
            // Params in this table are all positive: name 1, code set style (3) 2, assembly type
            // (8) 3, assembly style (2) 4, and description (1) 5. Corridors, regions,
            // subassemblies, offset assemblies, handle and property sets keep 0.
            AssemblyColumnParams = new int[AssemblyColumnNames.Length];
            for (int i = 0; i < AssemblyColumnNames.Length; i++) { AssemblyColumnParams[i] = 0; }
            AssemblyColumnParams[0] = 1;
            AssemblyColumnParams[1] = 5;
            AssemblyColumnParams[2] = 4;
            AssemblyColumnParams[3] = 2;
            AssemblyColumnParams[8] = 3;
            // Only the AutoCAD handle column at 9 starts unchecked.
            AssemblyColumnChecked = new bool[AssemblyColumnNames.Length];
            for (int i = 0; i < AssemblyColumnNames.Length; i++) { AssemblyColumnChecked[i] = true; }
            AssemblyColumnChecked[9] = false;
            // All eleven positions are set explicitly after the Right default, so none keeps it.
            // Names, styles and type are left-aligned; counts, handle and property sets are
            // centered.
            AssemblyColumnAlignment = new HorizontalAlignment[AssemblyColumnNames.Length];
            for (int i = 0; i < AssemblyColumnAlignment.Length; i++) { AssemblyColumnAlignment[i] = HorizontalAlignment.Right; }
            AssemblyColumnAlignment[0] = HorizontalAlignment.Left;
            AssemblyColumnAlignment[1] = HorizontalAlignment.Left;
            AssemblyColumnAlignment[2] = HorizontalAlignment.Left;
            AssemblyColumnAlignment[3] = HorizontalAlignment.Left;
            AssemblyColumnAlignment[4] = HorizontalAlignment.Center;
            AssemblyColumnAlignment[5] = HorizontalAlignment.Center;
            AssemblyColumnAlignment[6] = HorizontalAlignment.Center;
            AssemblyColumnAlignment[7] = HorizontalAlignment.Center;
            AssemblyColumnAlignment[8] = HorizontalAlignment.Left;
            AssemblyColumnAlignment[9] = HorizontalAlignment.Center;
            AssemblyColumnAlignment[10] = HorizontalAlignment.Center;
            // The subassembly table has 11 headers, with the .NET class name at 2 and the .NET
            // assembly name at 7.
            SubassemblyColumnNames = new string[] {
            Localizer.GetString("LAYS_Subassembly_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS__NET_Class_Name"),
            Localizer.GetString("LAYS_Links"),
            Localizer.GetString("LAYS_Assembly_Points"),
            Localizer.GetString("LAYS_Shapes"),
            Localizer.GetString("LAYS_Defined_from"),
            Localizer.GetString("LAYS__NET_Assembly_Name"),
            Localizer.GetString("LAYS_Group_Name"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // The identity fill is only a starting point here, because the assignments that follow
            // rewrite most entries.
            SubassemblyColumnIndexes = new int[SubassemblyColumnNames.Length];
            for (int i = 0; i < SubassemblyColumnNames.Length; i++) { SubassemblyColumnIndexes[i] = i; }
            // Unlike every other table in this method, Indexes ends up as a permutation rather
            // than the identity. The final contents are 0, 1, 7, 2, 3, 4, 6, 8, 5, 9, 10. For
            // example, entry 2 (.NET class name) holds 7 and entry 8 (group name) holds 5. Each
            // value from 0 to 10 occurs once, so no two entries share a value.
            SubassemblyColumnIndexes[0] = 0;
            SubassemblyColumnIndexes[1] = 1;
            SubassemblyColumnIndexes[3] = 2;
            SubassemblyColumnIndexes[4] = 3;
            SubassemblyColumnIndexes[5] = 4;
            SubassemblyColumnIndexes[8] = 5;
            SubassemblyColumnIndexes[6] = 6;
            SubassemblyColumnIndexes[2] = 7;
            SubassemblyColumnIndexes[7] = 8;
            SubassemblyColumnIndexes[9] = 9;
            SubassemblyColumnIndexes[10] = 10;
            // Params: name 1, description 2; the other nine columns keep 0.
            SubassemblyColumnParams = new int[SubassemblyColumnNames.Length];
            for (int i = 0; i < SubassemblyColumnNames.Length; i++) { SubassemblyColumnParams[i] = 0; }
            SubassemblyColumnParams[0] = 1;
            SubassemblyColumnParams[1] = 2;
            // Only the AutoCAD handle column at 9 starts unchecked.
            SubassemblyColumnChecked = new bool[SubassemblyColumnNames.Length];
            for (int i = 0; i < SubassemblyColumnNames.Length; i++) { SubassemblyColumnChecked[i] = true; }
            SubassemblyColumnChecked[9] = false;
            // All eleven positions are set explicitly. The names, description, .NET names and
            // group name are left-aligned; the links, points and shapes counts, defined-from,
            // handle and property sets are centered.
            SubassemblyColumnAlignment = new HorizontalAlignment[SubassemblyColumnNames.Length];
            for (int i = 0; i < SubassemblyColumnAlignment.Length; i++) { SubassemblyColumnAlignment[i] = HorizontalAlignment.Right; }
            SubassemblyColumnAlignment[0] = HorizontalAlignment.Left;
            SubassemblyColumnAlignment[1] = HorizontalAlignment.Left;
            SubassemblyColumnAlignment[2] = HorizontalAlignment.Left;
            SubassemblyColumnAlignment[3] = HorizontalAlignment.Center;
            SubassemblyColumnAlignment[4] = HorizontalAlignment.Center;
            SubassemblyColumnAlignment[5] = HorizontalAlignment.Center;
            SubassemblyColumnAlignment[6] = HorizontalAlignment.Center;
            SubassemblyColumnAlignment[7] = HorizontalAlignment.Left;
            SubassemblyColumnAlignment[8] = HorizontalAlignment.Left;
            SubassemblyColumnAlignment[9] = HorizontalAlignment.Center;
            SubassemblyColumnAlignment[10] = HorizontalAlignment.Center;
            // The subassembly parameter table has four headers: value name, value, description and
            // value type. It has no Params array and no column switched off.
            SubAssemblyParamsColumnNames = new string[] {
            Localizer.GetString("LAYS_Value_Name"),
            Localizer.GetString("LAYS_Value"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Value_Type")
            };
            // Identity indexes and all four columns checked.
            SubAssemblyParamsColumnIndexes = new int[SubAssemblyParamsColumnNames.Length];
            for (int i = 0; i < SubAssemblyParamsColumnNames.Length; i++) { SubAssemblyParamsColumnIndexes[i] = i; }
            SubAssemblyParamsColumnChecked = new bool[SubAssemblyParamsColumnNames.Length];
            for (int i = 0; i < SubAssemblyParamsColumnNames.Length; i++) { SubAssemblyParamsColumnChecked[i] = true; }
            SubAssemblyParamsColumnAlignment = new HorizontalAlignment[SubAssemblyParamsColumnNames.Length];
            for (int i = 0; i < SubAssemblyParamsColumnAlignment.Length; i++) { SubAssemblyParamsColumnAlignment[i] = HorizontalAlignment.Right; }
            // All four columns are overridden to Left, so none keeps the Right default.
            SubAssemblyParamsColumnAlignment[0] = HorizontalAlignment.Left;
            SubAssemblyParamsColumnAlignment[1] = HorizontalAlignment.Left;
            SubAssemblyParamsColumnAlignment[2] = HorizontalAlignment.Left;
            SubAssemblyParamsColumnAlignment[3] = HorizontalAlignment.Left;
            // The corridor reference table has seven headers, ending with the AutoCAD handle at 6.
            AssemblyCorridorReferenceColumnNames = new string[] {
            Localizer.GetString("LAYS_Corridor_Name"),
            Localizer.GetString("LAYS_Baseline_Name"),
            Localizer.GetString("LAYS_Region_Name"),
            Localizer.GetString("LAYS_Assembly"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes; every column checked except the handle, which is switched off.
            AssemblyCorridorReferenceColumnIndexes = new int[AssemblyCorridorReferenceColumnNames.Length];
            for (int i = 0; i < AssemblyCorridorReferenceColumnNames.Length; i++) { AssemblyCorridorReferenceColumnIndexes[i] = i; }
            AssemblyCorridorReferenceColumnChecked = new bool[AssemblyCorridorReferenceColumnNames.Length];
            for (int i = 0; i < AssemblyCorridorReferenceColumnNames.Length; i++) { AssemblyCorridorReferenceColumnChecked[i] = true; }
            AssemblyCorridorReferenceColumnChecked[6] = false;
            AssemblyCorridorReferenceColumnAlignment = new HorizontalAlignment[AssemblyCorridorReferenceColumnNames.Length];
            for (int i = 0; i < AssemblyCorridorReferenceColumnAlignment.Length; i++) { AssemblyCorridorReferenceColumnAlignment[i] = HorizontalAlignment.Right; }
            // Corridor, baseline, region and assembly names are left-aligned, and the handle is
            // centered. Start and end stations keep Right.
            AssemblyCorridorReferenceColumnAlignment[0] = HorizontalAlignment.Left;
            AssemblyCorridorReferenceColumnAlignment[1] = HorizontalAlignment.Left;
            AssemblyCorridorReferenceColumnAlignment[2] = HorizontalAlignment.Left;
            AssemblyCorridorReferenceColumnAlignment[3] = HorizontalAlignment.Left;
            AssemblyCorridorReferenceColumnAlignment[6] = HorizontalAlignment.Center;
            // The corridor table has 11 headers, with AutoCAD handle at 9 and property sets at 10.
            CorridorColumnNames = new string[] {
            Localizer.GetString("LAYS_Corridor_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Corridor_Style"),
            Localizer.GetString("LAYS_Code_Set_Style"),
            Localizer.GetString("LAYS_Baselines"),
            Localizer.GetString("LAYS_Automatic_Rebuild"),
            Localizer.GetString("LAYS_Region_Lock_Mode"),
            Localizer.GetString("LAYS_Corridor_Surfaces"),
            Localizer.GetString("LAYS_Slope_Patterns"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes for all eleven corridor columns.
            CorridorColumnIndexes = new int[CorridorColumnNames.Length];
            for (int i = 0; i < CorridorColumnNames.Length; i++) { CorridorColumnIndexes[i] = i; }
            // Params mix signs. Name -1, style -2, code set style -3 and description -6 are
            // negative; automatic rebuild (5) gets 4 and region lock mode (6) gets 5. Baselines,
            // surfaces, slope patterns, handle and property sets keep 0.
            CorridorColumnParams = new int[CorridorColumnNames.Length];
            for (int i = 0; i < CorridorColumnNames.Length; i++) { CorridorColumnParams[i] = 0; }
            CorridorColumnParams[0] = -1;
            CorridorColumnParams[1] = -6;
            CorridorColumnParams[2] = -2;
            CorridorColumnParams[3] = -3;
            CorridorColumnParams[5] = 4;
            CorridorColumnParams[6] = 5;
            // Only the AutoCAD handle column at 9 starts unchecked.
            CorridorColumnChecked = new bool[CorridorColumnNames.Length];
            for (int i = 0; i < CorridorColumnNames.Length; i++) { CorridorColumnChecked[i] = true; }
            CorridorColumnChecked[9] = false;
            // All eleven positions are set explicitly: text and the region lock mode are
            // left-aligned, while counts, the rebuild flag, handle and property sets are centered.
            CorridorColumnAlignment = new HorizontalAlignment[CorridorColumnNames.Length];
            for (int i = 0; i < CorridorColumnAlignment.Length; i++) { CorridorColumnAlignment[i] = HorizontalAlignment.Right; }
            CorridorColumnAlignment[0] = HorizontalAlignment.Left;
            CorridorColumnAlignment[1] = HorizontalAlignment.Left;
            CorridorColumnAlignment[2] = HorizontalAlignment.Left;
            CorridorColumnAlignment[3] = HorizontalAlignment.Left;
            CorridorColumnAlignment[4] = HorizontalAlignment.Center;
            CorridorColumnAlignment[5] = HorizontalAlignment.Center;
            CorridorColumnAlignment[6] = HorizontalAlignment.Left;
            CorridorColumnAlignment[7] = HorizontalAlignment.Center;
            CorridorColumnAlignment[8] = HorizontalAlignment.Center;
            CorridorColumnAlignment[9] = HorizontalAlignment.Center;
            CorridorColumnAlignment[10] = HorizontalAlignment.Center;
            // The corridor region table has ten headers. The last one is the owning corridor's
            // handle, and it comes right after the corridor name.
            CorridorRegionColumnNames = new string[] {
            Localizer.GetString("LAYS_Corridor_Baseline_Region_Name"),
            Localizer.GetString("LAYS_Alignment"),
            Localizer.GetString("LAYS_Profile"),
            Localizer.GetString("LAYS_Assembly"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_Stations"),
            Localizer.GetString("LAYS_Feature_Lines"),
            Localizer.GetString("LAYS_Corridor_Name"),
            Localizer.GetString("LAYS_Corridor_AutoCAD_Handle")};
            // Identity indexes for the ten region columns.
            CorridorRegionColumnIndexes = new int[CorridorRegionColumnNames.Length];
            for (int i = 0; i < CorridorRegionColumnNames.Length; i++) { CorridorRegionColumnIndexes[i] = i; }
            // Params: region name 1, start station 2, end station 3 and assembly 4. Alignment,
            // profile, counts, corridor name and handle keep 0.
            CorridorRegionColumnParams = new int[CorridorRegionColumnNames.Length];
            for (int i = 0; i < CorridorRegionColumnNames.Length; i++) { CorridorRegionColumnParams[i] = 0; }
            CorridorRegionColumnParams[0] = 1;
            CorridorRegionColumnParams[3] = 4;
            CorridorRegionColumnParams[4] = 2;
            CorridorRegionColumnParams[5] = 3;
            // The corridor handle at 9 starts unchecked, following the handle columns of the other
            // tables.
            CorridorRegionColumnChecked = new bool[CorridorRegionColumnNames.Length];
            for (int i = 0; i < CorridorRegionColumnNames.Length; i++) { CorridorRegionColumnChecked[i] = true; }
            CorridorRegionColumnChecked[9] = false;
            // The region, alignment, profile, assembly and corridor names are left-aligned. The
            // station and feature line counts (6, 7) and the handle are centered. The start and
            // end stations (4, 5) stay right.
            CorridorRegionColumnAlignment = new HorizontalAlignment[CorridorRegionColumnNames.Length];
            for (int i = 0; i < CorridorRegionColumnAlignment.Length; i++) { CorridorRegionColumnAlignment[i] = HorizontalAlignment.Right; }
            CorridorRegionColumnAlignment[0] = HorizontalAlignment.Left;
            CorridorRegionColumnAlignment[1] = HorizontalAlignment.Left;
            CorridorRegionColumnAlignment[2] = HorizontalAlignment.Left;
            CorridorRegionColumnAlignment[3] = HorizontalAlignment.Left;
            CorridorRegionColumnAlignment[6] = HorizontalAlignment.Center;
            CorridorRegionColumnAlignment[7] = HorizontalAlignment.Center;
            CorridorRegionColumnAlignment[8] = HorizontalAlignment.Left;
            CorridorRegionColumnAlignment[9] = HorizontalAlignment.Center;
            // The corridor feature line table has nine headers. It has no Params array and no
            // column switched off.
            CorridorLineColumnNames = new string[] {
            Localizer.GetString("LAYS_Feature_Line_Name"),
            Localizer.GetString("LAYS_Feature_Line_Style"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_Start_Offset"),
            Localizer.GetString("LAYS_End_Offset"),
            Localizer.GetString("LAYS_Points"),
            Localizer.GetString("LAYS_Breaks"),
            Localizer.GetString("LAYS_Baseline")};
            // Identity indexes and all nine columns checked.
            CorridorLineColumnIndexes = new int[CorridorLineColumnNames.Length];
            for (int i = 0; i < CorridorLineColumnNames.Length; i++) { CorridorLineColumnIndexes[i] = i; }
            CorridorLineColumnChecked = new bool[CorridorLineColumnNames.Length];
            for (int i = 0; i < CorridorLineColumnNames.Length; i++) { CorridorLineColumnChecked[i] = true; }
            CorridorLineColumnAlignment = new HorizontalAlignment[CorridorLineColumnNames.Length];
            for (int i = 0; i < CorridorLineColumnAlignment.Length; i++) { CorridorLineColumnAlignment[i] = HorizontalAlignment.Right; }
            // Name, style and baseline are left-aligned and the point and break counts are
            // centered. Stations and offsets keep Right.
            CorridorLineColumnAlignment[0] = HorizontalAlignment.Left;
            CorridorLineColumnAlignment[1] = HorizontalAlignment.Left;
            CorridorLineColumnAlignment[6] = HorizontalAlignment.Center;
            CorridorLineColumnAlignment[7] = HorizontalAlignment.Center;
            CorridorLineColumnAlignment[8] = HorizontalAlignment.Left;
            // The corridor point table has 19 headers, with the comparison columns at 11 to 18.
            CorridorPointColumnNames = new string[] {
            Localizer.GetString("LAYS_Point_Index"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Elevation"),
            Localizer.GetString("LAYS_Offset_from_Baseline"),
            Localizer.GetString("LAYS_Baseline_Bearing"),
            Localizer.GetString("LAYS_Baseline"),
            Localizer.GetString("LAYS_Region"),
            Localizer.GetString("LAYS_Assembly"),
            Localizer.GetString("LAYS_Point_Code"),
            Localizer.GetString("LAYS_CompareTo"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope")};
            // Identity indexes and every column checked, including all eight comparison columns.
            CorridorPointColumnIndexes = new int[CorridorPointColumnNames.Length];
            for (int i = 0; i < CorridorPointColumnNames.Length; i++) { CorridorPointColumnIndexes[i] = i; }
            CorridorPointColumnChecked = new bool[CorridorPointColumnNames.Length];
            for (int i = 0; i < CorridorPointColumnNames.Length; i++) { CorridorPointColumnChecked[i] = true; }
            CorridorPointColumnAlignment = new HorizontalAlignment[CorridorPointColumnNames.Length];
            for (int i = 0; i < CorridorPointColumnAlignment.Length; i++) { CorridorPointColumnAlignment[i] = HorizontalAlignment.Right; }
            // Point index is centered. Baseline, region, assembly, point code and CompareTo (7 to
            // 11) are left-aligned. The compared values after CompareTo stay right.
            CorridorPointColumnAlignment[0] = HorizontalAlignment.Center;
            CorridorPointColumnAlignment[7] = HorizontalAlignment.Left;
            CorridorPointColumnAlignment[8] = HorizontalAlignment.Left;
            CorridorPointColumnAlignment[9] = HorizontalAlignment.Left;
            CorridorPointColumnAlignment[10] = HorizontalAlignment.Left;
            CorridorPointColumnAlignment[11] = HorizontalAlignment.Left;
            // Lists positions 11 to 18. These must move together with any header inserted before
            // CompareTo.
            CorridorPointColumnIndexesCompared = new[] { 11, 12, 13, 14, 15, 16, 17, 18 };
            // The point group table has 13 headers, with AutoCAD handle at 11 and property sets at
            // 12.
            PointGroupColumnNames = new string[] {
            Localizer.GetString("LAYS_Point_Group_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Point_Style"),
            Localizer.GetString("LAYS_Points"),
            Localizer.GetString("LAYS_Classification"),
            Localizer.GetString("LAYS_Locked"),
            Localizer.GetString("LAYS_Override_Point_Style"),
            Localizer.GetString("LAYS_Point_Label_Style"),
            Localizer.GetString("LAYS_Override_Point_Label_Style"),
            Localizer.GetString("LAYS_Override_Raw_Description"),
            Localizer.GetString("LAYS_Override_Elevation"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes for the thirteen point group columns.
            PointGroupColumnIndexes = new int[PointGroupColumnNames.Length];
            for (int i = 0; i < PointGroupColumnNames.Length; i++) { PointGroupColumnIndexes[i] = i; }
            // Params: nine columns are nonzero, with values 1 to 7, 9 and 10. Name is 1, style 2,
            // label style (7) 3, locked (5) 4, override point style (6) 5, override label style
            // (8) 6, override elevation (10) 7, override raw description (9) 9 and description 10.
            // Points, classification, handle and property sets keep 0.
            PointGroupColumnParams = new int[PointGroupColumnNames.Length];
            for (int i = 0; i < PointGroupColumnNames.Length; i++) { PointGroupColumnParams[i] = 0; }
            PointGroupColumnParams[0] = 1;
            PointGroupColumnParams[1] = 10;
            PointGroupColumnParams[2] = 2;
            PointGroupColumnParams[5] = 4;
            PointGroupColumnParams[6] = 5;
            PointGroupColumnParams[7] = 3;
            PointGroupColumnParams[8] = 6;
            PointGroupColumnParams[9] = 9;
            PointGroupColumnParams[10] = 7;
            // Only the AutoCAD handle column at 11 starts unchecked.
            PointGroupColumnChecked = new bool[PointGroupColumnNames.Length];
            for (int i = 0; i < PointGroupColumnNames.Length; i++) { PointGroupColumnChecked[i] = true; }
            PointGroupColumnChecked[11] = false;
            // All thirteen positions are set explicitly: the name, description, style, locked and
            // label style columns are left-aligned, and the counts, override flags, handle and
            // property sets are centered.
            PointGroupColumnAlignment = new HorizontalAlignment[PointGroupColumnNames.Length];
            for (int i = 0; i < PointGroupColumnAlignment.Length; i++) { PointGroupColumnAlignment[i] = HorizontalAlignment.Right; }
            PointGroupColumnAlignment[0] = HorizontalAlignment.Left;
            PointGroupColumnAlignment[1] = HorizontalAlignment.Left;
            PointGroupColumnAlignment[2] = HorizontalAlignment.Left;
            PointGroupColumnAlignment[3] = HorizontalAlignment.Center;
            PointGroupColumnAlignment[4] = HorizontalAlignment.Center;
            PointGroupColumnAlignment[5] = HorizontalAlignment.Left;
            PointGroupColumnAlignment[6] = HorizontalAlignment.Center;
            PointGroupColumnAlignment[7] = HorizontalAlignment.Left;
            PointGroupColumnAlignment[8] = HorizontalAlignment.Center;
            PointGroupColumnAlignment[9] = HorizontalAlignment.Center;
            PointGroupColumnAlignment[10] = HorizontalAlignment.Center;
            PointGroupColumnAlignment[11] = HorizontalAlignment.Center;
            PointGroupColumnAlignment[12] = HorizontalAlignment.Center;
            // The point table has 41 headers. Positions 0 to 32 are point data ending with the
            // AutoCAD handle, and 33 to 40 are the comparison columns.
            PointColumnNames = new string[] {
            Localizer.GetString("LAYS_Point_Number"),
            Localizer.GetString("LAYS_Point_Name"),
            Localizer.GetString("LAYS_Point_Style"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Elevation"),
            Localizer.GetString("LAYS_Elevation_Override"),
            Localizer.GetString("LAYS_Raw_Description"),
            Localizer.GetString("LAYS_Full_Description"),
            Localizer.GetString("LAYS_Description_Format"),
            Localizer.GetString("LAYS_Raw_Description_Override"),
            Localizer.GetString("LAYS_Full_Description_Override"),
            Localizer.GetString("LAYS_Grid_Easting"),
            Localizer.GetString("LAYS_Grid_Northing"),
            Localizer.GetString("LAYS_Longitude"),
            Localizer.GetString("LAYS_Latitude"),
            Localizer.GetString("LAYS_Scale_Factor"),
            Localizer.GetString("LAYS_Convergence"),
            Localizer.GetString("LAYS_Point_Style_Override"),
            Localizer.GetString("LAYS_Point_Label_Style"),
            Localizer.GetString("LAYS_Point_Label_Style_Override"),
            Localizer.GetString("LAYS_Point_Layer"),
            Localizer.GetString("LAYS_Project_Version"),
            Localizer.GetString("LAYS_X_Y_Scale_Factor"),
            Localizer.GetString("LAYS_Z_Scale_Factor"),
            Localizer.GetString("LAYS_Marker_Rotation"),
            Localizer.GetString("LAYS_Label_Rotation"),
            Localizer.GetString("LAYS_Checked_Out"),
            Localizer.GetString("LAYS_Locked"),
            Localizer.GetString("LAYS_Movable"),
            Localizer.GetString("LAYS_Project_Point"),
            Localizer.GetString("LAYS_Survey_Point"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_CompareTo"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope")};
            // Identity indexes for all 41 point columns.
            PointColumnIndexes = new int[PointColumnNames.Length];
            for (int i = 0; i < PointColumnNames.Length; i++) { PointColumnIndexes[i] = i; }
            // Thirteen Params entries are nonzero. Name 1, easting 2, northing 3, elevation 4, raw
            // description (7) 5, description format (9) 6. XY scale (23) 8, Z scale (24) 9, marker
            // rotation (25) 10, label rotation (26) 11, style (2) 12, locked (28) 13, label style
            // (19) 14. Point number at 0 keeps 0.
            PointColumnParams = new int[PointColumnNames.Length];
            for (int i = 0; i < PointColumnNames.Length; i++) { PointColumnParams[i] = 0; }
            PointColumnParams[1] = 1;
            PointColumnParams[2] = 12;
            PointColumnParams[3] = 2;
            PointColumnParams[4] = 3;
            PointColumnParams[5] = 4;
            PointColumnParams[7] = 5;
            PointColumnParams[9] = 6;
            PointColumnParams[19] = 14;
            PointColumnParams[23] = 8;
            PointColumnParams[24] = 9;
            PointColumnParams[25] = 10;
            PointColumnParams[26] = 11;
            PointColumnParams[28] = 13;
            // Six columns start unchecked: project version (22), checked out (27), movable,
            // project point and survey point (29 to 31), and handle (32). Locked at 28 stays
            // checked.
            PointColumnChecked = new bool[PointColumnNames.Length];
            for (int i = 0; i < PointColumnNames.Length; i++) { PointColumnChecked[i] = true; }
            PointColumnChecked[22] = false;
            PointColumnChecked[27] = false;
            PointColumnChecked[29] = false;
            PointColumnChecked[30] = false;
            PointColumnChecked[31] = false;
            PointColumnChecked[32] = false;
            // Point number is centered. Name, style, the description and override columns, label
            // style and layer are left-aligned. The project version and flag columns (22, 27 to
            // 32) are centered, and CompareTo at 33 is left-aligned.
            PointColumnAlignment = new HorizontalAlignment[PointColumnNames.Length];
            for (int i = 0; i < PointColumnAlignment.Length; i++) { PointColumnAlignment[i] = HorizontalAlignment.Right; }
            PointColumnAlignment[0] = HorizontalAlignment.Center;
            PointColumnAlignment[1] = HorizontalAlignment.Left;
            PointColumnAlignment[2] = HorizontalAlignment.Left;
            PointColumnAlignment[7] = HorizontalAlignment.Left;
            PointColumnAlignment[8] = HorizontalAlignment.Left;
            PointColumnAlignment[9] = HorizontalAlignment.Left;
            PointColumnAlignment[10] = HorizontalAlignment.Left;
            PointColumnAlignment[11] = HorizontalAlignment.Left;
            PointColumnAlignment[18] = HorizontalAlignment.Left;
            PointColumnAlignment[19] = HorizontalAlignment.Left;
            PointColumnAlignment[20] = HorizontalAlignment.Left;
            PointColumnAlignment[21] = HorizontalAlignment.Left;
            PointColumnAlignment[22] = HorizontalAlignment.Center;
            PointColumnAlignment[27] = HorizontalAlignment.Center;
            PointColumnAlignment[28] = HorizontalAlignment.Center;
            PointColumnAlignment[29] = HorizontalAlignment.Center;
            PointColumnAlignment[30] = HorizontalAlignment.Center;
            PointColumnAlignment[31] = HorizontalAlignment.Center;
            PointColumnAlignment[32] = HorizontalAlignment.Center;
            PointColumnAlignment[33] = HorizontalAlignment.Left;
            // Lists positions 33 to 40, the last eight headers of the point table.
            PointColumnIndexesCompared = new[] { 33, 34, 35, 36, 37, 38, 39, 40 };
            // The surface table has 37 headers. The AutoCAD handle at 31 is followed by source
            // string, model, file and import date (32 to 35) and then property sets (36).
            SurfaceColumnNames = new string[] {
            Localizer.GetString("LAYS_Surface_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Surface_Style"),
            Localizer.GetString("LAYS_Surface_Type"),
            Localizer.GetString("LAYS_Points"),
            Localizer.GetString("LAYS_Triangles"),
            Localizer.GetString("LAYS_Locked"),
            Localizer.GetString("LAYS_Area_2D"),
            Localizer.GetString("LAYS_Area_3D"),
            Localizer.GetString("LAYS_Minimum_Elevation"),
            Localizer.GetString("LAYS_Mean_Elevation"),
            Localizer.GetString("LAYS_Maximum_Elevation"),
            Localizer.GetString("LAYS_Minimum_Slope"),
            Localizer.GetString("LAYS_Maximum_Slope"),
            Localizer.GetString("LAYS_Grid_X"),
            Localizer.GetString("LAYS_Grid_Y"),
            Localizer.GetString("LAYS_Grid_Orientation"),
            Localizer.GetString("LAYS_Minimum_X"),
            Localizer.GetString("LAYS_Minimum_Y"),
            Localizer.GetString("LAYS_Maximum_X"),
            Localizer.GetString("LAYS_Maximum_Y"),
            Localizer.GetString("LAYS_Unadjusted_Cut_Volume"),
            Localizer.GetString("LAYS_Unadjusted_Fill_Volume"),
            Localizer.GetString("LAYS_Unadjusted_Net_Volume"),
            Localizer.GetString("LAYS_Cut_Factor"),
            Localizer.GetString("LAYS_Fill_Factor"),
            Localizer.GetString("LAYS_Adjusted_Cut_Volume"),
            Localizer.GetString("LAYS_Adjusted_Fill_Volume"),
            Localizer.GetString("LAYS_Adjusted_Net_Volume"),
            Localizer.GetString("LAYS_Base_Surface"),
            Localizer.GetString("LAYS_Comparison_Surface"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Source_String"),
            Localizer.GetString("LAYS_Source_Model"),
            Localizer.GetString("LAYS_Source_File"),
            Localizer.GetString("LAYS_Import_Date"),
            Localizer.GetString("LAYS_Property_Sets")
            };
            // Identity indexes for all 37 surface columns.
            SurfaceColumnIndexes = new int[SurfaceColumnNames.Length];
            for (int i = 0; i < SurfaceColumnNames.Length; i++) { SurfaceColumnIndexes[i] = i; }
            // Params: name -1, style -2, description -6, locked (6) 3, cut factor (24) 4 and fill
            // factor (25) 5. The statistics and volume columns keep 0.
            SurfaceColumnParams = new int[SurfaceColumnNames.Length];
            for (int i = 0; i < SurfaceColumnNames.Length; i++) { SurfaceColumnParams[i] = 0; }
            SurfaceColumnParams[0] = -1;
            SurfaceColumnParams[1] = -6;
            SurfaceColumnParams[2] = -2;
            SurfaceColumnParams[6] = 3;
            SurfaceColumnParams[24] = 4;
            SurfaceColumnParams[25] = 5;
            // The handle and the four source columns (31 to 35) start unchecked; property sets at
            // 36 stays checked.
            SurfaceColumnChecked = new bool[SurfaceColumnNames.Length];
            for (int i = 0; i < SurfaceColumnNames.Length; i++) { SurfaceColumnChecked[i] = true; }
            SurfaceColumnChecked[31] = false;
            SurfaceColumnChecked[32] = false;
            SurfaceColumnChecked[33] = false;
            SurfaceColumnChecked[34] = false;
            SurfaceColumnChecked[35] = false;
            // Name, description, style and type are left-aligned; point and triangle counts and
            // locked are centered. Base and comparison surfaces are left-aligned, the handle is
            // centered, the source columns are left-aligned, and import date and property sets are
            // centered. The numeric middle stays right.
            SurfaceColumnAlignment = new HorizontalAlignment[SurfaceColumnNames.Length];
            for (int i = 0; i < SurfaceColumnAlignment.Length; i++) { SurfaceColumnAlignment[i] = HorizontalAlignment.Right; }
            SurfaceColumnAlignment[0] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[1] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[2] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[3] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[4] = HorizontalAlignment.Center;
            SurfaceColumnAlignment[5] = HorizontalAlignment.Center;
            SurfaceColumnAlignment[6] = HorizontalAlignment.Center;
            SurfaceColumnAlignment[29] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[30] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[31] = HorizontalAlignment.Center;
            SurfaceColumnAlignment[32] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[33] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[34] = HorizontalAlignment.Left;
            SurfaceColumnAlignment[35] = HorizontalAlignment.Center;
            SurfaceColumnAlignment[36] = HorizontalAlignment.Center;
            // The triangle table has 19 headers: index, three edge slopes, three vertices with
            // easting, northing and elevation each, then three 2D and three 3D edge lengths (1 + 3
            // + 9 + 6).
            TriangleColumnNames = new string[] {
            Localizer.GetString("LAYS_Triangle_Index"),
            Localizer.GetString("LAYS_Edge_A_Slope"),
            Localizer.GetString("LAYS_Edge_B_Slope"),
            Localizer.GetString("LAYS_Edge_C_Slope"),
            Localizer.GetString("LAYS_Vertex_1_Easting"),
            Localizer.GetString("LAYS_Vertex_1_Northing"),
            Localizer.GetString("LAYS_Vertex_1_Elevation"),
            Localizer.GetString("LAYS_Vertex_2_Easting"),
            Localizer.GetString("LAYS_Vertex_2_Northing"),
            Localizer.GetString("LAYS_Vertex_2_Elevation"),
            Localizer.GetString("LAYS_Vertex_3_Easting"),
            Localizer.GetString("LAYS_Vertex_3_Northing"),
            Localizer.GetString("LAYS_Vertex_3_Elevation"),
            Localizer.GetString("LAYS_Edge_A_2D_Length"),
            Localizer.GetString("LAYS_Edge_B_2D_Length"),
            Localizer.GetString("LAYS_Edge_C_2D_Length"),
            Localizer.GetString("LAYS_Edge_A_3D_Length"),
            Localizer.GetString("LAYS_Edge_B_3D_Length"),
            Localizer.GetString("LAYS_Edge_C_3D_Length")};
            // Params stay zero for every triangle column, and every column is checked.
            TriangleColumnIndexes = new int[TriangleColumnNames.Length];
            for (int i = 0; i < TriangleColumnNames.Length; i++) { TriangleColumnIndexes[i] = i; }
            TriangleColumnParams = new int[TriangleColumnNames.Length];
            for (int i = 0; i < TriangleColumnNames.Length; i++) { TriangleColumnParams[i] = 0; }
            TriangleColumnChecked = new bool[TriangleColumnNames.Length];
            for (int i = 0; i < TriangleColumnNames.Length; i++) { TriangleColumnChecked[i] = true; }
            TriangleColumnAlignment = new HorizontalAlignment[TriangleColumnNames.Length];
            for (int i = 0; i < TriangleColumnAlignment.Length; i++) { TriangleColumnAlignment[i] = HorizontalAlignment.Right; }
            // Only the index column is moved off Right, to Center.
            TriangleColumnAlignment[0] = HorizontalAlignment.Center;
            // The grid cell table has 17 headers: index, four edge slopes, and four corners with
            // easting, northing and elevation each (1 + 4 + 12).
            CellColumnNames = new string[] {
            Localizer.GetString("LAYS_Cell_Index"),
            Localizer.GetString("LAYS_Edge_Top_Slope"),
            Localizer.GetString("LAYS_Edge_Right_Slope"),
            Localizer.GetString("LAYS_Edge_Bottom_Slope"),
            Localizer.GetString("LAYS_Edge_Left_Slope"),
            Localizer.GetString("LAYS_Vertex_Top_Left_Easting"),
            Localizer.GetString("LAYS_Vertex_Top_Left_Northing"),
            Localizer.GetString("LAYS_Vertex_Top_Left_Elevation"),
            Localizer.GetString("LAYS_Vertex_Top_Right_Easting"),
            Localizer.GetString("LAYS_Vertex_Top_Right_Northing"),
            Localizer.GetString("LAYS_Vertex_Top_Right_Elevation"),
            Localizer.GetString("LAYS_Vertex_Bottom_Right_Easting"),
            Localizer.GetString("LAYS_Vertex_Bottom_Right_Northing"),
            Localizer.GetString("LAYS_Vertex_Bottom_Right_Elevation"),
            Localizer.GetString("LAYS_Vertex_Bottom_Left_Easting"),
            Localizer.GetString("LAYS_Vertex_Bottom_Left_Northing"),
            Localizer.GetString("LAYS_Vertex_Bottom_Left_Elevation")};
            // Identity indexes, zero Params and all columns checked, following the same pattern as
            // the triangle table.
            CellColumnIndexes = new int[CellColumnNames.Length];
            for (int i = 0; i < CellColumnNames.Length; i++) { CellColumnIndexes[i] = i; }
            CellColumnParams = new int[CellColumnNames.Length];
            for (int i = 0; i < CellColumnNames.Length; i++) { CellColumnParams[i] = 0; }
            CellColumnChecked = new bool[CellColumnNames.Length];
            for (int i = 0; i < CellColumnNames.Length; i++) { CellColumnChecked[i] = true; }
            CellColumnAlignment = new HorizontalAlignment[CellColumnNames.Length];
            for (int i = 0; i < CellColumnAlignment.Length; i++) { CellColumnAlignment[i] = HorizontalAlignment.Right; }
            // As for triangles, only the index column is centered.
            CellColumnAlignment[0] = HorizontalAlignment.Center;
            // The site feature line table has 13 headers, with AutoCAD handle at 11 and property
            // sets at 12.
            SiteFeatureLinesColumnNames = new string[] {
            Localizer.GetString("LAYS_Feature_Line_Name"),
            Localizer.GetString("LAYS_Feature_Line_Style"),
            Localizer.GetString("LAYS_Site"),
            Localizer.GetString("LAYS_Points"),
            Localizer.GetString("LAYS__2D_Length"),
            Localizer.GetString("LAYS__3D_Length"),
            Localizer.GetString("LAYS_Minimum_Elevation"),
            Localizer.GetString("LAYS_Maximum_Elevation"),
            Localizer.GetString("LAYS_Minimum_Gradient"),
            Localizer.GetString("LAYS_Maximum_Gradient"),
            Localizer.GetString("LAYS_Editable"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes for the thirteen feature line columns.
            SiteFeatureLinesColumnIndexes = new int[SiteFeatureLinesColumnNames.Length];
            for (int i = 0; i < SiteFeatureLinesColumnIndexes.Length; i++) { SiteFeatureLinesColumnIndexes[i] = i; }
            SiteFeatureLinesColumnParams = new int[SiteFeatureLinesColumnNames.Length];
            for (int i = 0; i < SiteFeatureLinesColumnNames.Length; i++) { SiteFeatureLinesColumnParams[i] = 0; }
            // Params: name 1 and style 2; the other eleven columns keep 0.
            SiteFeatureLinesColumnParams[0] = 1;
            SiteFeatureLinesColumnParams[1] = 2;
            SiteFeatureLinesColumnChecked = new bool[SiteFeatureLinesColumnNames.Length];
            for (int i = 0; i < SiteFeatureLinesColumnChecked.Length; i++) { SiteFeatureLinesColumnChecked[i] = true; }
            // Only the AutoCAD handle column at 11 starts unchecked.
            SiteFeatureLinesColumnChecked[11] = false;
            SiteFeatureLinesColumnAlignment = new HorizontalAlignment[SiteFeatureLinesColumnNames.Length];
            for (int i = 0; i < SiteFeatureLinesColumnAlignment.Length; i++) { SiteFeatureLinesColumnAlignment[i] = HorizontalAlignment.Right; }
            // Name, style and site are left-aligned. The point count, editable flag, handle and
            // property sets are centered. Lengths, elevations and gradients keep Right.
            SiteFeatureLinesColumnAlignment[0] = HorizontalAlignment.Left;
            SiteFeatureLinesColumnAlignment[1] = HorizontalAlignment.Left;
            SiteFeatureLinesColumnAlignment[2] = HorizontalAlignment.Left;
            SiteFeatureLinesColumnAlignment[3] = HorizontalAlignment.Center;
            SiteFeatureLinesColumnAlignment[10] = HorizontalAlignment.Center;
            SiteFeatureLinesColumnAlignment[11] = HorizontalAlignment.Center;
            SiteFeatureLinesColumnAlignment[12] = HorizontalAlignment.Center;
            // The feature line point table has 18 headers, with the comparison columns at 10 to
            // 17.
            SiteFeatureLinePointsColumnNames = new string[] {
            Localizer.GetString("LAYS_Point_Index"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Elevation"),
            Localizer.GetString("LAYS__2D_Length"),
            Localizer.GetString("LAYS_Grade_Back"),
            Localizer.GetString("LAYS_Grade_Ahead"),
            Localizer.GetString("LAYS_Bulge"),
            Localizer.GetString("LAYS_Deflection_Angle"),
            Localizer.GetString("LAYS_CompareTo"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope")};
            // Identity indexes for the eighteen point columns.
            SiteFeatureLinePointsColumnIndexes = new int[SiteFeatureLinePointsColumnNames.Length];
            for (int i = 0; i < SiteFeatureLinePointsColumnNames.Length; i++) { SiteFeatureLinePointsColumnIndexes[i] = i; }
            SiteFeatureLinePointsColumnParams = new int[SiteFeatureLinePointsColumnNames.Length];
            for (int i = 0; i < SiteFeatureLinePointsColumnNames.Length; i++) { SiteFeatureLinePointsColumnParams[i] = 0; }
            // Only elevation, at position 4, gets a nonzero Params value: 3.
            SiteFeatureLinePointsColumnParams[4] = 3;
            SiteFeatureLinePointsColumnChecked = new bool[SiteFeatureLinePointsColumnNames.Length];
            for (int i = 0; i < SiteFeatureLinePointsColumnNames.Length; i++) { SiteFeatureLinePointsColumnChecked[i] = true; }
            // Bulge at 8 is the only column that starts unchecked in this table. It has no handle
            // column.
            SiteFeatureLinePointsColumnChecked[8] = false;
            SiteFeatureLinePointsColumnAlignment = new HorizontalAlignment[SiteFeatureLinePointsColumnNames.Length];
            for (int i = 0; i < SiteFeatureLinePointsColumnAlignment.Length; i++) { SiteFeatureLinePointsColumnAlignment[i] = HorizontalAlignment.Right; }
            // Point index is centered and CompareTo at 10 is left-aligned; everything else is
            // right-aligned.
            SiteFeatureLinePointsColumnAlignment[0] = HorizontalAlignment.Center;
            SiteFeatureLinePointsColumnAlignment[10] = HorizontalAlignment.Left;
            // Lists positions 10 to 17, the last eight headers of this table.
            SiteFeatureLinePointsColumnIndexesCompared = new[] { 10, 11, 12, 13, 14, 15, 16, 17 };
            // The parcel table has 11 headers, with segments at 8, AutoCAD handle at 9 and
            // property sets at 10.
            SiteParcelsColumnNames = new string[] {
            Localizer.GetString("LAYS_Parcel_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Parcel_Style"),
            Localizer.GetString("LAYS_Site"),
            Localizer.GetString("LAYS_Parcel_Number"),
            Localizer.GetString("LAYS_Area"),
            Localizer.GetString("LAYS_Perimeter"),
            Localizer.GetString("LAYS_Area_Selection_Label_Style"),
            Localizer.GetString("LAYS_Segments"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes for the eleven parcel columns.
            SiteParcelsColumnIndexes = new int[SiteParcelsColumnNames.Length];
            for (int i = 0; i < SiteParcelsColumnIndexes.Length; i++) { SiteParcelsColumnIndexes[i] = i; }
            SiteParcelsColumnParams = new int[SiteParcelsColumnNames.Length];
            for (int i = 0; i < SiteParcelsColumnNames.Length; i++) { SiteParcelsColumnParams[i] = 0; }
            // Params: name 1, style 2, area selection label style (7) 3 and description 4. Site,
            // number, area, perimeter, segments, handle and property sets keep 0.
            SiteParcelsColumnParams[0] = 1;
            SiteParcelsColumnParams[1] = 4;
            SiteParcelsColumnParams[2] = 2;
            SiteParcelsColumnParams[7] = 3;
            SiteParcelsColumnChecked = new bool[SiteParcelsColumnNames.Length];
            for (int i = 0; i < SiteParcelsColumnChecked.Length; i++) { SiteParcelsColumnChecked[i] = true; }
            // Both the segment count and the handle start unchecked.
            SiteParcelsColumnChecked[8] = false;
            SiteParcelsColumnChecked[9] = false;
            SiteParcelsColumnAlignment = new HorizontalAlignment[SiteParcelsColumnNames.Length];
            for (int i = 0; i < SiteParcelsColumnAlignment.Length; i++) { SiteParcelsColumnAlignment[i] = HorizontalAlignment.Right; }
            // Name, description, style, site and area label style are left-aligned. The parcel
            // number, segment count, handle and property sets are centered. Area and perimeter
            // keep Right.
            SiteParcelsColumnAlignment[0] = HorizontalAlignment.Left;
            SiteParcelsColumnAlignment[1] = HorizontalAlignment.Left;
            SiteParcelsColumnAlignment[2] = HorizontalAlignment.Left;
            SiteParcelsColumnAlignment[3] = HorizontalAlignment.Left;
            SiteParcelsColumnAlignment[4] = HorizontalAlignment.Center;
            SiteParcelsColumnAlignment[7] = HorizontalAlignment.Left;
            SiteParcelsColumnAlignment[8] = HorizontalAlignment.Center;
            SiteParcelsColumnAlignment[9] = HorizontalAlignment.Center;
            SiteParcelsColumnAlignment[10] = HorizontalAlignment.Center;
            // The parcel segment table has 22 headers. Its first comparison column is
            // CompareToStart rather than CompareTo, at position 14.
            SiteParcelPointsColumnNames = new string[] {
            Localizer.GetString("LAYS_Segment_Index"),
            Localizer.GetString("LAYS_Boundary_Index"),
            Localizer.GetString("LAYS_Type"),
            Localizer.GetString("LAYS_Start_Easting"),
            Localizer.GetString("LAYS_Start_Northing"),
            Localizer.GetString("LAYS_Start_Elevation"),
            Localizer.GetString("LAYS_End_Easting"),
            Localizer.GetString("LAYS_End_Northing"),
            Localizer.GetString("LAYS_End_Elevation"),
            Localizer.GetString("LAYS_Length"),
            Localizer.GetString("LAYS_Radius"),
            Localizer.GetString("LAYS_Tangent"),
            Localizer.GetString("LAYS_Bulge"),
            Localizer.GetString("LAYS_Delta"),
            Localizer.GetString("LAYS_CompareToStart"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope")};
            // Identity indexes, and every column checked, since this table has no handle column.
            SiteParcelPointsColumnIndexes = new int[SiteParcelPointsColumnNames.Length];
            for (int i = 0; i < SiteParcelPointsColumnNames.Length; i++) { SiteParcelPointsColumnIndexes[i] = i; }
            SiteParcelPointsColumnChecked = new bool[SiteParcelPointsColumnNames.Length];
            for (int i = 0; i < SiteParcelPointsColumnNames.Length; i++) { SiteParcelPointsColumnChecked[i] = true; }
            SiteParcelPointsColumnAlignment = new HorizontalAlignment[SiteParcelPointsColumnNames.Length];
            for (int i = 0; i < SiteParcelPointsColumnAlignment.Length; i++) { SiteParcelPointsColumnAlignment[i] = HorizontalAlignment.Right; }
            // Segment and boundary indexes are centered. Type and CompareToStart are left-aligned.
            SiteParcelPointsColumnAlignment[0] = HorizontalAlignment.Center;
            SiteParcelPointsColumnAlignment[1] = HorizontalAlignment.Center;
            SiteParcelPointsColumnAlignment[2] = HorizontalAlignment.Left;
            SiteParcelPointsColumnAlignment[14] = HorizontalAlignment.Left;
            // Lists positions 14 to 21, starting at CompareToStart.
            SiteParcelPointsColumnIndexesCompared = new[] { 14, 15, 16, 17, 18, 19, 20, 21 };
            // The pipe network table has 12 headers, ending with the AutoCAD handle at 11.
            PipeNetworkColumnNames = new string[] {
            Localizer.GetString("LAYS_Pipe_Network_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Parts_List"),
            Localizer.GetString("LAYS_Structures"),
            Localizer.GetString("LAYS_Pipes"),
            Localizer.GetString("LAYS_Default_Reference_Alignment"),
            Localizer.GetString("LAYS_Default_Reference_Surface"),
            Localizer.GetString("LAYS_Structure_Plan_Label_Style"),
            Localizer.GetString("LAYS_Pipe_Plan_Label_Style"),
            Localizer.GetString("LAYS_Structure_Plan_Layer"),
            Localizer.GetString("LAYS_Pipe_Plan_Layer"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the twelve network columns.
            PipeNetworkColumnIndexes = new int[PipeNetworkColumnNames.Length];
            for (int i = 0; i < PipeNetworkColumnNames.Length; i++) { PipeNetworkColumnIndexes[i] = i; }
            PipeNetworkColumnParams = new int[PipeNetworkColumnNames.Length];
            for (int i = 0; i < PipeNetworkColumnNames.Length; i++) { PipeNetworkColumnParams[i] = 0; }
            // Params: name -1, description -7, parts list 6, structure plan label style -4 and
            // pipe plan label style -5. The counts, references and layers keep 0.
            PipeNetworkColumnParams[0] = -1;
            PipeNetworkColumnParams[1] = -7;
            PipeNetworkColumnParams[2] = 6;
            PipeNetworkColumnParams[7] = -4;
            PipeNetworkColumnParams[8] = -5;
            PipeNetworkColumnChecked = new bool[PipeNetworkColumnNames.Length];
            for (int i = 0; i < PipeNetworkColumnNames.Length; i++) { PipeNetworkColumnChecked[i] = true; }
            // Only the AutoCAD handle column at 11 starts unchecked.
            PipeNetworkColumnChecked[11] = false;
            PipeNetworkColumnAlignment = new HorizontalAlignment[PipeNetworkColumnNames.Length];
            for (int i = 0; i < PipeNetworkColumnAlignment.Length; i++) { PipeNetworkColumnAlignment[i] = HorizontalAlignment.Right; }
            // All twelve positions are set explicitly. Only the structure and pipe counts and the
            // handle are centered; the rest are left-aligned.
            PipeNetworkColumnAlignment[0] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[1] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[2] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[3] = HorizontalAlignment.Center;
            PipeNetworkColumnAlignment[4] = HorizontalAlignment.Center;
            PipeNetworkColumnAlignment[5] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[6] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[7] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[8] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[9] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[10] = HorizontalAlignment.Left;
            PipeNetworkColumnAlignment[11] = HorizontalAlignment.Center;
            // The gravity pipe table has 59 headers, from name at 0 to property sets at 58, with
            // the AutoCAD handle at 57.
            PipeColumnNames = new string[] {
            Localizer.GetString("LAYS_Pipe_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Pipe_Style"),
            Localizer.GetString("LAYS_Start_Invert"),
            Localizer.GetString("LAYS_Start_Centerline_Elevation"),
            Localizer.GetString("LAYS_Start_Crown_Elevation"),
            Localizer.GetString("LAYS_End_Invert"),
            Localizer.GetString("LAYS_End_Centerline_Elevation"),
            Localizer.GetString("LAYS_End_Crown_Elevation"),
            Localizer.GetString("LAYS_Slope"),
            Localizer.GetString("LAYS_Start_Structure"),
            Localizer.GetString("LAYS_End_Structure"),
            Localizer.GetString("LAYS_Start_Easting"),
            Localizer.GetString("LAYS_Start_Northing"),
            Localizer.GetString("LAYS_End_Easting"),
            Localizer.GetString("LAYS_End_Northing"),
            Localizer.GetString("LAYS_Rule_Set_Style"),
            Localizer.GetString("LAYS_Override_Rule_Set"),
            Localizer.GetString("LAYS_Material"),
            Localizer.GetString("LAYS_Inner_Width"),
            Localizer.GetString("LAYS_Inner_Height"),
            Localizer.GetString("LAYS_Wall_Thickness"),
            Localizer.GetString("LAYS_Reference_Alignment"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_Start_Offset"),
            Localizer.GetString("LAYS_End_Offset"),
            Localizer.GetString("LAYS_Reference_Surface"),
            Localizer.GetString("LAYS_Minimum_Cover"),
            Localizer.GetString("LAYS_Maximum_Cover"),
            Localizer.GetString("LAYS_Start_Cover"),
            Localizer.GetString("LAYS_End_Cover"),
            Localizer.GetString("LAYS__2D_Length_Center_to_Center"),
            Localizer.GetString("LAYS__3D_Length_Center_to_Center"),
            Localizer.GetString("LAYS__2D_Length_To_Inside_Edge"),
            Localizer.GetString("LAYS__3D_Length_To_Inside_Edge"),
            Localizer.GetString("LAYS_Start_Direction"),
            Localizer.GetString("LAYS_End_Direction"),
            Localizer.GetString("LAYS_Flow_Direction"),
            Localizer.GetString("LAYS_Pipe_Flow_Direction_Method"),
            Localizer.GetString("LAYS_Path_Type"),
            Localizer.GetString("LAYS_Path_Radius"),
            Localizer.GetString("LAYS_Chord_Length"),
            Localizer.GetString("LAYS_Radius_Point_Easting"),
            Localizer.GetString("LAYS_Radius_Point_Northing"),
            Localizer.GetString("LAYS_Hydraulic_Grade_Line_Up"),
            Localizer.GetString("LAYS_Hydraulic_Grade_Line_Down"),
            Localizer.GetString("LAYS_Energy_Grade_Line_Up"),
            Localizer.GetString("LAYS_Energy_Grade_Line_Down"),
            Localizer.GetString("LAYS_Flow_Rate"),
            Localizer.GetString("LAYS_Junction_Loss"),
            Localizer.GetString("LAYS_Return_Period"),
            Localizer.GetString("LAYS_Part_Type"),
            Localizer.GetString("LAYS_Part_Description"),
            Localizer.GetString("LAYS_Part_Size_Name"),
            Localizer.GetString("LAYS_Shape"),
            Localizer.GetString("LAYS_Rule_Violations"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes for all 59 pipe columns.
            PipeColumnIndexes = new int[PipeColumnNames.Length];
            for (int i = 0; i < PipeColumnNames.Length; i++) { PipeColumnIndexes[i] = i; }
            // Thirty Params entries are nonzero. Six are negative: name -1, description -33, style
            // -29, rule set style -30, reference alignment -31 and reference surface -32. The
            // other twenty-four are distinct positive values; for example start invert (3) is 5
            // and end invert (6) is 6.
            PipeColumnParams = new int[PipeColumnNames.Length];
            for (int i = 0; i < PipeColumnNames.Length; i++) { PipeColumnParams[i] = 0; }
            PipeColumnParams[0] = -1;
            PipeColumnParams[1] = -33;
            PipeColumnParams[2] = -29;
            PipeColumnParams[3] = 5;
            PipeColumnParams[4] = 22;
            PipeColumnParams[5] = 24;
            PipeColumnParams[6] = 6;
            PipeColumnParams[7] = 23;
            PipeColumnParams[8] = 25;
            PipeColumnParams[9] = 3;
            PipeColumnParams[10] = 9;
            PipeColumnParams[11] = 10;
            PipeColumnParams[12] = 18;
            PipeColumnParams[13] = 19;
            PipeColumnParams[14] = 20;
            PipeColumnParams[15] = 21;
            PipeColumnParams[16] = -30;
            PipeColumnParams[19] = 2;
            PipeColumnParams[20] = 26;
            PipeColumnParams[21] = 7;
            PipeColumnParams[22] = -31;
            PipeColumnParams[27] = -32;
            PipeColumnParams[39] = 8;
            PipeColumnParams[45] = 11;
            PipeColumnParams[46] = 12;
            PipeColumnParams[47] = 13;
            PipeColumnParams[48] = 14;
            PipeColumnParams[49] = 15;
            PipeColumnParams[50] = 16;
            PipeColumnParams[51] = 17;
            // Nine columns start unchecked: start and end centerline and crown elevations (4, 5,
            // 7, 8), material (18), chord length and radius point easting and northing (42 to 44),
            // and handle (57).
            PipeColumnChecked = new bool[PipeColumnNames.Length];
            for (int i = 0; i < PipeColumnNames.Length; i++) { PipeColumnChecked[i] = true; }
            PipeColumnChecked[4] = false;
            PipeColumnChecked[5] = false;
            PipeColumnChecked[7] = false;
            PipeColumnChecked[8] = false;
            PipeColumnChecked[18] = false;
            PipeColumnChecked[42] = false;
            PipeColumnChecked[43] = false;
            PipeColumnChecked[44] = false;
            PipeColumnChecked[57] = false;
            // Name, description and style are left-aligned, as are the structures, rule set style,
            // material, the references and path type. The override flag, flow direction columns,
            // return period (51), violations, handle and property sets are centered. Part type
            // through shape (52 to 55) are left-aligned.
            PipeColumnAlignment = new HorizontalAlignment[PipeColumnNames.Length];
            for (int i = 0; i < PipeColumnAlignment.Length; i++) { PipeColumnAlignment[i] = HorizontalAlignment.Right; }
            PipeColumnAlignment[0] = HorizontalAlignment.Left;
            PipeColumnAlignment[1] = HorizontalAlignment.Left;
            PipeColumnAlignment[2] = HorizontalAlignment.Left;
            PipeColumnAlignment[10] = HorizontalAlignment.Left;
            PipeColumnAlignment[11] = HorizontalAlignment.Left;
            PipeColumnAlignment[16] = HorizontalAlignment.Left;
            PipeColumnAlignment[17] = HorizontalAlignment.Center;
            PipeColumnAlignment[18] = HorizontalAlignment.Left;
            PipeColumnAlignment[22] = HorizontalAlignment.Left;
            PipeColumnAlignment[27] = HorizontalAlignment.Left;
            PipeColumnAlignment[38] = HorizontalAlignment.Center;
            PipeColumnAlignment[39] = HorizontalAlignment.Center;
            PipeColumnAlignment[40] = HorizontalAlignment.Left;
            PipeColumnAlignment[51] = HorizontalAlignment.Center;
            PipeColumnAlignment[52] = HorizontalAlignment.Left;
            PipeColumnAlignment[53] = HorizontalAlignment.Left;
            PipeColumnAlignment[54] = HorizontalAlignment.Left;
            PipeColumnAlignment[55] = HorizontalAlignment.Left;
            PipeColumnAlignment[56] = HorizontalAlignment.Center;
            PipeColumnAlignment[57] = HorizontalAlignment.Center;
            PipeColumnAlignment[58] = HorizontalAlignment.Center;
            // The structure table has 51 headers, from name at 0 to property sets at 50, with the
            // AutoCAD handle at 49.
            StructureColumnNames = new string[] {
            Localizer.GetString("LAYS_Structure_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Structure_Style"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Rim_Elevation"),
            Localizer.GetString("LAYS_Connected_Pipes"),
            Localizer.GetString("LAYS_Connected_Pipe_Count"),
            Localizer.GetString("LAYS_Reference_Surface"),
            Localizer.GetString("LAYS_Surface_Elevation"),
            Localizer.GetString("LAYS_Auto_Surface_Adjust"),
            Localizer.GetString("LAYS_Surface_Adjustment"),
            Localizer.GetString("LAYS_Reference_Alignment"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Offset"),
            Localizer.GetString("LAYS_Rule_Set_Style"),
            Localizer.GetString("LAYS_Override_Rule_Set"),
            Localizer.GetString("LAYS_Material"),
            Localizer.GetString("LAYS_Inner_Width"),
            Localizer.GetString("LAYS_Inner_Length"),
            Localizer.GetString("LAYS_Outer_Height"),
            Localizer.GetString("LAYS_Cone_Height"),
            Localizer.GetString("LAYS_Rim_to_Sump_Height"),
            Localizer.GetString("LAYS_Control_Sump_By"),
            Localizer.GetString("LAYS_Sump_Depth"),
            Localizer.GetString("LAYS_Sump_Elevation"),
            Localizer.GetString("LAYS_Floor_Thickness"),
            Localizer.GetString("LAYS_Wall_Thickness"),
            Localizer.GetString("LAYS_Headwall_Base_Thickness"),
            Localizer.GetString("LAYS_Headwall_Base_Width"),
            Localizer.GetString("LAYS_Frame"),
            Localizer.GetString("LAYS_Frame_Width"),
            Localizer.GetString("LAYS_Frame_Height"),
            Localizer.GetString("LAYS_Frame_Length"),
            Localizer.GetString("LAYS_Cover"),
            Localizer.GetString("LAYS_Grate"),
            Localizer.GetString("LAYS_Rotation_Angle"),
            Localizer.GetString("LAYS_Outer_Length"),
            Localizer.GetString("LAYS_Outer_Width"),
            Localizer.GetString("LAYS_Vertical_Pipe_Clearance"),
            Localizer.GetString("LAYS_Barrel_Pipe_Clearance"),
            Localizer.GetString("LAYS_Barrel_Height"),
            Localizer.GetString("LAYS_Slab_Thickness"),
            Localizer.GetString("LAYS_Part_Type"),
            Localizer.GetString("LAYS_Part_Subtype"),
            Localizer.GetString("LAYS_Part_Description"),
            Localizer.GetString("LAYS_Part_Size_Name"),
            Localizer.GetString("LAYS_Shape"),
            Localizer.GetString("LAYS_Rule_Violations"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes for all 51 structure columns.
            StructureColumnIndexes = new int[StructureColumnNames.Length];
            for (int i = 0; i < StructureColumnNames.Length; i++) { StructureColumnIndexes[i] = i; }
            // Twenty-seven Params entries are nonzero. Six are negative: name -1, description -27,
            // style -21, reference surface -26, reference alignment -25 and rule set style -22.
            // The positive ones include easting 2, northing 3 and rim elevation 5 mapped to 19.
            StructureColumnParams = new int[StructureColumnNames.Length];
            for (int i = 0; i < StructureColumnNames.Length; i++) { StructureColumnParams[i] = 0; }
            StructureColumnParams[0] = -1;
            StructureColumnParams[1] = -27;
            StructureColumnParams[2] = -21;
            StructureColumnParams[3] = 2;
            StructureColumnParams[4] = 3;
            StructureColumnParams[5] = 19;
            StructureColumnParams[8] = -26;
            StructureColumnParams[10] = 23;
            StructureColumnParams[11] = 24;
            StructureColumnParams[12] = -25;
            StructureColumnParams[15] = -22;
            StructureColumnParams[18] = 10;
            StructureColumnParams[19] = 18;
            StructureColumnParams[20] = 12;
            StructureColumnParams[21] = 5;
            StructureColumnParams[22] = 20;
            StructureColumnParams[23] = 15;
            StructureColumnParams[24] = 14;
            StructureColumnParams[25] = 13;
            StructureColumnParams[26] = 6;
            StructureColumnParams[27] = 7;
            StructureColumnParams[29] = 11;
            StructureColumnParams[31] = 9;
            StructureColumnParams[32] = 8;
            StructureColumnParams[33] = 17;
            StructureColumnParams[36] = 4;
            StructureColumnParams[42] = 16;
            // Three columns start unchecked: connected pipe count (7), material (17) and handle
            // (49).
            StructureColumnChecked = new bool[StructureColumnNames.Length];
            for (int i = 0; i < StructureColumnNames.Length; i++) { StructureColumnChecked[i] = true; }
            StructureColumnChecked[7] = false;
            StructureColumnChecked[17] = false;
            StructureColumnChecked[49] = false;
            // Text, reference, part and shape columns are left-aligned. The pipe count,
            // auto-adjust flag, rule set override, control-sump choice, violations, handle and
            // property sets are centered. Dimensions keep Right.
            StructureColumnAlignment = new HorizontalAlignment[StructureColumnNames.Length];
            for (int i = 0; i < StructureColumnAlignment.Length; i++) { StructureColumnAlignment[i] = HorizontalAlignment.Right; }
            StructureColumnAlignment[0] = HorizontalAlignment.Left;
            StructureColumnAlignment[1] = HorizontalAlignment.Left;
            StructureColumnAlignment[2] = HorizontalAlignment.Left;
            StructureColumnAlignment[6] = HorizontalAlignment.Left;
            StructureColumnAlignment[7] = HorizontalAlignment.Center;
            StructureColumnAlignment[8] = HorizontalAlignment.Left;
            StructureColumnAlignment[10] = HorizontalAlignment.Center;
            StructureColumnAlignment[12] = HorizontalAlignment.Left;
            StructureColumnAlignment[15] = HorizontalAlignment.Left;
            StructureColumnAlignment[16] = HorizontalAlignment.Center;
            StructureColumnAlignment[17] = HorizontalAlignment.Left;
            StructureColumnAlignment[23] = HorizontalAlignment.Center;
            StructureColumnAlignment[30] = HorizontalAlignment.Left;
            StructureColumnAlignment[34] = HorizontalAlignment.Left;
            StructureColumnAlignment[35] = HorizontalAlignment.Left;
            StructureColumnAlignment[43] = HorizontalAlignment.Left;
            StructureColumnAlignment[44] = HorizontalAlignment.Left;
            StructureColumnAlignment[45] = HorizontalAlignment.Left;
            StructureColumnAlignment[46] = HorizontalAlignment.Left;
            StructureColumnAlignment[47] = HorizontalAlignment.Left;
            StructureColumnAlignment[48] = HorizontalAlignment.Center;
            StructureColumnAlignment[49] = HorizontalAlignment.Center;
            StructureColumnAlignment[50] = HorizontalAlignment.Center;
            // The pipe run sample table has 37 headers. Run distance comes first, the comparison
            // columns sit at 28 to 35, and the AutoCAD handle is last at 36.
            PipeRunColumnNames = new string[] {
            Localizer.GetString("LAYS_Pipe_Run_Distance"),
            Localizer.GetString("LAYS_Part_Name"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Invert_Out"),
            Localizer.GetString("LAYS_Invert"),
            Localizer.GetString("LAYS_Invert_In"),
            Localizer.GetString("LAYS_Centerline_Elevation_Out"),
            Localizer.GetString("LAYS_Centerline_Elevation"),
            Localizer.GetString("LAYS_Centerline_Elevation_In"),
            Localizer.GetString("LAYS_Crown_Elevation_Out"),
            Localizer.GetString("LAYS_Crown_Elevation"),
            Localizer.GetString("LAYS_Crown_Elevation_In"),
            Localizer.GetString("LAYS_Slope"),
            Localizer.GetString("LAYS_Direction_Angle"),
            Localizer.GetString("LAYS_Inner_Width"),
            Localizer.GetString("LAYS_Inner_Length"),
            Localizer.GetString("LAYS_Inner_Height"),
            Localizer.GetString("LAYS_Wall_Thickness"),
            Localizer.GetString("LAYS_Reference_Surface"),
            Localizer.GetString("LAYS_Reference_Surface_Elevation"),
            Localizer.GetString("LAYS_Reference_Surface_Cover_Depth"),
            Localizer.GetString("LAYS_Path_Type"),
            Localizer.GetString("LAYS_Radius"),
            Localizer.GetString("LAYS_Part_Type"),
            Localizer.GetString("LAYS_Part_Description"),
            Localizer.GetString("LAYS_Part_Size_Name"),
            Localizer.GetString("LAYS_Shape"),
            Localizer.GetString("LAYS_CompareTo"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the 37 run columns.
            PipeRunColumnIndexes = new int[PipeRunColumnNames.Length];
            for (int i = 0; i < PipeRunColumnNames.Length; i++) { PipeRunColumnIndexes[i] = i; }
            PipeRunColumnParams = new int[PipeRunColumnNames.Length];
            for (int i = 0; i < PipeRunColumnNames.Length; i++) { PipeRunColumnParams[i] = 0; }
            // Params: part name -1, slope 8, inner width 9, inner length 10 and wall thickness 11.
            // Inner height at 17 keeps 0.
            PipeRunColumnParams[1] = -1;
            PipeRunColumnParams[13] = 8;
            PipeRunColumnParams[15] = 9;
            PipeRunColumnParams[16] = 10;
            PipeRunColumnParams[18] = 11;
            // The six centerline and crown elevation columns (7 to 12) and the handle start
            // unchecked. The three invert columns (4 to 6) stay checked.
            PipeRunColumnChecked = new bool[PipeRunColumnNames.Length];
            for (int i = 0; i < PipeRunColumnNames.Length; i++) { PipeRunColumnChecked[i] = true; }
            PipeRunColumnChecked[7] = false;
            PipeRunColumnChecked[8] = false;
            PipeRunColumnChecked[9] = false;
            PipeRunColumnChecked[10] = false;
            PipeRunColumnChecked[11] = false;
            PipeRunColumnChecked[12] = false;
            PipeRunColumnChecked[36] = false;
            // Part name, reference surface, path type, the part columns, shape and CompareTo are
            // left-aligned, and the handle is centered. Run distance at 0 stays right.
            PipeRunColumnAlignment = new HorizontalAlignment[PipeRunColumnNames.Length];
            for (int i = 0; i < PipeRunColumnAlignment.Length; i++) { PipeRunColumnAlignment[i] = HorizontalAlignment.Right; }
            PipeRunColumnAlignment[1] = HorizontalAlignment.Left;
            PipeRunColumnAlignment[19] = HorizontalAlignment.Left;
            PipeRunColumnAlignment[22] = HorizontalAlignment.Left;
            PipeRunColumnAlignment[24] = HorizontalAlignment.Left;
            PipeRunColumnAlignment[25] = HorizontalAlignment.Left;
            PipeRunColumnAlignment[26] = HorizontalAlignment.Left;
            PipeRunColumnAlignment[27] = HorizontalAlignment.Left;
            PipeRunColumnAlignment[28] = HorizontalAlignment.Left;
            PipeRunColumnAlignment[36] = HorizontalAlignment.Center;
            // Pipe run samples are spaced 10 apart by default. Unlike the alignment intervals, no
            // switch in this method turns this spacing on or off.
            PipeNetworkRunInterval = 10;
            // Lists positions 28 to 35. In this table the handle at 36 comes after the comparison
            // block, so the list does not end at the last header.
            PipeRunColumnIndexesCompared = new[] { 28, 29, 30, 31, 32, 33, 34, 35 };
            // The pressure network table has 19 headers, ending with violations at 17 and the
            // AutoCAD handle at 18.
            PressureNetworkColumnNames = new string[] {
            Localizer.GetString("LAYS_Pressure_Network_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Parts_List"),
            Localizer.GetString("LAYS_Pipes"),
            Localizer.GetString("LAYS_Fittings"),
            Localizer.GetString("LAYS_Appurtenances"),
            Localizer.GetString("LAYS_Pipe_Runs"),
            Localizer.GetString("LAYS_Default_Reference_Surface"),
            Localizer.GetString("LAYS_Default_Reference_Alignment"),
            Localizer.GetString("LAYS_Minimum_Elevation"),
            Localizer.GetString("LAYS_Maximum_Elevation"),
            Localizer.GetString("LAYS_Pipe_Plan_Label_Style"),
            Localizer.GetString("LAYS_Fitting_Plan_Label_Style"),
            Localizer.GetString("LAYS_Appurtenance_Plan_Label_Style"),
            Localizer.GetString("LAYS_Pipe_Plan_Layer"),
            Localizer.GetString("LAYS_Fitting_Plan_Layer"),
            Localizer.GetString("LAYS_Appurtenance_Plan_Layer"),
            Localizer.GetString("LAYS_Violations"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the nineteen network columns.
            PressureNetworkColumnIndexes = new int[PressureNetworkColumnNames.Length];
            for (int i = 0; i < PressureNetworkColumnNames.Length; i++) { PressureNetworkColumnIndexes[i] = i; }
            PressureNetworkColumnParams = new int[PressureNetworkColumnNames.Length];
            for (int i = 0; i < PressureNetworkColumnNames.Length; i++) { PressureNetworkColumnParams[i] = 0; }
            // Params: name -1, description -2, parts list 3, default reference surface -4, default
            // reference alignment -5, and the pipe, fitting and appurtenance plan label styles -6
            // to -8. Counts, elevations, layers, violations and handle keep 0.
            PressureNetworkColumnParams[0] = -1;
            PressureNetworkColumnParams[1] = -2;
            PressureNetworkColumnParams[2] = 3;
            PressureNetworkColumnParams[7] = -4;
            PressureNetworkColumnParams[8] = -5;
            PressureNetworkColumnParams[11] = -6;
            PressureNetworkColumnParams[12] = -7;
            PressureNetworkColumnParams[13] = -8;
            // Only the handle column at 18 starts unchecked.
            PressureNetworkColumnChecked = new bool[PressureNetworkColumnNames.Length];
            for (int i = 0; i < PressureNetworkColumnNames.Length; i++) { PressureNetworkColumnChecked[i] = true; }
            PressureNetworkColumnChecked[18] = false;
            PressureNetworkColumnAlignment = new HorizontalAlignment[PressureNetworkColumnNames.Length];
            for (int i = 0; i < PressureNetworkColumnAlignment.Length; i++) { PressureNetworkColumnAlignment[i] = HorizontalAlignment.Right; }
            // Names, parts list, references, label styles and layers are left-aligned. The four
            // counts, violations and handle are centered. Minimum and maximum elevation keep
            // Right.
            PressureNetworkColumnAlignment[0] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[1] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[2] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[3] = HorizontalAlignment.Center;
            PressureNetworkColumnAlignment[4] = HorizontalAlignment.Center;
            PressureNetworkColumnAlignment[5] = HorizontalAlignment.Center;
            PressureNetworkColumnAlignment[6] = HorizontalAlignment.Center;
            PressureNetworkColumnAlignment[7] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[8] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[11] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[12] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[13] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[14] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[15] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[16] = HorizontalAlignment.Left;
            PressureNetworkColumnAlignment[17] = HorizontalAlignment.Center;
            PressureNetworkColumnAlignment[18] = HorizontalAlignment.Center;
            // The pressure pipe table has 44 headers. Property sets sits at 42, ahead of the
            // AutoCAD handle at 43, which is the reverse of most tables here. The unchecked
            // position below is therefore 43.
            PressurePipeColumnNames = new string[] {
            Localizer.GetString("LAYS_Pipe_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Pipe_Style"),
            Localizer.GetString("LAYS_Part_Type"),
            Localizer.GetString("LAYS_Nominal_Diameter"),
            Localizer.GetString("LAYS_Reference_Alignment"),
            Localizer.GetString("LAYS_Reference_Surface"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_Start_Offset"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_End_Offset"),
            Localizer.GetString("LAYS_Minimum_Cover"),
            Localizer.GetString("LAYS_Maximum_Cover"),
            Localizer.GetString("LAYS_Start_Easting"),
            Localizer.GetString("LAYS_Start_Northing"),
            Localizer.GetString("LAYS_End_Easting"),
            Localizer.GetString("LAYS_End_Northing"),
            Localizer.GetString("LAYS_Start_Centerline_Elevation"),
            Localizer.GetString("LAYS_End_Centerline_Elevation"),
            Localizer.GetString("LAYS_Start_Invert"),
            Localizer.GetString("LAYS_End_Invert"),
            Localizer.GetString("LAYS_Start_Crown_Elevation"),
            Localizer.GetString("LAYS_End_Crown_Elevation"),
            Localizer.GetString("LAYS__2D_Length"),
            Localizer.GetString("LAYS__3D_Length"),
            Localizer.GetString("LAYS_Bearing"),
            Localizer.GetString("LAYS_Slope"),
            Localizer.GetString("LAYS_Horizontal_Radius"),
            Localizer.GetString("LAYS_Chord_Length"),
            Localizer.GetString("LAYS_Radius_Point_Easting"),
            Localizer.GetString("LAYS_Radius_Point_Northing"),
            Localizer.GetString("LAYS_Vertical_Radius"),
            Localizer.GetString("LAYS_Inner_Diameter"),
            Localizer.GetString("LAYS_Outer_Diameter"),
            Localizer.GetString("LAYS_Wall_Thickness"),
            Localizer.GetString("LAYS_Start_Part"),
            Localizer.GetString("LAYS_End_Part"),
            Localizer.GetString("LAYS_Pressure_Part_Connection_Count"),
            Localizer.GetString("LAYS_Pipe_Segments_Count"),
            Localizer.GetString("LAYS_Material"),
            Localizer.GetString("LAYS_Part_Description"),
            Localizer.GetString("LAYS_Violations"),
            Localizer.GetString("LAYS_Property_Sets"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the 44 pressure pipe columns.
            PressurePipeColumnIndexes = new int[PressurePipeColumnNames.Length];
            for (int i = 0; i < PressurePipeColumnNames.Length; i++) { PressurePipeColumnIndexes[i] = i; }
            PressurePipeColumnParams = new int[PressurePipeColumnNames.Length];
            for (int i = 0; i < PressurePipeColumnNames.Length; i++) { PressurePipeColumnParams[i] = 0; }
            // Params: name -1, description -2, style -3, reference alignment -5 and reference
            // surface -6. Part type and nominal diameter at 3 and 4 keep 0.
            PressurePipeColumnParams[0] = -1;
            PressurePipeColumnParams[1] = -2;
            PressurePipeColumnParams[2] = -3;
            PressurePipeColumnParams[5] = -5;
            PressurePipeColumnParams[6] = -6;
            PressurePipeColumnChecked = new bool[PressurePipeColumnNames.Length];
            for (int i = 0; i < PressurePipeColumnNames.Length; i++) { PressurePipeColumnChecked[i] = true; }
            // Only the handle at 43 starts unchecked.
            PressurePipeColumnChecked[43] = false;
            PressurePipeColumnAlignment = new HorizontalAlignment[PressurePipeColumnNames.Length];
            for (int i = 0; i < PressurePipeColumnAlignment.Length; i++) { PressurePipeColumnAlignment[i] = HorizontalAlignment.Right; }
            // The first seven columns (0 to 6) are left-aligned, as are start and end parts,
            // material and part description. Connection count, segment count, violations, property
            // sets and handle are centered.
            PressurePipeColumnAlignment[0] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[1] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[2] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[3] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[4] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[5] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[6] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[35] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[36] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[37] = HorizontalAlignment.Center;
            PressurePipeColumnAlignment[38] = HorizontalAlignment.Center;
            PressurePipeColumnAlignment[39] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[40] = HorizontalAlignment.Left;
            PressurePipeColumnAlignment[41] = HorizontalAlignment.Center;
            PressurePipeColumnAlignment[42] = HorizontalAlignment.Center;
            PressurePipeColumnAlignment[43] = HorizontalAlignment.Center;
            // The fitting table has 20 headers; like pressure pipes, property sets (18) comes
            // before the handle (19).
            PressureFittingColumnNames = new string[] {
            Localizer.GetString("LAYS_Fitting_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Fitting_Style"),
            Localizer.GetString("LAYS_Part_Type"),
            Localizer.GetString("LAYS_Nominal_Diameter"),
            Localizer.GetString("LAYS_Reference_Alignment"),
            Localizer.GetString("LAYS_Reference_Surface"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Offset"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Elevation"),
            Localizer.GetString("LAYS_Horizontal_Angle"),
            Localizer.GetString("LAYS_Vertical_Angle"),
            Localizer.GetString("LAYS_Pressure_Part_Connection_Count"),
            Localizer.GetString("LAYS_Material"),
            Localizer.GetString("LAYS_Part_Description"),
            Localizer.GetString("LAYS_Violations"),
            Localizer.GetString("LAYS_Property_Sets"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the twenty fitting columns.
            PressureFittingColumnIndexes = new int[PressureFittingColumnNames.Length];
            for (int i = 0; i < PressureFittingColumnNames.Length; i++) { PressureFittingColumnIndexes[i] = i; }
            PressureFittingColumnParams = new int[PressureFittingColumnNames.Length];
            for (int i = 0; i < PressureFittingColumnNames.Length; i++) { PressureFittingColumnParams[i] = 0; }
            // Params follow the pressure pipe pattern: name -1, description -2, style -3,
            // reference alignment -5 and reference surface -6.
            PressureFittingColumnParams[0] = -1;
            PressureFittingColumnParams[1] = -2;
            PressureFittingColumnParams[2] = -3;
            PressureFittingColumnParams[5] = -5;
            PressureFittingColumnParams[6] = -6;
            PressureFittingColumnChecked = new bool[PressureFittingColumnNames.Length];
            for (int i = 0; i < PressureFittingColumnNames.Length; i++) { PressureFittingColumnChecked[i] = true; }
            // Only the handle at 19 starts unchecked.
            PressureFittingColumnChecked[19] = false;
            PressureFittingColumnAlignment = new HorizontalAlignment[PressureFittingColumnNames.Length];
            for (int i = 0; i < PressureFittingColumnAlignment.Length; i++) { PressureFittingColumnAlignment[i] = HorizontalAlignment.Right; }
            // Columns 0 to 6, material and part description are left-aligned. Connection count,
            // violations, property sets and handle are centered. Station through vertical angle
            // keep Right.
            PressureFittingColumnAlignment[0] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[1] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[2] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[3] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[4] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[5] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[6] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[14] = HorizontalAlignment.Center;
            PressureFittingColumnAlignment[15] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[16] = HorizontalAlignment.Left;
            PressureFittingColumnAlignment[17] = HorizontalAlignment.Center;
            PressureFittingColumnAlignment[18] = HorizontalAlignment.Center;
            PressureFittingColumnAlignment[19] = HorizontalAlignment.Center;
            // The appurtenance table has 18 headers. It matches the fitting table without the two
            // angle columns, so every later position is two lower.
            PressureAppurtenanceColumnNames = new string[] {
            Localizer.GetString("LAYS_Appurtenance_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Appurtenance_Style"),
            Localizer.GetString("LAYS_Part_Type"),
            Localizer.GetString("LAYS_Nominal_Diameter"),
            Localizer.GetString("LAYS_Reference_Alignment"),
            Localizer.GetString("LAYS_Reference_Surface"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Offset"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Elevation"),
            Localizer.GetString("LAYS_Pressure_Part_Connection_Count"),
            Localizer.GetString("LAYS_Material"),
            Localizer.GetString("LAYS_Part_Description"),
            Localizer.GetString("LAYS_Violations"),
            Localizer.GetString("LAYS_Property_Sets"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the eighteen appurtenance columns.
            PressureAppurtenanceColumnIndexes = new int[PressureAppurtenanceColumnNames.Length];
            for (int i = 0; i < PressureAppurtenanceColumnNames.Length; i++) { PressureAppurtenanceColumnIndexes[i] = i; }
            PressureAppurtenanceColumnParams = new int[PressureAppurtenanceColumnNames.Length];
            for (int i = 0; i < PressureAppurtenanceColumnNames.Length; i++) { PressureAppurtenanceColumnParams[i] = 0; }
            // Params use the same five positions and values as for pressure pipes and fittings.
            PressureAppurtenanceColumnParams[0] = -1;
            PressureAppurtenanceColumnParams[1] = -2;
            PressureAppurtenanceColumnParams[2] = -3;
            PressureAppurtenanceColumnParams[5] = -5;
            PressureAppurtenanceColumnParams[6] = -6;
            PressureAppurtenanceColumnChecked = new bool[PressureAppurtenanceColumnNames.Length];
            for (int i = 0; i < PressureAppurtenanceColumnNames.Length; i++) { PressureAppurtenanceColumnChecked[i] = true; }
            // Only the handle at 17 starts unchecked.
            PressureAppurtenanceColumnChecked[17] = false;
            PressureAppurtenanceColumnAlignment = new HorizontalAlignment[PressureAppurtenanceColumnNames.Length];
            for (int i = 0; i < PressureAppurtenanceColumnAlignment.Length; i++) { PressureAppurtenanceColumnAlignment[i] = HorizontalAlignment.Right; }
            // Columns 0 to 6, material and part description are left-aligned. Connection count,
            // violations, property sets and handle are centered.
            PressureAppurtenanceColumnAlignment[0] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[1] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[2] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[3] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[4] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[5] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[6] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[12] = HorizontalAlignment.Center;
            PressureAppurtenanceColumnAlignment[13] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[14] = HorizontalAlignment.Left;
            PressureAppurtenanceColumnAlignment[15] = HorizontalAlignment.Center;
            PressureAppurtenanceColumnAlignment[16] = HorizontalAlignment.Center;
            PressureAppurtenanceColumnAlignment[17] = HorizontalAlignment.Center;
            // The pressure run sample table has 24 headers, with the comparison columns at 15 to
            // 22 and the AutoCAD handle at 23.
            PressurePipeRunSampleColumnNames = new string[] {
            Localizer.GetString("LAYS_Pipe_Run_Distance"),
            Localizer.GetString("LAYS_Part_Name"),
            Localizer.GetString("LAYS_Part_Type"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Invert"),
            Localizer.GetString("LAYS_Centerline_Elevation"),
            Localizer.GetString("LAYS_Crown_Elevation"),
            Localizer.GetString("LAYS_Slope"),
            Localizer.GetString("LAYS_Direction_Angle"),
            Localizer.GetString("LAYS_Surface_Profile"),
            Localizer.GetString("LAYS_Surface_Profile_Elevation"),
            Localizer.GetString("LAYS_Horizontal_Radius"),
            Localizer.GetString("LAYS_Vertical_Radius"),
            Localizer.GetString("LAYS_Pipe_Run_Name"),
            Localizer.GetString("LAYS_CompareTo"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the 24 sample columns.
            PressurePipeRunSampleColumnIndexes = new int[PressurePipeRunSampleColumnNames.Length];
            for (int i = 0; i < PressurePipeRunSampleColumnNames.Length; i++) { PressurePipeRunSampleColumnIndexes[i] = i; }
            // Params stay zero for every column of this table.
            PressurePipeRunSampleColumnParams = new int[PressurePipeRunSampleColumnNames.Length];
            for (int i = 0; i < PressurePipeRunSampleColumnNames.Length; i++) { PressurePipeRunSampleColumnParams[i] = 0; }
            PressurePipeRunSampleColumnChecked = new bool[PressurePipeRunSampleColumnNames.Length];
            for (int i = 0; i < PressurePipeRunSampleColumnNames.Length; i++) { PressurePipeRunSampleColumnChecked[i] = true; }
            // Only the handle at 23 starts unchecked.
            PressurePipeRunSampleColumnChecked[23] = false;
            PressurePipeRunSampleColumnAlignment = new HorizontalAlignment[PressurePipeRunSampleColumnNames.Length];
            for (int i = 0; i < PressurePipeRunSampleColumnAlignment.Length; i++) { PressurePipeRunSampleColumnAlignment[i] = HorizontalAlignment.Right; }
            // Run distance, part name, part type, surface profile, run name and CompareTo are
            // left-aligned, and the handle is centered.
            PressurePipeRunSampleColumnAlignment[0] = HorizontalAlignment.Left;
            PressurePipeRunSampleColumnAlignment[1] = HorizontalAlignment.Left;
            PressurePipeRunSampleColumnAlignment[2] = HorizontalAlignment.Left;
            PressurePipeRunSampleColumnAlignment[10] = HorizontalAlignment.Left;
            PressurePipeRunSampleColumnAlignment[14] = HorizontalAlignment.Left;
            PressurePipeRunSampleColumnAlignment[15] = HorizontalAlignment.Left;
            PressurePipeRunSampleColumnAlignment[23] = HorizontalAlignment.Center;
            // Pressure run samples use the same default spacing of 10 as gravity pipe runs, held
            // as a separate setting.
            PressurePipeRunInterval = 10;
            // Lists positions 15 to 22, between the pipe run name and the handle.
            PressurePipeRunSampleColumnIndexesCompared = new[] { 15, 16, 17, 18, 19, 20, 21, 22 };
            // The sample line group table has eight headers, with the AutoCAD handle at 6 and
            // property sets at 7.
            SampleLineGroupColumnNames = new string[] {
            Localizer.GetString("LAYS_Sample_Line_Group_Name"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Start_Station"),
            Localizer.GetString("LAYS_End_Station"),
            Localizer.GetString("LAYS_Alignment_Name"),
            Localizer.GetString("LAYS_Sample_Lines"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes for the eight group columns.
            SampleLineGroupColumnIndexes = new int[SampleLineGroupColumnNames.Length];
            for (int i = 0; i < SampleLineGroupColumnNames.Length; i++) { SampleLineGroupColumnIndexes[i] = i; }
            SampleLineGroupColumnParams = new int[SampleLineGroupColumnNames.Length];
            for (int i = 0; i < SampleLineGroupColumnNames.Length; i++) { SampleLineGroupColumnParams[i] = 0; }
            // Params: name 1, description 2; the other six columns keep 0.
            SampleLineGroupColumnParams[0] = 1;
            SampleLineGroupColumnParams[1] = 2;
            SampleLineGroupColumnChecked = new bool[SampleLineGroupColumnNames.Length];
            for (int i = 0; i < SampleLineGroupColumnNames.Length; i++) { SampleLineGroupColumnChecked[i] = true; }
            // Only the handle at 6 starts unchecked.
            SampleLineGroupColumnChecked[6] = false;
            SampleLineGroupColumnAlignment = new HorizontalAlignment[SampleLineGroupColumnNames.Length];
            for (int i = 0; i < SampleLineGroupColumnNames.Length; i++) { SampleLineGroupColumnAlignment[i] = HorizontalAlignment.Right; }
            // Name, description and alignment name are left-aligned. The sample line count, handle
            // and property sets are centered, and the stations keep Right.
            SampleLineGroupColumnAlignment[0] = HorizontalAlignment.Left;
            SampleLineGroupColumnAlignment[1] = HorizontalAlignment.Left;
            SampleLineGroupColumnAlignment[4] = HorizontalAlignment.Left;
            SampleLineGroupColumnAlignment[5] = HorizontalAlignment.Center;
            SampleLineGroupColumnAlignment[6] = HorizontalAlignment.Center;
            SampleLineGroupColumnAlignment[7] = HorizontalAlignment.Center;
            // The sample line table has seven headers, with the AutoCAD handle at 5 and property
            // sets at 6.
            SampleLineColumnNames = new string[] {
            Localizer.GetString("LAYS_Sample_Line_Index"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Sample_Line"),
            Localizer.GetString("LAYS_Description"),
            Localizer.GetString("LAYS_Sample_Line_Style"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets")};
            // Identity indexes for the seven sample line columns.
            SampleLineColumnIndexes = new int[SampleLineColumnNames.Length];
            for (int i = 0; i < SampleLineColumnNames.Length; i++) { SampleLineColumnIndexes[i] = i; }
            SampleLineColumnParams = new int[SampleLineColumnNames.Length];
            for (int i = 0; i < SampleLineColumnNames.Length; i++) { SampleLineColumnParams[i] = 0; }
            // Params: sample line name (2) 1, style (4) 2, description (3) 3. Index, station,
            // handle and property sets keep 0.
            SampleLineColumnParams[2] = 1;
            SampleLineColumnParams[3] = 3;
            SampleLineColumnParams[4] = 2;
            SampleLineColumnChecked = new bool[SampleLineColumnNames.Length];
            for (int i = 0; i < SampleLineColumnNames.Length; i++) { SampleLineColumnChecked[i] = true; }
            // Only the handle at 5 starts unchecked.
            SampleLineColumnChecked[5] = false;
            SampleLineColumnAlignment = new HorizontalAlignment[SampleLineColumnNames.Length];
            for (int i = 0; i < SampleLineColumnNames.Length; i++) { SampleLineColumnAlignment[i] = HorizontalAlignment.Right; }
            // Index is centered, while name, description and style are left-aligned. Handle and
            // property sets are centered, and station keeps Right.
            SampleLineColumnAlignment[0] = HorizontalAlignment.Center;
            SampleLineColumnAlignment[2] = HorizontalAlignment.Left;
            SampleLineColumnAlignment[3] = HorizontalAlignment.Left;
            SampleLineColumnAlignment[4] = HorizontalAlignment.Left;
            SampleLineColumnAlignment[5] = HorizontalAlignment.Center;
            SampleLineColumnAlignment[6] = HorizontalAlignment.Center;
            // The sample line point table has 17 headers, with the comparison columns at 9 to 16.
            SampleLinePointColumnNames = new string[] {
            Localizer.GetString("LAYS_Point_Index"),
            Localizer.GetString("LAYS_Station"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Elevation"),
            Localizer.GetString("LAYS_Offset_from_Alignment"),
            Localizer.GetString("LAYS_Horizontal_Offset_from_Previous_Point"),
            Localizer.GetString("LAYS_Vertical_Offset_from_Previous_Point"),
            Localizer.GetString("LAYS_Slope_from_Previous_Point"),
            Localizer.GetString("LAYS_CompareTo"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope")};
            // Identity indexes, and every column checked, since this table has no handle column.
            SampleLinePointColumnIndexes = new int[SampleLinePointColumnNames.Length];
            for (int i = 0; i < SampleLinePointColumnNames.Length; i++) { SampleLinePointColumnIndexes[i] = i; }
            SampleLinePointColumnChecked = new bool[SampleLinePointColumnNames.Length];
            for (int i = 0; i < SampleLinePointColumnNames.Length; i++) { SampleLinePointColumnChecked[i] = true; }
            SampleLinePointColumnAlignment = new HorizontalAlignment[SampleLinePointColumnNames.Length];
            for (int i = 0; i < SampleLinePointColumnAlignment.Length; i++) { SampleLinePointColumnAlignment[i] = HorizontalAlignment.Right; }
            // Point index is centered and CompareTo is left-aligned; the offsets, slope and
            // compared values stay right.
            SampleLinePointColumnAlignment[0] = HorizontalAlignment.Center;
            SampleLinePointColumnAlignment[9] = HorizontalAlignment.Left;
            // Lists positions 9 to 16, the last eight headers of this table.
            SampleLinePointColumnIndexesCompared = new[] { 9, 10, 11, 12, 13, 14, 15, 16 };
            // The block definition table has eight headers, ending with the AutoCAD handle at 7.
            BlockTableColumnNames = new string[] {
            Localizer.GetString("LAYS_Block_Name"),
            Localizer.GetString("LAYS_Count"),
            Localizer.GetString("LAYS_Dynamic"),
            Localizer.GetString("LAYS_Explodable"),
            Localizer.GetString("LAYS_Preview_Icon"),
            Localizer.GetString("LAYS_Attributes"),
            Localizer.GetString("LAYS_Comments"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the eight block columns.
            BlockTableColumnIndexes = new int[BlockTableColumnNames.Length];
            for (int i = 0; i < BlockTableColumnNames.Length; i++) { BlockTableColumnIndexes[i] = i; }
            // Params stay zero for every block definition column.
            BlockTableColumnParams = new int[BlockTableColumnNames.Length];
            for (int i = 0; i < BlockTableColumnNames.Length; i++) { BlockTableColumnParams[i] = 0; }
            BlockTableColumnChecked = new bool[BlockTableColumnNames.Length];
            for (int i = 0; i < BlockTableColumnNames.Length; i++) { BlockTableColumnChecked[i] = true; }
            // Only the handle at 7 starts unchecked.
            BlockTableColumnChecked[7] = false;
            BlockTableColumnAlignment = new HorizontalAlignment[BlockTableColumnNames.Length];
            for (int i = 0; i < BlockTableColumnAlignment.Length; i++) { BlockTableColumnAlignment[i] = HorizontalAlignment.Right; }
            // All eight positions are set explicitly: block name and comments are left-aligned,
            // and the count, flags, preview icon, attributes and handle are centered.
            BlockTableColumnAlignment[0] = HorizontalAlignment.Left;
            BlockTableColumnAlignment[1] = HorizontalAlignment.Center;
            BlockTableColumnAlignment[2] = HorizontalAlignment.Center;
            BlockTableColumnAlignment[3] = HorizontalAlignment.Center;
            BlockTableColumnAlignment[4] = HorizontalAlignment.Center;
            BlockTableColumnAlignment[5] = HorizontalAlignment.Center;
            BlockTableColumnAlignment[6] = HorizontalAlignment.Left;
            BlockTableColumnAlignment[7] = HorizontalAlignment.Center;
            // The block reference table has 20 headers. AutoCAD handle is at 10 and property sets
            // at 11, and the comparison columns at 12 to 19 come after both.
            BlockReferenceColumnNames = new string[] {
            Localizer.GetString("LAYS_Block_Reference"),
            Localizer.GetString("LAYS_Easting"),
            Localizer.GetString("LAYS_Northing"),
            Localizer.GetString("LAYS_Elevation"),
            Localizer.GetString("LAYS_Scale_X"),
            Localizer.GetString("LAYS_Scale_Y"),
            Localizer.GetString("LAYS_Scale_Z"),
            Localizer.GetString("LAYS_Rotation"),
            Localizer.GetString("LAYS_Unit_Factor"),
            Localizer.GetString("LAYS_Unit"),
            Localizer.GetString("LAYS_AutoCADHandle"),
            Localizer.GetString("LAYS_Property_Sets"),
            Localizer.GetString("LAYS_CompareTo"),
            Localizer.GetString("LAYS_ComparedStation"),
            Localizer.GetString("LAYS_ComparedEasting"),
            Localizer.GetString("LAYS_ComparedNorthing"),
            Localizer.GetString("LAYS_ComparedElevation"),
            Localizer.GetString("LAYS_ComparedOffsetXY"),
            Localizer.GetString("LAYS_ComparedOffsetZ"),
            Localizer.GetString("LAYS_ComparedSlope")};
            // Identity indexes for the twenty reference columns.
            BlockReferenceColumnIndexes = new int[BlockReferenceColumnNames.Length];
            for (int i = 0; i < BlockReferenceColumnNames.Length; i++) { BlockReferenceColumnIndexes[i] = i; }
            BlockReferenceColumnParams = new int[BlockReferenceColumnNames.Length];
            for (int i = 0; i < BlockReferenceColumnNames.Length; i++) { BlockReferenceColumnParams[i] = 0; }
            // Params for easting through rotation run 1 to 7 in header order, so in this table
            // each value equals its column position.
            BlockReferenceColumnParams[1] = 1;
            BlockReferenceColumnParams[2] = 2;
            BlockReferenceColumnParams[3] = 3;
            BlockReferenceColumnParams[4] = 4;
            BlockReferenceColumnParams[5] = 5;
            BlockReferenceColumnParams[6] = 6;
            BlockReferenceColumnParams[7] = 7;
            BlockReferenceColumnChecked = new bool[BlockReferenceColumnNames.Length];
            for (int i = 0; i < BlockReferenceColumnNames.Length; i++) { BlockReferenceColumnChecked[i] = true; }
            // Only the handle at 10 starts unchecked. Property sets at 11 is assigned true and so
            // stays checked.
            BlockReferenceColumnChecked[10] = false;
            BlockReferenceColumnChecked[11] = true;
            BlockReferenceColumnAlignment = new HorizontalAlignment[BlockReferenceColumnNames.Length];
            for (int i = 0; i < BlockReferenceColumnNames.Length; i++) { BlockReferenceColumnAlignment[i] = HorizontalAlignment.Right; }
            // The reference name is left-aligned, and easting through unit factor (1 to 8) are
            // right-aligned. Unit, handle and property sets are centered, and CompareTo at 12 is
            // left-aligned.
            BlockReferenceColumnAlignment[0] = HorizontalAlignment.Left;
            BlockReferenceColumnAlignment[1] = HorizontalAlignment.Right;
            BlockReferenceColumnAlignment[2] = HorizontalAlignment.Right;
            BlockReferenceColumnAlignment[3] = HorizontalAlignment.Right;
            BlockReferenceColumnAlignment[4] = HorizontalAlignment.Right;
            BlockReferenceColumnAlignment[5] = HorizontalAlignment.Right;
            BlockReferenceColumnAlignment[6] = HorizontalAlignment.Right;
            BlockReferenceColumnAlignment[7] = HorizontalAlignment.Right;
            BlockReferenceColumnAlignment[8] = HorizontalAlignment.Right;
            BlockReferenceColumnAlignment[9] = HorizontalAlignment.Center;
            BlockReferenceColumnAlignment[10] = HorizontalAlignment.Center;
            BlockReferenceColumnAlignment[11] = HorizontalAlignment.Center;
            BlockReferenceColumnAlignment[12] = HorizontalAlignment.Left;
            // Lists positions 12 to 19, the trailing eight headers of the block reference table.
            BlockReferenceColumnIndexesCompared = new[] { 12, 13, 14, 15, 16, 17, 18, 19 };
            // The block attribute table has nine headers, ending with the AutoCAD handle at 8.
            BlockAttributesColumnNames = new string[] {
            Localizer.GetString("LAYS_Attribute_Tag"),
            Localizer.GetString("LAYS_Attribute_Value"),
            Localizer.GetString("LAYS_MText_Value"),
            Localizer.GetString("LAYS_Multiple_Lines"),
            Localizer.GetString("LAYS_Invisible"),
            Localizer.GetString("LAYS_Constant"),
            Localizer.GetString("LAYS_Verifiable"),
            Localizer.GetString("LAYS_Preset"),
            Localizer.GetString("LAYS_AutoCADHandle")};
            // Identity indexes for the nine attribute columns.
            BlockAttributesColumnIndexes = new int[BlockAttributesColumnNames.Length];
            for (int i = 0; i < BlockAttributesColumnNames.Length; i++) { BlockAttributesColumnIndexes[i] = i; }
            BlockAttributesColumnParams = new int[BlockAttributesColumnNames.Length];
            for (int i = 0; i < BlockAttributesColumnNames.Length; i++) { BlockAttributesColumnParams[i] = 0; }
            // Only the attribute value column at 1 gets a nonzero Params entry, 1.
            BlockAttributesColumnParams[1] = 1;
            BlockAttributesColumnChecked = new bool[BlockAttributesColumnNames.Length];
            for (int i = 0; i < BlockAttributesColumnNames.Length; i++) { BlockAttributesColumnChecked[i] = true; }
            // Only the handle at 8 starts unchecked.
            BlockAttributesColumnChecked[8] = false;
            BlockAttributesColumnAlignment = new HorizontalAlignment[BlockAttributesColumnNames.Length];
            for (int i = 0; i < BlockAttributesColumnAlignment.Length; i++) { BlockAttributesColumnAlignment[i] = HorizontalAlignment.Right; }
            // Tag, value and MText value are left-aligned. The five flag columns and the handle
            // are centered, so no column keeps the Right default.
            BlockAttributesColumnAlignment[0] = HorizontalAlignment.Left;
            BlockAttributesColumnAlignment[1] = HorizontalAlignment.Left;
            BlockAttributesColumnAlignment[2] = HorizontalAlignment.Left;
            BlockAttributesColumnAlignment[3] = HorizontalAlignment.Center;
            BlockAttributesColumnAlignment[4] = HorizontalAlignment.Center;
            BlockAttributesColumnAlignment[5] = HorizontalAlignment.Center;
            BlockAttributesColumnAlignment[6] = HorizontalAlignment.Center;
            BlockAttributesColumnAlignment[7] = HorizontalAlignment.Center;
            BlockAttributesColumnAlignment[8] = HorizontalAlignment.Center;
        }
    }
}
