// Stand-in for the civil layer: the components of a sample line's drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum SampleLineDisplayStyleType
    {
        Line,
        Vertex,
        Element,
    }
}
