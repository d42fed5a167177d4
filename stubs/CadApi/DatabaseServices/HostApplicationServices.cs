// Stand-in for the host CAD program's API: host services (working database, product folders and registry keys).
using System;
using System.IO;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class HostApplicationServices
    {
        private static Database workingDatabase;

        protected HostApplicationServices() { }

        public static HostApplicationServices Current { get; } = new HostApplicationServices();

        /// <summary>The database commands work on: the active document's, set by the host.</summary>
        public static Database WorkingDatabase
        {
            get => workingDatabase;
            set => workingDatabase = value;
        }

        public string MachineRegistryProductRootKey => @"Software\CivilHost\Product";
        public string UserRegistryProductRootKey => @"Software\CivilHost\Product";

        /// <summary>The release of the host shown in help addresses.</summary>
        public string releaseMarketVersion => "2026";

        /// <summary>Per-user settings folder of the host (created under the user's application data).</summary>
        public string RoamableRootFolder => Folder(Environment.SpecialFolder.ApplicationData);
        public string LocalRootFolder => Folder(Environment.SpecialFolder.LocalApplicationData);
        public string AllUsersRootFolder => Folder(Environment.SpecialFolder.CommonApplicationData);

        private static string Folder(Environment.SpecialFolder root)
        {
            string path = Path.Combine(Environment.GetFolderPath(root), "CivilHost") + Path.DirectorySeparatorChar;
            return path;
        }

        /// <summary>Looks a file up as given, then beside the drawing and in the host's folder; the built-in standard font is always found.</summary>
        public virtual string FindFile(string fileName, Database database, FindFileHint hint)
        {
            if (File.Exists(fileName))
                return Path.GetFullPath(fileName);
            string name = Path.GetFileName(fileName);
            if (database != null && !string.IsNullOrEmpty(database.Filename))
            {
                string beside = Path.Combine(Path.GetDirectoryName(database.Filename) ?? string.Empty, name);
                if (File.Exists(beside))
                    return beside;
            }
            string hostDir = AppDomain.CurrentDomain.BaseDirectory;
            string inHost = Path.Combine(hostDir, name);
            if (File.Exists(inHost))
                return inHost;
            // The standard font ("txt", the Standard text style's) is built into the host and always found.
            if ((hint == FindFileHint.FontFile || hint == FindFileHint.CompiledShapeFile || hint == FindFileHint.Default)
                && string.Equals(name, "txt.shx", StringComparison.OrdinalIgnoreCase))
                return Path.Combine(hostDir, "Fonts", name);
            throw new Exception(ErrorStatus.FileNotFound, fileName);
        }
    }
}
