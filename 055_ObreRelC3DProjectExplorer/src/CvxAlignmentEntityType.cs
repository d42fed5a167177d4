/*
 * Lists alignment entity kinds as implicit values, with Unknown at 0 and Line at 7, ending with
 * SpiralSpiralCurveSpiralSpiral at 19; inserting a member shifts all later numbers.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    internal enum CvxAlignmentEntityType
    {
        Unknown,
        Arc,
        CurveCurveReverseCurve,
        CurveLineCurve,
        CurveReverseCurve,
        CurveSpiral,
        CurveSpiralSpiral,
        Line,
        LineSpiral,
        MultipleSegments,
        Spiral,
        SpiralCurve,
        SpiralCurveSpiral,
        SpiralCurveSpiralCurveSpiral,
        SpiralCurveSpiralSpiralCurveSpiral,
        SpiralLine,
        SpiralLineSpiral,
        SpiralSpiral,
        SpiralSpiralCurve,
        SpiralSpiralCurveSpiralSpiral
    }
}
