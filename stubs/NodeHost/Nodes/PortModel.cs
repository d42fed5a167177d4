// Stand-in for the visual-programming host: a port of a node in a graph, with the connectors on it.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dynamo.Graph.Connectors;

namespace Dynamo.Graph.Nodes
{
    public class PortModel
    {
        public PortModel(PortType portType, NodeModel owner, PortData data)
        {
            PortType = portType;
            Owner = owner;
            Name = data?.Name;
            ToolTip = data?.ToolTipString;
            DefaultValue = data?.DefaultValue;
        }

        public PortType PortType { get; }

        public NodeModel Owner { get; }

        public string Name { get; set; }

        public string ToolTip { get; set; }

        public ProtoCore.AST.AssociativeAST.AssociativeNode DefaultValue { get; set; }

        public bool UsingDefaultValue { get; set; }

        public int Index => PortType == PortType.Input ? Owner.InPorts.IndexOf(this) : Owner.OutPorts.IndexOf(this);

        public ObservableCollection<ConnectorModel> Connectors { get; } = new ObservableCollection<ConnectorModel>();

        public bool IsConnected => Connectors.Count > 0;
    }
}
