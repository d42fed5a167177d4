using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;

namespace Autodesk.Civil.IDDA
{
    /// <summary>The settings the add-in keeps for the user between sessions.</summary>
    public enum RegistryInteractorEntry
    {
        DALastSelectedExportDirectory,
        DAReportPanelSettings,
        DASkipValidationWarnings,
        DATablesSettings,
        RMUISettings,
        RealtimeNotifications,
    }

    /// <summary>
    /// Reads and writes the add-in's user settings as strings under the host's user profile key
    /// (FixedProfile\General\DrainageAnalysis).
    /// </summary>
    public static class RegistryInteractor
    {
        private static string KeyPath => HostApplicationServices.Current.UserRegistryProductRootKey + @"\FixedProfile\General\DrainageAnalysis";

        /// <summary>The saved value, or an empty string when it was never saved.</summary>
        public static string? LoadItem(RegistryInteractorEntry entry)
        {
            using var key = Registry.CurrentUser.OpenSubKey(KeyPath, false);
            return key?.GetValue(entry.ToString()) as string ?? string.Empty;
        }

        public static void SaveItem(RegistryInteractorEntry entry, string value)
        {
            using var key = Registry.CurrentUser.CreateSubKey(KeyPath);
            key.SetValue(entry.ToString(), value ?? string.Empty);
        }
    }
}
