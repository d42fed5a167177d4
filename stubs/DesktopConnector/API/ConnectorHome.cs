// Stand-in for the file-sync connector's own settings: the drives folder it syncs, named by an environment variable.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Autodesk.DesktopConnector.API
{
    /// <summary>
    /// The folder named by DESKTOP_CONNECTOR_HOME holds one subfolder per drive (the folder's name is
    /// the drive's name, its content the drive's items), an optional drives.ini of "name=drive type"
    /// lines, an optional service.ini ("token=", "endpoint=") and one "name.state" file per drive in
    /// which the connector keeps locks, local states and references.
    /// </summary>
    internal static class ConnectorHome
    {
        internal const string HomeVariable = "DESKTOP_CONNECTOR_HOME";
        internal const string DefaultDriveType = "Autodesk.DataSourceType.Local";
        internal const string DocsDriveType = "Autodesk.DataSourceType.BIMDocs";

        internal static string GetHome()
        {
            var home = Environment.GetEnvironmentVariable(HomeVariable);
            if (string.IsNullOrEmpty(home) || !Directory.Exists(home))
            {
                throw new DesktopConnectorNotInstalledException();
            }
            if (File.Exists(Path.Combine(home, "not-running")))
            {
                throw new DesktopConnectorNotRunningException();
            }
            return Path.GetFullPath(home);
        }

        internal static Dictionary<string, string> ReadIni(string path)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(path))
            {
                return values;
            }
            foreach (var line in File.ReadAllLines(path))
            {
                var at = line.IndexOf('=');
                if (at > 0 && !line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                {
                    values[line.Substring(0, at).Trim()] = line.Substring(at + 1).Trim();
                }
            }
            return values;
        }

        internal static List<Drive> LoadDrives()
        {
            var home = GetHome();
            var types = ReadIni(Path.Combine(home, "drives.ini"));
            var drives = new List<Drive>();
            foreach (var folder in Directory.GetDirectories(home).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                var name = Path.GetFileName(folder);
                var drive = new Drive
                {
                    Id = DeriveGuid("drive:" + name.ToLowerInvariant()),
                    Name = name,
                    DriveType = types.TryGetValue(name, out var type) && type.Length > 0 ? type : DefaultDriveType,
                    WorkspaceLocation = folder,
                };
                drives.Add(drive);
            }
            return drives;
        }

        internal static string StateFile(Drive drive)
        {
            return Path.Combine(Path.GetDirectoryName(drive.WorkspaceLocation), drive.Name + ".state");
        }

        internal static Guid DeriveGuid(string text)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        /// <summary>Stable key for a drive path, the same for every connector session.</summary>
        internal static string Key(Guid driveId, string relativePath)
        {
            return DeriveGuid(driveId.ToString("N") + ":" + (relativePath ?? string.Empty).ToLowerInvariant()).ToString("D");
        }

        /// <summary>Relative paths use backslashes and no leading or trailing separator.</summary>
        internal static string NormalizeRelative(string relativePath)
        {
            return (relativePath ?? string.Empty).Replace('/', '\\').Trim('\\');
        }

        internal static string ToFullPath(Drive drive, string relativePath)
        {
            var rel = NormalizeRelative(relativePath);
            return rel.Length == 0
                ? drive.WorkspaceLocation
                : Path.Combine(drive.WorkspaceLocation, rel.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>The drive whose folder holds the path (compared without regard to case), with the path below it.</summary>
        internal static Drive FindDrive(IEnumerable<Drive> drives, string fullPath, out string relativePath)
        {
            relativePath = null;
            if (string.IsNullOrEmpty(fullPath) || !Path.IsPathRooted(fullPath))
            {
                return null;
            }
            var path = Path.GetFullPath(fullPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            foreach (var drive in drives)
            {
                var root = drive.WorkspaceLocation.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                if (string.Equals(path, root, StringComparison.OrdinalIgnoreCase))
                {
                    relativePath = string.Empty;
                    return drive;
                }
                if (path.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    relativePath = NormalizeRelative(path.Substring(root.Length + 1));
                    return drive;
                }
            }
            return null;
        }
    }
}
