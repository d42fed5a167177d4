// Stand-in for the civil layer's COM interop: the enum AeccSurfaceType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccSurfaceType
    {
        aecckTinVolumeSurface = 4,
        aecckGridVolumeSurface = 3,
        aecckTinSurface = 2,
        aecckGridSurface = 1,
        aeccGridSurface = 1,
        aeccTinSurface = 2,
        aeccGridVolumeSurface = 3,
        aeccTinVolumeSurface = 4,
    }
}
