// Stand-in for the civil layer: a surface style (contours, triangles, points... of a surface).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class SurfaceStyle : ObjectStyle
    {
        public SurfaceStyle() { }

    }
}
