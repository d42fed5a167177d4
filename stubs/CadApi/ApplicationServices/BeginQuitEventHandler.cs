// Stand-in for the host CAD program's API: handler of the host-about-to-quit event.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void BeginQuitEventHandler(object sender, BeginQuitEventArgs e);
}
