// Stand-in for the civil layer: the prospector folder of a civil object.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public static class EntityDetails
    {
        extension(Entity entity)
        {
            /// <summary>Objects made here sit in no folder of the prospector.</summary>
            public ObjectId FolderId => ObjectId.Null;
        }
    }
}
