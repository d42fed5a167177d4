/*
 * Progress window that takes its view model in the constructor and sets it as the DataContext
 * after XAML setup, so its bindings resolve against it.
 */
using System.Windows;
using System.Windows.Controls;

using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor {
    /// <summary>
    /// Interaction logic for ProgressDialog.xaml
    /// </summary>
    public partial class ProgressDialog : Window {
        public ProgressDialog(ProgressDialogViewModel viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
