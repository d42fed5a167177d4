// Stand-in for the visual-programming host's view: the control that shows a node in the host's window.
using System.Windows.Controls;
using Dynamo.ViewModels;

namespace Dynamo.Controls
{
    public class NodeView : UserControl
    {
        public NodeView(NodeViewModel viewModel)
        {
            ViewModel = viewModel;
            DataContext = viewModel;
        }

        public NodeViewModel ViewModel { get; }

        /// <summary>The area of the node where a customization puts its controls.</summary>
        public Grid inputGrid { get; } = new Grid();
    }
}
