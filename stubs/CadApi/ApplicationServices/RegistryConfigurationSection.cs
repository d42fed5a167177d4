// Stand-in for the host CAD program's API: a settings-profile section kept as a key of the user's registry.
using System;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>Subsections are subkeys, properties are values (strings and integers as given).</summary>
    internal sealed class RegistryConfigurationSection : IConfigurationSection
    {
        private readonly RegistryKey key;

        internal RegistryConfigurationSection(RegistryKey key)
        {
            this.key = key;
        }

        public bool ContainsSubsection(string name)
        {
            using (var sub = key.OpenSubKey(name))
                return sub != null;
        }

        public IConfigurationSection OpenSubsection(string name)
        {
            var sub = key.OpenSubKey(name, true);
            if (sub == null)
                throw new ArgumentException("No settings section named " + name + ".", nameof(name));
            return new RegistryConfigurationSection(sub);
        }

        public IConfigurationSection CreateSubsection(string name)
        {
            return new RegistryConfigurationSection(key.CreateSubKey(name));
        }

        public bool Contains(string name)
        {
            return key.GetValue(name) != null;
        }

        public object ReadProperty(string name, object defaultValue)
        {
            return key.GetValue(name, defaultValue);
        }

        public void WriteProperty(string name, object value)
        {
            if (value is int || value is short || value is bool)
                key.SetValue(name, Convert.ToInt32(value), RegistryValueKind.DWord);
            else
                key.SetValue(name, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty);
        }

        public void Delete(string name)
        {
            key.DeleteValue(name, false);
        }

        public void Dispose()
        {
            key.Dispose();
        }
    }
}
