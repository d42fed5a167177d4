/*
 * Lists the parameter constraints an alignment entity can carry as one flat set of values,
 * numbered implicitly from 0 in declaration order. Apart from Unknown, each member name joins a
 * group prefix and a constraint suffix with an underscore, so the text before the first underscore
 * names the group. No member assigns an explicit number.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    internal enum CvxAlignmentEntityParameterConstraintType
    {
        /// <summary>
        /// Unknown is 0, so a default-initialized field of this type reads as Unknown rather than
        /// as a real constraint.
        /// </summary>
        Unknown,
        /// <summary>
        /// This member is 1 and ArcConstraint_BestFitArc below is 2, so inserting or reordering
        /// members shifts every later value and changes any number that is stored or compared
        /// elsewhere.
        /// </summary>
        CCRCConstraint_TransitionLengthRadius1Radius2Radius3,
        ArcConstraint_BestFitArc,
        ArcConstraint_CenterPassThroughPoint,
        ArcConstraint_CenterRadius,
        ArcConstraint_PassThrough,
        ArcConstraint_PassThroughDirection,
        ArcConstraint_PassThroughHoldEnd,
        ArcConstraint_PassThroughRadius,
        ArcConstraint_Radius,
        ArcConstraint_RadiusAndLength,
        ArcConstraint_ThreePoints,
        CTCConstraint_RadiusRadiusLength,
        CRCConstraint_Radius1,
        CRCConstraint_Radius2,
        /// <summary>
        /// LineConstraint_BestFit is 15; the groups are not in alphabetical order, since the CCRC
        /// group comes before the Arc group.
        /// </summary>
        LineConstraint_BestFit,
        LineConstraint_Length,
        LineConstraint_NoConstraint,
        LineConstraint_ThroughPoint,
        LineConstraint_TwoPoints,
        /// <summary>
        /// The MultipleSegmentsConstraint group starts at 20.
        /// </summary>
        MultipleSegmentsConstraint_KeyPoints,
        MultipleSegmentsConstraint_RadiiAndLengths,
        MultipleSegmentsConstraint_RatiosAndLengths,
        SpiralConstraint_StartPtAndDirRadiusLength,
        SpiralConstraint_StartPtAndDirStartAndEndRadiusLength,
        SCSConstraint_SpInAValSpOutAVal,
        SCSConstraint_SpInLenSpOutLen,
        SCSConstraint_Spiral1AValRadiusSpiral2AVal,
        SCSConstraint_SpiralAVal,
        SCSConstraint_SpiralAValRadius,
        SCSConstraint_SpiralAValRadiusArcLen,
        SCSConstraint_SpiralAValRadiusPassPt,
        SCSConstraint_SpiralInRadiusSpiralOut,
        SCSConstraint_SpiralLength,
        SCSConstraint_SpiralLenRadius,
        SCSConstraint_SpiralLenRadiusArcLen,
        SCSConstraint_SpiralLenRadiusPassPt,
        SCSConstraint_SpiralNoParameter,
        SCSCSConstraint_SpAValAndArc1Angle,
        SCSCSConstraint_SpAValAndArc1Length,
        SCSCSConstraint_SpAValAndArc1PassPt,
        SCSCSConstraint_SpAValAndArc2Angle,
        SCSCSConstraint_SpAValAndArc2Length,
        SCSCSConstraint_SpAValAndArc2PassPt,
        SCSCSConstraint_SpAValAndEndPoint,
        SCSCSConstraint_SpAValAndStartPoint,
        SCSCSConstraint_SpAValAndTanLenIn,
        SCSCSConstraint_SpAValAndTanLenOut,
        SCSCSConstraint_SpLenAndArc1Angle,
        SCSCSConstraint_SpLenAndArc1Length,
        SCSCSConstraint_SpLenAndArc1PassPt,
        SCSCSConstraint_SpLenAndArc2Angle,
        SCSCSConstraint_SpLenAndArc2Length,
        SCSCSConstraint_SpLenAndArc2PassPt,
        SCSCSConstraint_SpLenAndEndPoint,
        SCSCSConstraint_SpLenAndStartPoint,
        SCSCSConstraint_SpLenAndTanLenIn,
        SCSCSConstraint_SpLenAndTanLenOut,
        SCSSCSConstraint_SpAValAndArc1Angle,
        SCSSCSConstraint_SpAValAndArc1Length,
        SCSSCSConstraint_SpAValAndArc1PassPt,
        SCSSCSConstraint_SpAValAndArc2Angle,
        SCSSCSConstraint_SpAValAndArc2Length,
        SCSSCSConstraint_SpAValAndArc2PassPt,
        SCSSCSConstraint_SpAValAndEndPoint,
        SCSSCSConstraint_SpAValAndStartPoint,
        SCSSCSConstraint_SpLenAndArc1Angle,
        SCSSCSConstraint_SpLenAndArc1Length,
        SCSSCSConstraint_SpLenAndArc1PassPt,
        SCSSCSConstraint_SpLenAndArc2Angle,
        SCSSCSConstraint_SpLenAndArc2Length,
        SCSSCSConstraint_SpLenAndArc2PassPt,
        SCSSCSConstraint_SpLenAndEndPoint,
        SCSSCSConstraint_SpLenAndStartPoint,
        STSConstraint_Spiral1AValSpiral2AVal,
        STSConstraint_Spiral1LengthSpiral2Length,
        STSConstraint_SpiralAValTangentLength,
        STSConstraint_SpiralAValTangentPassPt,
        STSConstraint_SpiralLengthTangentLength,
        STSConstraint_SpiralLengthTangentPassPt,
        STSConstraint_TangentLength,
        SSCSSConstraint_kSp1AValSp2AValPt1Pt2,
        SSCSSConstraint_kSp1AValSp2AValRadiusPt,
        SSCSSConstraint_kSp1LenSp2LenPt1Pt2,
        /// <summary>
        /// The last member is 84, for 85 members including Unknown; adding new members after it
        /// leaves every existing value unchanged.
        /// </summary>
        SSCSSConstraint_kSp1LenSp2LenRadiusPt
    }
}
