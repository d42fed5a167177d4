// Stand-in for the civil layer: the kinds of an alignment geometry point.

namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentGeometryPointStationType
    {
        AlignmentBeginning,
        AlignmentEnd,
        StartTangent,
        EndTangent,
        Pi,
        CurveToSpiral,
        SpiralToCurve,
        NormalTie,
        CurveCurveCompoundIntersection,
        CurveCurveReverseIntersection,
        CurveLineIntersection,
        CurveSpiralIntersection,
        End,
        LineCurveIntersection,
        LineLineIntersection,
        LineSpiralIntersection,
        PI,
        SimpleCurveEnd,
        SimpleLineEnd,
        SimpleLineStart,
        SpiralCurveIntersection,
        SpiralIntersection,
        SpiralLineIntersection,
        SpiralSpiralCompoundIntersection,
        SpiralSpiralReverseIntersection,
        Start,
        TangentIntersection,
    }
}
