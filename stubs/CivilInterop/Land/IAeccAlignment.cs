// Stand-in for the civil layer's COM interop: an alignment as the COM interface sees it.

namespace Autodesk.AECC.Interop.Land
{
    public interface IAeccAlignment : IAeccEntity
    {
        string Description { get; set; }
        double StartingStation { get; }
        double EndingStation { get; }
        double Length { get; }
        void PointLocation(double station, double offset, out double easting, out double northing);
        void StationOffset(double easting, double northing, ref double station, ref double offset);
        string GetStationStringWithEquations(double station);
        AeccAlignmentStations GetStations(AeccStationType stationType, double majorInterval, double minorInterval);
    }
}
