// Stand-in for the civil layer's COM interop: the enum AeccAreaUnitType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccAreaUnitType
    {
        aeccAreaUnitSquareYard = 7,
        aeccAreaUnitSquareMile = 6,
        aeccAreaUnitSquareKilometer = 5,
        aeccAreaUnitHectare = 4,
        aeccAreaUnitAcre = 3,
        aeccAreaUnitSquareFoot = 2,
        aeccAreaUnitSquareMeter = 1,
    }
}
