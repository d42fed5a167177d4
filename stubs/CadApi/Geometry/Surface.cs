// Stand-in for the host CAD program's API: the base of parametric surfaces.
namespace Autodesk.AutoCAD.Geometry
{
    public abstract class Surface : System.IDisposable
    {
        /// <summary>The surface point at (u, v).</summary>
        public abstract Point3d EvaluatePoint(Point2d parameter);

        public void Dispose() { }
    }
}
