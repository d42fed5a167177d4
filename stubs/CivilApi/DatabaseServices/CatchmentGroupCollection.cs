// Stand-in for the civil layer: the catchment groups of a drawing.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public static class CatchmentGroupCollection
    {
        public static ObjectIdCollection GetCatchmentGroups(Database database)
        {
            var ids = new ObjectIdCollection();
            foreach (ObjectId id in DrawingObjects.IdsOf<CatchmentGroup>(database))
                ids.Add(id);
            return ids;
        }
    }
}
