// Stand-in for the civil layer's COM interop: the enum AeccDrawingUnitType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccDrawingUnitType
    {
        aeccDrawingUnitInches = 6,
        aeccDrawingUnitDecimeters = 5,
        aeccDrawingUnitCentimeters = 4,
        aeccDrawingUnitMillimeters = 3,
        aeccDrawingUnitMeters = 2,
        aeccDrawingUnitFeet = 1,
        aeccDrawingUnitFoot = 1,
        aeccDrawingUnitMeter = 2,
        aeccDrawingUnitInch = 6,
    }
}
