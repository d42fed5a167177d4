// Stand-in for the host CAD program's API: how inserts of a block may be scaled.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum BlockScaling
    {
        Any = 0,
        Uniform = 1,
    }
}
