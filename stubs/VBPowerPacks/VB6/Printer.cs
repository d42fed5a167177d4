// Stand-in for the Visual Basic Power Packs library: the VB6-style Printer object (draws pages, prints them at EndDoc).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    public class Printer
    {
        /// <summary>
        /// The page is fixed at 8.5 by 11 inches, drawn into 100-dpi bitmaps, so every scale size
        /// and pixel position here comes from these numbers. The library takes the page size from
        /// the printer's settings instead.
        /// </summary>
        private const float Dpi = 100f;
        private const float PageWidthInches = 8.5f;
        private const float PageHeightInches = 11f;
        private readonly List<Bitmap> pages = new List<Bitmap>();
        private Bitmap page;
        private Graphics graphics;
        private float scaleLeft;
        private float scaleTop;
        private float scaleWidth;
        private float scaleHeight;
        private short scaleMode = 1;

        public Printer()
        {
            SetModeScale(1);
        }

        public float CurrentX { get; set; }
        public float CurrentY { get; set; }
        public short DrawWidth { get; set; } = 1;
        public short DrawStyle { get; set; }
        /// <summary>
        /// FillStyle and FillColor are stored but never read. Circle draws only an outline, and a
        /// box is filled only when the fill argument is set. In VB6, a solid FillStyle fills
        /// circles and boxes with FillColor.
        /// </summary>
        public short FillStyle { get; set; } = 1;
        public int FillColor { get; set; }
        public int ForeColor { get; set; }
        public string FontName { get; set; } = "Arial";
        public float FontSize { get; set; } = 10f;
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
        public string DocumentName { get; set; } = "Document";

        public float ScaleLeft => scaleLeft;
        public float ScaleTop => scaleTop;
        public float ScaleWidth => scaleWidth;
        public float ScaleHeight => scaleHeight;

        /// <summary>0 user, 1 twips, 2 points, 3 pixels, 5 inches, 6 millimetres, 7 centimetres, 8 himetric.</summary>
        public short ScaleMode
        {
            get { return scaleMode; }
            set { SetModeScale(value); }
        }

        private static float UnitsPerInch(short mode)
        {
            switch (mode)
            {
                case 2: return 72f;
                case 3: return Dpi;
                case 5: return 1f;
                case 6: return 25.4f;
                case 7: return 2.54f;
                case 8: return 2540f;
                // Mode 4, which is characters in VB6, falls through to this twips default here
                // rather than being measured in character cells.
                default: return 1440f;
            }
        }

        private void SetModeScale(short mode)
        {
            scaleMode = mode;
            if (mode == 0) return;
            float u = UnitsPerInch(mode);
            scaleLeft = 0f;
            scaleTop = 0f;
            scaleWidth = PageWidthInches * u;
            scaleHeight = PageHeightInches * u;
        }

        /// <summary>Sets a user coordinate system with (x1, y1) at the top left and (x2, y2) at the bottom right.</summary>
        public void Scale(float x1, float y1, float x2, float y2)
        {
            scaleMode = 0;
            scaleLeft = x1;
            scaleTop = y1;
            scaleWidth = x2 - x1;
            scaleHeight = y2 - y1;
        }

        /// <summary>Converts a horizontal length between scale modes.</summary>
        public float ScaleX(float width, short fromScale, short toScale) => width * InchesPer(fromScale, true) / InchesPer(toScale, true);

        public float ScaleY(float height, short fromScale, short toScale) => height * InchesPer(fromScale, false) / InchesPer(toScale, false);

        private float InchesPer(short mode, bool horizontal)
        {
            if (mode == 0) return horizontal ? PageWidthInches / scaleWidth : PageHeightInches / scaleHeight;
            return 1f / UnitsPerInch(mode);
        }

        private Graphics G
        {
            get
            {
                if (graphics == null)
                {
                    page = new Bitmap((int)(PageWidthInches * Dpi), (int)(PageHeightInches * Dpi));
                    graphics = Graphics.FromImage(page);
                    graphics.Clear(Color.White);
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    pages.Add(page);
                }
                return graphics;
            }
        }

        private PointF ToPixels(float x, float y) =>
            new PointF((x - scaleLeft) / scaleWidth * PageWidthInches * Dpi, (y - scaleTop) / scaleHeight * PageHeightInches * Dpi);

        private static Color ColorOf(int rgb) => Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);

        private Pen MakePen(int color)
        {
            var pen = new Pen(ColorOf(color), Math.Max(1, (int)DrawWidth));
            // Only dash and dot are mapped. Other VB6 DrawStyle values, such as dash-dot,
            // dash-dot-dot and transparent, draw as solid lines in this stub.
            if (DrawStyle == 1) pen.DashStyle = DashStyle.Dash;
            else if (DrawStyle == 2) pen.DashStyle = DashStyle.Dot;
            return pen;
        }

        private Font MakeFont()
        {
            var style = FontStyle.Regular;
            if (FontBold) style |= FontStyle.Bold;
            if (FontItalic) style |= FontStyle.Italic;
            if (FontUnderline) style |= FontStyle.Underline;
            return new Font(FontName, FontSize, style);
        }

        public void Line(float x1, float y1, float x2, float y2) => Line(false, x1, y1, false, x2, y2, ForeColor, false, false);

        public void Line(float x2, float y2) => Line(false, CurrentX, CurrentY, false, x2, y2, ForeColor, false, false);

        public void Line(float x1, float y1, float x2, float y2, int color, bool box = false, bool fill = false) => Line(false, x1, y1, false, x2, y2, color, box, fill);

        /// <summary>Draws a line or box; relative points are offsets from CurrentX/CurrentY.</summary>
        public void Line(bool relativeStart, float x1, float y1, bool relativeEnd, float x2, float y2, int color = -1, bool box = false, bool fill = false)
        {
            if (color == -1) color = ForeColor;
            if (relativeStart) { x1 += CurrentX; y1 += CurrentY; }
            if (relativeEnd) { x2 += x1; y2 += y1; }
            var p1 = ToPixels(x1, y1);
            var p2 = ToPixels(x2, y2);
            using (var pen = MakePen(color))
            {
                if (box)
                {
                    var rect = RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
                    if (fill)
                        using (var brush = new SolidBrush(ColorOf(color))) G.FillRectangle(brush, rect);
                    else
                        G.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                }
                else
                {
                    G.DrawLine(pen, p1, p2);
                }
            }
            CurrentX = x2;
            CurrentY = y2;
        }

        public void PSet(float x, float y) => PSet(x, y, ForeColor);

        public void PSet(float x, float y, int color)
        {
            var p = ToPixels(x, y);
            float size = Math.Max(1, (int)DrawWidth);
            using (var brush = new SolidBrush(ColorOf(color))) G.FillRectangle(brush, p.X - size / 2f, p.Y - size / 2f, size, size);
            CurrentX = x;
            CurrentY = y;
        }

        public void Circle(float x, float y, float radius) => Circle(x, y, radius, ForeColor);

        public void Circle(float x, float y, float radius, int color)
        {
            var c = ToPixels(x, y);
            float r = Math.Abs(radius / scaleWidth * PageWidthInches * Dpi);
            using (var pen = MakePen(color)) G.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
            CurrentX = x;
            CurrentY = y;
        }

        /// <summary>Writes the values at CurrentX/CurrentY and moves to the start of the next line.</summary>
        public void Print(params object[] args)
        {
            Write(args);
            CurrentY += TextHeight("X");
            CurrentX = scaleLeft;
        }

        /// <summary>Writes the values at CurrentX/CurrentY and leaves the position after them.</summary>
        public void Write(params object[] args)
        {
            string text = args == null ? string.Empty : string.Concat(Array.ConvertAll(args, a => Convert.ToString(a)));
            if (text.Length > 0)
                using (var font = MakeFont())
                using (var brush = new SolidBrush(ColorOf(ForeColor)))
                    G.DrawString(text, font, brush, ToPixels(CurrentX, CurrentY));
            CurrentX += TextWidth(text);
        }

        private SizeF Measure(string text)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bitmap))
            using (var font = MakeFont())
                return g.MeasureString(string.IsNullOrEmpty(text) ? " " : text, font);
        }

        /// <summary>Text width in the current scale (measured at 100 dpi).</summary>
        public float TextWidth(string text) => string.IsNullOrEmpty(text) ? 0f : Measure(text).Width / Dpi / PageWidthInches * scaleWidth;

        public float TextHeight(string text) => Measure(text).Height / Dpi / PageHeightInches * scaleHeight;

        public void PaintPicture(Image picture, float x, float y, float width, float height)
        {
            if (picture == null) return;
            var p1 = ToPixels(x, y);
            var p2 = ToPixels(x + width, y + height);
            G.DrawImage(picture, RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y)));
        }

        public void NewPage()
        {
            graphics?.Dispose();
            graphics = null;
            CurrentX = scaleLeft;
            CurrentY = scaleTop;
        }

        /// <summary>Sends the drawn pages to the default printer.</summary>
        public void EndDoc()
        {
            graphics?.Dispose();
            graphics = null;
            var toPrint = new List<Bitmap>(pages);
            pages.Clear();
            if (toPrint.Count == 0) return;
            int index = 0;
            using (var document = new PrintDocument { DocumentName = DocumentName })
            {
                document.PrintPage += (s, e) =>
                {
                    e.Graphics.DrawImage(toPrint[index], e.PageBounds);
                    index++;
                    e.HasMorePages = index < toPrint.Count;
                };
                document.Print();
            }
            foreach (var bitmap in toPrint) bitmap.Dispose();
        }

        public void KillDoc()
        {
            graphics?.Dispose();
            graphics = null;
            foreach (var bitmap in pages) bitmap.Dispose();
            pages.Clear();
        }
    }
}
