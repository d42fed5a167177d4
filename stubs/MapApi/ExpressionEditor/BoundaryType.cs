// Stand-in for the host GIS layer's API: what the selection boundary is drawn as.
namespace Autodesk.Gis.UI.ExpressionEditor
{
    public enum BoundaryType
    {
        BoundingBox,
        Geometry,
        LinePoints,
        Vertices,
        MidPoints,
        TopLines,
        BottomLines,
        LeftLines,
        RightLines,
    }
}
