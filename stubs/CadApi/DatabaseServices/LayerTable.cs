// Stand-in for the host CAD program's API: the table of layers.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LayerTable : SymbolTable
    {
        public LayerTable() { }

        /// <summary>Brings each record's IsUsed up to date; here IsUsed is always worked out when read.</summary>
        public void GenerateUsageData() { }
    }
}
