// Stand-in for the host CAD program's API: a dimension style.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DimStyleTableRecord : SymbolTableRecord
    {
        public DimStyleTableRecord() { }
    }
}
