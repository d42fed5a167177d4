/*
 * Code-behind for the connection point page view; it hands DataGrid key presses, with the page's
 * view model from the DataContext, to a shared editor helper.
 */
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.Common;
using System.Windows;
using System.Windows.Input;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.View
{
    /// <summary>
    /// Interaction logic for ConnectionPointPageView.xaml
    /// </summary>
    public partial class ConnectionPointPageView
    {
        public ConnectionPointPageView()
        {
            InitializeComponent();
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var vm = this.DataContext as ConnectionPointPageViewModel;
            // The as cast gives null when the DataContext is another type, and that null is passed
            // on unchanged.
            EditorHelper.DataGrid_PreviewKeyDown(sender, e, vm);
        }
    }
}
