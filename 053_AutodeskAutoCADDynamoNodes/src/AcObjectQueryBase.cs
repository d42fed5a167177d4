/*
 * Base for nodes that must re-run when drawing objects change. Each instance subscribes to the
 * shared DrawingReactors ObjectUpdated event in both constructors and unsubscribes on Dispose. An
 * update marks the node modified only if dynamic update is available and the ReactToObjectUpdate
 * filter accepts it.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Dynamo.Graph.Nodes;
using ProtoCore.AST.AssociativeAST;
using System.Collections.Generic;
using Newtonsoft.Json;
using dynRevitNodes = Autodesk.DesignScript.Runtime;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public abstract class AcObjectQueryBase : AcNodeModel
    {
        #region Constructor(s)
        protected AcObjectQueryBase() : base()
        {
            DrawingReactors.Instance.ObjectUpdated += OnObjectUpdated;
        }

        [JsonConstructor]
        public AcObjectQueryBase(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        {
            DrawingReactors.Instance.ObjectUpdated += OnObjectUpdated;
        }
        #endregion

        #region Private event handlers
        private void OnObjectUpdated(ObjectUpdateType type, DBObject obj)
        {
            var reactors = DynamicUpdateLogic.Instance;
            if (!reactors.Available)
            {
                return;
            }

            if (!ReactToObjectUpdate(type, obj))
            {
                return;
            }

            reactors.MarkNodeAsModified(this);
        }
        #endregion

        /// <summary>
        /// The default accepts every update; subclasses override it to filter by update type or
        /// object.
        /// </summary>
        protected virtual bool ReactToObjectUpdate(ObjectUpdateType type, DBObject obj) => true;

        #region NodeModel
        public override void Dispose()
        {
            // Detaching is required because the singleton event would otherwise keep the disposed
            // node referenced and still marking it.
            DrawingReactors.Instance.ObjectUpdated -= OnObjectUpdated;

            base.Dispose();
        }
        #endregion
    }
}
