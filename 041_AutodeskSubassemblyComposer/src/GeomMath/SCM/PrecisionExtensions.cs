using System;

namespace SCM
{
    /// <summary>
    /// Number helpers for the geometry math: comparison within a fixed precision, absolute value
    /// and degree to radian conversion.
    /// </summary>
    public static class PrecisionExtensions
    {
        /// <summary>
        /// Two values closer than this count as equal.
        /// </summary>
        public const double Precision = 1e-8;

        public static bool EqualsWithPrecision(this double value, double other)
        {
            return Math.Abs(value - other) < Precision;
        }

        public static double Abs(this double value)
        {
            return Math.Abs(value);
        }

        public static double ToRadians(this double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
