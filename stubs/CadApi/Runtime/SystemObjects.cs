// Stand-in for the host CAD program's API: the host's system objects (its service registry).
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Autodesk.AutoCAD.Runtime
{
    public static partial class SystemObjects
    {
        private static readonly HashSet<string> services = new HashSet<string>();
        private static bool modulesLoaded;

        public static DynamicLinker DynamicLinker { get; } = new DynamicLinker();

        /// <summary>
        /// The names of the services registered with the host. The host registers none of its
        /// own; the civil layer's modules, loaded with the host, register theirs.
        /// </summary>
        public static ICollection<string> ServiceDictionary
        {
            get
            {
                LoadModules();
                return services;
            }
        }

        /// <summary>The civil layer beside the host API is loaded once, as the host loads its modules at start.</summary>
        private static void LoadModules()
        {
            if (modulesLoaded)
                return;
            modulesLoaded = true;
            try
            {
                var civil = Assembly.Load("CivilApi");
                RuntimeHelpers.RunModuleConstructor(civil.ManifestModule.ModuleHandle);
            }
            catch (System.IO.FileNotFoundException)
            {
            }
        }
    }
}
