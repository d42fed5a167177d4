// Stand-in for the civil layer's COM interop: a surface as the COM interface sees it.

namespace Autodesk.AECC.Interop.Land
{
    public interface IAeccSurface : IAeccEntity
    {
        string DisplayName { get; }
        AeccSurfaceType Type { get; }
        double FindElevationAtXY(double X, double Y);
        void Rotate(object BasePoint, double RotationAngle);
    }
}
