// Stand-in for the host CAD program's API: releasing a point list (it holds nothing outside managed memory).
namespace Autodesk.AutoCAD.Geometry
{
    public partial class Point3dCollection : System.IDisposable
    {
        public void Dispose() { }
    }
}
