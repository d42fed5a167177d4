/*
 * Code-behind for the model properties page view; it stops editing in any DataGrid row whose
 * PartViewModel reports itself read-only.
 */
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.View
{
    /// <summary>
    /// Interaction logic for ModelPropertiesPageView.xaml
    /// </summary>
    public partial class ModelPropertiesPageView
    {
        public ModelPropertiesPageView()
        {
            InitializeComponent();
        }

        private void DataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            PartViewModel row = e.Row.Item as PartViewModel;
            if (row != null)
            {
                // Only PartViewModel rows are checked, so rows of any other item type stay
                // editable.
                e.Cancel = row.IsReadOnly;
            }
        }
    }
}
