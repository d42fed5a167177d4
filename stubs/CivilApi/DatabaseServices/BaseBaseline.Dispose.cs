// Stand-in for the civil layer: releasing a corridor baseline (it holds nothing outside managed memory).
namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class BaseBaseline : System.IDisposable
    {
        public void Dispose() { }
    }
}
