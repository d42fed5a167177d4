/*
 * Base node model that finds which upstream node feeds an input port and reads that node's current
 * runtime value. A subclass calls a GetConnectedInputNode overload, and every overload ends in the
 * PortModel version. It then passes the returned node and output index to GetRuntimeInputData.
 * DynamoModel supplies the engine controller for that read and stays null until the node view
 * assigns it.
 */
using Autodesk.AutoCAD.DynamoApp;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.Mirror;
using System.Collections.Generic;
using System.Linq;
using dynRevitNodes = Autodesk.DesignScript.Runtime;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public abstract class AcNodeModel : NodeModel
    {
        [JsonIgnore]
        public AcDynamoModel DynamoModel { get; set; }

        protected AcNodeModel() : base() { }

        [JsonConstructor]
        public AcNodeModel(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts) { }

        protected KeyValuePair<NodeModel, int> GetConnectedInputNode(int inPortIndex)
        {
            // An index at or past the port count becomes a null port, giving (null, -1) instead of
            // an exception.
            return GetConnectedInputNode(inPortIndex < InPorts.Count ? InPorts[inPortIndex] : null);
        }

        protected KeyValuePair<NodeModel, int> GetConnectedInputNode(string inPortName)
        {
            return GetConnectedInputNode(InPorts.FirstOrDefault(x => x.Name == inPortName));
        }

        /// <summary>
        /// Only the first connector is examined, and its output index comes from scanning the
        /// source node's OutPorts. A wire from a node's third output yields 2; unconnected or
        /// unresolved ports give (null, -1).
        /// </summary>
        protected KeyValuePair<NodeModel, int> GetConnectedInputNode(PortModel inPort)
        {
            if (inPort != null && inPort.IsConnected)
            {
                var connector = inPort.Connectors.FirstOrDefault();
                if (connector.Start != null && connector.Start.Owner != null)
                {
                    var inputNode = connector.Start.Owner;
                    for (int outPortIndex = 0; outPortIndex < inputNode.OutPorts.Count; outPortIndex++)
                    {
                        if (inputNode.OutPorts[outPortIndex] == connector.Start)
                        {
                            return new KeyValuePair<NodeModel, int>(inputNode, outPortIndex);
                        }
                    }
                }
            }

            return new KeyValuePair<NodeModel, int>(null, -1);
        }

        protected MirrorData GetRuntimeInputData(NodeModel inputNode, int inputNodeOutPortIndex)
        {
            try
            {
                // Gives null while no engine controller exists and turns evaluation errors into
                // null, so null means no data.
                return DynamoModel?.EngineController != null ? inputNode.GetValue(inputNodeOutPortIndex, DynamoModel.EngineController) : null;
            }
            catch
            {
                return null;
            }
        }
    }
}
