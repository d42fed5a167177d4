using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node that lets the user pick one point and outputs it as a geometry point.
    /// </summary>
    [NodeName("Pick Point")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Selection")]
    [NodeDescription(nameof(Resources.Resources.NODE_DESCRIPTION_POINT), typeof(Resources.Resources))]
    [OutPortNames("Point")]
    [OutPortTypes("Point")]
    [OutPortDescriptions(typeof(Resources.Resources), nameof(Resources.Resources.NODE_PICK_POINT_TOOLTIP_DESCRIPTION))]
    [IsDesignScriptCompatible]
    public class PickPoint : AcPointSelectionBase<Point3d, Autodesk.DesignScript.Geometry.Point>
    {
        /// <summary>
        /// Ports are cleared and re-registered so the new node matches its attribute-declared
        /// output.
        /// </summary>
        public PickPoint(): base(SelectionType.One, CoreNodeModels.SelectionObjectType.Element, Resources.Resources.NODE_PICK_POINT_MESSAGE, Resources.Resources.NODE_PICK_POINT_PREFIX)
        {
            this.InPorts.Clear();
            this.OutPorts.Clear();
            this.RegisterAllPorts();
        }

        /// <summary>
        /// Used when loading a saved graph; the stored identifier restores the point.
        /// </summary>
        [JsonConstructor]
        public PickPoint(IEnumerable<string> selectionIdentifier, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(SelectionType.One, CoreNodeModels.SelectionObjectType.Element, Resources.Resources.NODE_PICK_POINT_MESSAGE, Resources.Resources.NODE_PICK_POINT_PREFIX, selectionIdentifier, inPorts, outPorts)
        { }
    }
}
