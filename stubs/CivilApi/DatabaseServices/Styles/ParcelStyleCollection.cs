// Stand-in for the civil layer: the parcel styles of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class ParcelStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(ParcelStyle);
    }
}
