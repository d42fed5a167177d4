// Stand-in for the civil layer: the pipe styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PipeStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(PipeStyle);
    }
}
