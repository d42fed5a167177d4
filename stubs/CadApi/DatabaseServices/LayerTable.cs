// Stand-in for the host CAD program's API: the table of layers.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LayerTable : SymbolTable
    {
        public LayerTable() { }
    }
}
