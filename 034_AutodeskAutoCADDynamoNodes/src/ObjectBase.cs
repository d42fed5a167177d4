/*
 * Wraps AutoCAD database objects as Dynamo node objects and ties their lifetime to Dynamo's trace
 * and lifecycle registry. ObjectBase holds an ObjectId and an opened DBObject, and its constructor
 * registers the object's handle string through Traceable.SetHandle. CommonConstruct first tries to
 * update the object recorded in trace data in place and otherwise creates a new one, swapping ids
 * with the old object before erasing it; the node wrapper is then built by reflection. Dispose
 * unregisters the handle and erases the AutoCAD object only when Dynamo owns it and no other
 * Dynamo-owned registration remains. A custom obsolete attribute reads its message from a resource
 * property.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.DesignScript.Runtime;
using Autodesk.DesignScript.Geometry;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using DynamoServices;
using System;

namespace Autodesk.AutoCAD.DynamoNodes
{
    #region public classes

    [IsVisibleInDynamoLibrary(false)]
    public class ObjectBase : Traceable
    {
        protected ObjectId AcadObjectId { get; set; }
        protected DBObject AcObject { get; set; }

        protected Database AcDatabase => AcObject?.Database;

        /// <summary>
        /// obj must be non-null because its Id is read unguarded; when the Id is invalid nothing is
        /// stored or registered, so AcObject stays null.
        /// </summary>
        protected ObjectBase(DBObject obj, bool isDynamoOwned)
        {
            if(obj.Id.IsValid)
            {
                AcadObjectId = obj.Id;
                AcObject = obj;
                SetHandle(AcadObjectId, isDynamoOwned);
            }
        }

        #region warpping interface

        [IsVisibleInDynamoLibrary(false)]
        [SupressImportIntoVM]
        public static ObjectBase InternalMakeObject(DBObject obj, bool isDynamoOwned)
        {
            return new ObjectBase(obj, isDynamoOwned);
        }

        [IsVisibleInDynamoLibrary(false)]
        [SupressImportIntoVM]
        public DBObject InternalDBObject => AcObject;

        [IsVisibleInDynamoLibrary(false)]
        [SupressImportIntoVM]
        public ObjectId InternalObjectId => AcadObjectId;

        #endregion

        [IsVisibleInDynamoLibrary(false)]
        public virtual void UpdateForEvaluation()
        {
            try
            {
                using var ctx = new DocumentContext(AcadObjectId.Database);
                // Reopens the object by id in a new context so AcObject reflects the current
                // database state before evaluation.
                AcObject = ctx.Transaction.GetObject(AcadObjectId, OpenMode.ForRead);
            }
            catch
            {
                // Any failure, such as an erased id, leaves AcObject null, which makes a later
                // Delete do nothing.
                AcObject = null;
            }
        }

        public override void Delete()
        {
            using var ctx = new DocumentContext(AcObject?.Database);
            if(AcObject != null)
            {
                // Erasing needs write access, so the object is upgraded for DoDelete and then put
                // back to read mode.
                AcObject.UpgradeOpen();
                DoDelete(ctx);
                AcObject.DowngradeOpen();
            }
        }

        /// <summary>
        /// Overrides can add their own cleanup; the object is already open for write when this
        /// runs.
        /// </summary>
        protected virtual void DoDelete( DocumentContext ctx)
        {
            AcObject.Erase();
        }

        /// <summary>
        /// objectCreator builds the object; objectUpdater applies node inputs, with its bool
        /// argument true for a reused traced object and false for a new one, and returning false
        /// rejects the result. Returns null when both paths fail.
        /// </summary>
        protected static TNode CommonConstruct<TNode, TObject>(Database database
            , Func<DocumentContext,TObject> objectCreator
            , Func<DocumentContext, TObject, bool, bool> objectUpdater) where TNode:ObjectBase where TObject:DBObject
        {
            TObject obj = default, oldObject = default;
            using var ctx = new DocumentContext(database);
            var db = ctx.Database;
            var transaction = ctx.Transaction;
            // look up old object
            var oldId = TraceData.IsOn? ElementBinder.GetObjectIdFromTrace(db) : ObjectId.Null;
            // Erased or missing trace ids skip reuse and fall through to creating a new object.
            if (oldId.IsValid && !oldId.IsErased)
            {
                obj = transaction.GetObject(oldId, OpenMode.ForWrite) as TObject;
                if(obj != null)
                {
                    oldObject = obj;
                    try
                    {
                        // A rejection or exception here keeps oldObject but clears obj, so a fresh
                        // object is created to replace it.
                        if (!objectUpdater(ctx, obj, true))
                            obj = default;
                    }
                    catch (Exception exception)
                    {
                        obj = default;
                        LogWarningMessageEvents.OnLogWarningMessage(exception.Message);
                    }
                }
            }

            // create a new object
            ObjectId newId = ObjectId.Null;
            if (obj == null)
            {
                try
                {
                    obj = objectCreator(ctx);
                    // newId stays Null when the creator returns null, which sends the code to the
                    // branch that clears obj.
                    if (obj != null) {  newId = obj.Id; }
                    
                    // apply node data to new object
                    if (newId.IsValid)
                    {
                        if (!objectUpdater(ctx, obj, false))
                        {
                            // A rejected new object is wrapped as not Dynamo-owned only so that
                            // Delete, including any overridden DoDelete, erases it.
                            ConstructDynamoInstance<TNode,TObject>(obj, false).Delete();
                            obj = default;
                        }
                    }
                    else obj = default;
                }
                catch (Exception exception)
                {
                    obj = default;
                    LogWarningMessageEvents.OnLogWarningMessage(exception.Message);
                }
            }

            if (obj == null) return default(TNode);

            if (oldObject != null && obj != oldObject)
            {
                // Example: old id A, new id B; after the swap the new object holds A and the old
                // one holds B, so references to A reach the new object and the erase removes the
                // old one.
                oldObject.SwapIdWith(newId, true, true);
                oldObject.Erase();
            }


            // Wrapped as Dynamo-owned, so disposing the wrapper may erase the object.
            return ConstructDynamoInstance<TNode, TObject>(obj, true);
        }

        protected static TNode CommonConstruct<TNode, TObject>(Document document
            , Func<DocumentContext, TObject> objectCreator
            , Func<DocumentContext, TObject, bool, bool> objectUpdater) where TNode : ObjectBase where TObject : DBObject
        {
            // A null document or AcDocument passes a null database on.
            return CommonConstruct<TNode, TObject>(document?.AcDocument?.Database, objectCreator, objectUpdater);
        }

        protected static TNode ConstructDynamoInstance<TNode, TObject>(TObject obj, bool isDynamoOwned) where TNode:ObjectBase where TObject:DBObject
        {
            try
            {
                // The node type must declare a constructor with exactly (TObject, bool)
                // parameters; non-public ones are accepted.
                var ctor = typeof(TNode).GetConstructor(
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance,
                    null,
                    new Type[] { typeof(TObject), typeof(bool) },
                    null);
                if (ctor == null)
                {
                    throw new NotImplementedException("The node type doesn't have a constructor take (" + typeof(TObject).FullName + ", bool) as parameters");
                }

                return ctor.Invoke(new object[] { obj, isDynamoOwned }) as TNode;
            }
            catch
            {
                // Every failure, including the exception thrown above or one from the constructor
                // itself, becomes a null result instead of an exception.
                return default(TNode);
            }
        }
    }

    #endregion
}

namespace Autodesk.AutoCAD.DynamoNodes
{
    [IsVisibleInDynamoLibrary(false)]
    public abstract class Traceable
        : IDisposable
    {
        protected String ObjectHandle; // the 'handle' like thing in dynamo
        protected Boolean IsDynamoOwned = true; //flag showing when the object is created inside this library

        protected Traceable() { }

        [IsVisibleInDynamoLibrary(false)]
        public virtual String Handle { get { return ObjectHandle; } }

        [IsVisibleInDynamoLibrary(false)]
        protected void SetHandle(String handle, bool isDynamoOwned)
        {
            // The old handle is unregistered with the previous IsDynamoOwned value, which is why
            // that flag is only updated at the end.
            var oldHandle = ObjectHandle;
            if (oldHandle != handle)
            {
                ObjectHandle = handle;
                if (!String.IsNullOrEmpty(oldHandle)) LifecycleManager<String>.Instance.UnRegisterAssociation(oldHandle, this, IsDynamoOwned);
                if (!String.IsNullOrEmpty(handle)) LifecycleManager<String>.Instance.RegisterAsssociation(ObjectHandle, this, isDynamoOwned);
                Autodesk.AutoCAD.DynamoApp.Services.ElementBinder.CleanupAndSetElementForTrace(handle);
            }
            // Ownership is updated even when the handle is unchanged.
            IsDynamoOwned = isDynamoOwned;
        }

        [IsVisibleInDynamoLibrary(false)]
        protected void SetHandle(Autodesk.AutoCAD.DatabaseServices.ObjectId id, bool isDynamoOwned)
        {
            // The handle's string form is the key used by the lifecycle registry.
            SetHandle(id.Handle.ToString(),isDynamoOwned);
        }

        public virtual void Delete() { }

        [IsVisibleInDynamoLibrary(false)]
        public virtual void Dispose()
        {
            // With the global switch set, nothing is unregistered and the handle stays set.
            if (DisposeLogic.DisableDispose)
                return;

            var manager = LifecycleManager<string>.Instance;
            if (manager.IsEmpty())
                return;

            // Read before unregistering, while this wrapper's registration still exists.
            var accadDeleted = manager.IsAutoCADDeleted(Handle);
            manager.UnRegisterAssociation(Handle, this, IsDynamoOwned);

            // Example: two Dynamo-owned wrappers share a handle; disposing the first leaves a
            // count of 1 and erases nothing, and disposing the second reaches 0 and erases the
            // object.
            if (IsDynamoOwned && TraceData.IsOn && !accadDeleted && manager.GetDynamoOwnedRegisterCount(Handle) == 0)
            {
                try
                {
                    if (!String.IsNullOrEmpty(Handle))
                        Delete();
                }
                catch(Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(
                        Autodesk.AutoCAD.DynamoNodes.Resources.Resources.TRACEABLE_DISPOSE_ERROR_DELETING_OBJECT + e.ToString());
                }
            }

            // Cleared only after unregistering, which needed the handle as its key.
            ObjectHandle = null;
        }

    }

    #region attributes

    [SupressImportIntoVM]
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
    public class AcNodeObsoleteAttribute : IsObsoleteAttribute
    {
        public AcNodeObsoleteAttribute(string descriptionResourceID, Type resourceType, params object[] formatArgs)
        {
            ArgumentNullException.ThrowIfNull(resourceType, nameof(resourceType));
            // Looks for a static property named by descriptionResourceID; if there is none or it
            // is not a string, the ID itself becomes the message.
            var message = resourceType.GetProperty(descriptionResourceID, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static )?.GetValue(null) as string
                ?? descriptionResourceID;
            // Formatting with the current culture happens only when format arguments are given.
            Message = formatArgs == null || formatArgs.Length == 0 ?
                message : string.Format(System.Globalization.CultureInfo.CurrentCulture, message, formatArgs);
        }
    }
    #endregion

}
