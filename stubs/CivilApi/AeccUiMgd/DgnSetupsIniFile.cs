// Stand-in for the civil layer's export internals: the DGN setups file (DgnSetups.ini in DGNMAPPINGPATH).
using System;
using System.Collections.Generic;
using System.IO;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.Civil.AeccUiMgd
{
    /// <summary>
    /// An ini file: [EXPORTSECTION] and [IMPORTSECTION] hold the export and import options; every
    /// other section is a mapping setup whose name=index lines map drawing colours to DGN colour
    /// indexes. "Standard" is always offered first.
    /// </summary>
    public class DgnSetupsIniFile
    {
        private static DgnSetupsIniFile global;

        public static DgnSetupsIniFile GlobalDgnSetupsIniFile => global ?? (global = Load());

        public List<DgnMappingSetup> _dgnMappingSetups = new List<DgnMappingSetup>();

        public List<string> ExportMappingSetups
        {
            get
            {
                var names = new List<string> { "Standard" };
                foreach (var setup in _dgnMappingSetups)
                {
                    if (!names.Contains(setup.Name))
                        names.Add(setup.Name);
                }
                return names;
            }
        }

        /// <summary>Reads the file again.</summary>
        public void Reset()
        {
            _dgnMappingSetups = Load()._dgnMappingSetups;
        }

        private static DgnSetupsIniFile Load()
        {
            var file = new DgnSetupsIniFile();
            string folder = CoreApp.GetSystemVariable("DGNMAPPINGPATH") as string;
            if (string.IsNullOrEmpty(folder))
                return file;
            string path = Path.Combine(folder, "DgnSetups.ini");
            if (!File.Exists(path))
                return file;
            DgnMappingSetup current = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[", StringComparison.Ordinal) && line.EndsWith("]", StringComparison.Ordinal))
                {
                    string name = line.Substring(1, line.Length - 2);
                    current = name == "EXPORTSECTION" || name == "IMPORTSECTION" ? null : new DgnMappingSetup { Name = name };
                    if (current != null)
                        file._dgnMappingSetups.Add(current);
                }
                else if (current != null)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        current.DwgToDgnColors[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return file;
        }
    }
}
