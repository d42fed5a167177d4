/*
 * Gives each runner a SubassemblyProxy for a subassembly file and shares proxies through a static
 * cache, so a file is loaded once until it is invalidated. Runner methods forward to the proxy and
 * do nothing when no file name was given.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    public class SubassemblyRunner
    {
        // Proxy shared by all runners that are loaded from the same file.
        SubassemblyProxy    instance;

        // Loaded proxies, keyed by the upper-case file name.
        static IDictionary<string, SubassemblyProxy>    AllInstances;
        
        /// <summary>
        /// Runs once before the first use of the class, creating the cache and calling
        /// InitializeCodeSpecific.
        /// </summary>
        static SubassemblyRunner()
        {
            AllInstances = new Dictionary<string, SubassemblyProxy>();
            SubassemblyProxy.InitializeCodeSpecific();
        }

        public SubassemblyRunner(string fileName, string className)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                // Keys are upper-cased, so "Road.dll" and "ROAD.DLL" share one proxy.
                string filename = fileName.ToUpper();
                if (AllInstances.ContainsKey(filename))
                {
                    instance = AllInstances[filename];
                }
                else
                {
                    instance = new SubassemblyProxy(fileName);
                    AllInstances[filename] = instance;
                }
                // A new proxy is cached before this case-sensitive name check, so it stays cached
                // even when the check throws.
                if (instance.SAName != className)
                    throw new InvalidOperationException("Subassembly class name doesn't match.");
            }
        }

        public static void InvalidateRunner(string fileName)
        {
            // A null or empty name clears every entry. Runners already built keep their proxy, so
            // only later constructions load the file again.
            if (string.IsNullOrEmpty(fileName)) 
                AllInstances.Clear();
            else 
                AllInstances.Remove(fileName.ToUpper());
        }

        public void GetLogicalNames() { if (instance != null) instance.GetLogicalNames(); }
        public void GetInputParameters() { if (instance != null) instance.GetInputParameters(); }
        public void GetOutputParameters() { if (instance != null) instance.GetOutputParameters(); }
        public void Draw() { if (instance != null) instance.Draw(); }
        /// <summary>
        /// Returns false when no proxy is held.
        /// </summary>
        public bool IsStationIndependent() { return instance != null && instance.IsStationIndependent(); }
    }
}
