// Stand-in for the file-sync connector's own per-drive store: locks, local states and references kept by item.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.DesktopConnector.API
{
    /// <summary>
    /// One line an entry: relative path, key and value separated by tabs. Keys: lockOwner, lockTime
    /// (UTC ticks), state (a local-state text such as "Not cached" or "Pinned"), synced (UTC ticks of
    /// the last sync), updatedBy, syncOnNextOpen, and ref (any number, "referenceId|target relative path").
    /// </summary>
    internal sealed class DriveStateFile
    {
        private readonly string path;
        private readonly List<string[]> entries = new List<string[]>();

        internal DriveStateFile(Drive drive)
        {
            path = ConnectorHome.StateFile(drive);
            if (File.Exists(path))
            {
                foreach (var line in File.ReadAllLines(path))
                {
                    var parts = line.Split(new[] { '\t' }, 3);
                    if (parts.Length == 3)
                    {
                        parts[0] = ConnectorHome.NormalizeRelative(parts[0]);
                        entries.Add(parts);
                    }
                }
            }
        }

        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        internal string Get(string relativePath, string key)
        {
            return entries.LastOrDefault(e => Same(e[0], relativePath) && e[1] == key)?[2];
        }

        internal IEnumerable<string> GetAll(string relativePath, string key)
        {
            return entries.Where(e => Same(e[0], relativePath) && e[1] == key).Select(e => e[2]).ToList();
        }

        internal void Set(string relativePath, string key, string value)
        {
            Remove(relativePath, key);
            entries.Add(new[] { relativePath, key, value });
        }

        internal void Remove(string relativePath, string key)
        {
            entries.RemoveAll(e => Same(e[0], relativePath) && e[1] == key);
        }

        /// <summary>Forgets an item and everything below it.</summary>
        internal void RemoveItem(string relativePath)
        {
            entries.RemoveAll(e => Same(e[0], relativePath)
                || (relativePath.Length == 0 || e[0].StartsWith(relativePath + "\\", StringComparison.OrdinalIgnoreCase)));
        }

        internal void Save()
        {
            File.WriteAllLines(path, entries.Select(e => string.Join("\t", e)));
        }
    }
}
