// Stand-in for the civil layer: releasing a feature line point (it holds nothing outside managed memory).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class FeatureLinePoint : System.IDisposable
    {
        public void Dispose() { }
    }
}
