// Stand-in for the civil layer's API: the override a view keeps for one pressure appurtenance drawn in it.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PressureAppurtenanceOverride
    {
        internal PressureAppurtenanceOverride() { }
    }
}
