using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.Model;
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.View;
using Autodesk.Aec.Content.CatalogEditor.Model;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.WizardFramework;
using Autodesk.Aec.Content.WizardFramework.ViewModel;
using System;
using System.Windows;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard
{
    /// <summary>
    /// The AddPartWizard dialog.
    /// AddPartWizard contains several wizard pages including:
    ///  GeneralPage, PartTypePage, ModelPropertiesPage, ConnectionPointsPage
    /// </summary>
    public class AddPartWizardForm
    {
        /// <summary>
        /// Created once in Initialize and owns the page view models; also used as the owner of
        /// error and validation dialogs so they stay modal over the wizard.
        /// </summary>
        private WizardForm wizardForm = null;
        private Window ownerWindow = null;

        /// <summary>
        /// Shared by all four pages; each page reads and writes the same instance, so later pages
        /// see choices made on earlier ones.
        /// </summary>
        private PageData pageData = null;
        private CatalogViewModel catalogViewModel;

        /// <summary>
        /// Initializes a new instance of the AddPartWizardForm.
        /// </summary>
        /// <param name="ownerWindow">The owner window of this dialog</param>
        /// <param name="canImportContent">Indicate whether can import content</param>
        /// <param name="canImportWithoutContent">Indicate whether non-content mode is available</param>
        /// <param name="currentCatalogFile">The name of the catalog file currently opened by Catalog Editor</param>
        /// <param name="catalogViewModel">the viewmodel of the catalog</param>
        public AddPartWizardForm(Window ownerWindow, bool canImportContent, bool canImportWithoutContent, 
            string currentCatalogFile, CatalogViewModel catalogViewModel)
        {
            this.ownerWindow = ownerWindow;
            this.catalogViewModel = catalogViewModel;

            this.pageData = new PageData(currentCatalogFile, catalogViewModel);
            pageData.CanImportContent = canImportContent;
            pageData.CanImportWithoutContent = canImportWithoutContent;
            // Content import is the default mode; the general page can switch it off, which the
            // connection point page detects on activation.
            pageData.IsImportContent = true;
            // Page validation failures are raised on pageData and shown here as an error box owned
            // by the wizard.
            pageData.PageDataErrorOccurEvent += PageData_ErrorOccurEvent; 
            Initialize();
        }

        private void PageData_ErrorOccurEvent(object sender, PageDataErrorArgs e)
        {
            // Owned by wizardForm so the message stays above the wizard while it is modal.
            MessageBox.Show(wizardForm, e.ErrorMsg, Resources.WizardTitle, 
                MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Return the pageData of this wizard form
        /// </summary>
        public PageData PartWizardPageData
        {
            get { return pageData; }
        }

        /// <summary>
        /// Initialize the dialog layout
        /// </summary>
        private void Initialize()
        {
            //create wizard dialog
            wizardForm = new WizardForm(Resources.WizardTitle, Resources.AddPartWizardBannerTitle, 
                Resources.MsgConfirmWizardCancel, Resources.TitleConfirmWizardCancel, Resources.Banner);
            // Setting the owner keeps the wizard centered on and modal to the catalog editor
            // window.
            wizardForm.Owner = ownerWindow;

            //add wizard pages
            WizardPageViewModelBase page = new GeneralPageViewModel(pageData);
            wizardForm.AddPage(page);

            page = new PartTypePageViewModel(pageData);
            wizardForm.AddPage(page);

            page = new ModelPropertiesPageViewModel(pageData);
            wizardForm.AddPage(page);

            page = new ConnectionPointPageViewModel(pageData);
            wizardForm.AddPage(page);

            //resource for connection point page
            ResourceDictionary rd = new ResourceDictionary
            {
                Source = new System.Uri("/Autodesk.Aec.Content.CatalogEditor;component/addpartwizard/WizardFlow.xaml", System.UriKind.Relative)
            };

            // The connection point page needs the templates in this dictionary; it must be added
            // before the dialog is shown.
            wizardForm.AddResourceDictionary(rd);
            wizardForm.Closed += WizardForm_Closed;

            // These events are static, so the handler outlives this form unless removed;
            // WizardForm_Closed unsubscribes it.
            PropertiesViewModel.DataValidationedEvent += new DataValidationed(DataValidationedEvent);
            ConnectionPointPageViewModel.DataValidationedEvent += new DataValidationed(DataValidationedEvent);
        }

        private void DataValidationedEvent(object sender, DataValidationArgs e)
        {
            // The user can turn this warning off; once IsDialogShownAgain is false, paste
            // rejections are silent.
            if (catalogViewModel.DataValidationViewModel.IsDialogShownAgain)
            {
                catalogViewModel.DataValidationViewModel.WarningMsg = e.WaringMsg;
                DataValidationOptionDialog dataValidationOptionDialog = new DataValidationOptionDialog();
                dataValidationOptionDialog.Owner = wizardForm;
                dataValidationOptionDialog.DataContext = catalogViewModel.DataValidationViewModel;
                dataValidationOptionDialog.ShowDialog();
            }
        }

        private void WizardForm_Closed(object sender, EventArgs e)
        {
            // Removing a freshly created delegate works because delegate equality compares target
            // and method, so this detaches the handler added in Initialize.
            PropertiesViewModel.DataValidationedEvent -= new DataValidationed(DataValidationedEvent);
            ConnectionPointPageViewModel.DataValidationedEvent -= new DataValidationed(DataValidationedEvent);
        }

        /// <summary>
        /// Show the wizard dialog
        /// </summary>
        public bool? ShowDialog()
        {
            return wizardForm.ShowDialog();
        }
    }
}
