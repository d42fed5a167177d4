// Stand-in for the civil layer's COM interop: the enum AeccVolumeUnitType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccVolumeUnitType
    {
        aeccVolumeUnitCubicYard = 4,
        aeccVolumeUnitCubicFoot = 2,
        aeccVolumeUnitCubicMeter = 1,
    }
}
