/*
 * Abstract drop-down node base for this namespace that only forwards its two constructors to
 * DSDropDownBase; the JSON one restores saved ports when a graph loads.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using CoreNodeModels;
using System.Collections.Generic;
using dynRevitNodes = Autodesk.DesignScript.Runtime;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public abstract class AcDropDownBase : DSDropDownBase
    {
        protected AcDropDownBase(string value) : base(value) { }

        [JsonConstructor]
        public AcDropDownBase(string value, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(value, inPorts, outPorts) { }
    }
}
