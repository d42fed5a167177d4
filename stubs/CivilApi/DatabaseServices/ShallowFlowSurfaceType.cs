// Stand-in for the civil layer: the ground surface of a shallow concentrated flow segment.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ShallowFlowSurfaceType
    {
        Unpaved = 0,
        Paved = 1,
        ShortGrass = 2,
        CultivatedStraight = 3,
        Woodland = 4,
        NearlyBare = 5,
        GrassedWaterway = 6,
        ForestHeavyLitter = 7,
        CultivatedStraightRows = CultivatedStraight,
        ShortGrassPasture = ShortGrass,
    }
}
