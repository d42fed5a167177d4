// Stand-in for the host CAD program's API: the table of registered application names (extended data).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class RegAppTable : SymbolTable
    {
        public RegAppTable() { }
    }
}
