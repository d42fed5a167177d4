// Stand-in for the civil layer: the corridor styles of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class CorridorStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(CorridorStyle);
    }
}
