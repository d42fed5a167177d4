/*
 * A mutable 2D vector of doubles whose equality is exact, coordinate by coordinate. Equals(object)
 * accepts only a boxed Vec2D and defers to the typed Equals, so both paths agree.
 */
using System;
using System.Globalization;

namespace Lanvitec.Math.Core
{
    /// <summary>
    /// A 2D vector or point of doubles. A mutable value type.
    /// </summary>
    [Serializable]
    public struct Vec2D : IEquatable<Vec2D>
    {
        /// <summary>The zero vector.</summary>
        public static readonly Vec2D Zero = new Vec2D(0.0, 0.0);

        public double X { get; set; }
        public double Y { get; set; }

        public Vec2D(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        public bool Equals(Vec2D other)
        {
            return X == other.X && Y == other.Y;
        }

        public override bool Equals(object obj)
        {
            return obj is Vec2D && Equals((Vec2D)obj);
        }

        public override int GetHashCode()
        {
            // Scaling Y's hash by 397 before the XOR keeps swapped vectors such as (1, 2) and (2,
            // 1) from colliding every time, as a plain XOR would.
            return X.GetHashCode() ^ (Y.GetHashCode() * 397);
        }

        public override string ToString()
        {
            // Current culture sets the decimal separator, so 1.5 may print as 1,5.
            return string.Format(CultureInfo.CurrentCulture, "({0}, {1})", X, Y);
        }
    }
}
