// Stand-in for the host CAD program's API: the table of text styles.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class TextStyleTable : SymbolTable
    {
        public TextStyleTable() { }
    }
}
