/*
 * Gives LayoutStyle value equality through IEquatable<LayoutStyle>. Equals runs a fixed sequence
 * of member comparisons and returns false at the first one that differs, or true after the last
 * one matches. Scalar settings are compared with the != operator. Each data-column member is
 * compared by calling Equals on this style's value and passing the other style's value. Because
 * the class is sealed, an argument of static type LayoutStyle can never be a derived type carrying
 * extra state, so the method never checks runtime types.
 */
namespace ObreRel.C3D.ProjectExplorer {

    public sealed partial class LayoutStyle : System.IEquatable<LayoutStyle> {


        /// <summary>Check every value for equality
        /// and return false if any comparison is not equal.
        /// Return true only if every value comparison is equal</summary>
        /// <param name="other">other</param>
        /// <returns>true if every value is equal</returns>
        public bool Equals(LayoutStyle other) {

            // Reject an argument that compares equal to null before any member of other is read,
            // so every later line can use other freely. Equals(null) therefore returns false
            // instead of throwing.
            if (other == null) { return false; }
            // From here each check ends the method with false at the first member that differs.
            // The order of these lines changes how much work is done and which later checks run,
            // but not which pair of styles counts as equal. Example: two styles that differ only
            // in GenericLabelNoName stop at the fourth member check and never reach the
            // data-column calls further down.
            if (this.GenericLabelBooleanYes != other.GenericLabelBooleanYes) { return false; }
            if (this.GenericLabelBooleanNo != other.GenericLabelBooleanNo) { return false; }
            // The members in this run use !=, so equality means whatever that operator defines for
            // each member's type. For a string member that is an ordinal, case-sensitive
            // comparison of contents, so two values differing only in letter case make the styles
            // unequal.
            if (this.GenericLabelNone != other.GenericLabelNone) { return false; }
            if (this.GenericLabelNoName != other.GenericLabelNoName) { return false; }
            if (this.GenericLabelHorizontal != other.GenericLabelHorizontal) { return false; }
            if (this.GenericLabelVertical != other.GenericLabelVertical) { return false; }
            // GenericLabelErrorNoProject sits among the other GenericLabel members and is handled
            // the same way. A member that does not appear anywhere in this method has no effect on
            // the result, however much two styles differ in it.
            if (this.GenericLabelErrorNoProject != other.GenericLabelErrorNoProject) { return false; }
            if (this.GenericLabelTotals != other.GenericLabelTotals) { return false; }
            if (this.GenericLabelErrorGettingValue != other.GenericLabelErrorGettingValue) { return false; }
            if (this.GenericLabelPropertyValueVaries != other.GenericLabelPropertyValueVaries) { return false; }
            if (this.GenericLabelAll != other.GenericLabelAll) { return false; }
            // The interval values and the default elevation that follow are compared exactly, with
            // no tolerance. If any of them is a floating-point type, values that differ only in
            // their last bit make the styles unequal. A NaN on both sides also makes them unequal,
            // because NaN != NaN is true.
            if (this.AlignmentIntervalTangent != other.AlignmentIntervalTangent) { return false; }
            if (this.AlignmentIntervalCurve != other.AlignmentIntervalCurve) { return false; }
            if (this.AlignmentIntervalSpiral != other.AlignmentIntervalSpiral) { return false; }
            if (this.ProfileIntervalCurve != other.ProfileIntervalCurve) { return false; }
            if (this.DefaultElevation != other.DefaultElevation) { return false; }
            // The decimal-place counts are compared exactly. Example: a style with
            // WorldDecimalPlaces 3 against one with 2 returns false here. None of the later checks
            // run, including the data-column Equals calls.
            if (this.WorldDecimalPlaces != other.WorldDecimalPlaces) { return false; }
            if (this.StationDecimalPlaces != other.StationDecimalPlaces) { return false; }
            if (this.BearingDecimalPlaces != other.BearingDecimalPlaces) { return false; }
            // ElevationDecimalPlaces and CantDecimalPlaces are separate members, so matching
            // elevation precision does not imply matching cant precision. Each pair must agree on
            // its own.
            if (this.ElevationDecimalPlaces != other.ElevationDecimalPlaces) { return false; }
            if (this.CantDecimalPlaces != other.CantDecimalPlaces) { return false; }
            // DescriptionPropertyTruncationLength sits between the decimal-place checks but is
            // handled the same way. Its position affects only when a mismatch is found, not
            // whether one is found.
            if (this.DescriptionPropertyTruncationLength != other.DescriptionPropertyTruncationLength) { return false; }
            // Area, volume, slope and speed decimal places finish this run. Example: equal
            // AreaDecimalPlaces but VolumeDecimalPlaces 2 against 4 still returns false on the
            // following check.
            if (this.AreaDecimalPlaces != other.AreaDecimalPlaces) { return false; }
            if (this.VolumeDecimalPlaces != other.VolumeDecimalPlaces) { return false; }
            if (this.SlopeDecimalPlaces != other.SlopeDecimalPlaces) { return false; }
            if (this.SpeedDecimalPlaces != other.SpeedDecimalPlaces) { return false; }
            // The format and type selectors from AlignmentStationFormat through CantGradientType
            // are compared with !=. For an enum member that compares the underlying numeric
            // values.
            if (this.AlignmentStationFormat != other.AlignmentStationFormat) { return false; }
            if (this.BearingDisplayType != other.BearingDisplayType) { return false; }
            if (this.AzimuthFormat != other.AzimuthFormat) { return false; }
            // SlopeType and SlopeDecimalPlaces are checked independently. Two styles with the same
            // number of slope decimals but a different SlopeType are unequal, and the reverse also
            // holds.
            if (this.SlopeType != other.SlopeType) { return false; }
            if (this.SpeedType != other.SpeedType) { return false; }
            if (this.LatLongFormat != other.LatLongFormat) { return false; }
            if (this.CalculatedStationsFilterType != other.CalculatedStationsFilterType) { return false; }
            if (this.CantGradientType != other.CantGradientType) { return false; }
            // IsStationsListByAlignmentType and CantGradientDecimalPlaces follow the selector run.
            // As with every scalar check, a mismatch ends the method with false right here.
            if (this.IsStationsListByAlignmentType != other.IsStationsListByAlignmentType) { return false; }
            if (this.CantGradientDecimalPlaces != other.CantGradientDecimalPlaces) { return false; }
            // The three Show members are compared one by one. Two styles that agree on
            // ShowAlignmentTangentPoints and ShowProfileTangentPoints but differ in
            // ShowProfileHighLowPoints still return false on that third check.
            if (this.ShowAlignmentTangentPoints != other.ShowAlignmentTangentPoints) { return false; }
            if (this.ShowProfileTangentPoints != other.ShowProfileTangentPoints) { return false; }
            if (this.ShowProfileHighLowPoints != other.ShowProfileHighLowPoints) { return false; }
            // The Use…Interval members are compared independently of the interval values checked
            // earlier. Equal AlignmentIntervalCurve with different UseAlignmentCurveInterval
            // returns false. Equal UseAlignmentCurveInterval with different AlignmentIntervalCurve
            // returned false earlier.
            if (this.UseAlignmentLineInterval != other.UseAlignmentLineInterval) { return false; }
            if (this.UseAlignmentCurveInterval != other.UseAlignmentCurveInterval) { return false; }
            if (this.UseAlignmentSpiralInterval != other.UseAlignmentSpiralInterval) { return false; }
            if (this.UseProfileCurveInterval != other.UseProfileCurveInterval) { return false; }
            // UseAlignmentIntervalLock is compared like the other Use members. No check is skipped
            // or relaxed because of its value, so the interval members above count even when it
            // matches.
            if (this.UseAlignmentIntervalLock != other.UseAlignmentIntervalLock) { return false; }
            // Twelve AlignmentTangentPointLabel members follow, from Generic through
            // SpiralRevSpiral. Each is its own check, so the run can stop at any one of them.
            if (this.AlignmentTangentPointLabelGeneric != other.AlignmentTangentPointLabelGeneric) { return false; }
            if (this.AlignmentTangentPointLabelTanTan != other.AlignmentTangentPointLabelTanTan) { return false; }
            if (this.AlignmentTangentPointLabelTanCurve != other.AlignmentTangentPointLabelTanCurve) { return false; }
            if (this.AlignmentTangentPointLabelCurveTan != other.AlignmentTangentPointLabelCurveTan) { return false; }
            if (this.AlignmentTangentPointLabelCurveCompCurve != other.AlignmentTangentPointLabelCurveCompCurve) { return false; }
            if (this.AlignmentTangentPointLabelCurveRevCurve != other.AlignmentTangentPointLabelCurveRevCurve) { return false; }
            // The spiral-related tangent-point labels are compared after the curve-related ones.
            // Changing the order of these lines would not change any result, only where a
            // difference is first found.
            if (this.AlignmentTangentPointLabelTanSpiral != other.AlignmentTangentPointLabelTanSpiral) { return false; }
            if (this.AlignmentTangentPointLabelSpiralTan != other.AlignmentTangentPointLabelSpiralTan) { return false; }
            if (this.AlignmentTangentPointLabelCurveSpiral != other.AlignmentTangentPointLabelCurveSpiral) { return false; }
            if (this.AlignmentTangentPointLabelSpiralCurve != other.AlignmentTangentPointLabelSpiralCurve) { return false; }
            if (this.AlignmentTangentPointLabelSpiralCompSpiral != other.AlignmentTangentPointLabelSpiralCompSpiral) { return false; }
            if (this.AlignmentTangentPointLabelSpiralRevSpiral != other.AlignmentTangentPointLabelSpiralRevSpiral) { return false; }
            // AlignmentStartPointLabel, AlignmentEndPointLabel, AlignmentPIPointLabel,
            // AlignmentCPIPointLabel and AlignmentSPIPointLabel are five separate checks. A
            // difference in any one of them makes the styles unequal.
            if (this.AlignmentStartPointLabel != other.AlignmentStartPointLabel) { return false; }
            if (this.AlignmentEndPointLabel != other.AlignmentEndPointLabel) { return false; }
            if (this.AlignmentPIPointLabel != other.AlignmentPIPointLabel) { return false; }
            if (this.AlignmentCPIPointLabel != other.AlignmentCPIPointLabel) { return false; }
            if (this.AlignmentSPIPointLabel != other.AlignmentSPIPointLabel) { return false; }
            // Six ProfileTangentPointLabel members follow, from Generic through CurveRevCurve.
            // This run has no spiral entries, so it is half the length of the alignment run above.
            if (this.ProfileTangentPointLabelGeneric != other.ProfileTangentPointLabelGeneric) { return false; }
            if (this.ProfileTangentPointLabelTanTan != other.ProfileTangentPointLabelTanTan) { return false; }
            if (this.ProfileTangentPointLabelTanCurve != other.ProfileTangentPointLabelTanCurve) { return false; }
            if (this.ProfileTangentPointLabelCurveTan != other.ProfileTangentPointLabelCurveTan) { return false; }
            if (this.ProfileTangentPointLabelCurveCompCurve != other.ProfileTangentPointLabelCurveCompCurve) { return false; }
            if (this.ProfileTangentPointLabelCurveRevCurve != other.ProfileTangentPointLabelCurveRevCurve) { return false; }
            // The profile start, end, crest and sag labels are four more != checks. A mismatch in
            // ProfileSagPointLabel alone is enough to return false.
            if (this.ProfileStartPointLabel != other.ProfileStartPointLabel) { return false; }
            if (this.ProfileEndPointLabel != other.ProfileEndPointLabel) { return false; }
            if (this.ProfileCrestPointLabel != other.ProfileCrestPointLabel) { return false; }
            if (this.ProfileSagPointLabel != other.ProfileSagPointLabel) { return false; }
            // The alignment and profile infinity-radius labels are separate members. Two styles
            // must agree on both, even when the two values are the same within each style.
            if (this.AlignmentInfinityRadiusLabel != other.AlignmentInfinityRadiusLabel) { return false; }
            if (this.ProfileInfinityRadiusLabel != other.ProfileInfinityRadiusLabel) { return false; }
            // Nineteen AlignmentEntityType members are compared, from Arc through
            // SpiralSpiralCurveSpiralSpiral. A mismatch in any one ends the method.
            if (this.AlignmentEntityTypeArc != other.AlignmentEntityTypeArc) { return false; }
            if (this.AlignmentEntityTypeCurveCurveReverseCurve != other.AlignmentEntityTypeCurveCurveReverseCurve) { return false; }
            if (this.AlignmentEntityTypeCurveLineCurve != other.AlignmentEntityTypeCurveLineCurve) { return false; }
            if (this.AlignmentEntityTypeCurveReverseCurve != other.AlignmentEntityTypeCurveReverseCurve) { return false; }
            if (this.AlignmentEntityTypeCurveSpiral != other.AlignmentEntityTypeCurveSpiral) { return false; }
            if (this.AlignmentEntityTypeCurveSpiralSpiral != other.AlignmentEntityTypeCurveSpiralSpiral) { return false; }
            if (this.AlignmentEntityTypeLine != other.AlignmentEntityTypeLine) { return false; }
            if (this.AlignmentEntityTypeLineSpiral != other.AlignmentEntityTypeLineSpiral) { return false; }
            // AlignmentEntityTypeMultipleSegments is one member among the entity types. It is
            // checked only if every entity-type member listed before it matched.
            if (this.AlignmentEntityTypeMultipleSegments != other.AlignmentEntityTypeMultipleSegments) { return false; }
            if (this.AlignmentEntityTypeSpiral != other.AlignmentEntityTypeSpiral) { return false; }
            if (this.AlignmentEntityTypeSpiralCurve != other.AlignmentEntityTypeSpiralCurve) { return false; }
            if (this.AlignmentEntityTypeSpiralCurveSpiral != other.AlignmentEntityTypeSpiralCurveSpiral) { return false; }
            if (this.AlignmentEntityTypeSpiralCurveSpiralCurveSpiral != other.AlignmentEntityTypeSpiralCurveSpiralCurveSpiral) { return false; }
            if (this.AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral != other.AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral) { return false; }
            if (this.AlignmentEntityTypeSpiralLine != other.AlignmentEntityTypeSpiralLine) { return false; }
            if (this.AlignmentEntityTypeSpiralLineSpiral != other.AlignmentEntityTypeSpiralLineSpiral) { return false; }
            if (this.AlignmentEntityTypeSpiralSpiral != other.AlignmentEntityTypeSpiralSpiral) { return false; }
            if (this.AlignmentEntityTypeSpiralSpiralCurve != other.AlignmentEntityTypeSpiralSpiralCurve) { return false; }
            if (this.AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral != other.AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral) { return false; }
            // The three AlignmentSubEntityType members for arc, line and spiral are compared next,
            // separately from the entity-type run above.
            if (this.AlignmentSubEntityTypeArc != other.AlignmentSubEntityTypeArc) { return false; }
            if (this.AlignmentSubEntityTypeLine != other.AlignmentSubEntityTypeLine) { return false; }
            if (this.AlignmentSubEntityTypeSpiral != other.AlignmentSubEntityTypeSpiral) { return false; }
            // The In and Out members of AlignmentSpiralCurveType, then of
            // AlignmentSuperelevationTransitionRegion, are each compared as a pair of separate
            // checks. Matching In values do not excuse a differing Out value.
            if (this.AlignmentSpiralCurveTypeInCurve != other.AlignmentSpiralCurveTypeInCurve) { return false; }
            if (this.AlignmentSpiralCurveTypeOutCurve != other.AlignmentSpiralCurveTypeOutCurve) { return false; }
            if (this.AlignmentSuperelevationTransitionRegionIn != other.AlignmentSuperelevationTransitionRegionIn) { return false; }
            if (this.AlignmentSuperelevationTransitionRegionOut != other.AlignmentSuperelevationTransitionRegionOut) { return false; }
            // Twenty-one SuperelevationStationType members follow. The Begin and End forms of each
            // station kind are distinct members and are compared separately.
            if (this.SuperelevationStationTypeBeginAlignment != other.SuperelevationStationTypeBeginAlignment) { return false; }
            if (this.SuperelevationStationTypeBeginFullCant != other.SuperelevationStationTypeBeginFullCant) { return false; }
            if (this.SuperelevationStationTypeBeginFullSuper != other.SuperelevationStationTypeBeginFullSuper) { return false; }
            if (this.SuperelevationStationTypeBeginLevelRail != other.SuperelevationStationTypeBeginLevelRail) { return false; }
            if (this.SuperelevationStationTypeBeginNormalCrown != other.SuperelevationStationTypeBeginNormalCrown) { return false; }
            if (this.SuperelevationStationTypeBeginNormalShoulder != other.SuperelevationStationTypeBeginNormalShoulder) { return false; }
            if (this.SuperelevationStationTypeBeginShoulderRollover != other.SuperelevationStationTypeBeginShoulderRollover) { return false; }
            if (this.SuperelevationStationTypeEndAlignment != other.SuperelevationStationTypeEndAlignment) { return false; }
            if (this.SuperelevationStationTypeEndFullCant != other.SuperelevationStationTypeEndFullCant) { return false; }
            if (this.SuperelevationStationTypeEndFullSuper != other.SuperelevationStationTypeEndFullSuper) { return false; }
            if (this.SuperelevationStationTypeEndLevelRail != other.SuperelevationStationTypeEndLevelRail) { return false; }
            if (this.SuperelevationStationTypeEndNormalCrown != other.SuperelevationStationTypeEndNormalCrown) { return false; }
            if (this.SuperelevationStationTypeEndNormalShoulder != other.SuperelevationStationTypeEndNormalShoulder) { return false; }
            if (this.SuperelevationStationTypeEndShoulderRollover != other.SuperelevationStationTypeEndShoulderRollover) { return false; }
            // LevelCrown, LowShoulderMatch, Manual, ReverseCrown and ShoulderBreakOver have no
            // Begin or End pair. Each is a single check.
            if (this.SuperelevationStationTypeLevelCrown != other.SuperelevationStationTypeLevelCrown) { return false; }
            if (this.SuperelevationStationTypeLowShoulderMatch != other.SuperelevationStationTypeLowShoulderMatch) { return false; }
            if (this.SuperelevationStationTypeManual != other.SuperelevationStationTypeManual) { return false; }
            if (this.SuperelevationStationTypeReverseCrown != other.SuperelevationStationTypeReverseCrown) { return false; }
            if (this.SuperelevationStationTypeShoulderBreakOver != other.SuperelevationStationTypeShoulderBreakOver) { return false; }
            // The BeginCantCurve and EndCantCurve members come after the rest of the
            // SuperelevationStationType run. Their position affects only when a difference is
            // found.
            if (this.SuperelevationStationTypeBeginCantCurve != other.SuperelevationStationTypeBeginCantCurve) { return false; }
            if (this.SuperelevationStationTypeEndCantCurve != other.SuperelevationStationTypeEndCantCurve) { return false; }
            // The constraint members start here. The underscore is part of each member name, and
            // every one of them is still a plain != check.
            if (this.AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3 != other.AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3) { return false; }
            // Ten AlignmentArcConstraint members follow, from BestFitArc through ThreePoints. Each
            // must match for the method to continue.
            if (this.AlignmentArcConstraint_BestFitArc != other.AlignmentArcConstraint_BestFitArc) { return false; }
            if (this.AlignmentArcConstraint_CenterPassThroughPoint != other.AlignmentArcConstraint_CenterPassThroughPoint) { return false; }
            if (this.AlignmentArcConstraint_CenterRadius != other.AlignmentArcConstraint_CenterRadius) { return false; }
            if (this.AlignmentArcConstraint_PassThrough != other.AlignmentArcConstraint_PassThrough) { return false; }
            if (this.AlignmentArcConstraint_PassThroughDirection != other.AlignmentArcConstraint_PassThroughDirection) { return false; }
            if (this.AlignmentArcConstraint_PassThroughHoldEnd != other.AlignmentArcConstraint_PassThroughHoldEnd) { return false; }
            if (this.AlignmentArcConstraint_PassThroughRadius != other.AlignmentArcConstraint_PassThroughRadius) { return false; }
            if (this.AlignmentArcConstraint_Radius != other.AlignmentArcConstraint_Radius) { return false; }
            if (this.AlignmentArcConstraint_RadiusAndLength != other.AlignmentArcConstraint_RadiusAndLength) { return false; }
            if (this.AlignmentArcConstraint_ThreePoints != other.AlignmentArcConstraint_ThreePoints) { return false; }
            // The single AlignmentCTCConstraint member and the two AlignmentCRCConstraint members,
            // Radius1 and Radius2, are compared next.
            if (this.AlignmentCTCConstraint_RadiusRadiusLength != other.AlignmentCTCConstraint_RadiusRadiusLength) { return false; }
            if (this.AlignmentCRCConstraint_Radius1 != other.AlignmentCRCConstraint_Radius1) { return false; }
            if (this.AlignmentCRCConstraint_Radius2 != other.AlignmentCRCConstraint_Radius2) { return false; }
            // Five AlignmentLineConstraint members follow, including NoConstraint. That member is
            // compared like any other, not treated as a default to skip.
            if (this.AlignmentLineConstraint_BestFit != other.AlignmentLineConstraint_BestFit) { return false; }
            if (this.AlignmentLineConstraint_Length != other.AlignmentLineConstraint_Length) { return false; }
            if (this.AlignmentLineConstraint_NoConstraint != other.AlignmentLineConstraint_NoConstraint) { return false; }
            if (this.AlignmentLineConstraint_ThroughPoint != other.AlignmentLineConstraint_ThroughPoint) { return false; }
            if (this.AlignmentLineConstraint_TwoPoints != other.AlignmentLineConstraint_TwoPoints) { return false; }
            // The three AlignmentMultipleSegmentsConstraint members and the two
            // AlignmentSpiralConstraint members are compared in the order listed.
            if (this.AlignmentMultipleSegmentsConstraint_KeyPoints != other.AlignmentMultipleSegmentsConstraint_KeyPoints) { return false; }
            if (this.AlignmentMultipleSegmentsConstraint_RadiiAndLengths != other.AlignmentMultipleSegmentsConstraint_RadiiAndLengths) { return false; }
            if (this.AlignmentMultipleSegmentsConstraint_RatiosAndLengths != other.AlignmentMultipleSegmentsConstraint_RatiosAndLengths) { return false; }
            if (this.AlignmentSpiralConstraint_StartPtAndDirRadiusLength != other.AlignmentSpiralConstraint_StartPtAndDirRadiusLength) { return false; }
            if (this.AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength != other.AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength) { return false; }
            // Thirteen AlignmentSCSConstraint members follow, ending with SpiralNoParameter. A
            // mismatch in any one returns false before the SCSCS run is reached.
            if (this.AlignmentSCSConstraint_SpInAValSpOutAVal != other.AlignmentSCSConstraint_SpInAValSpOutAVal) { return false; }
            if (this.AlignmentSCSConstraint_SpInLenSpOutLen != other.AlignmentSCSConstraint_SpInLenSpOutLen) { return false; }
            if (this.AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal != other.AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal) { return false; }
            if (this.AlignmentSCSConstraint_SpiralAVal != other.AlignmentSCSConstraint_SpiralAVal) { return false; }
            if (this.AlignmentSCSConstraint_SpiralAValRadius != other.AlignmentSCSConstraint_SpiralAValRadius) { return false; }
            if (this.AlignmentSCSConstraint_SpiralAValRadiusArcLen != other.AlignmentSCSConstraint_SpiralAValRadiusArcLen) { return false; }
            if (this.AlignmentSCSConstraint_SpiralAValRadiusPassPt != other.AlignmentSCSConstraint_SpiralAValRadiusPassPt) { return false; }
            if (this.AlignmentSCSConstraint_SpiralInRadiusSpiralOut != other.AlignmentSCSConstraint_SpiralInRadiusSpiralOut) { return false; }
            if (this.AlignmentSCSConstraint_SpiralLength != other.AlignmentSCSConstraint_SpiralLength) { return false; }
            if (this.AlignmentSCSConstraint_SpiralLenRadius != other.AlignmentSCSConstraint_SpiralLenRadius) { return false; }
            if (this.AlignmentSCSConstraint_SpiralLenRadiusArcLen != other.AlignmentSCSConstraint_SpiralLenRadiusArcLen) { return false; }
            if (this.AlignmentSCSConstraint_SpiralLenRadiusPassPt != other.AlignmentSCSConstraint_SpiralLenRadiusPassPt) { return false; }
            if (this.AlignmentSCSConstraint_SpiralNoParameter != other.AlignmentSCSConstraint_SpiralNoParameter) { return false; }
            // Twenty AlignmentSCSCSConstraint members follow: ten beginning SpAVal, then ten
            // beginning SpLen. Each is compared on its own.
            if (this.AlignmentSCSCSConstraint_SpAValAndArc1Angle != other.AlignmentSCSCSConstraint_SpAValAndArc1Angle) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndArc1Length != other.AlignmentSCSCSConstraint_SpAValAndArc1Length) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndArc1PassPt != other.AlignmentSCSCSConstraint_SpAValAndArc1PassPt) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndArc2Angle != other.AlignmentSCSCSConstraint_SpAValAndArc2Angle) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndArc2Length != other.AlignmentSCSCSConstraint_SpAValAndArc2Length) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndArc2PassPt != other.AlignmentSCSCSConstraint_SpAValAndArc2PassPt) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndEndPoint != other.AlignmentSCSCSConstraint_SpAValAndEndPoint) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndStartPoint != other.AlignmentSCSCSConstraint_SpAValAndStartPoint) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndTanLenIn != other.AlignmentSCSCSConstraint_SpAValAndTanLenIn) { return false; }
            if (this.AlignmentSCSCSConstraint_SpAValAndTanLenOut != other.AlignmentSCSCSConstraint_SpAValAndTanLenOut) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndArc1Angle != other.AlignmentSCSCSConstraint_SpLenAndArc1Angle) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndArc1Length != other.AlignmentSCSCSConstraint_SpLenAndArc1Length) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndArc1PassPt != other.AlignmentSCSCSConstraint_SpLenAndArc1PassPt) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndArc2Angle != other.AlignmentSCSCSConstraint_SpLenAndArc2Angle) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndArc2Length != other.AlignmentSCSCSConstraint_SpLenAndArc2Length) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndArc2PassPt != other.AlignmentSCSCSConstraint_SpLenAndArc2PassPt) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndEndPoint != other.AlignmentSCSCSConstraint_SpLenAndEndPoint) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndStartPoint != other.AlignmentSCSCSConstraint_SpLenAndStartPoint) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndTanLenIn != other.AlignmentSCSCSConstraint_SpLenAndTanLenIn) { return false; }
            if (this.AlignmentSCSCSConstraint_SpLenAndTanLenOut != other.AlignmentSCSCSConstraint_SpLenAndTanLenOut) { return false; }
            // Sixteen AlignmentSCSSCSConstraint members follow, again grouped as SpAVal entries
            // and then SpLen entries.
            if (this.AlignmentSCSSCSConstraint_SpAValAndArc1Angle != other.AlignmentSCSSCSConstraint_SpAValAndArc1Angle) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpAValAndArc1Length != other.AlignmentSCSSCSConstraint_SpAValAndArc1Length) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpAValAndArc1PassPt != other.AlignmentSCSSCSConstraint_SpAValAndArc1PassPt) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpAValAndArc2Angle != other.AlignmentSCSSCSConstraint_SpAValAndArc2Angle) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpAValAndArc2Length != other.AlignmentSCSSCSConstraint_SpAValAndArc2Length) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpAValAndArc2PassPt != other.AlignmentSCSSCSConstraint_SpAValAndArc2PassPt) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpAValAndEndPoint != other.AlignmentSCSSCSConstraint_SpAValAndEndPoint) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpAValAndStartPoint != other.AlignmentSCSSCSConstraint_SpAValAndStartPoint) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpLenAndArc1Angle != other.AlignmentSCSSCSConstraint_SpLenAndArc1Angle) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpLenAndArc1Length != other.AlignmentSCSSCSConstraint_SpLenAndArc1Length) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpLenAndArc1PassPt != other.AlignmentSCSSCSConstraint_SpLenAndArc1PassPt) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpLenAndArc2Angle != other.AlignmentSCSSCSConstraint_SpLenAndArc2Angle) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpLenAndArc2Length != other.AlignmentSCSSCSConstraint_SpLenAndArc2Length) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpLenAndArc2PassPt != other.AlignmentSCSSCSConstraint_SpLenAndArc2PassPt) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpLenAndEndPoint != other.AlignmentSCSSCSConstraint_SpLenAndEndPoint) { return false; }
            if (this.AlignmentSCSSCSConstraint_SpLenAndStartPoint != other.AlignmentSCSSCSConstraint_SpLenAndStartPoint) { return false; }
            // Seven AlignmentSTSConstraint members follow, ending with TangentLength.
            if (this.AlignmentSTSConstraint_Spiral1AValSpiral2AVal != other.AlignmentSTSConstraint_Spiral1AValSpiral2AVal) { return false; }
            if (this.AlignmentSTSConstraint_Spiral1LengthSpiral2Length != other.AlignmentSTSConstraint_Spiral1LengthSpiral2Length) { return false; }
            if (this.AlignmentSTSConstraint_SpiralAValTangentLength != other.AlignmentSTSConstraint_SpiralAValTangentLength) { return false; }
            if (this.AlignmentSTSConstraint_SpiralAValTangentPassPt != other.AlignmentSTSConstraint_SpiralAValTangentPassPt) { return false; }
            if (this.AlignmentSTSConstraint_SpiralLengthTangentLength != other.AlignmentSTSConstraint_SpiralLengthTangentLength) { return false; }
            if (this.AlignmentSTSConstraint_SpiralLengthTangentPassPt != other.AlignmentSTSConstraint_SpiralLengthTangentPassPt) { return false; }
            if (this.AlignmentSTSConstraint_TangentLength != other.AlignmentSTSConstraint_TangentLength) { return false; }
            // Four AlignmentSSCSSConstraint members follow. Their names carry a k after the
            // underscore, and they are compared exactly as named.
            if (this.AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2 != other.AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2) { return false; }
            if (this.AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt != other.AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt) { return false; }
            if (this.AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2 != other.AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2) { return false; }
            if (this.AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt != other.AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt) { return false; }
            // The three AlignmentCantPivotType members, LeftRail, RightRail and Centerline, are
            // separate checks.
            if (this.AlignmentCantPivotType_LeftRail != other.AlignmentCantPivotType_LeftRail) { return false; }
            if (this.AlignmentCantPivotType_RightRail != other.AlignmentCantPivotType_RightRail) { return false; }
            if (this.AlignmentCantPivotType_Centerline != other.AlignmentCantPivotType_Centerline) { return false; }
            // Fifteen AlignmentSpiralType members are compared, first the plain kinds and then the
            // Offset kinds.
            if (this.AlignmentSpiralTypeClothoid != other.AlignmentSpiralTypeClothoid) { return false; }
            if (this.AlignmentSpiralTypeSineHalfWave != other.AlignmentSpiralTypeSineHalfWave) { return false; }
            if (this.AlignmentSpiralTypeJapaneseCubic != other.AlignmentSpiralTypeJapaneseCubic) { return false; }
            if (this.AlignmentSpiralTypeBloss != other.AlignmentSpiralTypeBloss) { return false; }
            if (this.AlignmentSpiralTypeCubicParabola != other.AlignmentSpiralTypeCubicParabola) { return false; }
            if (this.AlignmentSpiralTypeSinusoidal != other.AlignmentSpiralTypeSinusoidal) { return false; }
            if (this.AlignmentSpiralTypeBiQuadratic != other.AlignmentSpiralTypeBiQuadratic) { return false; }
            if (this.AlignmentSpiralTypeOffsetClothoid != other.AlignmentSpiralTypeOffsetClothoid) { return false; }
            if (this.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent != other.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent) { return false; }
            if (this.AlignmentSpiralTypeOffsetJapaneseCubic != other.AlignmentSpiralTypeOffsetJapaneseCubic) { return false; }
            if (this.AlignmentSpiralTypeOffsetBloss != other.AlignmentSpiralTypeOffsetBloss) { return false; }
            if (this.AlignmentSpiralTypeOffsetCubicParabola != other.AlignmentSpiralTypeOffsetCubicParabola) { return false; }
            if (this.AlignmentSpiralTypeOffsetSinusoidal != other.AlignmentSpiralTypeOffsetSinusoidal) { return false; }
            if (this.AlignmentSpiralTypeOffsetBiQuadratic != other.AlignmentSpiralTypeOffsetBiQuadratic) { return false; }
            // AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent and this member ending in 2 are
            // distinct members. Each has its own check.
            if (this.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2 != other.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2) { return false; }
            // AlignmentSpiralTypeOffsetInvalidSpiralType is compared like the other spiral types.
            // Two styles must agree on it too.
            if (this.AlignmentSpiralTypeOffsetInvalidSpiralType != other.AlignmentSpiralTypeOffsetInvalidSpiralType) { return false; }
            // The four AlignmentEntityConstraint members and the four ProfileEntityConstraint
            // members are kept apart. An alignment value never stands in for the matching profile
            // value.
            if (this.AlignmentEntityConstraintFixed != other.AlignmentEntityConstraintFixed) { return false; }
            if (this.AlignmentEntityConstraintFloatOnNext != other.AlignmentEntityConstraintFloatOnNext) { return false; }
            if (this.AlignmentEntityConstraintFloatOnPrev != other.AlignmentEntityConstraintFloatOnPrev) { return false; }
            if (this.AlignmentEntityConstraintFree != other.AlignmentEntityConstraintFree) { return false; }
            if (this.ProfileEntityConstraintFixed != other.ProfileEntityConstraintFixed) { return false; }
            if (this.ProfileEntityConstraintFloatOnNext != other.ProfileEntityConstraintFloatOnNext) { return false; }
            if (this.ProfileEntityConstraintFloatOnPrev != other.ProfileEntityConstraintFloatOnPrev) { return false; }
            if (this.ProfileEntityConstraintFree != other.ProfileEntityConstraintFree) { return false; }
            // ProfileCurveTypeCrest and ProfileCurveTypeSag are separate checks from the
            // ProfileCrestPointLabel and ProfileSagPointLabel members compared earlier.
            if (this.ProfileCurveTypeCrest != other.ProfileCurveTypeCrest) { return false; }
            if (this.ProfileCurveTypeSag != other.ProfileCurveTypeSag) { return false; }
            // Nineteen ProfileEntityVerticalConstraint members follow, from BestFit through
            // TwoPassPointsAndParameter. A mismatch in any one of them returns false.
            if (this.ProfileEntityVerticalConstraintBestFit != other.ProfileEntityVerticalConstraintBestFit) { return false; }
            if (this.ProfileEntityVerticalConstraintCurveLength != other.ProfileEntityVerticalConstraintCurveLength) { return false; }
            if (this.ProfileEntityVerticalConstraintHighLowPoints != other.ProfileEntityVerticalConstraintHighLowPoints) { return false; }
            if (this.ProfileEntityVerticalConstraintKValue != other.ProfileEntityVerticalConstraintKValue) { return false; }
            if (this.ProfileEntityVerticalConstraintNextSubEntEndAndPassPt != other.ProfileEntityVerticalConstraintNextSubEntEndAndPassPt) { return false; }
            if (this.ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter != other.ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter) { return false; }
            if (this.ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade != other.ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade) { return false; }
            if (this.ProfileEntityVerticalConstraintNoConstraints != other.ProfileEntityVerticalConstraintNoConstraints) { return false; }
            if (this.ProfileEntityVerticalConstraintPassThroughPt != other.ProfileEntityVerticalConstraintPassThroughPt) { return false; }
            // PassThroughPt, PassThroughPt1, PassThroughPt1AndPt2 and PassThroughPt2 are four
            // independent members. Agreement on one says nothing about the others.
            if (this.ProfileEntityVerticalConstraintPassThroughPt1 != other.ProfileEntityVerticalConstraintPassThroughPt1) { return false; }
            if (this.ProfileEntityVerticalConstraintPassThroughPt1AndPt2 != other.ProfileEntityVerticalConstraintPassThroughPt1AndPt2) { return false; }
            if (this.ProfileEntityVerticalConstraintPassThroughPt2 != other.ProfileEntityVerticalConstraintPassThroughPt2) { return false; }
            if (this.ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt != other.ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt) { return false; }
            if (this.ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter != other.ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter) { return false; }
            if (this.ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade != other.ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade) { return false; }
            if (this.ProfileEntityVerticalConstraintRadius != other.ProfileEntityVerticalConstraintRadius) { return false; }
            if (this.ProfileEntityVerticalConstraintThreePassPoints != other.ProfileEntityVerticalConstraintThreePassPoints) { return false; }
            if (this.ProfileEntityVerticalConstraintTwoPassPointsAndGrade != other.ProfileEntityVerticalConstraintTwoPassPointsAndGrade) { return false; }
            if (this.ProfileEntityVerticalConstraintTwoPassPointsAndParameter != other.ProfileEntityVerticalConstraintTwoPassPointsAndParameter) { return false; }
            // The four ProfileEntityType members end the scalar run. Only a pair of styles that
            // matched on every member above reaches the data-column checks.
            if (this.ProfileEntityTypeCircular != other.ProfileEntityTypeCircular) { return false; }
            if (this.ProfileEntityTypeParabolaAsymmetric != other.ProfileEntityTypeParabolaAsymmetric) { return false; }
            if (this.ProfileEntityTypeParabolaSymmetric != other.ProfileEntityTypeParabolaSymmetric) { return false; }
            if (this.ProfileEntityTypeTangent != other.ProfileEntityTypeTangent) { return false; }
            // From here, data-column members are compared by calling Equals on this style's member
            // with the other style's member as the argument. This style's member must be non-null,
            // because the call is made on it. The other style's member is handed to that type's
            // Equals, which decides the outcome, including when it is null. If that type is a
            // class that does not override Equals, two separately built column sets with identical
            // contents compare unequal.
            if (!this.AlignmentDataColumns.Equals(other.AlignmentDataColumns)) { return false; }
            if (!this.AlignmentStationDataColumns.Equals(other.AlignmentStationDataColumns)) { return false; }
            // The centerline, offset, curb return, utility and rail station column sets are each
            // compared in full. They are not folded into AlignmentStationDataColumns checked just
            // before them.
            if (!this.AlignmentStationDataColumnsCenterline.Equals(other.AlignmentStationDataColumnsCenterline)) { return false; }
            if (!this.AlignmentStationDataColumnsOffset.Equals(other.AlignmentStationDataColumnsOffset)) { return false; }
            if (!this.AlignmentStationDataColumnsCurbReturn.Equals(other.AlignmentStationDataColumnsCurbReturn)) { return false; }
            if (!this.AlignmentStationDataColumnsUtility.Equals(other.AlignmentStationDataColumnsUtility)) { return false; }
            if (!this.AlignmentStationDataColumnsRail.Equals(other.AlignmentStationDataColumnsRail)) { return false; }
            // The entity, PI, profile entity, PVI, superelevation station and cant-curve column
            // sets follow. Each uses the Equals call pattern and its non-null requirement on this
            // style's side.
            if (!this.AlignmentEntityDataColumns.Equals(other.AlignmentEntityDataColumns)) { return false; }
            if (!this.AlignmentPiDataColumns.Equals(other.AlignmentPiDataColumns)) { return false; }
            if (!this.ProfileEntityDataColumns.Equals(other.ProfileEntityDataColumns)) { return false; }
            if (!this.ProfilePviDataColumns.Equals(other.ProfilePviDataColumns)) { return false; }
            if (!this.SuperelevationStationDataColumns.Equals(other.SuperelevationStationDataColumns)) { return false; }
            if (!this.CantCurveDataColumns.Equals(other.CantCurveDataColumns)) { return false; }
            // The assembly and subassembly column sets, including their parameter and
            // corridor-reference sets, are compared next, seven calls in all.
            if (!this.AssemblyDataColumns.Equals(other.AssemblyDataColumns)) { return false; }
            if (!this.SubassemblyDataColumns.Equals(other.SubassemblyDataColumns)) { return false; }
            if (!this.SubassemblyParameterDataColumns.Equals(other.SubassemblyParameterDataColumns)) { return false; }
            if (!this.AssemblyCorridorReferenceDataColumns.Equals(other.AssemblyCorridorReferenceDataColumns)) { return false; }
            if (!this.BaseSubassemblyDataColumns.Equals(other.BaseSubassemblyDataColumns)) { return false; }
            if (!this.BaseSubassemblyParameterDataColumns.Equals(other.BaseSubassemblyParameterDataColumns)) { return false; }
            if (!this.BaseSubassemblyCorridorReferenceDataColumns.Equals(other.BaseSubassemblyCorridorReferenceDataColumns)) { return false; }
            // The corridor, region, line and point column sets are four separate Equals calls.
            if (!this.CorridorDataColumns.Equals(other.CorridorDataColumns)) { return false; }
            if (!this.CorridorRegionDataColumns.Equals(other.CorridorRegionDataColumns)) { return false; }
            if (!this.CorridorLineDataColumns.Equals(other.CorridorLineDataColumns)) { return false; }
            if (!this.CorridorPointDataColumns.Equals(other.CorridorPointDataColumns)) { return false; }
            // The surface, triangle and cell column sets follow. A difference found by any one
            // call returns false.
            if (!this.SurfaceDataColumns.Equals(other.SurfaceDataColumns)) { return false; }
            if (!this.SurfaceTriangleDataColumns.Equals(other.SurfaceTriangleDataColumns)) { return false; }
            if (!this.SurfaceCellDataColumns.Equals(other.SurfaceCellDataColumns)) { return false; }
            // The point group and COGO point column sets, then the feature-line and feature-line
            // point sets, are compared in that order.
            if (!this.PointGroupDataColumns.Equals(other.PointGroupDataColumns)) { return false; }
            if (!this.CogoPointDataColumns.Equals(other.CogoPointDataColumns)) { return false; }
            if (!this.SiteFeatureLineDataColumns.Equals(other.SiteFeatureLineDataColumns)) { return false; }
            if (!this.SiteFeatureLinePointDataColumns.Equals(other.SiteFeatureLinePointDataColumns)) { return false; }
            // The parcel and parcel segment column sets, then the three catchment column sets,
            // follow the same Equals pattern.
            if (!this.ParcelDataColumns.Equals(other.ParcelDataColumns)) { return false; }
            if (!this.ParcelSegmentDataColumns.Equals(other.ParcelSegmentDataColumns)) { return false; }
            if (!this.CatchmentDataColumns.Equals(other.CatchmentDataColumns)) { return false; }
            if (!this.CatchmentFlowSegmentDataColumns.Equals(other.CatchmentFlowSegmentDataColumns)) { return false; }
            if (!this.CatchmentBoundaryDataColumns.Equals(other.CatchmentBoundaryDataColumns)) { return false; }
            // The pipe network, gravity pipe, structure and gravity pipe run column sets are
            // compared with Equals.
            if (!this.PipeNetworkDataColumns.Equals(other.PipeNetworkDataColumns)) { return false; }
            if (!this.GravityPipeDataColumns.Equals(other.GravityPipeDataColumns)) { return false; }
            if (!this.StructureDataColumns.Equals(other.StructureDataColumns)) { return false; }
            if (!this.GravityPipeRunDataColumns.Equals(other.GravityPipeRunDataColumns)) { return false; }
            // PipeNetworkRunInterval sits among the column checks but uses !=. No method is called
            // on this style's value here, so this line adds no non-null requirement.
            if (this.PipeNetworkRunInterval != other.PipeNetworkRunInterval) { return false; }
            // The pressure network, pipe, fitting, appurtenance and pipe run column sets are
            // compared with Equals.
            if (!this.PressureNetworkDataColumns.Equals(other.PressureNetworkDataColumns)) { return false; }
            if (!this.PressurePipeDataColumns.Equals(other.PressurePipeDataColumns)) { return false; }
            if (!this.PressureFittingDataColumns.Equals(other.PressureFittingDataColumns)) { return false; }
            if (!this.PressureAppurtenanceDataColumns.Equals(other.PressureAppurtenanceDataColumns)) { return false; }
            if (!this.PressurePipeRunDataColumns.Equals(other.PressurePipeRunDataColumns)) { return false; }
            // PressurePipeRunInterval is the second scalar placed inside the column run. Like
            // PipeNetworkRunInterval, it is compared with !=.
            if (this.PressurePipeRunInterval != other.PressurePipeRunInterval) { return false; }
            // The sample line group, sample line and sample line point column sets come next,
            // followed by the three property-set column sets.
            if (!this.SampleLineGroupDataColumns.Equals(other.SampleLineGroupDataColumns)) { return false; }
            if (!this.SampleLineDataColumns.Equals(other.SampleLineDataColumns)) { return false; }
            if (!this.SampleLinePointDataColumns.Equals(other.SampleLinePointDataColumns)) { return false; }
            if (!this.PropertySetDefinitionDataColumns.Equals(other.PropertySetDefinitionDataColumns)) { return false; }
            if (!this.PropertySetReferenceDataColumns.Equals(other.PropertySetReferenceDataColumns)) { return false; }
            if (!this.PropertySetDataColumns.Equals(other.PropertySetDataColumns)) { return false; }
            // The block table, block reference and block attribute column sets are the last three
            // calls. Any member added to the class is ignored by equality until it gets its own
            // line in this sequence.
            if (!this.BlockTableDataColumns.Equals(other.BlockTableDataColumns)) { return false; }
            if (!this.BlockReferenceDataColumns.Equals(other.BlockReferenceDataColumns)) { return false; }
            if (!this.BlockAttributeDataColumns.Equals(other.BlockAttributeDataColumns)) { return false; }

            // Reaching this line means every listed member matched. Example: a style compared with
            // itself returns true, provided each column type's Equals reports equal for the same
            // instance and no member compared with != holds a value unequal to itself.
            return true;
        }
    }
}
