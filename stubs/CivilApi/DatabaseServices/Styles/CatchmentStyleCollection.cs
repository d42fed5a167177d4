// Stand-in for the civil layer: the catchment styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class CatchmentStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(CatchmentStyle);
    }
}
