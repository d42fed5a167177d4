// Stand-in for the host CAD program's API: a user coordinate system.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class UcsTableRecord : SymbolTableRecord
    {
        public UcsTableRecord() { }
    }
}
