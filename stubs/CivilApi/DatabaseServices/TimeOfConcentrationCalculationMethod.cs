// Stand-in for the civil layer: how a catchment's time of concentration is found.
namespace Autodesk.Civil.DatabaseServices
{
    public enum TimeOfConcentrationCalculationMethod
    {
        UserDefined,
        TR55,
        Kirpich,
        CalculationMethodUserDefined = UserDefined,
        CalculationMethodTR55 = TR55,
        CalculationMethodKirpich = Kirpich,
        CalculationMethodFAA = 100,
        Kinematic,
        Manual,
    }
}
