// Stand-in for the civil layer: releasing a style collection (it holds nothing outside managed memory).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public abstract partial class StyleCollectionBase : System.IDisposable
    {
        public void Dispose() { }
    }
}
