/*
 * Lists alignment point kinds as implicit values numbered from None at 0 through MlsBeginPoint at
 * 29; inserting or reordering a member shifts all later numbers.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    internal enum CvxAlignmentPointType
    {
        None,
        AlignmentTangentPointGeneric,
        AlignmentStartPoint,
        AlignmentEndPoint,
        AlignmentPIPoint,
        AlignmentCurvePIPoint,
        AlignmentSpiralPIPoint,
        AlignmentTangentPointTanTan,
        AlignmentTangentPointTanCurve,
        AlignmentTangentPointCurveTan,
        AlignmentTangentPointCurveCompCurve,
        AlignmentTangentPointCurveRevCurve,
        AlignmentTangentPointTanSpiral,
        AlignmentTangentPointSpiralTan,
        AlignmentTangentPointCurveSpiral,
        AlignmentTangentPointSpiralCurve,
        AlignmentTangentPointSpiralCompSpiral,
        AlignmentTangentPointSpiralRevSpiral,
        /// <summary>
        /// SampleLineStation is 18; the begin-point members that follow run from 19 to 29.
        /// </summary>
        SampleLineStation,
        AlignmentBeginPoint,
        TangentBeginPoint,
        CurveBeginPoint,
        SpiralBeginPoint,
        DoubleSpiralComBeginPoint,
        ReverseSpiralComBeginPoint,
        ReverseCurveBeginPoint,
        CompoundCurveBeginPoint,
        LineToSpiralBeginPoint,
        SycloidBeginPoint,
        /// <summary>
        /// The trailing comma after the last member is allowed in C# and adds no value.
        /// </summary>
        MlsBeginPoint,
    }
}
