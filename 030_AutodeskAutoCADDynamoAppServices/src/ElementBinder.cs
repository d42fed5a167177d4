using Autodesk.AutoCAD.DatabaseServices;
using Dynamo.Graph.Nodes;
using Dynamo.Graph.Nodes.ZeroTouch;
using DynamoServices;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>
    /// Binds a node call to the drawing object it made: the call keeps the object's handle as its
    /// trace data, and on the next run finds the object again from it instead of making a new one.
    /// </summary>
    public static class ElementBinder
    {
        private const string TraceKey = "Autodesk.AutoCAD.DynamoApp.Services.ObjectHandle";

        /// <summary>The object the running call made on its last run, or null when it made none or it is in no drawing now.</summary>
        public static ObjectId GetObjectIdFromTrace(Database database)
        {
            var kept = TraceUtils.GetTraceData(TraceKey) as SerializableObjectHandle;
            if (kept == null)
                return ObjectId.Null;
            return DocumentContext.GetObjectId(database, kept.Handle);
        }

        /// <summary>Keeps the handle of the object the running call made (replacing what it kept before).</summary>
        public static void CleanupAndSetElementForTrace(string handle)
        {
            TraceUtils.ClearTLSKey(TraceKey);
            if (!string.IsNullOrEmpty(handle))
                TraceUtils.SetTraceData(TraceKey, new SerializableObjectHandle(handle));
        }

        /// <summary>Whether the node calls a node library member directly (only those keep object bindings).</summary>
        public static bool IsZeroTouchNode(NodeModel node) => node is DSFunctionBase;
    }
}
