// Stand-in for the host CAD program's API: handler of a drawing database's save and load events.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public delegate void DatabaseIOEventHandler(object sender, DatabaseIOEventArgs e);
}
