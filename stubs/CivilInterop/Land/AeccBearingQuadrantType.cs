// Stand-in for the civil layer's COM interop: the enum AeccBearingQuadrantType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccBearingQuadrantType
    {
        aeccBearingQuadrantNorthWest = 4,
        aeccBearingQuadrantSouthWest = 3,
        aeccBearingQuadrantSouthEast = 2,
        aeccBearingQuadrantNorthEast = 1,
    }
}
