/*
 * Carries the VB6 picture-box drawing model onto a WinForms PictureBox. Line, PSet, Circle and
 * Print take coordinates in the current scale and turn them into pixels through ToPixels and
 * PixelsPer. They skip points that Drawable rejects and draw through G onto the bitmap in Canvas,
 * which the box shows as its Image; CurrentX and CurrentY follow the calls like VB's current
 * point. The bitmap is made on first use and remade, with the old drawing copied in, whenever the
 * box changes size. Each box registers an integer id in a static table so FromHdc can find it by
 * that number until the box is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Express
{
    /// <summary>
    /// The plot area: a picture box with the VB6 drawing methods (Scale, Line, PSet, Circle, Print) drawing
    /// into a bitmap that the box shows. Colours are VB RGB numbers (red in the low byte).
    /// </summary>
    public class HydroPictureBox : PictureBox
    {
        /// <summary>
        /// Weak references let a box be collected even while it is listed, and Dispose removes its
        /// entry. The lock is needed because every instance shares this table.
        /// </summary>
        private static readonly Dictionary<int, WeakReference> Boxes = new Dictionary<int, WeakReference>();
        /// <summary>
        /// Ids start at 1 and only grow, so 0 never finds a box.
        /// </summary>
        private static int nextHdc = 1;
        private readonly int hdcId;
        private Bitmap canvas;
        private Graphics graphics;
        private float scaleLeft;
        private float scaleTop;
        private float scaleWidth = 1f;
        private float scaleHeight = 1f;
        /// <summary>
        /// Mode 3 is not special-cased: PixelsPer and ModeSize treat every mode other than 0, 1 and
        /// 5 as pixels.
        /// </summary>
        private short scaleMode = 3;

        public HydroPictureBox()
        {
            lock (Boxes)
            {
                hdcId = nextHdc++;
                Boxes[hdcId] = new WeakReference(this);
            }
        }

        /// <summary>The box whose hdc is given.</summary>
        public static HydroPictureBox FromHdc(int hdc)
        {
            lock (Boxes)
            {
                return Boxes.TryGetValue(hdc, out var box) ? box.Target as HydroPictureBox : null;
            }
        }

        /// <summary>A number standing for the box's drawing surface.</summary>
        public int hdc => hdcId;

        /// <summary>
        /// Hides Control.ForeColor with a VB RGB number, which MakePen, PSet and Print turn into a
        /// Color when drawing.
        /// </summary>
        public new int ForeColor { get; set; }
        public Color NetForeColor { get; set; } = Color.Black;
        public float CurrentX { get; set; }
        public float CurrentY { get; set; }
        public short DrawWidth { get; set; } = 1;
        public short DrawStyle { get; set; }
        public short DrawMode { get; set; } = 13;
        public short FillStyle { get; set; } = 1;
        public int FillColor { get; set; }
        public string FontName { get => Font.Name; set => Font = new Font(value, Font.Size, Font.Style); }
        public float FontSize { get => Font.Size; set => Font = new Font(Font.FontFamily, value, Font.Style); }
        public bool FontBold { get => Font.Bold; set => SetStyle(FontStyle.Bold, value); }
        public bool FontItalic { get => Font.Italic; set => SetStyle(FontStyle.Italic, value); }
        public bool FontUnderline { get => Font.Underline; set => SetStyle(FontStyle.Underline, value); }
        public bool FontStrikethru { get => Font.Strikeout; set => SetStyle(FontStyle.Strikeout, value); }
        public bool FontTransparent { get; set; } = true;

        /// <summary>The drawing as shown.</summary>
        public Image Picture => Canvas;

        private void SetStyle(FontStyle style, bool on) => Font = new Font(Font, on ? Font.Style | style : Font.Style & ~style);

        public float ScaleLeft { get => scaleLeft; set { scaleLeft = value; scaleMode = 0; } }
        public float ScaleTop { get => scaleTop; set { scaleTop = value; scaleMode = 0; } }
        /// <summary>
        /// Outside user mode 0, the extent comes from the box size; for example, a 960-pixel-wide
        /// box at 96 dpi in mode 1 reports 960 * 1440 / 96 = 14400. A zero extent is stored as 1 so
        /// that PixelsPer never divides by zero.
        /// </summary>
        public float ScaleWidth { get => scaleMode == 0 ? scaleWidth : ModeSize(Math.Max(1, Width), true); set { scaleWidth = value == 0 ? 1 : value; scaleMode = 0; } }
        public float ScaleHeight { get => scaleMode == 0 ? scaleHeight : ModeSize(Math.Max(1, Height), false); set { scaleHeight = value == 0 ? 1 : value; scaleMode = 0; } }

        public short ScaleMode
        {
            get { return scaleMode; }
            set
            {
                // Choosing a fixed mode puts the origin back at the top left, while mode 0 keeps
                // the last user extents.
                scaleMode = value;
                if (value != 0)
                {
                    scaleLeft = 0;
                    scaleTop = 0;
                }
            }
        }

        /// <summary>
        /// Before the bitmap exists, or if it reports no resolution, 96 dpi is assumed.
        /// </summary>
        private float DpiX => canvas?.HorizontalResolution > 0 ? canvas.HorizontalResolution : 96f;
        private float DpiY => canvas?.VerticalResolution > 0 ? canvas.VerticalResolution : 96f;

        private float ModeSize(float pixels, bool horizontal)
        {
            float dpi = horizontal ? DpiX : DpiY;
            switch (scaleMode)
            {
                case 1: return pixels * 1440f / dpi;
                case 5: return pixels / dpi;
                default: return pixels;
            }
        }

        /// <summary>Sets a user scale with (x1, y1) at the top left and (x2, y2) at the bottom right.</summary>
        public void Scale(float x1, float y1, float x2, float y2)
        {
            scaleMode = 0;
            scaleLeft = x1;
            scaleTop = y1;
            // A y2 below y1 gives a negative height, which flips the axis. With Scale(0, 10, 100,
            // 0) on a 200-pixel-high box, y = 0 maps to (0 - 10) * (200 / -10) = 200, the bottom
            // edge.
            scaleWidth = x2 - x1 == 0 ? 1 : x2 - x1;
            scaleHeight = y2 - y1 == 0 ? 1 : y2 - y1;
        }

        /// <summary>Goes back to the default scale (twips).</summary>
        public void Scale()
        {
            ScaleMode = 1;
        }

        /// <summary>Converts a horizontal length between scale modes.</summary>
        public float ScaleX(float width, short fromScale, short toScale) => width * PixelsPer(fromScale, true) / PixelsPer(toScale, true);

        /// <summary>
        /// Like ScaleX, the conversion goes through pixels: 1440 from mode 1 to mode 3 at 96 dpi
        /// gives 1440 * (96 / 1440) / 1 = 96.
        /// </summary>
        public float ScaleY(float height, short fromScale, short toScale) => height * PixelsPer(fromScale, false) / PixelsPer(toScale, false);

        private float PixelsPer(short mode, bool horizontal)
        {
            float dpi = horizontal ? DpiX : DpiY;
            switch (mode)
            {
                // In user mode, pixels per unit is the box size over the extent, which is negative
                // when the axis is flipped. The size is at least 1, so a collapsed box still gets
                // a usable scale.
                case 0: return horizontal ? Math.Max(1, Width) / scaleWidth : Math.Max(1, Height) / scaleHeight;
                case 1: return dpi / 1440f;
                case 5: return dpi;
                default: return 1f;
            }
        }

        private Bitmap Canvas
        {
            get
            {
                // Bitmap needs a positive size, so a zero-sized box still gets a 1 by 1 canvas.
                int w = Math.Max(1, Width), h = Math.Max(1, Height);
                if (canvas == null || canvas.Width != w || canvas.Height != h)
                {
                    var old = canvas;
                    // The old Graphics draws on the old bitmap, so it is disposed before a new one
                    // is made for the new bitmap.
                    graphics?.Dispose();
                    canvas = new Bitmap(w, h);
                    graphics = Graphics.FromImage(canvas);
                    graphics.Clear(BackColor);
                    if (old != null)
                    {
                        // Copying at the top left without scaling keeps the drawing in place when
                        // the box grows and crops it when the box shrinks.
                        graphics.DrawImageUnscaled(old, 0, 0);
                    }
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    Image = canvas;
                    // Disposed only after Image points to the new bitmap, so the box never holds a
                    // disposed image.
                    old?.Dispose();
                }
                return canvas;
            }
        }

        private Graphics G
        {
            get
            {
                // Touching Canvas first makes sure graphics belongs to a bitmap of the current
                // size.
                _ = Canvas;
                return graphics;
            }
        }

        /// <summary>Prepares the drawing surface.</summary>
        public void CreateHydroGraphics() => _ = Canvas;

        /// <summary>Prepares the drawing surface for the screen.</summary>
        public void CreateHydroScreenGraphics() => _ = Canvas;

        /// <summary>Shows what has been drawn.</summary>
        public void EndDraw() => Invalidate();

        private PointF ToPixels(double x, double y)
        {
            float px = (float)((x - scaleLeft) * PixelsPer(scaleMode, true));
            float py = (float)((y - scaleTop) * PixelsPer(scaleMode, false));
            return new PointF(px, py);
        }

        /// <summary>
        /// Whether points can be drawn: GDI+ refuses coordinates that are not finite or are beyond its range, so such
        /// drawing (a plot whose scale has no extent yet) is left out.
        /// </summary>
        private static bool Drawable(params PointF[] points)
        {
            foreach (var p in points)
            {
                // Infinity is caught by the size test, since its absolute value exceeds 1e6.
                if (float.IsNaN(p.X) || float.IsNaN(p.Y) || Math.Abs(p.X) > 1e6f || Math.Abs(p.Y) > 1e6f)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Red comes from bits 0 to 7, green from 8 to 15 and blue from 16 to 23, fully opaque. So
        /// 255 is red and 0xFF0000 is blue, and any higher bits are ignored.
        /// </summary>
        private static Color ColorOf(int rgb) => Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);

        private Pen MakePen(int color)
        {
            // A colour of -1 means ForeColor. The width is at least one pixel, and a DrawStyle
            // other than 1 to 3 leaves the pen solid.
            var pen = new Pen(ColorOf(color == -1 ? ForeColor : color), Math.Max(1, (int)DrawWidth));
            if (DrawStyle == 1) pen.DashStyle = DashStyle.Dash;
            else if (DrawStyle == 2) pen.DashStyle = DashStyle.Dot;
            else if (DrawStyle == 3) pen.DashStyle = DashStyle.DashDot;
            return pen;
        }

        /// <summary>Clears the drawing.</summary>
        public void Cls()
        {
            G.Clear(BackColor);
            CurrentX = scaleLeft;
            CurrentY = scaleTop;
            Invalidate();
        }

        /// <summary>Draws from the current point to (x2, y2).</summary>
        public void Line(double x2, double y2, int color = -1) => Line(false, CurrentX, CurrentY, false, x2, y2, color);

        public void Line(double x1, double y1, double x2, double y2, int color = -1, bool box = false, bool fill = false) => Line(false, x1, y1, false, x2, y2, color, box, fill);

        /// <summary>Draws a line or box; relative points are offsets from the current point and from the first point.</summary>
        public void Line(bool relativeStart, double x1, double y1, bool relativeEnd, double x2, double y2, int color = -1, bool box = false, bool fill = false)
        {
            // A relative start adds the current point, and a relative end adds the resolved start.
            // So with CurrentX = 2, Line(true, 1, 0, true, 3, 0) runs from x = 3 to x = 6.
            if (relativeStart) { x1 += CurrentX; y1 += CurrentY; }
            if (relativeEnd) { x2 += x1; y2 += y1; }
            var p1 = ToPixels(x1, y1);
            var p2 = ToPixels(x2, y2);
            // The current point moves to the end even when the points cannot be drawn, so a
            // following relative call continues from there.
            CurrentX = (float)x2;
            CurrentY = (float)y2;
            if (!Drawable(p1, p2))
            {
                return;
            }
            using (var pen = MakePen(color))
            {
                if (box)
                {
                    // The corners are ordered so the rectangle has a positive width and height,
                    // whichever way the axes run.
                    var rect = RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
                    // A filled box is painted in the line colour.
                    if (fill)
                        using (var brush = new SolidBrush(ColorOf(color == -1 ? ForeColor : color))) G.FillRectangle(brush, rect);
                    else
                        G.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                }
                else
                {
                    G.DrawLine(pen, p1, p2);
                }
            }
            CurrentX = (float)x2;
            CurrentY = (float)y2;
            Invalidate();
        }

        public void PSet(double x, double y, int color = -1)
        {
            var p = ToPixels(x, y);
            // The point is drawn as a square DrawWidth pixels on a side, centred on the position.
            float size = Math.Max(1, (int)DrawWidth);
            CurrentX = (float)x;
            CurrentY = (float)y;
            if (!Drawable(p))
            {
                return;
            }
            // Unlike Line, PSet does not invalidate, so the point appears at the next Invalidate,
            // for example from EndDraw.
            using (var brush = new SolidBrush(ColorOf(color == -1 ? ForeColor : color))) G.FillRectangle(brush, p.X - size / 2f, p.Y - size / 2f, size, size);
            CurrentX = (float)x;
            CurrentY = (float)y;
        }

        public void Circle(double x, double y, double radius, int color = -1, float start = float.NaN, float end = float.NaN, float aspect = 1f)
        {
            var c = ToPixels(x, y);
            // The radius is scaled along x and made positive so a flipped axis still draws. Aspect
            // scales the vertical radius, and a NaN aspect counts as 1.
            float rx = (float)Math.Abs(radius * PixelsPer(scaleMode, true));
            float ry = rx * (float.IsNaN(aspect) ? 1f : aspect);
            // The radii are checked as a point too, so an oversized radius is rejected. The
            // current point moves only when the circle is drawn.
            if (!Drawable(c, new PointF(rx, ry)))
            {
                return;
            }
            using (var pen = MakePen(color)) G.DrawEllipse(pen, c.X - rx, c.Y - ry, 2 * rx, 2 * ry);
            CurrentX = (float)x;
            CurrentY = (float)y;
        }

        /// <summary>Writes text at the current point and moves to the next line.</summary>
        public void Print(ref string text)
        {
            var at = ToPixels(CurrentX, CurrentY);
            if (!string.IsNullOrEmpty(text) && Drawable(at))
                using (var brush = new SolidBrush(ColorOf(ForeColor))) G.DrawString(text, Font, brush, at);
            // The current point advances even for empty text, which is measured as one space. In a
            // flipped scale TextHeight is negative, so the step still moves down the picture.
            CurrentY += TextHeight(text);
            CurrentX = scaleLeft;
        }

        private SizeF Measure(string text) => G.MeasureString(string.IsNullOrEmpty(text) ? " " : text, Font);

        /// <summary>Width of a text in the current scale.</summary>
        public float TextWidth(string text) => string.IsNullOrEmpty(text) ? 0f : Measure(text).Width / PixelsPer(scaleMode, true);

        /// <summary>
        /// Pixel sizes are divided by pixels per unit, so both results are in scale units and carry
        /// the sign of a flipped axis.
        /// </summary>
        public float TextHeight(string text) => Measure(text).Height / PixelsPer(scaleMode, false);

        /// <summary>Fills the area of one colour around a pixel with another colour.</summary>
        public void FloodFill(int x, int y, int color)
        {
            var bitmap = Canvas;
            // x and y are bitmap pixels, not scale units, and a start outside the bitmap does
            // nothing.
            if (x < 0 || y < 0 || x >= bitmap.Width || y >= bitmap.Height) return;
            Color target = bitmap.GetPixel(x, y);
            Color fill = ColorOf(color);
            // Filling with the colour already there would keep matching the same pixels without
            // end, so the method returns early.
            if (target.ToArgb() == fill.ToArgb()) return;
            // An explicit stack replaces recursion so that a large area cannot overflow the call
            // stack. Neighbours are pushed unchecked, and their bounds are tested when popped.
            var stack = new Stack<Point>();
            stack.Push(new Point(x, y));
            while (stack.Count > 0)
            {
                var p = stack.Pop();
                if (p.X < 0 || p.Y < 0 || p.X >= bitmap.Width || p.Y >= bitmap.Height) continue;
                if (bitmap.GetPixel(p.X, p.Y).ToArgb() != target.ToArgb()) continue;
                bitmap.SetPixel(p.X, p.Y, fill);
                stack.Push(new Point(p.X + 1, p.Y));
                stack.Push(new Point(p.X - 1, p.Y));
                stack.Push(new Point(p.X, p.Y + 1));
                stack.Push(new Point(p.X, p.Y - 1));
            }
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After this removal, FromHdc no longer finds this box.
                lock (Boxes) Boxes.Remove(hdcId);
                graphics?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
