// Stand-in for the civil layer: the pressure fitting styles of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PressureFittingStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(PressureFittingStyle);
    }
}
