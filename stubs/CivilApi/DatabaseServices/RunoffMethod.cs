// Stand-in for the civil layer: how a catchment's runoff is computed.
namespace Autodesk.Civil.DatabaseServices
{
    public enum RunoffMethod
    {
        RationalFormula,
        ModifiedRationalFormula,
        TimeOfConcentration,
        Scs,
        CncDotMethod,
        Swmm,
        Rational = RationalFormula,
        ModifiedRational = ModifiedRationalFormula,
        SoilConservationService = Scs,
        StormWaterManagementModel = Swmm,
        SantaBarbaraUrbanHydrograph = 100,
    }
}
