// Stand-in for the host CAD program's API: the shape of a section object (a plane, a boundary, a volume).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum SectionState
    {
        Plane = 1,
        Boundary = 2,
        Volume = 4,
    }
}
