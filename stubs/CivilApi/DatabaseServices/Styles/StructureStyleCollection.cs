// Stand-in for the civil layer: the structure styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class StructureStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(StructureStyle);
    }
}
