// Stand-in for the host CAD program's API: the kinds of geometry a section makes (cut edges and fill, background, foreground, tangencies).
namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.Flags]
    public enum SectionGeometry
    {
        IntersectionBoundary = 1,
        IntersectionFill = 2,
        BackgroundGeometry = 4,
        ForegroundGeometry = 8,
        CurveTangencyLines = 16,
    }
}
