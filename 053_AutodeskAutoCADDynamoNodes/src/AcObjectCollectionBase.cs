/*
 * Query node base that narrows the drawing-update reaction of AcObjectQueryBase to one object
 * class. Subclasses set RXClass, and only updates to objects of that class or a class derived from
 * it mark the node for re-evaluation.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Runtime;
using Dynamo.Graph.Connectors;
using Dynamo.Graph.Nodes;
using Dynamo.Graph.Nodes.CustomNodes;
using Dynamo.Graph.Nodes.ZeroTouch;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using ProtoCore.DSASM;
using System.Collections.Generic;
using dynRevitNodes = Autodesk.DesignScript.Runtime;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public abstract class AcObjectCollectionBase : AcObjectQueryBase
    {
        #region Protected properties

        protected RXClass RXClass { get; set; }
        #endregion

        #region Constructor(s)
        protected AcObjectCollectionBase() : base() { }

        [JsonConstructor]
        public AcObjectCollectionBase(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        { }
        #endregion

        #region AcObjectQueryBase
        protected override bool ReactToObjectUpdate(ObjectUpdateType type, DBObject obj)
        {
            var objClass = obj.GetRXClass();

            // With RXClass set to the Curve class, an updated Line passes through IsDerivedFrom,
            // because Line derives from Curve.
            return Equals(objClass, RXClass) || objClass.IsDerivedFrom(RXClass);
        }
        #endregion
    }
}
