// Stand-in for the host CAD program's API: handler of an object's closing.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public delegate void ObjectClosedEventHandler(object sender, ObjectClosedEventArgs e);
}
