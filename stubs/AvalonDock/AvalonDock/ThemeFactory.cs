// Stand-in for the docking-window library: switches the look of the docking windows.
using System;
using System.Windows;

namespace AvalonDock
{
    public static class ThemeFactory
    {
        /// <summary>Merges the theme's resource dictionary into the application's resources.</summary>
        public static void ChangeTheme(Uri themeUri)
        {
            var theme = (ResourceDictionary)Application.LoadComponent(themeUri);
            Application.Current.Resources.MergedDictionaries.Add(theme);
        }
    }
}
