/*
 * Finds AutoCAD entities in a block's record, which is model space by default, and wraps each one
 * as a Dynamo object. It can filter them by a registered type descriptor, an RX class, a layer, a
 * handle, a name or a property-set value. The block queries open a DocumentContext on the block's
 * database and walk the record's ObjectIds. They open the matching ids ForRead inside that
 * context's transaction and convert each Entity through a descriptor creator or
 * AutoCADUtility.CreateDynamoObject. The name lookups all build on GetAllObjectsOfType and read a
 * "Name" property by reflection. The handle lookups first resolve the text handle to an ObjectId
 * in the target database.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Block = Autodesk.AutoCAD.DynamoNodes.Block;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using AcDbTransaction = Autodesk.AutoCAD.DatabaseServices.Transaction;


namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Methods pertaining to managing AutoCAD C3DObjects.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public class Objects
    {
        /// <summary>
        /// Returns every model-space object of the given type whose Name text equals name. It
        /// returns null for an empty type or name, or when no objects of that type exist. It throws
        /// when the type has no Name property or when no object matches.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        [AllowRankReduction]
        public static List<Object> ObjectByName(string type, string name, Document document = null)
        {
            if (string.IsNullOrEmpty(type) || string.IsNullOrEmpty(name))
                return null;

            List<Object> result = new List<Object>();

            // A null document falls back to the current document, so callers may omit it.
            document = document ?? Document.Current;
            var objects = SelectionByQuery.GetAllObjectsOfType(type, document.ModelSpace);

            if (objects.Count == 0)
                return null;

            // Whether the type has a Name property is checked once, on the runtime type of the
            // first object found.
            if (objects[0].GetType().GetProperty("Name") != null)
            {
                foreach (var obj in objects)
                {
                    // The comparison uses string ==, which is ordinal and case-sensitive, so a
                    // Name of "Wall" does not match "wall".
                    if (obj.GetType().GetProperty("Name").GetValue(obj, null).ToString() == name)
                        result.Add(obj);
                }
                // Finding objects of the type but none with the name throws, which differs from
                // the null returned at the no-objects check above.
                if (result.Count == 0)
                    throw new System.InvalidOperationException(
                        string.Format(Resources.Resources.OBJECTS_OBJECTBYNAME_NAME_0_NOT_FOUND, name));

                return result;
            }
            else
            {
                throw new System.InvalidOperationException(
                    string.Format(Resources.Resources.OBJECTS_OBJECTBYNAME_CLASS_0_DOES_NOT_HAVE_A_NAME_PROPERTY, type));
            }
        }
    }

	[IsVisibleInDynamoLibrary(false)]
	public static class SelectionByQuery
	{
        /// <summary>
        /// Looks up the descriptor registered for objectType and collects every entity in the block
        /// whose RX class is that class or derives from it. Each entity is wrapped through the
        /// descriptor's creator.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static IList<Object> GetAllObjectsOfType(string objectType, Block block = null)
        {
            // A null block defaults to the context model space before the descriptor lookup runs.
            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();
            List<Object> object_list = new List<Object>();

            // An unrecognised type name yields an empty list, not null, so callers can test Count
            // without a null check.
            var objectDesc = ObjectDescriptors.GetDescriptorByType(objectType);
            if (objectDesc == null)
                return object_list;

            // If the block wraps no database block record, the current document's model space is
            // used instead.
            var db_block = block?.TheBlock;
            if (db_block == null)
            {
                block = Document.Current.ModelSpace;
                db_block = block.TheBlock;
            }

            // Disposing the context ends the transaction, so every entity is opened and wrapped
            // inside this using block.
            using (var context = new DocumentContext(db_block.Database))
            {
                var trans = context.Transaction;
                foreach (ObjectId objectId in db_block)
                {
                    // The class is read from the ObjectId itself, so ids of other classes are
                    // skipped without being opened.
                    var rxClass = objectId.ObjectClass;
                    // The IsDerivedFrom check means subclasses are included as well; a descriptor
                    // for a base class also collects its derived entities.
                    if (rxClass.Equals(objectDesc.RXClass) || rxClass.IsDerivedFrom(objectDesc.RXClass))
                    {
                        var entity = trans.GetObject(objectId, OpenMode.ForRead) as Entity;
                        if (entity != null)
                        {
                            // Creator results that are not Object are dropped rather than added as
                            // null.
                            var dynamo_object = objectDesc.DynamoCreator(entity, false) as Object;
                            if (dynamo_object != null)
                                object_list.Add(dynamo_object);
                        }
                    }
                }
            }

            return object_list;
        }
        

        /// <summary>
        /// Returns the first object of the type, in block iteration order, whose Name text equals
        /// targetName. It returns null if no objects of the type exist, and throws if none matches
        /// or the type has no Name property.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static Object ObjectOfTypeByName(string type, string targetName, Document document = null)
        {
            document = document ?? Document.Current;
            var objects = GetAllObjectsOfType(type, document.ModelSpace);

            if (objects.Count == 0)
                return null;

            // The Name property check uses only the first object's runtime type.
            if (objects[0].GetType().GetProperty("Name") != null)
            {
                foreach (var obj in objects)
                {
                    if (obj.GetType().GetProperty("Name").GetValue(obj, null).ToString() == targetName)
                    {
                        return obj;
                    }
                }

                // Reached only after every object has been compared without a match.
                throw new System.InvalidOperationException(
                    string.Format(Resources.Resources.OBJECTS_OBJECTBYNAME_NAME_0_NOT_FOUND, targetName));
            }
            else
            {
                throw new System.InvalidOperationException(
                    string.Format(Resources.Resources.OBJECTS_OBJECTBYNAME_CLASS_0_DOES_NOT_HAVE_A_NAME_PROPERTY, type));
            }
        }

        /// <summary>
        /// Makes the same search as ObjectOfTypeByName but returns a bool, and it never throws for
        /// a missing Name property.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static bool IsNameUsed(string type, string targetName, Document document = null)
        {
            document = document ?? Document.Current;
            var objects = GetAllObjectsOfType(type, document.ModelSpace);

            // No objects of the type means the name is free.
            if (objects.Count == 0)
                return false;

            if (objects[0].GetType().GetProperty("Name") != null)
            {
                foreach (var obj in objects)
                {
                    if (obj.GetType().GetProperty("Name").GetValue(obj, null).ToString() == targetName)
                    {
                        return true;
                    }
                }

                return false;
            }
            else
            {
                // A type without a Name property produces a logged warning and a false result
                // instead of an exception.
                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(
                    string.Format(Resources.Resources.OBJECTS_OBJECTBYNAME_CLASS_0_DOES_NOT_HAVE_A_NAME_PROPERTY, type));
                return false;
            }
        }

        /// <summary>
        /// helper function used by Document when getting root objects[0] in the ModelSpace - not likely to be called by users
        /// </summary>
        /// <param name="cls"></param>
        /// <param name="block"></param>
        /// <returns></returns>
        [IsVisibleInDynamoLibrary(false)]
        public static IList<Object> GetAllObjectsOfTypeByRXClass(RXClass cls, Block block)
        {
            // A null block returns null here, unlike GetAllObjectsOfType, which falls back to
            // model space.
            if (block == null)
                return null;
            List<Object> object_list = new List<Object>();

            // No descriptors for the class gives an empty list without opening a transaction.
            if (!ObjectDescriptors.ContainsDescriptorsForRXClass(cls))
                return object_list;

            // The block is non-null at this point, so the fallback runs only when it wraps no
            // block record.
            var db_block = block?.TheBlock;
            if (db_block == null)
            {
                block = Document.Current.ModelSpace;
                db_block = block.TheBlock;
            }

            using (var context = new DocumentContext(db_block.Database))
            {
                var trans = context.Transaction;
                foreach (ObjectId objectId in db_block)
                {
                    var rxClass = objectId.ObjectClass;
                    // As in GetAllObjectsOfType, entities of derived classes match too.
                    if (rxClass.Equals(cls) || rxClass.IsDerivedFrom(cls))
                    {
                        var entity = trans.GetObject(objectId, OpenMode.ForRead) as Entity;
                        if (entity != null)
                        {
                            // Wrapping goes through AutoCADUtility.CreateDynamoObject rather than
                            // a descriptor creator, and its result is added without a null check.
                            object_list.Add(AutoCADUtility.CreateDynamoObject(entity));
                        }
                    }
                }
            }

            return object_list;
        }

        /// <summary>
        /// Used internally, return an AutoCAD object (specifically an Entity) based on its Handle as a hex string
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Object GetObjectByObjectHandle(string handle)
        {
            //find startup document & call the other method directly
            var db = DocumentContext.StartupDocument.Database;
            // Forwards to the two-argument overload with the startup document's database.
            return GetObjectByObjectHandle(handle, db);
        }
        /// <summary>
        /// Used internally, return an AutoCAD object (specifically an Entity) based on its Handle as a hex string
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Object GetObjectByObjectHandle(string handle, Database db = null)
        {
            // A null database falls back to the current document's database; null is returned only
            // if that is also null.
            if (db == null)
                db = Document.Current.AcDocument.Database;

            if (db == null)
                return null;

            Object obj;
            using (var context = new DocumentContext(db))
            {
                // Converts the text handle into an ObjectId in this database; ObjectId.Null means
                // no object has that handle.
                var docDocId = DocumentContext.GetObjectId(context.Database, handle);

                if (docDocId == ObjectId.Null)
                {
                    throw new System.InvalidOperationException(
                        string.Format(Resources.Resources.EXCEPTION_MESSAGE_HANDLE_DOES_NOT_EXIST, handle));
                }

                // An object that exists but is not an Entity throws the same handle-does-not-exist
                // error as a missing handle.
                var entity = context.Transaction.GetObject(docDocId, OpenMode.ForRead) as Entity;

                if (entity != null)
                {
                    obj = AutoCADUtility.CreateDynamoObject(entity);
                }
                else
                {
                    throw new System.InvalidOperationException(
                        string.Format(Resources.Resources.EXCEPTION_MESSAGE_HANDLE_DOES_NOT_EXIST, handle));
                }

                return obj;
            }
        }

        /// <summary>
        /// Return an object from the AutoCAD database given a text-based ID
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="document"></param>
        /// <returns></returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Object ObjectByHandle(Document document, string handle)
        {
            //if handle is not there, return null
            if (string.IsNullOrWhiteSpace(handle))
            {
                // A null, empty or whitespace handle gives null instead of reaching the throwing
                // lookup.
                return null;
            }

            // The handle is resolved in the given document's database, or in the current
            // document's database when document is null.
            document = document ?? Document.Current;
            var db = document.AcDocument.Database;

            return GetObjectByObjectHandle(handle, db);
        }

		/// <summary>
		/// Collects every entity in the block whose layer name equals layer exactly, with a
		/// case-sensitive comparison. A null or empty block record falls back to the current model
		/// space.
		/// </summary>
		[IsVisibleInDynamoLibrary(false)]
		public static IList<Object> GetAllObjectsOnLayer(string layer, Block block)
		{
			List<Object> objList = new List<Object>();

            // A blank layer gives an empty list before any transaction is opened.
            if (string.IsNullOrWhiteSpace(layer))
                return objList;

            var db_block = block?.TheBlock;
            if (db_block == null)
            {
                block = Document.Current.ModelSpace;
                db_block = block.TheBlock;
            }

            using (var context = new DocumentContext(db_block.Database))
            {
                var trans = context.Transaction;
				// The flag is local to each call, so the viewport skip below applies at most once
				// per call.
				bool pspaceViewport = false;
                foreach (ObjectId objectId in db_block)
                {
                    // Open the objects
                    var ent = trans.GetObject(objectId, OpenMode.ForRead) as Entity;

                    // Unlike the type queries, every id in the block is opened here, because the
                    // layer is only known after opening.
                    if (ent != null && ent.Layer == layer)
                    {
                        // Return only one instance of PaperSpaceViewport on layer zero (no viewport will be visible then, normal)
						if (objectId.ObjectClass.Equals(RXObject.GetClass(typeof(Viewport))) == true && layer == "0" && pspaceViewport == false)
						{
							// The first Viewport on layer "0" only sets the flag and is not added.
							// Any later Viewport on "0" goes to the else branch and is added. For
							// example, two viewports on "0" give one entry in the result.
							pspaceViewport = true;
						}
                        else
                        {
                            objList.Add(AutoCADUtility.CreateDynamoObject(ent));
                        }
                    }
                }
            }


            return objList;
		}

        /// <summary>
        /// return all objects from the AutoCAD filtering out any based on the filter provided
        /// </summary>
        /// <returns>List of objects/returns>
        /// <param name="propertySetName">PropertySetDefinition name</param>
        /// <param name="propertyName">Name of the property</param>
        /// <param name="propertyValue">Value of a property to be matched by the filter - must have equality comparisons</param>
        /// <param name="valueOperator">Operator between the value paired objects and the propertyValue value</param>
        /// <param name="document">Document containing the objects from which to be filtered</param>
		[IsVisibleInDynamoLibrary(false)]
        public static IList<Object> GetAllObjectsByProperty(Document document, string propertySetName, string propertyName,
                                                             object propertyValue, string valueOperator)
        {
            // for now, disable these filter with NULL entries.  It is too time consuming - symmetric to required entries with the python call.
            if (string.IsNullOrEmpty(propertySetName) || string.IsNullOrEmpty(propertyName) ||
                 propertyValue == null || string.IsNullOrEmpty(valueOperator))
            {
                // Every argument is required, and a missing one gives null rather than an empty
                // list.
                return null;
            }

            IList<Object> objList = new List<Object>();
            // Only the model space of the given document, or of the current one, is searched.
            var block = (document ?? Document.Current).ModelSpace.TheBlock;

            using (var context = new DocumentContext(block.Database))
            {
                foreach (ObjectId objectId in block)
                {
                    // Open the objects
                    var ent = context.Transaction.GetObject(objectId, OpenMode.ForRead) as Entity;

                    if (ent != null)
                    {
                        // Every entity is wrapped first, and filtering happens afterwards, once
                        // the transaction is closed.
                        objList.Add(AutoCADUtility.CreateDynamoObject(ent));
                    }
                }
            }

            // The filter opens property sets again for each object through its own document
            // contexts.
            return PropertySetUtils.FilterObjectsByProperty(objList, propertySetName, propertyName, propertyValue, valueOperator); 
        }
	}    
}
