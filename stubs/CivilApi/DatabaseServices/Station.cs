// Stand-in for the civil layer: a station an alignment lists (its raw and equated value, kind and location).
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class Station
    {
        public double RawStation { get; set; }

        public double StationValue { get; set; }

        public StationTypes StationType { get; set; }

        public AlignmentGeometryPointStationType GeometryStationType { get; set; }

        public Point2d Location { get; set; }
    }
}
