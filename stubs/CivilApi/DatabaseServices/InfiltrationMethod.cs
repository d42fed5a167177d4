// Stand-in for the civil layer: the infiltration model of a catchment.
namespace Autodesk.Civil.DatabaseServices
{
    public enum InfiltrationMethod
    {
        Horton,
        ModifiedHorton,
        GreenAmpt,
        ModifiedGreenAmpt,
        ScsCurveNumber,
    }
}
