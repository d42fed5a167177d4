// Stand-in for the civil layer's COM interop: the enum AeccGeometryPointType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccGeometryPointType
    {
        aeccInvalidSuper = -1,
        aeccShoulderBreakOver = 525,
        aeccManual = 524,
        aeccReverseCrown = 523,
        aeccLowShoulderMatch = 522,
        aeccLevelCrown = 521,
        aeccEndNormalCrown = 519,
        aeccEndNormalShoulder = 518,
        aeccEndFullSuper = 517,
        aeccBeginFullSuper = 516,
        aeccBeginNormalShoulder = 515,
        aeccBeginNormalCrown = 514,
        aeccSPI = 278,
        aeccCPI = 277,
        aeccPI = 276,
        aeccSpiralRevSpiral = 275,
        aeccSpiralCompSpiral = 274,
        aeccSpiralCurve = 273,
        aeccCurveSpiral = 272,
        aeccSpiralLine = 265,
        aeccLineSpiral = 264,
        aeccCurveRevCurve = 263,
        aeccCurveCompCurve = 262,
        aeccCurveTan = 261,
        aeccTanCurve = 260,
        aeccTanTan = 259,
        aeccEndOfAlign = 258,
        aeccBegOfAlign = 257,
    }
}
