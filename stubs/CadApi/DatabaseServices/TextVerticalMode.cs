// Stand-in for the host CAD program's API: vertical justification of single-line text.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum TextVerticalMode
    {
        TextBase = 0,
        TextBottom = 1,
        TextVerticalMid = 2,
        TextTop = 3,
    }
}
