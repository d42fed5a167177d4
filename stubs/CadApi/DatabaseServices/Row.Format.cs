// Stand-in for the host CAD program's API: how a table row's cells are drawn (colors, text height, text style).
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Row
    {
        public Color BackgroundColor { get; set; } = Color.FromColorIndex(ColorMethod.None, 257);

        public Color ContentColor { get; set; } = Color.FromColorIndex(ColorMethod.ByBlock, 0);

        public double TextHeight { get; set; } = 0.18;

        public ObjectId TextStyleId { get; set; }
    }
}
