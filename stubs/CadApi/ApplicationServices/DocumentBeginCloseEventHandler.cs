// Stand-in for the host CAD program's API: handler of document-begin-close events.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void DocumentBeginCloseEventHandler(object sender, DocumentBeginCloseEventArgs e);
}
