/*
 * Registers factories that wrap AutoCAD database objects in Dynamo node classes, and exposes the
 * links between Dynamo scripts and the drawing objects they created. Descriptor registration maps
 * each AutoCAD type to a lambda that builds the matching wrapper. BindingSelection reads script
 * trace data stored in a drawing and returns ScriptBinding objects, which in turn yield one
 * ObjectBinding per trace data id. Both binding classes can delete their trace records or erase
 * the bound objects, and each erase pass runs inside a DocumentContext and its transaction.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.DesignScript.Runtime;
using Autodesk.AutoCAD.DynamoApp.Services;
using static Autodesk.AutoCAD.DynamoApp.Services.TraceData;
using Autodesk.AutoCAD.DynamoNodes.Resources;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Register objects descriptors for AutoCAD object.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public class AutoCADObjectDescriptors : IObjectDescriptorsRegister
    {
        /// <summary>
        /// Each call pairs a resource type name, an AutoCAD type and a factory that casts the
        /// incoming object with "as" and hands the owned flag to the wrapper constructor. The
        /// Entity, Viewport and Curve registrations pass false as the last argument and all the
        /// others pass true. Because the casts use "as", a factory given an object of another type
        /// would pass null to its constructor.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public void RegisterDescriptors()
        {
            // The base Entity type is the only one whose factory goes through
            // Object.InternalMakeObject instead of a constructor.
            ObjectDescriptors.RegisterObjectDescriptor(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.OBJECT_TYPE_AUTOCAD_OBJECT, typeof(Autodesk.AutoCAD.DatabaseServices.Entity), (ent, owned) => Object.InternalMakeObject(ent, owned), false);
            ObjectDescriptors.RegisterObjectDescriptor(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.OBJECT_TYPE_VIEWPORT, typeof(Autodesk.AutoCAD.DatabaseServices.Viewport), (ent, owned) => new Viewport(ent as Autodesk.AutoCAD.DatabaseServices.Viewport, owned), false);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_CURVE, typeof(Autodesk.AutoCAD.DatabaseServices.Curve), (ent, owned) => new Curve(ent as Autodesk.AutoCAD.DatabaseServices.Curve, owned), false);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_ARC, typeof(Autodesk.AutoCAD.DatabaseServices.Arc), (ent, owned) => new Arc(ent as Autodesk.AutoCAD.DatabaseServices.Arc, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_LINE, typeof(Autodesk.AutoCAD.DatabaseServices.Line), (ent, owned) => new Line(ent as Autodesk.AutoCAD.DatabaseServices.Line, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_CIRCLE, typeof(Autodesk.AutoCAD.DatabaseServices.Circle), (ent, owned) => new Circle(ent as Autodesk.AutoCAD.DatabaseServices.Circle, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_FACE, typeof(Autodesk.AutoCAD.DatabaseServices.Face), (ent, owned) => new Face(ent as Autodesk.AutoCAD.DatabaseServices.Face, owned), true);
            // Wrapper names do not always match the AutoCAD names: SubDMesh maps to Mesh, DBPoint
            // to Point, DBText to Text and MLeader to Multileader.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_MESH, typeof(Autodesk.AutoCAD.DatabaseServices.SubDMesh), (ent, owned) => new Mesh(ent as Autodesk.AutoCAD.DatabaseServices.SubDMesh, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_POLYLINE, typeof(Autodesk.AutoCAD.DatabaseServices.Polyline), (ent, owned) => new Polyline(ent as Autodesk.AutoCAD.DatabaseServices.Polyline, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_POLYLINE3D, typeof(Autodesk.AutoCAD.DatabaseServices.Polyline3d), (ent, owned) => new Polyline3D(ent as Autodesk.AutoCAD.DatabaseServices.Polyline3d, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SOLID, typeof(Autodesk.AutoCAD.DatabaseServices.Solid3d), (ent, owned) => new Solid(ent as Autodesk.AutoCAD.DatabaseServices.Solid3d, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_BLOCK_REFERENCE, typeof(Autodesk.AutoCAD.DatabaseServices.BlockReference), (ent, owned) => new BlockReference(ent as Autodesk.AutoCAD.DatabaseServices.BlockReference, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_MTEXT, typeof(Autodesk.AutoCAD.DatabaseServices.MText), (ent, owned) => new MText(ent as Autodesk.AutoCAD.DatabaseServices.MText, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_HATCH, typeof(Autodesk.AutoCAD.DatabaseServices.Hatch), (ent, owned) => new Hatch(ent as Autodesk.AutoCAD.DatabaseServices.Hatch, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_POINT, typeof(Autodesk.AutoCAD.DatabaseServices.DBPoint), (ent, owned) => new Point(ent as Autodesk.AutoCAD.DatabaseServices.DBPoint, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_TEXT, typeof(Autodesk.AutoCAD.DatabaseServices.DBText), (ent, owned) => new Text(ent as Autodesk.AutoCAD.DatabaseServices.DBText, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_MLEADER, typeof(Autodesk.AutoCAD.DatabaseServices.MLeader), (ent, owned) => new Multileader(ent as Autodesk.AutoCAD.DatabaseServices.MLeader, owned), true);
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_TABLE, typeof(Autodesk.AutoCAD.DatabaseServices.Table), (ent, owned) => new Table(ent as Autodesk.AutoCAD.DatabaseServices.Table, owned), true);
        }
    }

    /// <summary>
    /// Static entry points, hidden from the Dynamo library, for finding script bindings and the
    /// objects bound to them.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public static class BindingSelection
    {
        /// <summary>
        /// With no document given, Document.Current is used. The trace data lookup and every
        /// ScriptBinding use document.AcDocument, the underlying AutoCAD document, not the wrapper.
        /// A drawing with no script trace data gives an empty list.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static IList<ScriptBinding> GetScriptBindingsFromDocument([DefaultArgument("null")] Document document)
        {
            if (document == null)
            {
                document = Document.Current;
            }

            List<ScriptBinding> result = new List<ScriptBinding>();
            foreach (var script in TraceDataInDwg.GetScriptTraceData(document.AcDocument))
            {
                result.Add(new ScriptBinding(script, document.AcDocument));
            }
            return result;
        }

        /// <summary>
        /// A null binding gives null, not an empty list. Object ids for the binding's node are
        /// opened for read in the context's transaction, and each one is wrapped through
        /// AutoCADUtility.CreateDynamoObject with false as its second argument.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static IList<Object> GetObjectsByBinding(ObjectBinding objectBinding)
        {
            if (objectBinding == null)
                return null;

            List<Object> result = new List<Object>();
            using (var doc = new DocumentContext(objectBinding.BindingDocument))
            {
                IList<ObjectId> idList = TraceDataInDwg.GetObjectIdsByBindingNodeId(objectBinding.BindingDocument, objectBinding.BindingNodeId);
                foreach (var objId in idList)
                {
                    // Currently we only bind Entities. 
                    Autodesk.AutoCAD.DatabaseServices.Entity ent = doc.GetTransaction().GetObject(objId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.Entity;
                    // Ids whose objects are not Entities are skipped, so the result can be shorter
                    // than the id list.
                    if (ent != null)
                        result.Add(AutoCADUtility.CreateDynamoObject(ent, false));
                }
            }
            return result;
        }

        /// <summary>
        /// A null object gives null. The DocumentContext is opened on the entity's own database, so
        /// the lookup uses the document that holds the object rather than the current one.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static ScriptBinding GetScriptBindingByObject(Object obj)
        {
            if (obj == null)
                return null;

            using (var doc = new DocumentContext(obj.AcEntity.Database))
            {
                // The returned ScriptBinding keeps doc.Document after the using block disposes the
                // context, so the binding stays usable after this method returns.
                return new ScriptBinding(
                    TraceDataInDwg.GetScriptTraceDataByObjectId(doc.Document, obj.AcEntity.ObjectId),
                    doc.Document);
            }
        }
    }

    /// <summary>
    /// Pairs one binding node Guid with the AutoCAD document that holds its trace data. The
    /// constructor is internal; ScriptBinding.ObjectBindings creates these objects.
    /// </summary>
    public class ObjectBinding
    {
        protected Guid NodeId;
        protected Autodesk.AutoCAD.ApplicationServices.Document AcadDocument;

        internal ObjectBinding(Guid guid, Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            NodeId = guid;
            AcadDocument = document;
        }

        /// <summary>
        /// Calls TraceDataInDwg.DeleteByBindingNodeId for this node only. It opens no transaction
        /// and erases nothing itself.
        /// </summary>
        public void DeleteBinding()
        {
            TraceDataInDwg.DeleteByBindingNodeId(AcadDocument, NodeId);
        }

        /// <summary>
        /// Erases the objects bound to this node but leaves its trace records alone. The ids are
        /// found through those records for NodeId, so call this while they are still in place,
        /// before DeleteBinding.
        /// </summary>
        public void DeleteObjects()
        {
            using (var doc = new DocumentContext(AcadDocument))
            {
                foreach (var objId in TraceDataInDwg.GetObjectIdsByBindingNodeId(AcadDocument, NodeId))
                {
                    // Invalid or already erased ids are skipped, so opening them for write and
                    // erasing them is never tried.
                    if (objId.IsValid && !objId.IsErased)
                        doc.GetTransaction().GetObject(objId, OpenMode.ForWrite).Erase();
                }
            }
        }

        /// <summary>
        /// Read-only accessors for code in this file, such as GetObjectsByBinding, and hidden from
        /// the Dynamo library.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public Guid BindingNodeId
        {
            get { return NodeId; }
        }

        [IsVisibleInDynamoLibrary(false)]
        public Autodesk.AutoCAD.ApplicationServices.Document BindingDocument
        {
            get { return AcadDocument; }
        }
    }

    /// <summary>
    /// Wraps one script's trace data together with its document. It exposes the script details and
    /// one ObjectBinding per node id that the script recorded.
    /// </summary>
    public class ScriptBinding
    {
        protected ScriptTraceData BindingData;
        protected Autodesk.AutoCAD.ApplicationServices.Document AcadDocument;

        internal ScriptBinding(ScriptTraceData scriptTraceData, Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            BindingData = scriptTraceData;
            AcadDocument = document;
        }

        /// <summary>
        /// A script Guid equal to Guid.Empty counts as no script info, and ScriptID, ScriptName and
        /// LastRunTime then return null. BindingData itself must not be null.
        /// </summary>
        private bool HasScriptInfo
        {
            get { return BindingData.ScriptInfo.ScriptGuid != Guid.Empty; }
        }

        public string ScriptID
        {
            get
            {
                // The Guid is formatted with ToString's default format of 32 hex digits in
                // hyphenated groups.
                return HasScriptInfo ? BindingData.ScriptInfo.ScriptGuid.ToString() : null;
            }
        }

        public string ScriptName
        {
            get
            {
                return HasScriptInfo ? BindingData.ScriptInfo.ScriptName : null;
            }
        }

        public Nullable<DateTime> LastRunTime
        {
            get
            {
                return HasScriptInfo ? BindingData.ScriptInfo.LastRunTime : null;
            }
        }

        /// <summary>
        /// Builds a new list on every read, so changes made to it do not carry over between reads.
        /// Every ObjectBinding shares this binding's AcadDocument.
        /// </summary>
        public IList<ObjectBinding> ObjectBindings
        {
            get
            {
                List<ObjectBinding> bindingList = new List<ObjectBinding>();
                foreach (var guid in BindingData.TraceDataIds)
                {
                    bindingList.Add(new ObjectBinding(guid, AcadDocument));
                }
                return bindingList;
            }
        }

        /// <summary>
        /// Removes the trace records for all of this script's node ids in one call. Bound drawing
        /// objects are not erased.
        /// </summary>
        public void DeleteBindings()
        {
            TraceDataInDwg.DeleteByBindingNodeIds(AcadDocument, BindingData.TraceDataIds);
        }

        /// <summary>
        /// A single DocumentContext covers the erasing for every node id. Like
        /// ObjectBinding.DeleteObjects, this needs the trace records in place, so call it before
        /// DeleteBindings.
        /// </summary>
        public void DeleteObjects()
        {
            // Get all objects and delete
            using (var doc = new DocumentContext(AcadDocument))
            {
                foreach (var guid in BindingData.TraceDataIds)
                {
                    IList<ObjectId> idList = TraceDataInDwg.GetObjectIdsByBindingNodeId(AcadDocument, guid);
                    foreach (var objId in idList)
                    {
                        // Invalid or already erased ids are skipped before they are opened for
                        // write.
                        if (objId.IsValid && !objId.IsErased)
                            doc.GetTransaction().GetObject(objId, OpenMode.ForWrite).Erase();
                    }
                }
            }
        }
    }
}
