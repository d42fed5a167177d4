// Stand-in for the civil layer's COM interop: the enum AeccCoordinateUnitType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccCoordinateUnitType
    {
        aeccCoordinateUnitDecimeter = 9,
        aeccCoordinateUnitCentimeter = 8,
        aeccCoordinateUnitMillimeter = 7,
        aeccCoordinateUnitMile = 6,
        aeccCoordinateUnitYard = 5,
        aeccCoordinateUnitInch = 4,
        aeccCoordinateUnitFoot = 3,
        aeccCoordinateUnitKilometer = 2,
        aeccCoordinateUnitMeter = 1,
    }
}
