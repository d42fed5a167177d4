// Stand-in for the host CAD program's API: handler of command events.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
