// Stand-in for the host CAD program's API: a viewport.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ViewportTableRecord : SymbolTableRecord
    {
        public ViewportTableRecord() { }
    }
}
