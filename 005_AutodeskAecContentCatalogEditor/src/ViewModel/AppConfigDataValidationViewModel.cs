using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// The data validation option of the application settings: whether the warning dialog shows
    /// on invalid input, and the warning it shows.
    /// </summary>
    public class AppConfigDataValidationViewModel : UIContextBase
    {
        private readonly CatalogEditorAppConfig appConfig;
        private string warningMsg;

        public AppConfigDataValidationViewModel(CatalogEditorAppConfig appConfig)
        {
            this.appConfig = appConfig;
        }

        /// <summary>
        /// Written straight into the settings, which are saved when the editor closes.
        /// </summary>
        public bool IsDialogShownAgain
        {
            get { return appConfig.DataValidationOption; }
            set
            {
                if (appConfig.DataValidationOption != value)
                {
                    appConfig.DataValidationOption = value;
                    OnPropertyChanged("IsDialogShownAgain");
                }
            }
        }

        public string WarningMsg
        {
            get { return warningMsg; }
            set
            {
                warningMsg = value;
                OnPropertyChanged("WarningMsg");
            }
        }
    }
}
