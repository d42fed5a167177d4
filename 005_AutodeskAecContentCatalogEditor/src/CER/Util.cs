/*
 * Reads and writes named registry values under keys relative to HKEY_CURRENT_USER, with one read
 * and one write method for each kind: DWORD, QWORD and string. The read helpers fall back to the
 * caller's default when the key or value is missing or the stored value has another type, logging
 * only the type mismatch. The write helpers create the key if needed, report success as a bool and
 * log any exception.
 */
using Autodesk.Aec.Content.CatalogEditor.Common;
using Microsoft.Win32;
using System;

namespace Autodesk.Aec.Content.CatalogEditor.CER
{
    class Util
    {
        public static int ReadRegistryDWord(String key, String name, int defaultVaule)
        {
            var result = defaultVaule;
            // OpenSubKey opens read-only and returns null for a missing key, which leaves the
            // default in place; a missing value also yields the default through GetValue.
            RegistryKey objRegKey = Registry.CurrentUser.OpenSubKey(key);
            if (objRegKey != null)
            {
                try
                {
                    // Unboxing needs the exact stored type: a REG_QWORD comes back as a long, so
                    // casting it to int throws InvalidCastException and the default is kept.
                    result = (int)objRegKey.GetValue(name, defaultVaule);
                }
                catch (InvalidCastException ex)
                {
                    EditorHelper.LogErrorTrace(ex.Message);
                }
            }
            return result;
        }

        public static long ReadRegistryQWord(String key, String name, long defaultVaule)
        {
            long result = defaultVaule;
            RegistryKey objRegKey = Registry.CurrentUser.OpenSubKey(key);
            if (objRegKey != null)
            {
                try
                {
                    // A REG_DWORD comes back boxed as int, and unboxing it straight to long
                    // throws, so a value written by WriteRegistryDWord reads here as the default.
                    result = (long)objRegKey.GetValue(name, defaultVaule);
                }
                catch (InvalidCastException ex)
                {
                    EditorHelper.LogErrorTrace(ex.Message);
                }
            }
            return result;
        }


        public static string ReadRegistryString(String key, String name, string defaultVaule)
        {
            string result = defaultVaule;
            RegistryKey objRegKey = Registry.CurrentUser.OpenSubKey(key);
            if (objRegKey != null)
            {
                try
                {
                    // A non-string kind such as a DWORD fails this cast and the default is
                    // returned after logging.
                    result = (string)objRegKey.GetValue(name, defaultVaule);
                }
                catch (InvalidCastException ex)
                {
                    EditorHelper.LogErrorTrace(ex.Message);
                }
            }
            return result;
        }

        /// <summary>Write registry key with DWord value</summary>
        public static bool WriteRegistryDWord(String key, String name, int value)
        {
            try
            {
                // Opened writable because SetValue needs write access; CreateSubKey also builds
                // any missing parent keys along the path.
                RegistryKey objRegKey = Registry.CurrentUser.OpenSubKey(key, true);
                if (objRegKey == null)
                {
                    objRegKey = Registry.CurrentUser.CreateSubKey(key);
                }

                // The explicit kind stores a 32-bit DWORD rather than letting SetValue infer the
                // kind from the value.
                objRegKey.SetValue(name, value, RegistryValueKind.DWord);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as access being denied, is logged and reported as false
                // instead of being thrown.
                EditorHelper.LogErrorTrace(ex.Message);
                return false;
            }
        }

        /// <summary>Write registry key with QWord value</summary>
        public static bool WriteRegistryQWord(String key, String name, long value)
        {
            try
            {
                RegistryKey objRegKey = Registry.CurrentUser.OpenSubKey(key, true);
                if (objRegKey == null)
                {
                    objRegKey = Registry.CurrentUser.CreateSubKey(key);
                }

                objRegKey.SetValue(name, value, RegistryValueKind.QWord);
                return true;
            }
            catch (Exception ex)
            {
                EditorHelper.LogErrorTrace(ex.Message);
                return false;
            }
        }

        /// <summary>Write registry key with text value</summary>
        public static bool WriteRegistryString(String key, String name, string value)
        {
            try
            {
                RegistryKey objRegKey = Registry.CurrentUser.OpenSubKey(key, true);
                if (objRegKey == null)
                {
                    objRegKey = Registry.CurrentUser.CreateSubKey(key);
                }

                objRegKey.SetValue(name, value, RegistryValueKind.String);
                return true;
            }
            catch (Exception ex)
            {
                EditorHelper.LogErrorTrace(ex.Message);
                return false;
            }
        }
    }
}
