// Stand-in for the host CAD program's API: work run in the application (not document) context.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void ExecuteInApplicationContextCallback(object userData);
}
