// Stand-in for the civil layer: the pressure appurtenance styles of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PressureAppurtenanceStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(PressureAppurtenanceStyle);
    }
}
