// Stand-in for the host CAD program's API: how a hatch fills nested loops (alternately, outermost only, or ignoring islands).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum HatchStyle
    {
        Normal = 0,
        Outer = 1,
        Ignore = 2,
    }
}
