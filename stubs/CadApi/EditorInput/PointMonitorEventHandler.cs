// Stand-in for the host CAD program's API: handler of cursor-move events over the drawing.
namespace Autodesk.AutoCAD.EditorInput
{
    public delegate void PointMonitorEventHandler(object sender, PointMonitorEventArgs e);
}
