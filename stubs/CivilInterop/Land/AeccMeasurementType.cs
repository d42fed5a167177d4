// Stand-in for the civil layer's COM interop: the enum AeccMeasurementType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccMeasurementType
    {
        aeccMeasurementSouthAzimuth = 3,
        aeccMeasurementNorthAzimuth = 2,
        aeccMeasurementBearings = 1,
    }
}
