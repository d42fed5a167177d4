// Stand-in for the host CAD program's API: the two heights of a section object's boundary, above and below its line.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum SectionHeight
    {
        HeightAboveSectionLine = 1,
        HeightBelowSectionLine = 2,
    }
}
