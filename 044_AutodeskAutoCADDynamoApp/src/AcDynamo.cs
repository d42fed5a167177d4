using System.IO;
using Autodesk.AutoCAD.DynamoApp.Services;
using Dynamo.ViewModels;

namespace Autodesk.AutoCAD.DynamoApp
{
    /// <summary>Makes the node host's model (with or without its window) for the drawing program.</summary>
    public sealed class AcDynamo
    {
        private AcDynamo()
        {
        }

        public static AcDynamo Instance { get; } = new AcDynamo();

        /// <summary>
        /// Makes a new model (replacing one that is shut down): as a runner it runs graphs without a
        /// window. The binding settings are read from the user data folder and the node libraries'
        /// object descriptors registered.
        /// </summary>
        public void CreateDynamo(bool asRunner)
        {
            var old = AcDynamoRuntime.DynamoModel;
            if (old != null && !old.ShutdownRequested)
                old.ShutDown(false);
            Directory.CreateDirectory(AcDynamoRuntime.DynamoUserDataFolder);
            TraceData.SetUserDataFolder(AcDynamoRuntime.DynamoUserDataFolder);
            TraceData.OnExtensionLoaded();
            var model = new AcDynamoModel(asRunner);
            AcDynamoRuntime.DynamoModel = model;
            AcDynamoRuntime.ViewModel = new DynamoViewModel(model) { ShowStartPage = !asRunner };
            AcDynamoRuntime.RegisterObjectDescriptors();
        }

        /// <summary>The node host's window over the view model.</summary>
        public System.Windows.Window CreateCoreView(DynamoViewModel viewModel)
        {
            return new System.Windows.Window
            {
                Title = "Node host " + AcDynamoRuntime.Version,
                DataContext = viewModel,
                Content = new System.Windows.Controls.DockPanel
                {
                    Children = { new System.Windows.Controls.Menu { Items = { new System.Windows.Controls.MenuItem { Header = "_File" } } } }
                }
            };
        }
    }
}
