// Stand-in for the civil layer's COM interop: the enum AeccAlignmentEntityType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccAlignmentEntityType
    {
        aeccSpiralSpiralGroup = 14,
        aeccSpiralCurveSpiralSpiralCurveSpiralGroup = 13,
        aeccSpiralCurveSpiralCurveSpiralGroup = 12,
        aeccCurveSpiralSpiralGroup = 11,
        aeccSpiralSpiralCurveGroup = 10,
        aeccCurveSpiralGroup = 9,
        aeccSpiralCurveGroup = 8,
        aeccTangentSpiralGroup = 7,
        aeccSpiralTangentGroup = 6,
        aeccSpiralTangentSpiralGroup = 5,
        aeccSpiralCurveSpiralGroup = 4,
        aeccSpiral = 3,
        aeccArc = 2,
        aeccTangent = 1,
    }
}
