// Stand-in for the civil layer: a pressure appurtenance style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class PressureAppurtenanceStyle : ObjectStyle
    {
        public PressureAppurtenanceStyle() { }

    }
}
