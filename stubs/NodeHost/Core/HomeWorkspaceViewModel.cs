// Stand-in for the visual-programming host's view: the view model of the home graph, with its notice bar.
using Dynamo.Graph.Workspaces;
using Dynamo.ViewModels;

namespace Dynamo.Wpf.ViewModels.Core
{
    public class HomeWorkspaceViewModel : WorkspaceViewModel
    {
        public HomeWorkspaceViewModel(HomeWorkspaceModel model) : base(model)
        {
        }

        public NotificationLevel CurrentNotificationLevel { get; set; }

        public string CurrentNotificationMessage { get; set; }
    }
}
