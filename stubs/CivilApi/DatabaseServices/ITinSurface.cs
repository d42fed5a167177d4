// Stand-in for the civil layer: what a triangulated surface reports of its triangles.
namespace Autodesk.Civil.DatabaseServices
{
    public interface ITinSurface
    {
        TinSurfaceProperties GetTinProperties();
    }
}
