// Stand-in for the civil layer's COM interop: the enum AeccAngleUnitType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccAngleUnitType
    {
        aeccAngleUnitGrad = 3,
        aeccAngleUnitRadian = 2,
        aeccAngleUnitDegree = 1,
    }
}
