// Stand-in for the civil layer: the sample line styles of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class SampleLineStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(SampleLineStyle);
    }
}
