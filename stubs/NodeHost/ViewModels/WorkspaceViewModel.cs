// Stand-in for the visual-programming host's view: the view model of a graph shown in the host's window.
using Dynamo.Graph.Workspaces;

namespace Dynamo.ViewModels
{
    public class WorkspaceViewModel
    {
        public WorkspaceViewModel(WorkspaceModel model)
        {
            Model = model;
        }

        public WorkspaceModel Model { get; internal set; }
    }
}
