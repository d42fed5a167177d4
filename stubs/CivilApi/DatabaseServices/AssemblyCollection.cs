// Stand-in for the civil layer: the ids of the assemblies of a drawing; adds and imports assemblies.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class AssemblyCollection : ObjectIdCollection
    {
        private readonly Database database;

        internal AssemblyCollection(Database database) : base(DrawingObjects.IdsOf<Assembly>(database))
        {
            this.database = database;
        }

        /// <summary>Adds an empty assembly of the name and type at the location.</summary>
        public ObjectId Add(string assemblyName, AssemblyType assemblyType, Point3d location)
        {
            var id = DrawingObjects.AddToModelSpace(database, new Assembly { Name = assemblyName, Type = assemblyType, Location = location });
            Add(id);
            return id;
        }

        /// <summary>
        /// Copies the source drawing's assembly of that name, with its subassemblies, into this drawing under the new
        /// name at the location; the subassemblies keep their hooks to each other.
        /// </summary>
        public ObjectId ImportAssembly(string assemblyName, Database sourceDatabase, string sourceAssemblyName, Point3d location)
        {
            var source = DrawingObjects.Where<Assembly>(sourceDatabase, a => a.Name == sourceAssemblyName).FirstOrDefault();
            if (source == null)
                throw new System.ArgumentException("The drawing has no assembly " + sourceAssemblyName + ".");
            var copy = (Assembly)source.Clone();
            copy.Name = assemblyName;
            copy.Location = location;
            copy.SubassemblyIds = new List<ObjectId>();
            var assemblyId = DrawingObjects.AddToModelSpace(database, copy);
            var map = new Dictionary<ObjectId, ObjectId>();
            var copies = new List<Subassembly>();
            foreach (var subId in source.SubassemblyIds)
            {
                var sub = (Subassembly)((Subassembly)subId.GetObject(OpenMode.ForRead)).Clone();
                sub.AssemblyId = assemblyId;
                map[subId] = DrawingObjects.AddToModelSpace(database, sub);
                copies.Add(sub);
                copy.SubassemblyIds.Add(map[subId]);
            }
            foreach (var sub in copies)
                sub.SubassemblyHookTo = map.TryGetValue(sub.SubassemblyHookTo, out var hooked) ? hooked : ObjectId.Null;
            Add(assemblyId);
            return assemblyId;
        }
    }
}
