// Stand-in for the civil layer: the ids of the corridors of a drawing; adds corridors.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CorridorCollection : ObjectIdCollection
    {
        private readonly Database database;

        internal CorridorCollection(Database database) : base(DrawingObjects.IdsOf<Corridor>(database))
        {
            this.database = database;
        }

        /// <summary>Adds an empty corridor of the name.</summary>
        public ObjectId Add(string corridorName)
        {
            var id = Corridor.Create(CivilDocument.GetCivilDocument(database), corridorName);
            Add(id);
            return id;
        }
    }
}
