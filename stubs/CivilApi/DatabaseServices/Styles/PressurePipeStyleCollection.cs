// Stand-in for the civil layer: the pressure pipe styles of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PressurePipeStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(PressurePipeStyle);
    }
}
