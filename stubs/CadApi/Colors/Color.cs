// Stand-in for the host CAD program's API: an entity or layer colour (index, true colour, by layer/block).
using System;

namespace Autodesk.AutoCAD.Colors
{
    [Serializable]
    public sealed class Color
    {
        private Color(ColorMethod method, short index, byte red, byte green, byte blue)
        {
            ColorMethod = method;
            ColorIndex = index;
            Red = red;
            Green = green;
            Blue = blue;
        }

        public ColorMethod ColorMethod { get; }

        /// <summary>Index colour (1..255); 256 is by layer, 0 by block.</summary>
        public short ColorIndex { get; }

        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }

        public bool IsByLayer => ColorMethod == ColorMethod.ByLayer;
        public bool IsByBlock => ColorMethod == ColorMethod.ByBlock;
        public bool IsByAci => ColorMethod == ColorMethod.ByAci;
        public bool IsByColor => ColorMethod == ColorMethod.ByColor;
        public bool IsNone => ColorMethod == ColorMethod.None;

        // Colours here are by index or by RGB only; none comes from a colour book.
        public bool HasBookName => !string.IsNullOrEmpty(BookName);
        public string BookName => string.Empty;
        public string ColorName => string.Empty;
        public bool IsForeground => ColorMethod == ColorMethod.Foreground;

        public System.Drawing.Color ColorValue => System.Drawing.Color.FromArgb(Red, Green, Blue);

        public string ColorNameForDisplay
        {
            get
            {
                switch (ColorMethod)
                {
                    case ColorMethod.ByLayer: return "ByLayer";
                    case ColorMethod.ByBlock: return "ByBlock";
                    case ColorMethod.None: return "None";
                    case ColorMethod.ByColor: return Red + "," + Green + "," + Blue;
                }
                switch (ColorIndex)
                {
                    case 1: return "red";
                    case 2: return "yellow";
                    case 3: return "green";
                    case 4: return "cyan";
                    case 5: return "blue";
                    case 6: return "magenta";
                    case 7: return "white";
                }
                return ColorIndex.ToString();
            }
        }

        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
        {
            if (colorMethod == ColorMethod.ByAci || colorMethod == ColorMethod.ByLayer || colorMethod == ColorMethod.ByBlock)
            {
                if (colorIndex == 256 || colorMethod == ColorMethod.ByLayer)
                    return new Color(ColorMethod.ByLayer, 256, 255, 255, 255);
                if (colorIndex == 0 || colorMethod == ColorMethod.ByBlock)
                    return new Color(ColorMethod.ByBlock, 0, 255, 255, 255);
            }
            if (colorMethod == ColorMethod.None)
                return new Color(ColorMethod.None, 257, 0, 0, 0);
            // An index outside 0..256 is not rejected here and gives black through AciToRgb;
            // AutoCAD throws for such an index.
            var rgb = AciToRgb(colorIndex);
            return new Color(colorMethod, colorIndex, rgb.R, rgb.G, rgb.B);
        }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            return new Color(ColorMethod.ByColor, NearestIndex(red, green, blue), red, green, blue);
        }

        public static Color FromColor(System.Drawing.Color value) => FromRgb(value.R, value.G, value.B);

        /// <summary>The host's 256-entry index palette: 10..249 are 24 hues × 5 values × full/half saturation.</summary>
        public static System.Drawing.Color AciToRgb(int index)
        {
            switch (index)
            {
                case 1: return System.Drawing.Color.FromArgb(255, 0, 0);
                case 2: return System.Drawing.Color.FromArgb(255, 255, 0);
                case 3: return System.Drawing.Color.FromArgb(0, 255, 0);
                case 4: return System.Drawing.Color.FromArgb(0, 255, 255);
                case 5: return System.Drawing.Color.FromArgb(0, 0, 255);
                case 6: return System.Drawing.Color.FromArgb(255, 0, 255);
                case 7: return System.Drawing.Color.FromArgb(255, 255, 255);
                case 8: return System.Drawing.Color.FromArgb(128, 128, 128);
                case 9: return System.Drawing.Color.FromArgb(192, 192, 192);
            }
            if (index >= 250 && index <= 255)
            {
                int[] grays = { 51, 80, 105, 130, 190, 255 };
                int g = grays[index - 250];
                return System.Drawing.Color.FromArgb(g, g, g);
            }
            if (index < 10 || index > 249)
                return System.Drawing.Color.FromArgb(0, 0, 0);
            double hue = (index / 10 - 1) * 15.0;
            int step = index % 10;
            double[] values = { 1.0, 0.65, 0.5, 0.3, 0.15 };
            double v = values[step / 2];
            double s = step % 2 == 0 ? 1.0 : 0.5;
            double c = v * s;
            double h = hue / 60.0;
            double x = c * (1 - Math.Abs(h % 2 - 1));
            double r = 0, gr = 0, b = 0;
            if (h < 1) { r = c; gr = x; }
            else if (h < 2) { r = x; gr = c; }
            else if (h < 3) { gr = c; b = x; }
            else if (h < 4) { gr = x; b = c; }
            else if (h < 5) { r = x; b = c; }
            else { r = c; b = x; }
            double m = v - c;
            return System.Drawing.Color.FromArgb((int)((r + m) * 255), (int)((gr + m) * 255), (int)((b + m) * 255));
        }

        private static short NearestIndex(byte red, byte green, byte blue)
        {
            short best = 7;
            int bestDist = int.MaxValue;
            for (short i = 1; i < 256; i++)
            {
                var c = AciToRgb(i);
                int d = (c.R - red) * (c.R - red) + (c.G - green) * (c.G - green) + (c.B - blue) * (c.B - blue);
                if (d < bestDist)
                {
                    bestDist = d;
                    best = i;
                }
            }
            return best;
        }

        public override bool Equals(object obj)
        {
            return obj is Color other && other.ColorMethod == ColorMethod && other.ColorIndex == ColorIndex
                && other.Red == Red && other.Green == Green && other.Blue == Blue;
        }

        public override int GetHashCode() => ((int)ColorMethod << 24) ^ (ColorIndex << 16) ^ (Red << 8) ^ Green ^ (Blue << 4);

        public override string ToString()
        {
            switch (ColorMethod)
            {
                case ColorMethod.ByLayer: return "BYLAYER";
                case ColorMethod.ByBlock: return "BYBLOCK";
                case ColorMethod.None: return "NONE";
                case ColorMethod.ByColor: return Red + "," + Green + "," + Blue;
            }
            return ColorIndex.ToString();
        }
    }
}
