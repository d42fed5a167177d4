// Stand-in for the civil layer: releasing a profile entity (it holds nothing outside managed memory).
namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class ProfileEntity : System.IDisposable
    {
        public void Dispose() { }
    }
}
