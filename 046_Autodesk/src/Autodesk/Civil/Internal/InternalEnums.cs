/*
 * Declares two internal int-backed enums choosing drainage design units and feature settings
 * contexts.
 */
namespace Autodesk.Civil.Internal
{
    public enum DrainageDesignUnitType : int
    {
        SideInfiltrationRate = 0,
        BottomInfiltrationRate = 1,
    }

    public enum DrainageFeatureSettingsContext : int
    {
        Root = 0,
        Pond = 1,
        UndergroundStorage = 2,
    }
}
