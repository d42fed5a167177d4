// Stand-in for the host CAD program's API: handler of system-variable-changing events.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);
}
