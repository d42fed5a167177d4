// Stand-in for the civil layer's COM interop: the enum AeccBoundaryType.

namespace Autodesk.AECC.Interop.Land
{
    public enum AeccBoundaryType
    {
        aeccBoundaryOuter = 0,
        aeccBoundaryHide = 1,
        aeccBoundaryShow = 2,
        aeccBoundaryDataClip = 3,
    }
}
