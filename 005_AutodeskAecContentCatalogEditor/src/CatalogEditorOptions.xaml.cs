/*
 * Options window with OK and Cancel. OK sets DialogResult to true, so ShowDialog reports
 * acceptance. Cancel closes without setting a result.
 */
using System.Windows;
using System.Windows.Controls;

using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for CatalogEditorOptions.xaml
    /// </summary>
    public partial class CatalogEditorOptions : Window
    {
        public CatalogEditorOptions()
        {
            InitializeComponent();
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }

        // Cancel - close without warning
        private void OnCancel(object sender, RoutedEventArgs e)
        {
            // Closing without a DialogResult makes ShowDialog return false, so callers can treat
            // it as a discard.
            this.Close();
        }
       
    }
}
