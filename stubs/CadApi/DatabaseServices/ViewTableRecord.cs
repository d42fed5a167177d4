// Stand-in for the host CAD program's API: a named view.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ViewTableRecord : SymbolTableRecord
    {
        public ViewTableRecord() { }
    }
}
