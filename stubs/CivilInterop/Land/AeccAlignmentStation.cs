// Stand-in for the civil layer's COM interop: one station of an alignment with its location and kind.

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccAlignmentStation
    {
        public AeccAlignmentStation(double station, double easting, double northing, AeccStationType type, AeccGeometryPointType geometryPointType)
        {
            Station = station;
            Easting = easting;
            Northing = northing;
            Type = type;
            GeometryPointType = geometryPointType;
        }

        public double Station { get; }
        public double Easting { get; }
        public double Northing { get; }
        public AeccStationType Type { get; }
        public AeccGeometryPointType GeometryPointType { get; }
    }
}
