// Stand-in for the visual-programming host: a graph (its nodes and the connectors between them).
using System;
using System.Collections.Generic;
using System.Linq;
using Dynamo.Graph.Connectors;
using Dynamo.Graph.Nodes;

namespace Dynamo.Graph.Workspaces
{
    public abstract class WorkspaceModel : IDisposable
    {
        private readonly List<NodeModel> nodes = new List<NodeModel>();

        public Guid Guid { get; set; } = Guid.NewGuid();

        public string Name { get; set; } = string.Empty;

        public string FileName { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public IEnumerable<NodeModel> Nodes => nodes;

        public IEnumerable<ConnectorModel> Connectors => nodes.SelectMany(n => n.OutPorts).SelectMany(p => p.Connectors).Distinct();

        public bool HasUnsavedChanges { get; set; }

        public event Action<NodeModel> NodeAdded;

        public event Action<NodeModel> NodeRemoved;

        public void AddAndRegisterNode(NodeModel node)
        {
            if (node == null || nodes.Contains(node))
                return;
            nodes.Add(node);
            NodeAdded?.Invoke(node);
        }

        public void RemoveAndDisposeNode(NodeModel node)
        {
            if (!nodes.Remove(node))
                return;
            NodeRemoved?.Invoke(node);
            node.Dispose();
        }

        public NodeModel GetNodeFromGuid(Guid guid) => nodes.FirstOrDefault(n => n.GUID == guid);

        public virtual void Dispose()
        {
            foreach (var node in nodes)
                node.Dispose();
        }
    }
}
