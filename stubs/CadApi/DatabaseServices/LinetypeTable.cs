// Stand-in for the host CAD program's API: the table of linetypes.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LinetypeTable : SymbolTable
    {
        public LinetypeTable() { }
    }
}
