// Stand-in for the civil layer: how one component of a civil object is drawn (layer, color, linetype, visibility).
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class DisplayStyle
    {
        public DisplayStyle() { }

        public string Layer { get; set; } = "0";

        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);

        public string Linetype { get; set; } = "ByLayer";

        public double LinetypeScale { get; set; } = 1.0;

        public LineWeight Lineweight { get; set; } = LineWeight.ByLayer;

        public string PlotStyle { get; set; } = "ByLayer";

        public bool Visible { get; set; } = true;
    }
}
