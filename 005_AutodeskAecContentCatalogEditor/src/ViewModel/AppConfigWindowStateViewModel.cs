/*
 * Exposes the main window's state, position, size and panel sizes from the application settings as
 * bindable properties. Each getter and setter reads or writes the settings' window state object
 * directly. No property raises a change notification.
 */
using System.Windows;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// The main window's state, bounds and panel sizes, kept in the application settings.
    /// </summary>
    public class AppConfigWindowStateViewModel : UIContextBase
    {
        private readonly MainWindowWindowState state;

        public AppConfigWindowStateViewModel(CatalogEditorAppConfig appConfig)
        {
            // Settings with no stored window state get a new default one here, so every property
            // below can read and write it without a null check.
            if (appConfig.MainWindowWindowState == null)
            {
                appConfig.MainWindowWindowState = new MainWindowWindowState();
            }
            // Values set through the properties below are written into this object, which the
            // settings hold.
            state = appConfig.MainWindowWindowState;
        }

        public WindowState MainWindowState
        {
            get { return state.WindowState; }
            set { state.WindowState = value; }
        }

        public double MainWindowTop
        {
            get { return state.Top; }
            set { state.Top = value; }
        }

        public double MainWindowLeft
        {
            get { return state.Left; }
            set { state.Left = value; }
        }

        public double MainWindowHeight
        {
            get { return state.Height; }
            set { state.Height = value; }
        }

        public double MainWindowWidth
        {
            get { return state.Width; }
            set { state.Width = value; }
        }

        public double NavigationViewPanelWidth
        {
            get { return state.NavigationViewPanelWidth; }
            set { state.NavigationViewPanelWidth = value; }
        }

        public double ConnectionPointViewPanelHeight
        {
            get { return state.ConnectionPointViewPanelHeight; }
            set { state.ConnectionPointViewPanelHeight = value; }
        }
    }
}
