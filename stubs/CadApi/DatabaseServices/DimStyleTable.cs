// Stand-in for the host CAD program's API: the table of dimension styles.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class DimStyleTable : SymbolTable
    {
        public DimStyleTable() { }
    }
}
