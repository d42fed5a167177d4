// Stand-in for the civil layer: the pressure parts lists of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PressurePartListCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(PressurePartList);
    }
}
