// Stand-in for the host CAD program's API: the table of named views.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ViewTable : SymbolTable
    {
        public ViewTable() { }
    }
}
