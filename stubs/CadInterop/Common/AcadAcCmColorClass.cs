// Stand-in for the host CAD program's COM interop: a colour (by layer, an index, or red-green-blue).
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class AcadAcCmColorClass : AcadAcCmColor
    {
        private Color color = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByLayer, 256);

        public AcadAcCmColorClass() { }

        internal AcadAcCmColorClass(Color color)
        {
            this.color = color;
        }

        /// <summary>The host colour this stands for.</summary>
        public Color Color => color;

        public AcColor ColorIndex
        {
            get => (AcColor)color.ColorIndex;
            set => color = value == AcColor.acByLayer ? Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByLayer, 256)
                : value == AcColor.acByBlock ? Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByBlock, 0)
                : Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, (short)value);
        }

        public AcColorMethod ColorMethod
        {
            get
            {
                if (color.IsByLayer) return AcColorMethod.acColorMethodByLayer;
                if (color.IsByBlock) return AcColorMethod.acColorMethodByBlock;
                if (color.IsByColor) return AcColorMethod.acColorMethodByRGB;
                return AcColorMethod.acColorMethodByACI;
            }
            // Only ByLayer and ByBlock are acted on; setting any other method leaves the colour as
            // it was in this stub, unlike the host's colour, which takes the method set.
            set
            {
                if (value == AcColorMethod.acColorMethodByLayer) color = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByLayer, 256);
                else if (value == AcColorMethod.acColorMethodByBlock) color = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByBlock, 0);
            }
        }

        public int Red => color.Red;
        public int Green => color.Green;
        public int Blue => color.Blue;

        public void SetRGB(int red, int green, int blue)
        {
            color = Color.FromRgb((byte)red, (byte)green, (byte)blue);
        }
    }
}
