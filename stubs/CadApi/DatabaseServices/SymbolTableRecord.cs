// Stand-in for the host CAD program's API: a named record of a symbol table.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class SymbolTableRecord : DBObject
    {
        protected SymbolTableRecord() { }

        public string Name { get; set; } = string.Empty;

        public bool IsDependent => Name.Contains("|");

        public bool IsResolved => true;
    }
}
