// Stand-in for the visual-programming host: a wire from an output port of one node to an input port of another.
using System;
using Dynamo.Graph.Nodes;

namespace Dynamo.Graph.Connectors
{
    public class ConnectorModel
    {
        public ConnectorModel(PortModel start, PortModel end)
        {
            Start = start;
            End = end;
            start.Connectors.Add(this);
            end.Connectors.Add(this);
        }

        public Guid GUID { get; } = Guid.NewGuid();

        public PortModel Start { get; }

        public PortModel End { get; }
    }
}
