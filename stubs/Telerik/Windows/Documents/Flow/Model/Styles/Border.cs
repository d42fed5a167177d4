// Stand-in for Telerik's flow documents: one border line (thickness in DIP, style, colour).
using Telerik.Documents.Common.Model;

namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class Border
    {
        public Border(double thickness, BorderStyle style, ThemableColor color)
        {
            Thickness = thickness;
            Style = style;
            Color = color;
        }

        public double Thickness { get; }
        public BorderStyle Style { get; }
        public ThemableColor Color { get; }
    }
}
