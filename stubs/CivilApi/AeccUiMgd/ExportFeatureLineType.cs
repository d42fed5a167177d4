// Stand-in for the civil layer's export internals: how feature lines are exploded.
namespace Autodesk.Civil.AeccUiMgd
{
    public enum ExportFeatureLineType
    {
        Unknow = 0,
        Export2D = 1,
        Export3D = 2,
    }
}
