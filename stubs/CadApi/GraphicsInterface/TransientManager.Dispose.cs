// Stand-in for the host CAD program's API: releasing the transient graphics manager (it holds nothing outside managed memory).
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public sealed partial class TransientManager : System.IDisposable
    {
        public void Dispose() { }
    }
}
