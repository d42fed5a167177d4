// Stand-in for the host CAD program's API: how a transparency is given.
namespace Autodesk.AutoCAD.Colors
{
    public enum TransparencyMethod
    {
        ByLayer = 0,
        ByBlock = 1,
        ByAlpha = 2,
        ErrorValue = 3,
    }
}
