// Stand-in for the civil layer: what a terrain surface reports of its areas, elevations and slopes.
namespace Autodesk.Civil.DatabaseServices
{
    public interface ITerrainSurface
    {
        TerrainSurfaceProperties GetTerrainProperties();
    }
}
