/*
 * Exposes the startup option of the application settings for binding, writing each new value
 * straight into the shared settings object.
 */
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// The startup option of the application settings.
    /// </summary>
    public class AppConfigStartupOptionViewModel : UIContextBase
    {
        private readonly CatalogEditorAppConfig appConfig;

        public AppConfigStartupOptionViewModel(CatalogEditorAppConfig appConfig)
        {
            this.appConfig = appConfig;
        }

        public StartupBehaviorOption StartupBehaviorOption
        {
            get { return appConfig.StartupOption; }
            set
            {
                appConfig.StartupOption = value;
                // The change is raised on every set, even when the value has not changed.
                OnPropertyChanged("StartupBehaviorOption");
            }
        }
    }
}
