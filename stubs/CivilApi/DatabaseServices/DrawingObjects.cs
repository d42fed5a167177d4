// Stand-in for the civil layer: finds civil objects of a drawing (the layer's own object index).
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    internal static class DrawingObjects
    {
        /// <summary>The ids of the model-space objects of type T, in drawing order.</summary>
        public static IEnumerable<ObjectId> IdsOf<T>(Database db) where T : DBObject
        {
            var result = new List<ObjectId>();
            if (db == null)
                return result;
            var space = db.CurrentSpaceId.GetObject(OpenMode.ForRead) as BlockTableRecord;
            if (space == null)
                return result;
            foreach (ObjectId id in space)
            {
                if (!id.IsErased && id.GetObject(OpenMode.ForRead) is T)
                    result.Add(id);
            }
            return result;
        }

        /// <summary>The objects of type T of the drawing that satisfy the test.</summary>
        public static IEnumerable<T> Where<T>(Database db, System.Func<T, bool> test) where T : DBObject
        {
            foreach (var id in IdsOf<T>(db))
            {
                var obj = (T)id.GetObject(OpenMode.ForRead);
                if (test(obj))
                    yield return obj;
            }
        }
            /// <summary>Adds the entity to the model space of the drawing and gives its id.</summary>
        public static ObjectId AddToModelSpace(Database db, Entity entity)
        {
            entity.SetDatabaseDefaults(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                tr.Commit();
                return id;
            }
        }
    }
}
