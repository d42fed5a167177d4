// Stand-in for the host CAD program's API: a linetype.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class LinetypeTableRecord : SymbolTableRecord
    {
        public LinetypeTableRecord() { }

        public string AsciiDescription { get; set; } = string.Empty;
        public string Comments { get; set; } = string.Empty;
        public double PatternLength { get; set; }
        public int NumDashes { get; set; }
        public bool IsScaledToFit { get; set; }
    }
}
