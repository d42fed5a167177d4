// Stand-in for the civil layer: the kinds of a superelevation critical station.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SuperelevationCriticalStationType
    {
        Manual,
        BeginAlignment,
        EndAlignment,
        BeginNormalCrown,
        EndNormalCrown,
        LevelCrown,
        ReverseCrown,
        BeginFullSuper,
        EndFullSuper,
        BeginNormalShoulder,
        EndNormalShoulder,
        LowShoulderMatch,
        BeginShoulderRollover,
        EndShoulderRollover,
        ShoulderBreakover,
        BeginLevelRail,
        EndLevelRail,
        BeginFullCant,
        EndFullCant,
        BeginSuperelevationTransition,
        EndSuperelevationTransition,
        BeginCantCurve,
        EndCantCurve,
    }
}
