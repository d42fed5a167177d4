/*
 * Window whose code-behind only initializes its XAML and closes the window from its Close button,
 * setting no dialog result.
 */
using System.Windows;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for DataValidationOptionDialog.xaml
    /// </summary>
    public partial class DataValidationOptionDialog : Window
    {
        public DataValidationOptionDialog()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
