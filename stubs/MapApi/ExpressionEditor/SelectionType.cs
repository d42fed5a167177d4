// Stand-in for the host GIS layer's API: how features relate to the selection boundary.
namespace Autodesk.Gis.UI.ExpressionEditor
{
    public enum SelectionType
    {
        Intersects,
        Within,
        Touches,
    }
}
