// Stand-in for the host CAD program's API: the object snap asked of an entity's snap points.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum ObjectSnapModes
    {
        ModeEnd = 1,
        ModeMid = 2,
        ModeCenter = 3,
        ModeNode = 4,
        ModeQuad = 5,
        ModeIns = 7,
        ModePerpendicular = 8,
        ModeTangent = 9,
        ModeNear = 10,
    }
}
