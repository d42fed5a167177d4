// Stand-in for the host CAD program's API: a registered application name.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class RegAppTableRecord : SymbolTableRecord
    {
        public RegAppTableRecord() { }
    }
}
