/*
 * WPF window that hosts the wizard. Its constructor creates the form view model, makes it the
 * DataContext, copies in the title, banner and warning text, and converts an optional drawing
 * bitmap for the banner. Callers add pages and resource dictionaries before showing the window.
 * When the view model requests a close, the window raises ClosingEvent if it is on the last page
 * and sets DialogResult, which closes a window shown with ShowDialog. Window_Closing asks for
 * confirmation whenever the wizard is not completed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Autodesk.Aec.Content.WizardFramework.Utilities;
using Autodesk.Aec.Content.WizardFramework.ViewModel;


namespace Autodesk.Aec.Content.WizardFramework
{
    /// <summary>
    /// Interaction logic for WizardForm.xaml
    /// </summary>
    public partial class WizardForm : Window
    {
        private WizardFormViewModel viewModel;

        public event System.EventHandler ClosingEvent;

        public WizardForm(string title, string bannerTitle, string warningMessage, string warningTitle, System.Drawing.Bitmap bannerImage = null)
        {
            this.viewModel = new WizardFormViewModel();
            this.InitializeComponent();
            this.viewModel.Title = title;
            this.DataContext = this.viewModel;
            this.viewModel.RequestClose += this.RequestClose;
            this.viewModel.BannerTitle = bannerTitle;
            this.viewModel.WarningMessage = warningMessage;
            this.viewModel.WarningMessageTitle = warningTitle;
            if (bannerImage != null)
            {
                this.viewModel.BannerImage = NativeMethods.ToBitmapSource(bannerImage);
            }
        }

        private void RequestClose(object sender, EventArgs e)
        {
            // This also fires on a cancel while the last page is current, and then e is null.
            if (this.viewModel.IsLastPage && this.ClosingEvent != null)
            {
                this.ClosingEvent.Invoke(this, e);
            }
            // Finishing gives non-null e on the last page, so DialogResult is true; cancelling
            // passes null e, so it is false. WPF only allows setting DialogResult on a window
            // opened with ShowDialog.
            this.DialogResult = e != null && this.viewModel.IsLastPage;
        }

        public void AddResourceDictionary(ResourceDictionary resource)
        {
            this.Resources.MergedDictionaries.Add(resource);
        }

        public void AddPage(WizardPageViewModelBase pageViewModel)
        {
            this.viewModel.AddPage(pageViewModel);
            // Page 0 is marked current after every add; repeat calls are no-ops because the page
            // setter ignores true-to-true assignments.
            if (this.viewModel.Pages.Count > 0)
            {
                this.viewModel.Pages[0].IsCurrentPage = true;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // A cancel also reaches this check, since IsCompleted is still false; choosing Cancel
            // in the message box keeps the window open.
            if (!this.viewModel.IsCompleted)
            {
                if (MessageBox.Show(this.viewModel.WarningMessage, this.viewModel.WarningMessageTitle, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
