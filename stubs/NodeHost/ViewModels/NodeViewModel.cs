// Stand-in for the visual-programming host's view: the view model of a node shown in the host's window.
using Dynamo.Graph.Nodes;

namespace Dynamo.ViewModels
{
    public class NodeViewModel
    {
        public NodeViewModel(DynamoViewModel dynamoViewModel, NodeModel model)
        {
            DynamoViewModel = dynamoViewModel;
            NodeModel = model;
        }

        public DynamoViewModel DynamoViewModel { get; }

        public NodeModel NodeModel { get; }
    }
}
