// Stand-in for the civil layer: the catchment groups of a drawing.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class CatchmentGroupCollection : ObjectIdCollection
    {
        /// <summary>The catchment groups of the drawing, as a collection of their ids.</summary>
        internal CatchmentGroupCollection(Database database) : base(GetCatchmentGroups(database).Cast<ObjectId>()) { }

        public static ObjectIdCollection GetCatchmentGroups(Database database)
        {
            var ids = new ObjectIdCollection();
            foreach (ObjectId id in DrawingObjects.IdsOf<CatchmentGroup>(database))
                ids.Add(id);
            return ids;
        }
    }
}
