// Stand-in for the host CAD program's API: the host's module loader.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Modules are looked up beside the host; a managed one is loaded into the process.</summary>
    public sealed class DynamicLinker
    {
        private readonly HashSet<string> loaded = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal DynamicLinker() { }

        public bool IsModuleLoaded(string moduleName)
        {
            return loaded.Contains(Path.GetFileName(moduleName));
        }

        public bool LoadModule(string fileName, bool printError, bool asCmd)
        {
            string path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            if (!File.Exists(path))
            {
                if (printError)
                    ApplicationServices.HostCommandLine.WriteLine("Unable to load " + fileName + ".");
                return false;
            }
            try
            {
                Assembly.LoadFrom(path);
            }
            catch (BadImageFormatException)
            {
                // A native module: this host has nothing to run it with, but it counts as loaded.
            }
            loaded.Add(Path.GetFileName(fileName));
            return true;
        }
    }
}
