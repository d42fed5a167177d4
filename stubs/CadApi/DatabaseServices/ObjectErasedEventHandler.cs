// Stand-in for the host CAD program's API: handler of object-erased events.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public delegate void ObjectErasedEventHandler(object sender, ObjectErasedEventArgs e);
}
