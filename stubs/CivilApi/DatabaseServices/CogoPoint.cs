// Stand-in for the civil layer: a COGO point, a numbered survey point in the drawing.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class CogoPoint : Entity
    {
        public CogoPoint() { }

        public uint PointNumber { get; set; }
        public string PointName { get; set; } = string.Empty;
        public string RawDescription { get; set; } = string.Empty;
        public double Easting { get; set; }
        public double Northing { get; set; }
        public double Elevation { get; set; }

        /// <summary>X is the easting, Y the northing and Z the elevation.</summary>
        public Point3d Location => new Point3d(Easting, Northing, Elevation);
    }
}
