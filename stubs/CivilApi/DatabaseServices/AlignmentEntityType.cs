// Stand-in for the civil layer: the kind of an alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentEntityType
    {
        Line = 257,
        Arc = 258,
        Spiral = 259,
        SpiralCurveSpiral = 260,
        SpiralLineSpiral = 261,
        SpiralLine = 262,
        LineSpiral = 263,
        SpiralCurve = 264,
        CurveSpiral = 265,
        CurveLineCurve = 266,
        CurveReverseCurve = 267,
        CurveCurveReverseCurve = 268,
        SpiralCurveSpiralCurveSpiral = 269,
        SpiralCurveSpiralSpiralCurveSpiral = 270,
        SpiralSpiralCurveSpiralSpiral = 271,
        MultipleSegments = 272,
        SpiralSpiral = 273,
        SpiralSpiralCurve = 274,
        CurveSpiralSpiral = 275,
    }
}
