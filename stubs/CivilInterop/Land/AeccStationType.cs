// Stand-in for the civil layer's COM interop: the enum AeccStationType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccStationType
    {
        aeccPIPoint = 6,
        aeccSuperTransPoint = 5,
        aeccEquation = 4,
        aeccGeometryPoint = 3,
        aeccMinor = 2,
        aeccMajor = 1,
        aeccAll = 0,
    }
}
