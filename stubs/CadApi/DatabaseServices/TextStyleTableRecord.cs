// Stand-in for the host CAD program's API: a text style.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class TextStyleTableRecord : SymbolTableRecord
    {
        public TextStyleTableRecord() { }

        public string FileName { get; set; } = string.Empty;
        public string BigFontFileName { get; set; } = string.Empty;
        public double TextSize { get; set; }
        public double XScale { get; set; } = 1.0;
        public double ObliquingAngle { get; set; }
        public bool IsShapeFile { get; set; }
        public bool IsVertical { get; set; }
        public GraphicsInterface.FontDescriptor Font { get; set; }
        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.False;
    }
}
