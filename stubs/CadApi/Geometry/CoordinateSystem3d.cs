// Stand-in for the host CAD program's API: a 3D coordinate system (origin and three axes).
namespace Autodesk.AutoCAD.Geometry
{
    public struct CoordinateSystem3d
    {
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis)
            : this(origin, xAxis, yAxis, xAxis.CrossProduct(yAxis).GetNormal())
        {
        }

        /// <summary>A system with its own Z axis, as a matrix's third column (scaled or mirrored).</summary>
        internal CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            Origin = origin;
            Xaxis = xAxis;
            Yaxis = yAxis;
            Zaxis = zAxis;
        }

        public Point3d Origin { get; }
        public Vector3d Xaxis { get; }
        public Vector3d Yaxis { get; }
        public Vector3d Zaxis { get; }

        public static CoordinateSystem3d Identity
        {
            get { return new CoordinateSystem3d(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis); }
        }
    }
}
