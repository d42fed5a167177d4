// Stand-in for the civil layer: the point groups of a drawing, by id and by name.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed partial class PointGroupCollection : ObjectIdCollection
    {
        private readonly Database database;

        internal PointGroupCollection(Database database, IEnumerable<ObjectId> ids) : base(ids)
        {
            this.database = database;
        }

        /// <summary>The id of the group with the name; the null id when none has it.</summary>
        public ObjectId this[string name]
        {
            get
            {
                foreach (ObjectId id in this)
                    if (id.GetObject(OpenMode.ForRead) is PointGroup group && group.Name == name)
                        return id;
                return ObjectId.Null;
            }
        }

        public bool Contains(string name) => !this[name].IsNull;

        /// <summary>Adds an empty point group with the name to the drawing.</summary>
        public ObjectId Add(string name)
        {
            var id = PointGroup.Create(database, name);
            Add(id);
            return id;
        }
    }
}
