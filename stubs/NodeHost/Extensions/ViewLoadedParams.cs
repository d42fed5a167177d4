// Stand-in for the visual-programming host's view: what a view extension is given when the host's window has loaded (its menu bar).
using System.Windows.Controls;
using Dynamo.ViewModels;

namespace Dynamo.Wpf.Extensions
{
    public class ViewLoadedParams
    {
        public ViewLoadedParams(Menu menu, DynamoViewModel viewModel)
        {
            dynamoMenu = menu;
            DynamoViewModel = viewModel;
        }

        /// <summary>The menu bar of the host's window; its first item is the File menu.</summary>
        public Menu dynamoMenu { get; }

        public DynamoViewModel DynamoViewModel { get; }
    }
}
