// Stand-in for the host CAD program's API: handler of the event raised after a document is closed.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void DocumentDestroyedEventHandler(object sender, DocumentDestroyedEventArgs e);
}
