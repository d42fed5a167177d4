// Stand-in for the civil layer: whether stations rise or fall after an equation.

namespace Autodesk.Civil.DatabaseServices
{
    public enum StationEquationType
    {
        Increasing = 0,
        Decreasing = 1,
    }
}
