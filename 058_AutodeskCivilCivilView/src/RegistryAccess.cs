/*
 * Wraps Windows registry access in static methods that take a hive value, a key path and, where
 * needed, a value or subkey name. Two private helpers map the five hive values to the registry
 * root keys: one opens an existing key and the other opens or creates it. Read and delete methods
 * use the first, so they fail on a missing path, while the setters and CreateKey use the second,
 * so they build the path. Every public method catches any exception and records its text in
 * ExceptionString, then either rethrows it when AllowExceptions is set or returns false or null.
 */
using System;
using Microsoft.Win32;

namespace Autodesk.Civil.CivilView
{
    public class RegistryAccess
    {
        /// <summary>
        /// Shared by every caller in the process. It is false by default, so failures come back as
        /// false or null rather than as exceptions.
        /// </summary>
        private static bool _allowExceptions = false;
        /// <summary>
        /// Holds the text of the most recent caught exception. A later successful call does not
        /// clear it, so check the return value first.
        /// </summary>
        private static string _exceptionString = null;

        public static bool AllowExceptions
        {
            get { return _allowExceptions; }
            set { _allowExceptions = value; }
        }

        public static string ExceptionString
        {
            get { return _exceptionString; }
            set { _exceptionString = value; }
        }

        /// <summary>
        /// Returns null when the key does not exist or when hive matches none of the five cases.
        /// writeAccess decides whether the returned key can be changed.
        /// </summary>
        private static RegistryKey OpenSubKey(RegistryHive hive, string path, bool writeAccess)
        {
            RegistryKey rk = null;

            switch (hive)
            {
                case RegistryHive.HKCR:
                    rk = Registry.ClassesRoot.OpenSubKey(path, writeAccess);
                    break;
                case RegistryHive.HKCC:
                    rk = Registry.CurrentConfig.OpenSubKey(path, writeAccess);
                    break;
                case RegistryHive.HKCU:
                    rk = Registry.CurrentUser.OpenSubKey(path, writeAccess);
                    break;
                case RegistryHive.HKLM:
                    rk = Registry.LocalMachine.OpenSubKey(path, writeAccess);
                    break;
                case RegistryHive.HKU:
                    rk = Registry.Users.OpenSubKey(path, writeAccess);
                    break;
            }

            return rk;
        }

        /// <summary>
        /// Tries a writable open first and only then creates the key. CreateSubKey also creates any
        /// missing parent keys, so Software\A\B can be made in one call when neither A nor B
        /// exists.
        /// </summary>
        private static RegistryKey OpenOrCreateSubKey(RegistryHive hive, string path)
        {
            RegistryKey rk = null;

            switch (hive)
            {
                case RegistryHive.HKCR:
                    rk = Registry.ClassesRoot.OpenSubKey(path, true) ?? Registry.ClassesRoot.CreateSubKey(path);
                    break;
                case RegistryHive.HKCC:
                    rk = Registry.CurrentConfig.OpenSubKey(path, true) ?? Registry.CurrentConfig.CreateSubKey(path);
                    break;
                case RegistryHive.HKCU:
                    rk = Registry.CurrentUser.OpenSubKey(path, true) ?? Registry.CurrentUser.CreateSubKey(path);
                    break;
                case RegistryHive.HKLM:
                    rk = Registry.LocalMachine.OpenSubKey(path, true) ?? Registry.LocalMachine.CreateSubKey(path);
                    break;
                case RegistryHive.HKU:
                    rk = Registry.Users.OpenSubKey(path, true) ?? Registry.Users.CreateSubKey(path);
                    break;
            }

            return rk;
        }

        /// <summary>
        /// Returns true when the key already existed or was created, and false for an unknown hive
        /// value or a caught exception.
        /// </summary>
        public static bool CreateKey(RegistryHive hive, string path)
        {
            try
            {
                if (OpenOrCreateSubKey(hive, path) != null)
                    return true;
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Removes one subkey that has no subkeys of its own. The parent at path is opened
        /// writable, and the child at path plus a backslash plus nodeKey must exist before it is
        /// deleted. For path Software\A and nodeKey B, the check opens Software\A\B. DeleteSubKey
        /// throws when the child still has subkeys, which ends here as false or a rethrow.
        /// </summary>
        public static bool DeleteKey(RegistryHive hive, string path, string nodeKey)
        {
            try
            {
                RegistryKey rk = OpenSubKey(hive, path, true);
                if (rk == null)
                    return false;

                if (OpenSubKey(hive, path + "\\" + nodeKey, true) == null)
                    return false;

                rk.DeleteSubKey(nodeKey);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Makes the same checks as DeleteKey, but removes the whole subtree under nodeKey,
        /// including nested keys.
        /// </summary>
        public static bool DeleteKeyTree(RegistryHive hive, string path, string nodeKey)
        {
            try
            {
                RegistryKey rk = OpenSubKey(hive, path, true);
                if (rk == null)
                    return false;

                if (OpenSubKey(hive, path + "\\" + nodeKey, true) == null)
                    return false;

                rk.DeleteSubKeyTree(nodeKey);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens read-only; returns true only when the key at path exists.
        /// </summary>
        public static bool IsKey(RegistryHive hive, string path)
        {
            try
            {
                if (OpenSubKey(hive, path, false) != null)
                    return true;
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored object with its registry type, such as a string or an int, and null
        /// when the key or the value is missing. The value is read twice, once to test it and once
        /// to return it.
        /// </summary>
        public static object GetValue(RegistryHive hive, string path, string nodeKey)
        {
            try
            {
                RegistryKey rk = OpenSubKey(hive, path, false);
                if (rk == null)
                    return null;

                if (rk.GetValue(nodeKey) != null)
                    return rk.GetValue(nodeKey);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return null;
            }
            return null;
        }

        /// <summary>
        /// Creates the key path when it is missing and overwrites any existing value of that name.
        /// Without an explicit kind, the string is stored as a plain string value.
        /// </summary>
        public static bool SetValueString(RegistryHive hive, string path, string nodeKey, string nodeValue)
        {
            try
            {
                RegistryKey rk = OpenOrCreateSubKey(hive, path);
                if (rk == null)
                    return false;

                rk.SetValue(nodeKey, nodeValue);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the int as a 32-bit DWORD in a key that is created if missing.
        /// </summary>
        public static bool SetValueDword(RegistryHive hive, string path, string nodeKey, int nodeValue)
        {
            try
            {
                RegistryKey rk = OpenOrCreateSubKey(hive, path);
                if (rk == null)
                    return false;

                rk.SetValue(nodeKey, nodeValue, RegistryValueKind.DWord);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the long as a 64-bit QWORD in a key that is created if missing.
        /// </summary>
        public static bool SetValueQword(RegistryHive hive, string path, string nodeKey, long nodeValue)
        {
            try
            {
                RegistryKey rk = OpenOrCreateSubKey(hive, path);
                if (rk == null)
                    return false;

                rk.SetValue(nodeKey, nodeValue, RegistryValueKind.QWord);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each array element becomes one string of the multi-string value.
        /// </summary>
        public static bool SetValueMultiString(RegistryHive hive, string path, string nodeKey, string[] nodeValue)
        {
            try
            {
                RegistryKey rk = OpenOrCreateSubKey(hive, path);
                if (rk == null)
                    return false;

                rk.SetValue(nodeKey, nodeValue, RegistryValueKind.MultiString);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the text as given, with the expandable-string kind.
        /// </summary>
        public static bool SetValueExpandString(RegistryHive hive, string path, string nodeKey, string nodeValue)
        {
            try
            {
                RegistryKey rk = OpenOrCreateSubKey(hive, path);
                if (rk == null)
                    return false;

                rk.SetValue(nodeKey, nodeValue, RegistryValueKind.ExpandString);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike the setters, this does not create the path. The value's existence is checked
        /// first, so a missing value gives false rather than the exception DeleteValue would raise.
        /// </summary>
        public static bool DeleteValue(RegistryHive hive, string path, string nodeKey)
        {
            try
            {
                RegistryKey rk = OpenSubKey(hive, path, true);

                if (rk == null)
                    return false;

                if (rk.GetValue(nodeKey) == null)
                    return false;

                rk.DeleteValue(nodeKey);
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Read-only check; returns true only when the key at path exists and holds a value named
        /// nodeKey.
        /// </summary>
        public static bool IsValue(RegistryHive hive, string path, string nodeKey)
        {
            try
            {
                RegistryKey rk = OpenSubKey(hive, path, false);
                if (rk == null)
                    return false;

                if (rk.GetValue(nodeKey) != null)
                    return true;
            }
            catch (Exception ex)
            {
                _exceptionString = ex.ToString();
                if (_allowExceptions)
                    throw;

                return false;
            }
            return false;
        }
    }
}
