// Stand-in for the host CAD program's API: handler of system-variable-changed events.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);
}
