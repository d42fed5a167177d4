// Stand-in for the visual-programming host's view: what a view extension is given when the host starts.
using Dynamo.ViewModels;

namespace Dynamo.Wpf.Extensions
{
    public class ViewStartupParams
    {
        public ViewStartupParams(DynamoViewModel viewModel)
        {
            DynamoViewModel = viewModel;
        }

        public DynamoViewModel DynamoViewModel { get; }
    }
}
