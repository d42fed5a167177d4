// Stand-in for the host CAD program's API: how transient graphics are drawn.
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public enum TransientDrawingMode
    {
        DirectShortTerm = 0,
        Highlight = 1,
        DirectTopmost = 2,
        Main = 3,
        Contrast = 4,
        Sprite = 5,
    }
}
