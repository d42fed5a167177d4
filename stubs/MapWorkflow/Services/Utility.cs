// Stand-in for the host GIS layer's workflow framework: remembered data store passwords, kept per user in the registry.
using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Autodesk.Gis.Map.Workflow.Services
{
    public static class Utility
    {
        private const string KeyPath = @"Software\MapWorkflow\Passwords";

        /// <summary>Stores the password, encrypted for the current user, under the value name.</summary>
        public static void SetPasswordToRegistry(string valueName, string password)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
                key.SetValue(valueName, Convert.ToBase64String(data));
        }

        /// <summary>The stored password, or null where none is stored.</summary>
        public static object GetPasswordFromRegistry(string valueName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                string stored = key == null ? null : key.GetValue(valueName) as string;
                if (stored == null)
                    return null;
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser));
            }
        }

        public static void RemovePassordFromRegistry(string valueName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath, true))
            {
                if (key != null)
                    key.DeleteValue(valueName, false);
            }
        }
    }
}
