using System;
using System.Collections.ObjectModel;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// The recent catalog list and the last folders of the open dialogs, kept in the application
    /// settings. The most recent file comes first.
    /// </summary>
    public class AppConfigRecentFilesViewModel : UIContextBase
    {
        /// <summary>
        /// Older entries drop off the end of the list.
        /// </summary>
        public const int MaxRecentFiles = 10;

        private readonly CatalogEditorAppConfig appConfig;

        public AppConfigRecentFilesViewModel(CatalogEditorAppConfig appConfig)
        {
            this.appConfig = appConfig;
            RecentFiles = new ObservableCollection<RecentFileViewModel>();
            foreach (string file in appConfig.RecentFiles)
            {
                RecentFiles.Add(new RecentFileViewModel(file));
            }
        }

        public ObservableCollection<RecentFileViewModel> RecentFiles { get; private set; }

        /// <summary>
        /// Puts the file at the top of the list, removing an earlier entry for it (case ignored).
        /// </summary>
        public void InsertIntoRecentList(string fileName)
        {
            RemoveFromRecentList(fileName);
            RecentFiles.Insert(0, new RecentFileViewModel(fileName));
            appConfig.RecentFiles.Insert(0, fileName);
            while (RecentFiles.Count > MaxRecentFiles)
            {
                RecentFiles.RemoveAt(RecentFiles.Count - 1);
                appConfig.RecentFiles.RemoveAt(appConfig.RecentFiles.Count - 1);
            }
        }

        public void RemoveFromRecentList(string fileName)
        {
            for (int i = RecentFiles.Count - 1; i >= 0; i--)
            {
                if (string.Equals(RecentFiles[i].FileName, fileName, StringComparison.OrdinalIgnoreCase))
                {
                    RecentFiles.RemoveAt(i);
                    appConfig.RecentFiles.RemoveAt(i);
                }
            }
        }

        public string OpenCatalogInitialDirectory
        {
            get { return appConfig.OpenCatalogInitialDirectory; }
            set { appConfig.OpenCatalogInitialDirectory = value; }
        }

        public string OpenContentInitialDirectory
        {
            get { return appConfig.OpenContentInitialDirectory; }
            set { appConfig.OpenContentInitialDirectory = value; }
        }
    }
}
