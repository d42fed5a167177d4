// Stand-in for the visual-programming host's view: a class that customizes the view of one node model type.
using System;
using Dynamo.Controls;
using Dynamo.Graph.Nodes;

namespace Dynamo.Wpf
{
    public interface INodeViewCustomization<in T> : IDisposable where T : NodeModel
    {
        void CustomizeView(T model, NodeView nodeView);
    }
}
