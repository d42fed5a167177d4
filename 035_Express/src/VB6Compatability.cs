namespace Express
{
    /// <summary>Conversions between twips (1/1440 inch) and screen pixels, and from pixels to a user scale.</summary>
    internal static class VB6Compatability
    {
        private static float dpiX;
        private static float dpiY;

        private static void ReadDpi()
        {
            if (dpiX > 0)
            {
                return;
            }
            try
            {
                using (var bitmap = new System.Drawing.Bitmap(1, 1))
                using (var g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    dpiX = g.DpiX;
                    dpiY = g.DpiY;
                }
            }
            catch (System.Exception)
            {
                dpiX = dpiY = 96f;
            }
            if (dpiX <= 0) dpiX = 96f;
            if (dpiY <= 0) dpiY = 96f;
        }

        public static double TwipsToPixelsX(double twips) { ReadDpi(); return twips * dpiX / 1440.0; }

        public static double TwipsToPixelsY(double twips) { ReadDpi(); return twips * dpiY / 1440.0; }

        public static double PixelsToTwipsX(double pixels) { ReadDpi(); return pixels * 1440.0 / dpiX; }

        public static double PixelsToTwipsY(double pixels) { ReadDpi(); return pixels * 1440.0 / dpiY; }

        /// <summary>A pixel position across a width of pixels, as a distance on a scale of the span given.</summary>
        public static float ToPixelsUserX(int pixel, double origin, int widthPixels, int span)
        {
            return widthPixels == 0 ? 0f : (float)(origin + (double)pixel / widthPixels * span);
        }

        /// <summary>A pixel position down a height of pixels, as a distance on a scale of the span given.</summary>
        public static float ToPixelsUserY(int pixel, double origin, int heightPixels, int span)
        {
            return heightPixels == 0 ? 0f : (float)(origin + (double)pixel / heightPixels * span);
        }
    }
}
