// Stand-in for the host CAD program's API: the kinds of section a section object makes (live, 2D, 3D).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum SectionType
    {
        LiveSection = 1,
        Section2d = 2,
        Section3d = 4,
    }
}
