// Stand-in for the host CAD program's API: the table of user coordinate systems.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class UcsTable : SymbolTable
    {
        public UcsTable() { }
    }
}
