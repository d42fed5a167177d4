// Stand-in for the visual-programming host's view: the view model of the host's window over its model.
using System.Windows.Input;
using Dynamo.Graph.Workspaces;
using Dynamo.Models;
using Dynamo.Wpf.ViewModels.Core;

namespace Dynamo.ViewModels
{
    public class DynamoViewModel
    {
        private HomeWorkspaceViewModel homeSpaceViewModel;

        public DynamoViewModel(DynamoModel model)
        {
            Model = model;
            // An open-file command given as the parameter opens that graph (the graph shown is saved first by the window, which this model has not).
            OpenIfSavedCommand = new DelegateCommand(p =>
            {
                if (p is DynamoModel.OpenFileCommand open)
                    Model.ExecuteCommand(open);
                else if (p is string path)
                    Model.OpenFileFromPath(path);
            });
        }

        public DynamoModel Model { get; }

        /// <summary>The view model of the home graph shown now.</summary>
        public WorkspaceViewModel HomeSpaceViewModel
        {
            get
            {
                var home = Model.CurrentWorkspace as HomeWorkspaceModel;
                if (homeSpaceViewModel == null || homeSpaceViewModel.Model != home)
                    homeSpaceViewModel = new HomeWorkspaceViewModel(home);
                return homeSpaceViewModel;
            }
        }

        public ICommand OpenIfSavedCommand { get; }

        public bool ShowStartPage { get; set; } = true;
    }
}
