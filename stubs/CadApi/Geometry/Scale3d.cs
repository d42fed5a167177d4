// Stand-in for the host CAD program's API: scale factors along X, Y and Z.
namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Scale3d
    {
        public Scale3d(double factor) : this(factor, factor, factor)
        {
        }

        public Scale3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double[] ToArray() { return new[] { X, Y, Z }; }

        public static Scale3d operator *(Scale3d a, double d) { return new Scale3d(a.X * d, a.Y * d, a.Z * d); }
        public static bool operator ==(Scale3d a, Scale3d b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Scale3d a, Scale3d b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Scale3d s && s == this; }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919); }
        public override string ToString() { return "(" + X + "," + Y + "," + Z + ")"; }
    }
}
