// Stand-in for the host CAD program's API: the table of block definitions.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class BlockTable : SymbolTable
    {
        public BlockTable() { }
    }
}
