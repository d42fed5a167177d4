// Stand-in for the civil layer's COM interop: the enum AeccProfileVerticalCurveType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccProfileVerticalCurveType
    {
        aeccCrest = 2,
        aeccSag = 1,
    }
}
