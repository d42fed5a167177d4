// Stand-in for the host CAD program's API: a 4x4 matrix for 3D transformations.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Matrix3d : IEquatable<Matrix3d>
    {
        // Row-major 4x4 acting on column vectors; a null array stands for the identity (the default value).
        private readonly double[] _m;

        public Matrix3d(double[] data)
        {
            if (data == null || data.Length != 16) throw new ArgumentException("Sixteen values expected.", nameof(data));
            _m = (double[])data.Clone();
        }

        private static double[] IdentityData()
        {
            return new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        }

        /// <summary>
        /// A default Matrix3d gives the identity in this stub, unlike AutoCAD, where a default
        /// Matrix3d holds sixteen zeros and Matrix3d.Identity must be asked for.
        /// </summary>
        private double[] M { get { return _m ?? IdentityData(); } }

        public double this[int row, int column] { get { return M[row * 4 + column]; } }

        public static Matrix3d Identity { get { return new Matrix3d(IdentityData()); } }

        public static Matrix3d Displacement(Vector3d vector)
        {
            return new Matrix3d(new double[] { 1, 0, 0, vector.X, 0, 1, 0, vector.Y, 0, 0, 1, vector.Z, 0, 0, 0, 1 });
        }

        /// <summary>Counterclockwise rotation about the axis through the center (right-hand rule).</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            Vector3d k = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double x = k.X, y = k.Y, z = k.Z;
            double[] r =
            {
                t * x * x + c, t * x * y - s * z, t * x * z + s * y,
                t * x * y + s * z, t * y * y + c, t * y * z - s * x,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c
            };
            return FromLinear(r, center);
        }

        public static Matrix3d Scaling(double scaleAll, Point3d center)
        {
            return FromLinear(new[] { scaleAll, 0, 0, 0, scaleAll, 0, 0, 0, scaleAll }, center);
        }

        // The 3x3 linear part r applied about a fixed center: p' = r (p - c) + c.
        private static Matrix3d FromLinear(double[] r, Point3d c)
        {
            double tx = c.X - (r[0] * c.X + r[1] * c.Y + r[2] * c.Z);
            double ty = c.Y - (r[3] * c.X + r[4] * c.Y + r[5] * c.Z);
            double tz = c.Z - (r[6] * c.X + r[7] * c.Y + r[8] * c.Z);
            return new Matrix3d(new[] { r[0], r[1], r[2], tx, r[3], r[4], r[5], ty, r[6], r[7], r[8], tz, 0, 0, 0, 1 });
        }

        private static Matrix3d FromAxes(Point3d origin, Vector3d x, Vector3d y, Vector3d z)
        {
            return new Matrix3d(new[] { x.X, y.X, z.X, origin.X, x.Y, y.Y, z.Y, origin.Y, x.Z, y.Z, z.Z, origin.Z, 0, 0, 0, 1 });
        }

        /// <summary>Maps the "from" coordinate system onto the "to" coordinate system.</summary>
        public static Matrix3d AlignCoordinateSystem(Point3d fromOrigin, Vector3d fromXAxis, Vector3d fromYAxis, Vector3d fromZAxis,
            Point3d toOrigin, Vector3d toXAxis, Vector3d toYAxis, Vector3d toZAxis)
        {
            return FromAxes(toOrigin, toXAxis, toYAxis, toZAxis) * FromAxes(fromOrigin, fromXAxis, fromYAxis, fromZAxis).Inverse();
        }

        public static Matrix3d PlaneToWorld(Vector3d normal)
        {
            return PlaneToWorld(new Plane(Point3d.Origin, normal));
        }

        public static Matrix3d PlaneToWorld(Plane plane)
        {
            return FromAxes(plane.PointOnPlane, plane.UAxis, plane.VAxis, plane.Normal);
        }

        public static Matrix3d WorldToPlane(Vector3d normal)
        {
            return PlaneToWorld(normal).Inverse();
        }

        public static Matrix3d WorldToPlane(Plane plane)
        {
            return PlaneToWorld(plane).Inverse();
        }

        public CoordinateSystem3d CoordinateSystem3d
        {
            get
            {
                double[] a = M;
                return new CoordinateSystem3d(new Point3d(a[3], a[7], a[11]), new Vector3d(a[0], a[4], a[8]), new Vector3d(a[1], a[5], a[9]), new Vector3d(a[2], a[6], a[10]));
            }
        }

        private static void SwapRows(double[] w, int a, int b)
        {
            for (int c = 0; c < 4; c++)
            {
                double t = w[a * 4 + c];
                w[a * 4 + c] = w[b * 4 + c];
                w[b * 4 + c] = t;
            }
        }

        public Matrix3d Inverse()
        {
            double[] w = (double[])M.Clone();
            double[] inv = IdentityData();
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < 4; r++)
                    if (Math.Abs(w[r * 4 + col]) > Math.Abs(w[pivot * 4 + col])) pivot = r;
                if (Math.Abs(w[pivot * 4 + col]) < 1e-300) throw new InvalidOperationException("The matrix is singular.");
                SwapRows(w, pivot, col);
                SwapRows(inv, pivot, col);
                double d = w[col * 4 + col];
                for (int c = 0; c < 4; c++)
                {
                    w[col * 4 + c] /= d;
                    inv[col * 4 + c] /= d;
                }
                for (int r = 0; r < 4; r++)
                {
                    if (r == col) continue;
                    double f = w[r * 4 + col];
                    if (f == 0) continue;
                    for (int c = 0; c < 4; c++)
                    {
                        w[r * 4 + c] -= f * w[col * 4 + c];
                        inv[r * 4 + c] -= f * inv[col * 4 + c];
                    }
                }
            }
            return new Matrix3d(inv);
        }

        /// <summary>Returns left * this: this transformation, then the left one.</summary>
        public Matrix3d PreMultiplyBy(Matrix3d leftSide) { return leftSide * this; }

        /// <summary>Returns this * right: the right transformation, then this one.</summary>
        public Matrix3d PostMultiplyBy(Matrix3d rightSide) { return this * rightSide; }

        /// <summary>True when the three axes are non-zero and mutually perpendicular.</summary>
        public bool IsScaledOrtho()
        {
            CoordinateSystem3d cs = CoordinateSystem3d;
            Vector3d z = cs.Zaxis;
            if (cs.Xaxis.IsZeroLength() || cs.Yaxis.IsZeroLength() || z.IsZeroLength()) return false;
            return cs.Xaxis.IsPerpendicularTo(cs.Yaxis) && cs.Yaxis.IsPerpendicularTo(z) && z.IsPerpendicularTo(cs.Xaxis);
        }

        public double[] ToArray() { return (double[])M.Clone(); }

        public bool IsEqualTo(Matrix3d other) { return IsEqualTo(other, Tolerance.Global); }

        public bool IsEqualTo(Matrix3d other, Tolerance tolerance)
        {
            double[] a = M, b = other.M;
            for (int i = 0; i < 16; i++) if (Math.Abs(a[i] - b[i]) > tolerance.EqualPoint) return false;
            return true;
        }

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            double[] x = a.M, y = b.M, r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += x[i * 4 + k] * y[k * 4 + j];
                    r[i * 4 + j] = s;
                }
            return new Matrix3d(r);
        }

        public static Vector3d operator *(Matrix3d m, Vector3d v)
        {
            double[] a = m.M;
            return new Vector3d(
                a[0] * v.X + a[1] * v.Y + a[2] * v.Z,
                a[4] * v.X + a[5] * v.Y + a[6] * v.Z,
                a[8] * v.X + a[9] * v.Y + a[10] * v.Z);
        }

        internal Point3d Apply(Point3d p)
        {
            double[] a = M;
            double w = a[12] * p.X + a[13] * p.Y + a[14] * p.Z + a[15];
            return new Point3d(
                (a[0] * p.X + a[1] * p.Y + a[2] * p.Z + a[3]) / w,
                (a[4] * p.X + a[5] * p.Y + a[6] * p.Z + a[7]) / w,
                (a[8] * p.X + a[9] * p.Y + a[10] * p.Z + a[11]) / w);
        }

        public bool Equals(Matrix3d other)
        {
            double[] a = M, b = other.M;
            for (int i = 0; i < 16; i++) if (a[i] != b[i]) return false;
            return true;
        }

        public override bool Equals(object obj) { return obj is Matrix3d m && Equals(m); }
        public override int GetHashCode() { double[] a = M; return a[0].GetHashCode() ^ a[3].GetHashCode() ^ a[7].GetHashCode() ^ a[11].GetHashCode(); }
        public static bool operator ==(Matrix3d a, Matrix3d b) { return a.Equals(b); }
        public static bool operator !=(Matrix3d a, Matrix3d b) { return !a.Equals(b); }

        public override string ToString()
        {
            double[] a = M;
            return "((" + a[0] + "," + a[1] + "," + a[2] + "," + a[3] + "),(" + a[4] + "," + a[5] + "," + a[6] + "," + a[7] + "),("
                + a[8] + "," + a[9] + "," + a[10] + "," + a[11] + "),(" + a[12] + "," + a[13] + "," + a[14] + "," + a[15] + "))";
        }
    }
}
