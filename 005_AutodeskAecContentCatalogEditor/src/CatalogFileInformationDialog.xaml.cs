/*
 * Information window whose code-behind only initializes its XAML and closes the window from its
 * Close button, setting no dialog result.
 */
using VisualLibrary = Autodesk.UtilityDesign.VisualLibrary;

using System.Windows.Controls;
using System.Windows;

using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for CatalogFileInfoDialog.xaml
    /// </summary>
    public partial class CatalogFileInformationDialog : Window
    {
        public CatalogFileInformationDialog()
        {
            InitializeComponent();
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
