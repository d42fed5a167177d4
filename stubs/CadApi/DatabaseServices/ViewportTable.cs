// Stand-in for the host CAD program's API: the table of viewports.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ViewportTable : SymbolTable
    {
        public ViewportTable() { }
    }
}
