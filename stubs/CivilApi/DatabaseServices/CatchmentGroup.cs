// Stand-in for the civil layer: a group of catchments.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CatchmentGroup : Entity
    {
        public CatchmentGroup() { }

        /// <summary>Creates a catchment group in the model space of the drawing.</summary>
        public static ObjectId Create(Database database, string name) => DrawingObjects.AddToModelSpace(database, new CatchmentGroup { Name = name });

        /// <summary>Moves the catchment into the group.</summary>
        public static void MoveCatchment(ObjectId catchmentId, ObjectId groupId)
            => ((Catchment)catchmentId.GetObject(OpenMode.ForWrite)).ContainingGroupId = groupId;

        public ObjectIdCollection GetAllCatchmentIds()
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var catchment in DrawingObjects.Where<Catchment>(Database, c => c.ContainingGroupId == id))
                ids.Add(catchment.ObjectId);
            return ids;
        }
    }
}
