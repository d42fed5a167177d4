// Stand-in for the host GIS layer's API: where a coordinate system choice came from.
namespace Autodesk.Gis.Map.Settings
{
    public enum CoordinateSystemType
    {
        DWG,
        LastUsed,
        DataStore,
    }
}
