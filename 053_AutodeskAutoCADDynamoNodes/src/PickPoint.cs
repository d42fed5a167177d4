/*
 * Single-point pick node: both constructors fix the selection to one element with the pick-point
 * prompt, and BuildOutputAst turns the stored Point3d into node geometry. The default constructor
 * clears and re-registers ports so they follow the class's port attributes. The JSON constructor
 * keeps the saved ports and selection identifier.
 */
using System.Linq;
using ProtoCore.AST.AssociativeAST;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeName("Pick Point")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Selection")]
    [NodeDescription(nameof(Resources.Resources.NODE_DESCRIPTION_POINT), typeof(Resources.Resources))]
    [OutPortNames("Point")]
    [OutPortTypes("Point")]
    [OutPortDescriptions(typeof(Resources.Resources), nameof(Resources.Resources.NODE_PICK_POINT_TOOLTIP_DESCRIPTION))]
    [IsDesignScriptCompatible]
    public class PickPoint : AcPointSelectionBase<Point3d, Autodesk.DesignScript.Geometry.Point>
    {
        public PickPoint(): base(SelectionType.One, CoreNodeModels.SelectionObjectType.Element, Resources.Resources.NODE_PICK_POINT_MESSAGE, Resources.Resources.NODE_PICK_POINT_PREFIX)
        {
            this.InPorts.Clear();
            this.OutPorts.Clear();
            this.RegisterAllPorts();
        }

        [JsonConstructor]
        public PickPoint(IEnumerable<string> selectionIdentifier, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(SelectionType.One, CoreNodeModels.SelectionObjectType.Element, Resources.Resources.NODE_PICK_POINT_MESSAGE, Resources.Resources.NODE_PICK_POINT_PREFIX, selectionIdentifier, inPorts, outPorts)
        { }

        /// <summary>
        /// The picked point as a point of the node geometry; null until a point is picked.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            AssociativeNode resultNode = AstFactory.BuildNullNode();
            if (SelectionResults != null && SelectionResults.Any())
            {
                // Only the first result is used. A Point3d(1, 2, 3) becomes a Point.ByCoordinates
                // call with the doubles 1, 2 and 3, which runs when the graph is evaluated.
                Point3d picked = SelectionResults.First();
                resultNode = AstFactory.BuildFunctionCall(
                    new System.Func<double, double, double, Autodesk.DesignScript.Geometry.Point>(Autodesk.DesignScript.Geometry.Point.ByCoordinates),
                    new List<AssociativeNode> { AstFactory.BuildDoubleNode(picked.X), AstFactory.BuildDoubleNode(picked.Y), AstFactory.BuildDoubleNode(picked.Z) });
            }

            // The call or null node is assigned to output port 0, the node's only output.
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), resultNode) };
        }
    }
}
