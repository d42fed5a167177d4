// Stand-in for the visual-programming host's core library: a colour with alpha, red, green and blue (0-255).
using System;

namespace DSCore
{
    public class Color : IEquatable<Color>
    {
        private Color(byte alpha, byte red, byte green, byte blue)
        {
            Alpha = alpha;
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Alpha { get; }

        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }

        /// <summary>A colour from its components; each is clamped to 0-255.</summary>
        public static Color ByARGB(int a = 255, int r = 0, int g = 0, int b = 0) => new Color(Clamp(a), Clamp(r), Clamp(g), Clamp(b));

        private static byte Clamp(int value) => (byte)System.Math.Max(0, System.Math.Min(255, value));

        public bool Equals(Color other) => other != null && Alpha == other.Alpha && Red == other.Red && Green == other.Green && Blue == other.Blue;

        public override bool Equals(object obj) => Equals(obj as Color);

        public override int GetHashCode() => (Alpha << 24) | (Red << 16) | (Green << 8) | Blue;

        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "Color(Red = {0}, Green = {1}, Blue = {2}, Alpha = {3})", Red, Green, Blue, Alpha);
    }
}
