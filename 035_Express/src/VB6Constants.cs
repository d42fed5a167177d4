/*
 * Named VB6 scale-mode codes (user, twips, pixels, inches) and the red colour value, as
 * compile-time constants.
 */
namespace Express
{
    /// <summary>VB6 scale modes and colours.</summary>
    internal static class VB6Constants
    {
        public const short vbUser = 0;
        public const short vbTwips = 1;
        public const short vbPixels = 3;
        public const short vbInches = 5;
        public const int vbRed = 0x0000FF;
    }
}
