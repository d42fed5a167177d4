// Stand-in for the civil layer: releasing a baseline region (it holds nothing outside managed memory).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class BaselineRegion : System.IDisposable
    {
        public void Dispose() { }
    }
}
